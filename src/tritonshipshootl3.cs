/*
 * While tritonshipcontrol3.isfiring is true, counts a timer down and launches a bullet plus a
 * muzzle effect. The first shot waits 6 seconds of firing time and later shots wait 5.
 */
using UnityEngine;

public class tritonshipshootl3 : MonoBehaviour {
	
	public float speed;
	
	public GameObject Muzzle;
	public Rigidbody bullet;
	
	public GameObject player;
	public GameObject point;
	
	public float timer;
	
	// Use this for initialization
	void Start () {
		timer=6;
		speed=100;

		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Speed is set to 75 here on every firing frame, so the 100 from Start is never used for a
		// shot.
		if(tritonshipcontrol3.isfiring==true){
			speed=75;
			timer-= Time.deltaTime;
			
			
			if(timer<=0)
				
				
				
			{
				
				Rigidbody instantiatedProjectile = Instantiate(bullet, point.transform.position , transform.rotation) as Rigidbody;
				
				instantiatedProjectile.velocity = transform.TransformDirection (new Vector3 (0,0, speed ));
				
				
				Instantiate(Muzzle, point.transform.position, transform.rotation);
				
				timer=5;
				
			}}
		
		
		
		
		
		
		
		
	}
}
