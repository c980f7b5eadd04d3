/*
 * Fires bullets for the soldier on the same object, reading distance4 and isfiring from
 * flamebehaviour3. The player's distance picks a band that sets the bullet speed. One shared timer
 * paces the shots: the first comes 2 seconds in, and later ones come every second.
 */
using UnityEngine;

public class flameshoot3 : MonoBehaviour 
{
	public float speed;
	public GameObject Muzzle;
	public Rigidbody bullet;
	public GameObject player;
	public GameObject point;
	public float timer;
	flamebehaviour3 soldier;

	// Use this for initialization
	void Start () 
	{
		timer = 2.0f;
		// flamebehaviour3 has to be on the same GameObject, since it is fetched once here and read
		// every frame.
		soldier = GetComponent<flamebehaviour3>();
		speed = 50.0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The bands (70,90], (60,70], [40,60], (25,40) and (0,25] are disjoint, so at most one
		// shot fires per frame. Nearer targets get slower bullets, from 75 down to 10 units per
		// second.
		if(soldier.distance4 <= 90.0f && soldier.distance4 > 70.0f && soldier.isfiring == true)
		{
			speed = 75.0f;
			timer-=Time.deltaTime;
			if(timer <= 0.0f)
			{
				Rigidbody shoot = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				// TransformDirection maps the local forward vector into world space, so the bullet
				// flies where the soldier faces. For example, at distance 30 the speed is 25, and
				// the timer drops from 2 to 0 over two seconds before this shot, then resets to 1.
				shoot.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1.0f;
			}
		}
		
		
		if(soldier.distance4 <= 70.0f && soldier.distance4 > 60.0f && soldier.isfiring == true)
		{
			speed = 55.0f;
			timer-=Time.deltaTime;
			
			if(timer <= 0.0f)
			{
				Rigidbody shoot = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				shoot.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1.0f;
			}
		}
		if(soldier.distance4 <= 60.0f && soldier.distance4 >= 40.0f && soldier.isfiring == true)
		{
			speed = 48.0f;
			timer-=Time.deltaTime;
			
			if(timer <= 0.0f)
			{
				Rigidbody shoot = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				shoot.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1.0f;
			}
		}
		
		
		if(soldier.distance4 < 40.0f && soldier.distance4 > 25.0f && soldier.isfiring == true)
		{
			speed = 25.0f;
			timer-=Time.deltaTime;
			
			if(timer <= 0.0f)
			{
				Rigidbody shoot = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				shoot.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1.0f;
			}
		}
		
		
		if(soldier.distance4 <= 25.0f && soldier.distance4 > 0.0f && soldier.isfiring == true)
		{
			speed = 10.0f;
			timer-=Time.deltaTime;
			if(timer <= 0.0f)
			{
				Rigidbody shoot = Instantiate (bullet, point.transform.position, transform.rotation) as Rigidbody;
				shoot.velocity = transform.TransformDirection (new Vector3 (0, 0, speed));
				Instantiate (Muzzle, point.transform.position, transform.rotation);
				timer = 1.0f;
			}
		}
		
		
		
		if(soldier.isfiring == false)
		{
			
		}
	}
}
