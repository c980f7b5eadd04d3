/*
 * Flies this ship toward the point1 transform until it is within 40 units. It then faces the
 * object named Player and sets the static isfiring flag, which cardeneashipshoot reads. Each call
 * to HitByBullet counts a hit. At ten hits it stops firing, spawns Muzzle1 once, adds 100 to
 * GameScore and 1 to count on the score component, and destroys itself after 1.5 seconds.
 */
using UnityEngine;

public class cardeneaship : MonoBehaviour {

	
	public Transform point1;
	public static float distance1;
	public GameObject player;
	public float firstshoot;
	public static bool isfiring;
	public float speed; 
	public int movepoint;
	public GameObject Muzzle;
	public GameObject Muzzle1;
	public GameObject poin;
	public bool togglegamescore;
	public GameObject scorer;

	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Player");
		firstshoot = 0f;
		// This overrides any value set in the Inspector; MoveTowards covers at most 25 units per
		// second.
		speed = 25f;
		movepoint = 1;
		scorer = GameObject.Find ("Score");
		togglegamescore = true;
		isfiring = false;
	}

	void HitByBullet()
	{
		firstshoot++;
		Instantiate(Muzzle,poin.transform.position,transform.rotation);
		Debug.Log ("Firstshhot is add");
	}



	// Update is called once per frame
	void Update () {

		distance1 = Vector3.Distance (transform.position, point1.transform.position);

		if (distance1 >= 40f && firstshoot <= 9) {
			isfiring = false;
			transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, speed * Time.deltaTime);
			transform.LookAt(point1.transform.position);

		}
		else if (distance1 < 40f && firstshoot >=0 && firstshoot <= 9){
			isfiring = true;
			transform.LookAt(player.transform.position);
		}
		if (firstshoot >= 10)
		{
			isfiring = false;
			Destroy(gameObject,1.5f);

			// Prevents scoring twice while Update keeps running in the 1.5 seconds before
			// destruction.
			if (togglegamescore == true) 
			{
				Instantiate(Muzzle1,poin.transform.position,transform.rotation);
				scorer.GetComponent<score> ().GameScore += 100;
				scorer.GetComponent<score> ().count += 1;
				togglegamescore = false;
			}
		}
	}
}
