/*
 * Fires the bullet rigidbody from point whenever the static cardenasshipcontrol3.isfiring is true.
 * The first shot comes after 6 seconds of firing state, and each later shot comes every 5 seconds.
 */
using UnityEngine;

public class cardenasshipshooting3: MonoBehaviour {


	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;


	// Use this for initialization
	void Start () {
		timer = 6f;
		speed = 100f;
	}
	
	// Update is called once per frame
	void Update () {

		if (cardenasshipcontrol3.isfiring == true) {
			speed = 75f;
			// The timer only counts down while firing, so it pauses rather than resets when the
			// flag drops.
			timer -= Time.deltaTime;

			if (timer <= 0f) {
				Rigidbody instantiatedProjectile = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				// Sets a speed of 75 along this object's local forward axis, converted to world
				// space.
				instantiatedProjectile.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle,point.transform.position,transform.rotation);
				timer = 5f;
			}
		}
	}
}
