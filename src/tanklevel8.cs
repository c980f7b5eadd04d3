/*
 * Turns a tank to face the object named Player and publishes its distance and firing state through
 * static fields that tankshootlevel8 reads. Before any hit, it fires only within 60 units; from
 * the first through the fourteenth hit, it fires at any distance. HitByBullet counts hits and
 * spawns Muzzle at point1. At 15 hits, the tank stops firing and is destroyed two seconds later,
 * with the score object credited once.
 */
using UnityEngine;

public class tanklevel8 : MonoBehaviour {
	public GameObject player;
	/// <summary>
	/// This field is static, so every tanklevel8 instance writes the same value, and the one that
	/// updates last in a frame wins.
	/// </summary>
	public static float distance1;
		public float firstshoot;
		public GameObject bullet;
		public static bool  isfiring1;
		public float speed;
		public int movepoint;
		public bool togglegamescore ;
		public GameObject scorer;
		public GameObject point;
		public GameObject Muzzle;
		public GameObject point1;
		public float spee;

	 void HitByBullet() {
     firstshoot++;
         Instantiate(Muzzle, point1.transform.position, transform.rotation);
         Debug.Log("Firstshhot is add");
	 }
	
	void Start () {
		player = GameObject.Find("Player");
		firstshoot=0; 
		movepoint=1;
		scorer=GameObject.Find("Score");
		isfiring1=false;
		togglegamescore=true;
		spee=1;

	}
	
	// Update is called once per frame
	void Update () {

		
		distance1 = Vector3.Distance(transform.position, player.transform.position);
		
		{
			
			if(firstshoot ==0 && distance1>60){
				
				isfiring1=false;
				
				transform.LookAt (player.transform.position);
				
			}
			
			if(firstshoot ==0 && distance1<=60){
				
				isfiring1=true;
				
				transform.LookAt (player.transform.position);
				
			}

            if (firstshoot > 0 && firstshoot <= 14)
            {
				
				isfiring1=true;
				
				transform.LookAt (player.transform.position);
				
            }

            if (firstshoot >= 15)
            {
				isfiring1=false;
					Destroy(this.gameObject,2);
					
					// Update keeps running through the two-second destroy delay, so this flag
					// keeps the explosion, the 100 points and the count increase to one award.
					if(togglegamescore){
						Instantiate(bullet, point.transform.position, transform.rotation);
						
						scorer.GetComponent<score>().GameScore+=100;
						scorer.GetComponent<score>().count++;
						togglegamescore=false;

					}

            }

		}
	}
}
