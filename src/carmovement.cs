/*
 * Moves the object every frame around a loop of waypoints, where a new target is picked once it
 * comes within 3 units of one: point1 leads to point2, point2 to point3, point3 to point5, and
 * point5 back to point1. While firstshoot is 0 it follows that loop; for values from 1 to 12 it
 * heads for point4 instead. At 12 or more the object is destroyed after 2 seconds.
 */
using UnityEngine;

public class carmovement : MonoBehaviour {

	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public GameObject point4;
	public GameObject point5;
	public GameObject point6;

	public float distance1;
	public float distance2;
	public float distance3;
	public float distance4;
	public float distance5;
	public float distance6;

	public float firstshoot;

	public float speed;

	/// <summary>
	/// Current stage, from 1 to 4. Stage 4 targets point5, not point4.
	/// </summary>
	public int movepoint;

	void Start ()
	{
		speed = 10.0f;
		firstshoot=0;
		movepoint = 1;
	}

	void Update () 
	{
		distance1 = Vector3.Distance (transform.position,point1.transform.position);
		distance2 =Vector3.Distance (transform.position,point2.transform.position);
		distance3 = Vector3.Distance (transform.position,point3.transform.position);
		distance4 = Vector3.Distance (transform.position,point4.transform.position);
		distance5 = Vector3.Distance (transform.position,point5.transform.position);

		// These checks run in order, so the last match wins: if distance2 and distance5 are both
		// under 3, movepoint ends at 1.
		if (distance1 <3) {
			movepoint = 2;
		
		}
		if (distance2 <3) {
			movepoint = 3;
		}
		if (distance3 <3) {
			movepoint =4;
		}
		if (distance5 <3) {
			movepoint =1;
		}

		if (firstshoot == 0) { //normal switch

			// LookAt in each stage below runs last and replaces the rotation set by this Slerp and
			// the Lerp calls.
			transform.rotation = Quaternion.Slerp (transform.rotation, point1.transform.rotation, Time.deltaTime * speed);

			if (movepoint == 1) {
				// MoveTowards never overshoots. At speed 10 and 60 fps, the object covers about
				// 0.17 units per frame.
				transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, speed * Time.deltaTime);
				transform.rotation = Quaternion.Lerp (transform.rotation, point1.transform.rotation, speed * Time.deltaTime);
				transform.LookAt(point1.transform.position);
			}
			if (movepoint == 2) {
				transform.rotation = Quaternion.Lerp (transform.rotation, point2.transform.rotation, speed * Time.deltaTime);
				transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, speed * Time.deltaTime);
				transform.LookAt(point2.transform.position);
			}
			if (movepoint == 3) {
				transform.rotation = Quaternion.Lerp (transform.rotation, point3.transform.rotation, speed * Time.deltaTime);
				transform.position = Vector3.MoveTowards (transform.position, point3.transform.position, speed * Time.deltaTime);
				transform.LookAt(point3.transform.position);
			}
			if (movepoint == 4) {

				transform.position = Vector3.MoveTowards (transform.position, point5.transform.position, speed * Time.deltaTime);
				transform.LookAt(point5.transform.position);
			}

		} //normal switch

		else if (firstshoot >= 1 && firstshoot <=12) {

			// Within 10 units of point4 the object stops moving and turning.
			if (distance4 >10) {

				transform.rotation = Quaternion.Lerp (transform.rotation, point4.transform.rotation, speed * Time.deltaTime);
				transform.position = Vector3.MoveTowards (transform.position, point4.transform.position, speed * Time.deltaTime);
				transform.LookAt(point4.transform.position);
			}

			if (distance4 <=10 ) {
			}

		}

	

		if (firstshoot >= 12) {

			Destroy (gameObject,2.0f);

		}


	
	}
}
