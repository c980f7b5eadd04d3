using UnityEngine;

public class TankConntrol2 : MonoBehaviour {

	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	
	// Use this for initialization
	void Start () {
		timer=3f;
		speed = 40.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if(carControl2.isfiring1 && carControl2.distance1 > 60f && carControl2.distance1 <70f){
			speed=55f;
			timer -= Time.deltaTime;
			if (timer <= 0)
			{ 
						// Instantiate Rigidbody
				Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;

						// Give it an initial forward velocity. The direction is along the z-axis of
						// the missile launcher's coordinate system (tranform.forward).
				instantiatedProjectile.velocity = transform.TransformDirection (new Vector3(0, 0,speed));                       
				Instantiate(Muzzle, point.transform.position, transform.rotation);
						timer= 4f;
			}	
		} 
		if(carControl2.isfiring1 && carControl2.distance1 >= 40f && carControl2.distance1 <= 60f){
			speed=48f;
			timer -= Time.deltaTime;
			if (timer <= 0)
			{ 
						// Instantiate Rigidbody
				Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;

						// Give it an initial forward velocity. The direction is along the z-axis of
						// the missile launcher's coordinate system (tranform.forward).
				instantiatedProjectile.velocity = transform.TransformDirection (new Vector3(0, 0,speed));                       
				Instantiate(Muzzle, point.transform.position, transform.rotation);
						timer= 4f;
			}
		}
		if(carControl2.isfiring1 && carControl2.distance1 > 5f && carControl2.distance1 < 40f){
			speed=25f;
			timer -= Time.deltaTime;
			if (timer <= 0)
			{ 
						// Instantiate Rigidbody
				Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position, transform.rotation) as Rigidbody;

						// Give it an initial forward velocity. The direction is along the z-axis of
						// the missile launcher's coordinate system (tranform.forward).
				instantiatedProjectile.velocity = transform.TransformDirection (new Vector3(0, 0,speed));                       
				Instantiate(Muzzle, point.transform.position, transform.rotation);
						timer= 4f;
			}
		}
	}
}
