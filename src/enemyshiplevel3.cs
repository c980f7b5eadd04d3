/*
 * Enemy that counts hits in firstshoot and behaves according to the scene build index. In scenes
 * 12, 2, 3, 4 and 8 it turns toward the player's rotation after the first hit, and after twelve
 * hits it is destroyed and awards score once. In scenes 5, 6 and 7 it starts a ten-second
 * countdown once the score reaches 600, then moves to mocepoint1.
 */
using UnityEngine;

public class enemyshiplevel3 : MonoBehaviour 
{
	public float firstshoot;
	public GameObject bullet;
	public GameObject point;

	public GameObject bullet1;
	public GameObject point1;

	public bool togglegamescore;
	public GameObject scorer;
	public GameObject player;
	public float mocepoint;
	public GameObject mocepoint1;
	public float speed;

	public float tim;
	// Use this for initialization
	void Start () 
	{
		player = GameObject.Find ("Player");
		firstshoot = 0;

		tim = 10.0f;
		speed = 45.0f;

		scorer = GameObject.Find ("Score");
		togglegamescore = true;
	}


	void HitByBullet()
	{
		firstshoot++;
		// Each hit also spawns bullet1 at point1 with this object's rotation.
		Instantiate (bullet1, point1.transform.position, transform.rotation);
		}
	
	void Update()
	{
		if(Application.loadedLevel == 12 || Application.loadedLevel == 2 || Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 8)
		{


			if(firstshoot == 0)
			{
				
			}

			if(firstshoot > 0 && firstshoot < 12)
			{
				// Using deltaTime as the Slerp factor closes roughly that fraction of the
				// remaining angle each frame, so the turn eases in rather than snapping.
				transform.rotation = Quaternion.Slerp(transform.rotation, player.transform.rotation, Time.deltaTime);
			}

			else if(firstshoot>=12)
			{
				Destroy(gameObject,2f);

				if(togglegamescore == true)
				{
					Instantiate (bullet, point.transform.position, transform.rotation);
					
					Debug.Log("Score is increased");
					scorer.GetComponent<score>().GameScore+= 100;
					scorer.GetComponent<score>().count+=1;
					togglegamescore = false;
				}



			}

		}


		if(Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7)
		{
			if(scorer.GetComponent<score>().GameScore >= 600)
				
			{
				tim-=Time.deltaTime;
				mocepoint = Vector3.Distance (transform.position, player.transform.position);
				if(tim <= 0.0f)
				{
					transform.position = Vector3.MoveTowards(transform.position, mocepoint1.transform.position, speed * Time.deltaTime);
				}
			}
		}
		
		
	}



}
