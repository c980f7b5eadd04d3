/*
 * Counts hits on its object; when the PlayerPrefs key "Mode" is 1 or 2, the third hit sets isdead,
 * cross-fades to the "die" clip and destroys the object 2.2 seconds later.
 */
using UnityEngine;

public class got_hin : MonoBehaviour {

	public bool isdead;
	public int bulletNumb;
	public GameObject enemy;
	public float distBTPlayer;
	public GameObject Player;

	// Use this for initialization
	void Start () {

		bulletNumb = 0;
		isdead = false;
		Player = GameObject.FindGameObjectWithTag ("Player");
        enemy = GameObject.FindGameObjectWithTag("Enemy");
	}
	
	// Update is called once per frame
	void Update () {

      


	
	}

	public void GotHit() {

		bulletNumb ++;

		if(PlayerPrefs.GetInt("Mode") == 1) {

			// The test is equality, so the death sequence starts only once and later hits only
			// raise the count.
			if(bulletNumb == 3) {

				isdead = true;
				animation.CrossFade ("die", 0.1f);
				Destroy(gameObject, 2.2f);

			}
        }
		else if (PlayerPrefs.GetInt("Mode") == 2)
		{

			if (bulletNumb == 3)
			{

				isdead = true;
				animation.CrossFade("die", 0.1f);
				Destroy(gameObject, 2.2f);

			}

		}

    }


}
