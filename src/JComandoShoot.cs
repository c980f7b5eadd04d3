/*
 * Fires rigidbody bullets while the soldier's JComandoBehavior reports isfiring, choosing bullet
 * speed from its distance to the player. Five distance bands share one countdown: the first shot
 * comes once timer runs down from 4 seconds, then one per second while any band applies.
 */
using UnityEngine;

public class JComandoShoot : MonoBehaviour {

	public float speed;
	public GameObject Muzzle;

	public Rigidbody bullet;

	public GameObject player;
	
	public GameObject point;

	public float timer;
	/// <summary>
	/// Must sit on the same object as JComandoBehavior; Start fetches it and Update reads its
	/// distance4 and isfiring every frame.
	/// </summary>
	JComandoBehavior soldier;


	public Transform target;      


	// Use this for initialization
	void Start () 
	{
		timer = 4f;
		soldier = GetComponent<JComandoBehavior>();
		speed = 110;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The bands do not overlap: over 70 up to 85, over 60 up to 70, 40 to 60 inclusive, over
		// 25 below 40, and over 0 up to 25, so at most one fires per frame. Closer targets get
		// slower bullets; at 50 units speed is 48.
		if (soldier.isfiring == true && soldier.distance4 > 70 && soldier.distance4 <= 85 )
		{
			speed = 75f;
			timer-= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody missile = Instantiate(bullet,point.transform.position,transform.rotation)as Rigidbody;
				// Velocity follows the shooter's forward direction scaled by speed, while the
				// bullet spawns at point.
				missile.velocity = transform.TransformDirection(new Vector3(0,0,speed)); 
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer= 1;
			}
		} 
		
		
		if (soldier.distance4 > 60 && soldier.distance4 <= 70 && soldier.isfiring == true)
		{
			speed = 55f;
			
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody missile = Instantiate(bullet,point.transform.position,transform.rotation)as Rigidbody;
				missile.velocity = transform.TransformDirection(new Vector3(0,0,speed)); 
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1;
			}
			
		}

		
		if (soldier.distance4 >= 40 && soldier.distance4 <= 60 && soldier.isfiring == true )
		{
			speed = 48f;
			
			timer-= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody missile = Instantiate(bullet,point.transform.position,transform.rotation)as Rigidbody;
				missile.velocity = transform.TransformDirection(new Vector3(0,0,speed)); 
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer= 1;
			}
		}
		
		
		if (soldier.distance4 > 25 && soldier.distance4 < 40 && soldier.isfiring == true)
		{
			
			
			speed = 25f;
			
			timer-= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody missile = Instantiate(bullet,point.transform.position,transform.rotation)as Rigidbody;
				missile.velocity = transform.TransformDirection(new Vector3(0,0,speed)); 
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer= 1;
			}

		}
		
		
		if (soldier.distance4 > 0 && soldier.distance4 <= 25 && soldier.isfiring == true )
		{
			
			speed = 10f;
			
			timer-= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody missile = Instantiate(bullet,point.transform.position,transform.rotation)as Rigidbody;
				missile.velocity = transform.TransformDirection(new Vector3(0,0,speed)); 
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer = 1;
			}
		}
		
	} 
}
