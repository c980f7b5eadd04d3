/*
 * Turns this enemy toward the object named Player every frame and stores the distance in the
 * static distance1. It sets the static isfiring1 while the player is within 50 units or once it
 * has been hit, and clears it after ten hits; carshoot5 reads both statics to decide when and how
 * fast to shoot. On the tenth hit it spawns the bullet prefab once, adds 100 to GameScore and 1 to
 * count on the score component, and destroys itself after two seconds.
 */
using UnityEngine;

public class carcontrol5 : MonoBehaviour {

	public GameObject player;
	/// <summary>
	/// Static, so every instance of this class writes the same value, and the one that ran Update
	/// last wins.
	/// </summary>
	public static float distance1;
	public float firstshoot;
	public GameObject bullet;
	public static bool isfiring1;
	public float speed;
	public int movepoint;
	public bool togglegamescore;
	public GameObject scorer;
	public GameObject point;
	public GameObject Muzzle;
	public GameObject point1;
	public float spee;

	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Player");
		firstshoot = 0f;
		movepoint = 1;
		scorer = GameObject.Find ("Score");
		isfiring1 = false;
		togglegamescore = true;
	}

	void HitByBullet()
	{
		firstshoot++;
		Instantiate(Muzzle,point1.transform.position,transform.rotation);
		Debug.Log ("Firstshhot is add");
	}



	// Update is called once per frame
	void Update () {

		distance1 = Vector3.Distance (transform.position, player.transform.position);

		// Before any hit, the flag depends only on the 50-unit range; for example, at 55 units it
		// is false.
		if (firstshoot == 0 && distance1 > 50f) {
			isfiring1 = false;
			transform.LookAt (player.transform.position);
		}

		if (firstshoot == 0 && distance1 <= 50f) { 
			isfiring1 = true;
			transform.LookAt (player.transform.position);
		}

		if (firstshoot > 0 && firstshoot <=9) {
			isfiring1 = true;
			transform.LookAt (player.transform.position);
		}

		if (firstshoot >= 10) {
			isfiring1 = false;
			Destroy (gameObject, 2f);

			// This guard makes the scoring and the spawn happen only once, even though Update
			// keeps reaching this branch until the delayed Destroy runs.
			if (togglegamescore == true) 
			{
				Instantiate (bullet, point.transform.position, transform.rotation);
				scorer.GetComponent<score> ().GameScore += 100;
				scorer.GetComponent<score> ().count += 1;
				togglegamescore = false;
			}
		}
	}
}
