/*
 * Drives a tower soldier that keeps facing the object named "Player" and picks its animation from
 * firstshoot. Once firstshoot reaches 1, it plays a death animation, is destroyed after 1.1
 * seconds, and adds 100 to the score object's GameScore and one to its count.
 */
using UnityEngine;

public class TowerControl : MonoBehaviour {

	public GameObject player;
	public float firstshoot;
	public static bool isfiring;
	public bool togglegamescore;
	public GameObject scorer;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
		togglegamescore = true;
		isfiring = false;
		scorer = GameObject.Find("Score");
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(player.transform.position);

		if(firstshoot == 0){
				animation.Play("MG_Looking_around_staying");
				isfiring = false;
				transform.LookAt(player.transform.position);
				
		}
		if(firstshoot == 0){
				animation.Play("MG_OneHand_shooting_staying");
				isfiring = true;
				transform.LookAt(player.transform.position);
		}
		if(firstshoot >= 1){
				isfiring = false;
				animation.Play("MG_Die_squat");
				Destroy(gameObject, 1.1f);
				// Update keeps running until the object is destroyed, so this flag limits the
				// score award to a single frame.
				if(togglegamescore){
					Debug.Log("Score is increased");
					scorer.GetComponent<score>().GameScore = scorer.GetComponent<score>().GameScore + 100;
					scorer.GetComponent<score>().count++;
					togglegamescore = false;
				}

		}
	}
}
