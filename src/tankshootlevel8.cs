using UnityEngine;

public class tankshootlevel8 : MonoBehaviour {
	
	public float speed;
	
	public GameObject Muzzle;
	public Rigidbody bullet;
	
	public GameObject player;
	public GameObject point;
	
	public float timer;
	
	// Use this for initialization
	void Start () {
		// The first shot waits three seconds. Each band then resets the gap to its own value.
		timer=3.0f;
		speed=65;
		


	}
	
	// Update is called once per frame
	void Update () {

		// Two range bands: from 40 to 60 shots leave at speed 48, and above 5 but below 40 at
		// speed 25, while tanklevel8 reports firing.
		if(tanklevel8.isfiring1 && tanklevel8.distance1>=40 && tanklevel8.distance1<=60){
			speed=48;
			timer-= Time.deltaTime;
			
			
			if(timer<=0)
				
				
				
			{
				
				Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position , transform.rotation) as Rigidbody;
				
				// Velocity runs along the shooter's local forward axis, so the shot flies where
				// the turret faces.
				instantiatedProjectile.velocity = transform.TransformDirection (new Vector3 (0,0, speed ));
				
				
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				
				timer=2f;
				
			}}
		if(tanklevel8.isfiring1 && tanklevel8.distance1>5 && tanklevel8.distance1<40){
			speed=25;
			timer-= Time.deltaTime;
			
			
			if(timer<=0)
				
				
				
			{
				
				Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position , transform.rotation) as Rigidbody;
				
				instantiatedProjectile.velocity = transform.TransformDirection (new Vector3 (0,0, speed ));
				
				
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				
				timer=4;
				
			}}
	}}
