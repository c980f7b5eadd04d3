/*
 * Moves a soldier around a loop of eleven waypoints and switches to shooting or destruction.
 * Coming within 6 units of point N sets movepoint to N plus 1, and 11 wraps to 1. Walk plays
 * toward points 1 to 6 and 11, and run toward points 7 to 10, all at speed 3. While the shared
 * soliderprefab.isnear flag is set, the robot stops, faces enemy and fires. A hit by a
 * cannon-tagged object makes it spawn ga and destroy itself on the next Update.
 */
using UnityEngine;

public class robot : MonoBehaviour {
public GameObject point1;
public GameObject point2;
public GameObject point3;
public GameObject point4;
public GameObject point5;
public GameObject point6;
public GameObject point7;
public GameObject point8;
public GameObject point9;
public GameObject point10;
public GameObject point11;
public GameObject enemy;


	public float distance1;
	public float distance2;
	public float distance3;
	public float distance4;
	public float distance5;
	public float distance6;
	public float distance7;
	public float distance8;
	public float distance9;
	public float distance10;
	public float distance11;
	public float distance12;
	public float speed;
	/// <summary>
	/// firstshoot counts cannon hits; one hit is enough, since any value of 1 or more takes the
	/// destruction branch and stops both patrol and shooting.
	/// </summary>
	public float firstshoot;
	public int movepoint;
	/// <summary>
	/// timer limits one shooting engagement to 4 seconds; tim is the 1-second gap between bullets.
	/// </summary>
	public float timer;
	public float tim;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject point;
public GameObject ga;
/// <summary>
/// runspeed is the bullet launch speed along the forward axis, not a movement speed.
/// </summary>
public float runspeed;
	// Use this for initialization
	void Start () {
		runspeed = 40;
		firstshoot =0;
		movepoint = 1;
timer=4;
tim=1;
speed =3;

	}
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "cannon") 
		{
			firstshoot++;
			// The cannon object is removed on impact; the raised count takes effect on the next
			// Update.
			Destroy(col.gameObject);
			Debug.Log("oncollison is entereedd");
		}
	
	
	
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
		distance8 = Vector3.Distance (transform.position, point8.transform.position);
		distance9 = Vector3.Distance (transform.position, point9.transform.position);
		distance10 = Vector3.Distance (transform.position, point10.transform.position);
		distance11 = Vector3.Distance (transform.position, point11.transform.position);

		// These are ordered checks: a later match overwrites an earlier one, and a point stays in
		// range for several frames after the switch while repeating the same value.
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
			movepoint = 8;
		if (distance8 < 6)
			movepoint = 9;
		if (distance9 < 6)
			movepoint = 10;
		if (distance10 < 6)
			movepoint = 11;
		if (distance11 < 6)
			movepoint = 1;
		// soliderprefab.isnear is read through the class name, so it is one static flag shared by
		// every robot rather than one per instance.
		if (!soliderprefab.isnear && firstshoot<=0) {
						if (movepoint == 1) {
								animation.Play ("walk");
				// Rotation t is speed times deltaTime, about 0.05 at 60 fps, so each frame closes
				// 5 percent of the remaining angle to the waypoint's rotation.
				transform.rotation = Quaternion.Lerp (transform.rotation, point1.transform.rotation, speed * Time.deltaTime);
								transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, speed * Time.deltaTime);

						}
						if (movepoint == 2) {
								animation.Play ("walk");
				transform.rotation = Quaternion.Lerp (transform.rotation, point2.transform.rotation, speed * Time.deltaTime);
								transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, speed * Time.deltaTime);

						}

						if (movepoint == 3) {
								animation.Play ("walk");
				transform.rotation = Quaternion.Lerp (transform.rotation, point3.transform.rotation, speed * Time.deltaTime);
								transform.position = Vector3.MoveTowards (transform.position, point3.transform.position, speed * Time.deltaTime);

						}
						if (movepoint == 4) {
								animation.Play ("walk");
				transform.rotation = Quaternion.Lerp (transform.rotation, point4.transform.rotation, speed * Time.deltaTime);
								transform.position = Vector3.MoveTowards (transform.position, point4.transform.position, speed * Time.deltaTime);

						}
						if (movepoint == 5) {
								animation.Play ("walk");
				transform.rotation = Quaternion.Lerp (transform.rotation, point5.transform.rotation, speed * Time.deltaTime);
								transform.position = Vector3.MoveTowards (transform.position, point5.transform.position, speed * Time.deltaTime);

						}
						if (movepoint == 6) {
								animation.Play ("walk");
				transform.rotation = Quaternion.Lerp (transform.rotation, point6.transform.rotation, speed * Time.deltaTime);
								transform.position = Vector3.MoveTowards (transform.position, point6.transform.position, speed * Time.deltaTime);

						}
						if (movepoint == 7) {
								animation.Play ("run");
				transform.rotation = Quaternion.Lerp (transform.rotation, point7.transform.rotation, speed * Time.deltaTime);
								transform.position = Vector3.MoveTowards (transform.position, point7.transform.position, speed * Time.deltaTime);

						}
						if (movepoint == 8) {
								animation.Play ("run");
				transform.rotation = Quaternion.Lerp (transform.rotation, point8.transform.rotation, speed * Time.deltaTime);
								transform.position = Vector3.MoveTowards (transform.position, point8.transform.position, speed * Time.deltaTime);

						}
						if (movepoint == 9) {
								animation.Play ("run");
				transform.rotation = Quaternion.Lerp (transform.rotation, point9.transform.rotation, speed * Time.deltaTime);
								transform.position = Vector3.MoveTowards (transform.position, point9.transform.position, speed * Time.deltaTime);

						}
						if (movepoint == 10) {
								animation.Play ("run");
				transform.rotation = Quaternion.Lerp (transform.rotation, point10.transform.rotation, speed * Time.deltaTime);
								transform.position = Vector3.MoveTowards (transform.position, point10.transform.position, speed * Time.deltaTime);

						}
						// Toward point11 the rotation is not blended; the robot moves to point11
						// while LookAt keeps it facing point2.
						if (movepoint == 11) {

								animation.Play ("walk");
								transform.position = Vector3.MoveTowards (transform.position, point11.transform.position, speed * Time.deltaTime);
								transform.LookAt (point2.transform.position);
			
			
						}
				} else if (soliderprefab.isnear && firstshoot<=0) {
								// Worked timing: tim starts at 1 and timer at 4, so bullets leave
								// about 1, 2, 3 and 4 seconds into an engagement. tim is not reset
								// when isnear clears, so the next engagement can fire sooner.
								timer -= Time.deltaTime;
								transform.LookAt (enemy.transform.position);
								animation.Play ("shoot");
								tim -= Time.deltaTime;
								if (tim <= 0) {
			Rigidbody instantiatedProjectile = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
											// Velocity is runspeed along local forward, converted
											// to world space: 40 units per second in the direction
											// set by LookAt above.
											instantiatedProjectile.velocity = transform.TransformDirection (new Vector3 (0, 0, runspeed));
										
											Instantiate (Muzzle, point.transform.position, transform.rotation);
											
											tim = 1;
					
					
										}
										if (timer <= 0) {
												// Clearing the static flag ends the engagement for
												// every robot that reads it, and timer is refilled
												// so the next engagement also lasts 4 seconds.
												soliderprefab.isnear = false;
												timer = 4;
										}
				} else if (firstshoot>=1) {
			// ga is spawned at point, the same spot bullets leave from, and the robot is destroyed
			// in the same frame.
			Instantiate(ga,point.transform.position,transform.rotation);
			Destroy(gameObject);
						}

		
	}

}
