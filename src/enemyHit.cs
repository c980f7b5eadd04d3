/*
 * Handles an enemy being shot: GotHit counts the bullet, sets Hit to true in the RAIN AI's working
 * memory, freezes the rigidbody without gravity and destroys the enemy 2.4 seconds later.
 */
using UnityEngine;

public class enemyHit : MonoBehaviour {

	RAIN.Core.AIRig agent;
	public GameObject player;
	public int bullets;
	// Use this for initialization
	void Start () {
		bullets = 0;
		agent = this.GetComponentInChildren<RAIN.Core.AIRig>();

       player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void GotHit(){
		bullets++;
		agent.AI.WorkingMemory.SetItem<bool>("Hit",true);
		Destroy(gameObject,2.4f);
		gameObject.rigidbody.isKinematic = true;
		gameObject.rigidbody.useGravity = false;
	}
}
