/*
 * Soldier that patrols three waypoints, stops to fire when the player is within 90 units, and dies
 * after one hit. Update refreshes the distances to each waypoint and to the player. flameshoot3
 * reads distance4 and isfiring from this component to decide when and how fast to shoot.
 */
using UnityEngine;

public class flamebehaviour3 : MonoBehaviour 
{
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
		player = GameObject.Find ("Player");
		firstshoot = 0;
		movepoint = 1;
		speed = 3;
		togglegamescore = true;
		isfiring = false;
		runspeed = 8;
	}

	void HitByBullet()
	{
		// One call is enough, since any firstshoot of 1 or more puts Update into the dying branch.
		firstshoot++;
		Debug.Log("Firstshhot is add");
	}
	
	// Update is called once per frame
	void Update () 
	{
		distance1 = Vector3.Distance (transform.position, point1.transform.position);
		distance2 = Vector3.Distance (transform.position, point2.transform.position);
		distance3 = Vector3.Distance (transform.position, point3.transform.position);
		distance4 = Vector3.Distance (transform.position, player.transform.position);


		// Reaching within 6 units of a waypoint retargets the next one in the cycle 1, 2, 3, 1.
		// The checks run in this order, so if two waypoints are within 6 units, the later check
		// decides.
		if(distance1 < 6.0f)
		{
			movepoint = 2;

		}


		if(distance2 < 6.0f)
		{
			movepoint = 3;

		}
		
		if(distance3 < 6.0f)
		{
			movepoint = 1;

		}


		if(firstshoot == 0 && distance4 > 90.0f)
		{
			isfiring = false;



			if(movepoint == 1)
			{
				animation.Play("MFT_Cautious_walkOrFireStright");
				// At speed 3 and 60 frames a second, deltaTime near 0.0167 advances the soldier
				// about 0.05 units per frame.
				transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
				transform.LookAt(point1.transform.position);

			}

			if(movepoint == 2)
			{
				animation.Play("MFT_Cautious_walkOrFireStright");
				transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
				transform.LookAt(point2.transform.position);

			}

			if(movepoint == 3)
			{
				animation.Play("MFT_Cautious_walkOrFireStright");
				transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
				transform.LookAt(point3.transform.position);

			}
		}



		if(firstshoot == 0 && distance4 <= 90.0f)
		{
			isfiring = true;

			transform.LookAt(player.transform.position);
			animation.Play("MFT_Fire_standing");

		}
		
		
		if(firstshoot >= 1)
		{
			isfiring = false;
			animation.Play("MFT_Daying_on_belt");
			Destroy(gameObject,2f);
			
			
			// togglegamescore keeps the 100 points and the kill count from being added on every
			// frame of the two-second delay before removal.
			if(togglegamescore == true)
			{
				
				Debug.Log("Score is increased");
				scorer.GetComponent<score>().GameScore+= 100;
				scorer.GetComponent<score>().count+=1;
				togglegamescore = false;
			}
			
			
		}
		

	}
}
