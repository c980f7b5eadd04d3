/*
 * Moves a boat toward point1 at 30 units per second until it is within 40 units, then faces the
 * Player object and sets the static isfiring flag read by tritonboatshooting2. HitByBullet counts
 * hits and spawns Muzzle at poin. At ten hits, firing stops, the boat is destroyed after 1.5
 * seconds, and 100 points are added without a death effect.
 */
using UnityEngine;

public class tritonboatcontrol2 : MonoBehaviour {
	public Transform point1;
	public static float distance1;
	public GameObject player;
	public float firstshoot;
	public static bool isfiring;
	
	public float speed;
	
	public int movepoint;
	
	public GameObject Muzzle;
	public GameObject poin;
	public bool togglegamescore ;
	public GameObject scorer;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		firstshoot=0;
		
		speed=30;
		movepoint=1;
		scorer=GameObject.Find("Score");
		togglegamescore=true;
		isfiring=false;
	}
	
	
	 void HitByBullet() {
	 firstshoot++;
		
		Instantiate(Muzzle, poin.transform.position, transform.rotation);
		Debug.Log("Firstshhot is add");
	}
	
	
	// Update is called once per frame
	void Update () {
		distance1 = Vector3.Distance(transform.position, point1.transform.position);
		
		if(distance1>=40 && firstshoot<=9){
			isfiring=false;
			
			
			
			transform.position = Vector3.MoveTowards (transform.position,point1.transform.position,speed*Time.deltaTime);
			transform.LookAt(point1.transform.position);
			
		
		}
		else if(distance1<40 && firstshoot>=0 && firstshoot<=9)
		{
			isfiring=true;
			
			transform.LookAt(player.transform.position);
			
		}
		
		if(firstshoot>=10){
			isfiring=false;
			Destroy(this.gameObject,1.5f);
			// Update keeps running until the delayed Destroy happens, so this flag limits the
			// score award to one.
			if(togglegamescore){
				
				scorer.GetComponent<score>().GameScore+=100;
				scorer.GetComponent<score>().count++;
				togglegamescore=false;
				
			}
		}
		
		
		
	}
}
