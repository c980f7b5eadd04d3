/*
 * Shoots the bullet rigidbody from point while the static carcontrol4.isfiring1 is true.
 * Projectile speed is picked from three disjoint bands of carcontrol4.distance1. The first shot
 * comes after 3 seconds, and each later shot comes 2 seconds after the last.
 */
using UnityEngine;

public class carshoot4 : MonoBehaviour {

	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;

	// Use this for initialization
	void Start () {
		 timer = 3f;
		speed = 65f;

	}
	
	// Update is called once per frame
	void Update () {

		// Because the bands do not overlap, at most one branch decrements the timer each frame. At
		// 5 units or less, or 70 or more, the timer pauses. Distances above 50 only have isfiring1
		// set after carcontrol4 has been hit.
		if (carcontrol4.isfiring1 == true && carcontrol4.distance1 > 60f && carcontrol4.distance1 < 70f) {
			speed = 55f;
			timer -= Time.deltaTime;

			if (timer <= 0f) {
				Rigidbody cararm = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				cararm.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle,point.transform.position,transform.rotation);
				timer = 2f;
			}
		}


		// For example, at 45 units this branch is the one that runs, and bullets leave at 48.
		if (carcontrol4.isfiring1 == true && carcontrol4.distance1 >= 40f && carcontrol4.distance1 <= 60f ) {
			speed = 48f;
			timer -= Time.deltaTime;
			
			if (timer <= 0f) {
				Rigidbody cararm = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				cararm.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 2f;
			}
		}

		// Closer targets get slower bullets; for example, at 20 units the speed is 25.
		if (carcontrol4.isfiring1 == true && carcontrol4.distance1 > 5f && carcontrol4.distance1 < 40f) {
			speed = 25f;
			timer -= Time.deltaTime;
			
			if (timer <= 0f) {
				Rigidbody cararm = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				cararm.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 2f;
			}
		}
	}
}
