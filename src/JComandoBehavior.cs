/*
 * Runs a soldier that patrols three points until the player is within 70 units, then faces the
 * player and plays its firing animation. HitByBullet counts hits; the first one switches Update to
 * the death branch, which destroys the soldier after 1.5 seconds and adds score once.
 * JComandoShoot reads the distances and isfiring flag set here each frame.
 */
using UnityEngine;
using RAIN.Core;


public class JComandoBehavior : MonoBehaviour {
	
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	
	public float distance3;
	public float distance4;
	public GameObject player;
	
	public float distance1;
	public float distance2;
	
	public float firstshoot;
	
	public bool isfiring;

	
	public float speed;
	public float runspeed;
	
	public int movepoint;
	
	public bool togglegamescore;
	
	public GameObject scorer;
	
	// Use this for initialization
	void Start () 
	{
		player = GameObject.Find("Player");
		firstshoot =0;
		movepoint = 1;
		speed = 3f;
		togglegamescore = true;
		isfiring = false;
		runspeed = 8f;
	}
	
	void HitByBullet () 
	{	
		firstshoot++;
		Debug.Log ("Firstshhot is add");
	}
	// Update is called once per frame
	void Update () 
	{
		distance1 = Vector3.Distance(transform.position,point1.transform.position);
		distance2 = Vector3.Distance(transform.position,point2.transform.position);
		distance3 = Vector3.Distance(transform.position,point3.transform.position);
		distance4 = Vector3.Distance(transform.position,player.transform.position);
		
		
		// Getting within 6 units of a point advances the patrol 1 to 2 to 3 and back to 1; the
		// checks run in order, so 5 units from both point1 and point2 leaves movepoint at 3.
		if(distance1<6)
		{
			movepoint = 2;
		}
		if(distance2<6)
		{
			movepoint = 3;
		}
		
		if(distance3<6)
		{
			movepoint = 1;
		}
		
		if (firstshoot == 0 && distance4 > 70)
		{
			isfiring = false;
			
			
			if(movepoint == 1)
			{
				animation.Play("Walking");
				transform.position = Vector3.MoveTowards(transform.position,point1.transform.position,speed*Time.deltaTime);
				
				transform.LookAt(point1.transform.position);
			}
			if(movepoint == 2)
			{
				animation.Play("Walking");

				transform.position = Vector3.MoveTowards(transform.position,point2.transform.position,speed*Time.deltaTime);
				transform.LookAt(point2.transform.position);
			}
			if(movepoint == 3)
			{
				animation.Play("Walking");
				transform.position = Vector3.MoveTowards(transform.position,point3.transform.position,speed*Time.deltaTime);
				transform.LookAt(point3.transform.position);
			}

		}
		
		if ( firstshoot == 0 && distance4 <= 70 )
		{
			isfiring = true;
			
			transform.LookAt(player.transform.position);
			animation.Play("Fire_standing");
		}
		
		if(firstshoot>= 1)
		{
			isfiring = false;
			
			animation.Play("Daying_on_belt");
			Destroy(gameObject,1.5f);
			// togglegamescore keeps the 100-point award and kill count from repeating on the
			// frames before the delayed destroy.
			if (togglegamescore)
			{
				Debug.Log ("Score is increased");
				scorer.GetComponent <score> ().GameScore +=100;
				scorer.GetComponent <score> ().count ++;
				
				togglegamescore = false;
			}
		}
		
		
	}
}
