/*
 * Shuttles an enemy between the objects tagged "point1" and "point2": on entering one point's
 * trigger it faces the other point and steps toward it.
 */
using UnityEngine;

public class Enemypatrol : MonoBehaviour {

	private GameObject point1;
	private GameObject point2;
	// Use this for initialization
	void Start () {
		point1 = GameObject.FindGameObjectWithTag("point1");
		point2 = GameObject.FindGameObjectWithTag("point2");
		transform.LookAt(point1.transform.position);
		// MoveTowards with a step of 10 moves the enemy at most 10 units closer in one jump, or
		// onto the point if it is nearer than that.
		transform.position = Vector3.MoveTowards(transform.position, point1.transform.position,10f );
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "point1"){
			transform.LookAt(point2.transform.position);
			transform.position = Vector3.MoveTowards(transform.position, point2.transform.position,10f );
		}
		if(col.gameObject.tag == "point2"){
			transform.LookAt(point1.transform.position);
			transform.position = Vector3.MoveTowards(transform.position, point1.transform.position,10f );
		}
	}
}
