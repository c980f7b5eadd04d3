/*
 * Destroys an enemy bullet four seconds on or when it hits an object tagged "Player", which also
 * sets the static ishit flag and calls HealthDecrease on the object named "Player".
 */
using UnityEngine;

public class destoryBullet : MonoBehaviour {

	public GameObject PlayerHealth;
	public static bool ishit;
	// Use this for initialization
	void Start () {
		PlayerHealth = GameObject.Find("Player");
		ishit = false;
	}
	
	// Update is called once per frame
	void Update () {
		Destroy(this.gameObject,4);
	}

	void OnCollisionEnter(Collision coll) {
		if(coll.gameObject.tag == "Player"){
			Destroy(this.gameObject);
			Debug.Log("Player health decreasing");
			ishit = true;
			GameObject.Find("Player").GetComponent<HealthManager1>().HealthDecrease();

		}
	}
}
