/*
 * Drives this object around a closed loop of seven waypoints. Each frame it measures the distance
 * to every point. Coming within 6 units of point N sets movepoint to N plus 1, and point 7 wraps
 * back to 1. The branch for movepoint then plays the wheel animation, eases rotation toward that
 * waypoint's rotation and moves toward its position at speed 10.
 */
using UnityEngine;

public class levelseletion : MonoBehaviour {
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public GameObject point4;
	public GameObject point5;
	public GameObject point6;
	public GameObject point7;
	public float distance1;
	public float distance2;
	public float distance3;
	public float distance4;
	public float distance5;
	public float distance6;
	public float distance7;
	public int movepoint;
	public float speed;


	
	// Use this for initialization
	void Start () {
		speed =10;
		movepoint=1;
	}
	
	// Update is called once per frame
	void Update () {
		distance1 = Vector3.Distance (transform.position, point1.transform.position);
		distance2 = Vector3.Distance (transform.position, point2.transform.position);
		distance3 = Vector3.Distance (transform.position, point3.transform.position);
		distance4 = Vector3.Distance (transform.position, point4.transform.position);
		distance5 = Vector3.Distance (transform.position, point5.transform.position);
		distance6 = Vector3.Distance (transform.position, point6.transform.position);
		distance7 = Vector3.Distance (transform.position, point7.transform.position);
		// The checks run in order, and a later match overwrites an earlier one, so when two
		// waypoints are within 6 units the higher-numbered one decides the target. After a switch,
		// the old point stays in range for some frames but only keeps setting the same value.
		if (distance1 < 6)
						movepoint = 2;
				if (distance2 < 6)
						movepoint = 3;
		if (distance3 < 6)
			movepoint = 4;
		if (distance4 < 6)
			movepoint = 5;
		if (distance5 < 6)
			movepoint = 6;
		if (distance6 < 6)
			movepoint = 7;
		if (distance7 < 6)
			movepoint = 1;
		if(movepoint ==1){
			animation.Play("Roatation+ Wheels");
			// Lerp with t equal to speed times deltaTime eases rather than turning at a fixed
			// rate. At 60 fps, t is about 0.17, which covers 17 percent of the remaining angle
			// each frame. Any frame longer than 0.1 s gives t above 1, which Lerp clamps, so the
			// rotation snaps.
			transform.rotation = Quaternion.Lerp(transform.rotation, point1.transform.rotation, speed * Time.deltaTime);
			// MoveTowards advances at most 10 units per second, about 0.17 per frame at 60 fps,
			// and never passes the target.
			transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
			
			
		}
		if(movepoint ==2){
			animation.Play("Roatation+ Wheels");
			transform.rotation = Quaternion.Lerp( transform.rotation, point2.transform.rotation, speed * Time.deltaTime);
			transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
			
			
		}
		if(movepoint ==3){
			animation.Play("Roatation+ Wheels");
			transform.rotation = Quaternion.Lerp(transform.rotation, point3.transform.rotation, speed * Time.deltaTime);
			transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
			
			
		}
		if(movepoint ==4){
			animation.Play("Roatation+ Wheels");
			transform.rotation = Quaternion.Lerp(transform.rotation, point4.transform.rotation, speed * Time.deltaTime);
			transform.position = Vector3.MoveTowards(transform.position, point4.transform.position, speed * Time.deltaTime);
			
			
		}
		if(movepoint ==5){
			animation.Play("Roatation+ Wheels");
			transform.rotation = Quaternion.Lerp(transform.rotation, point5.transform.rotation, speed * Time.deltaTime);
			transform.position = Vector3.MoveTowards(transform.position, point5.transform.position, speed * Time.deltaTime);
			
			
		}
		if(movepoint ==6){
			animation.Play("Roatation+ Wheels");
			transform.rotation = Quaternion.Lerp(transform.rotation, point6.transform.rotation, speed * Time.deltaTime);
			transform.position = Vector3.MoveTowards(transform.position, point6.transform.position, speed * Time.deltaTime);
			
			
		}
		if(movepoint ==7){
			animation.Play("Roatation+ Wheels");
			transform.rotation = Quaternion.Lerp(transform.rotation, point7.transform.rotation, speed * Time.deltaTime);
			transform.position = Vector3.MoveTowards(transform.position, point7.transform.position, speed * Time.deltaTime);
			
			
		}
	}
}
