using UnityEngine;

public class JComandoShoot : MonoBehaviour {

	public float speed;
	public GameObject Muzzle;

	public Rigidbody bullet;

	public GameObject player;
	
	public GameObject point;

	public float timer;


	public Transform target;      


	// Use this for initialization
	void Start () 
	{
		timer = 4f;
		speed = 110;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (JComandoBehavior.isfiring == true && JComandoBehavior.distance4 > 70 && JComandoBehavior.distance4 <= 85 )
		{
			speed = 75f;
			timer-= Time.deltaTime;
			if(timer <= 0)
			{
				Rigidbody missile = Instantiate(bullet,point.transform.position,transform.rotation)as Rigidbody;
				missile.velocity = transform.TransformDirection(new Vector3(0,0,speed)); 
				Instantiate(Muzzle,point.transform.position,transform.rotation);
				timer= 1;
			}
		} 
		
		
		if (JComandoBehavior.distance4 > 60 && JComandoBehavior.distance4 <= 70 && JComandoBehavior.isfiring == true)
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

		
		if (JComandoBehavior.distance4 >= 40 && JComandoBehavior.distance4 <= 60 && JComandoBehavior.isfiring == true )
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
		
		
		if (JComandoBehavior.distance4 > 25 && JComandoBehavior.distance4 < 40 && JComandoBehavior.isfiring == true)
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
		
		
		if (JComandoBehavior.distance4 > 0 && JComandoBehavior.distance4 <= 25 && JComandoBehavior.isfiring == true )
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
