/*
 * AnimateHit marks "isDead" in the rig's working memory, crossfades to the death animation and
 * sets isHit, after which Update schedules the object's destruction two seconds later.
 */
using UnityEngine;
using RAIN.Core;

public class EnemyDamage : MonoBehaviour {


	RAIN.Core.AIRig agent;

	private bool isHit;
	
	private bool isDead;
	
	private int Health;



	// Use this for initialization
	void Start () {
		agent = gameObject.GetComponentInChildren <RAIN.Core.AIRig> ();

		isHit = false;

		isDead = false;

		Health = 100;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (isHit)
		{
			Destroy(gameObject, 2);
		}	
	}
	
	void AnimateHit()
	{
		if (agent == null) {
			agent = gameObject.GetComponentInChildren <RAIN.Core.AIRig> ();		
		}
		agent.AI.WorkingMemory.SetItem <bool> ("isDead", true);
		animation.CrossFade("Daying_on_back",0.01f);
		isHit = true;
		
	}


}
