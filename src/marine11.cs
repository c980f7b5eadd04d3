/*
 * While the static TowerControl.isfiring flag is set, fires a bullet from point1 along this
 * object's forward axis at 13 units per second, with a muzzle effect. The first shot comes after 3
 * seconds and later shots every 1.4 seconds.
 */
using UnityEngine;

public class marine11 : MonoBehaviour {
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point1;
	public float timer;
	// Use this for initialization
	void Start () {
		timer = 3;
		speed =13;
	}
	
	// Update is called once per frame
	void Update () {
		if (TowerControl.isfiring) {
						timer -= Time.deltaTime;
						if (timer <= 0) {
				Rigidbody instantiatedProjectile = Instantiate (bullet, point1.transform.position, transform.rotation) as Rigidbody;
								instantiatedProjectile.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
			Instantiate (Muzzle, point1.transform.position, point1.transform.rotation);
									timer = 1.4f;
								}
				}
	}
}
