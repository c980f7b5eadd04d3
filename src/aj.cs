/*
 * Moves the object back and forth between point and point1 at one unit per second, facing its
 * current target.
 */
using UnityEngine;

public class aj : MonoBehaviour {

	public GameObject point;
	public GameObject point1;
	
	public float dis;
	public float dis1;
	
	
	public GameObject game;
	private float speed=1f;
	private float move =1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		dis=Vector3.Distance(transform.position,point.transform.position);
		dis1=Vector3.Distance(transform.position,point1.transform.position);
		// Coming within 5 units of point sets move to 2, which heads for point1. Coming within 5
		// units of point1 sets it back to 1, so the object patrols between the two.
		if(dis<5){
			move=2;
		}
		if(dis1<5){
			move=1;
		}
		if(move==1){
			var targetRotation = game.transform.position;
			var rotation = Quaternion.LookRotation (targetRotation - transform.position, Vector3.up);
			
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * speed);
			// MoveTowards advances at most speed * deltaTime per frame and never overshoots the
			// target point.
			transform.position = Vector3.MoveTowards(transform.position,point.transform.position,speed * Time.deltaTime);
			transform.LookAt(point.transform.position);
		}
		if(move==2){
			var targetRotation1 = game.transform.position;
			var rotation1 = Quaternion.LookRotation (targetRotation1 - transform.position, Vector3.up);
			
			transform.rotation = Quaternion.Slerp (transform.rotation, rotation1, Time.deltaTime * speed);
			transform.position = Vector3.MoveTowards(transform.position,point1.transform.position,speed * Time.deltaTime);
			transform.LookAt(point1.transform.position);
		}
		
	}
}
