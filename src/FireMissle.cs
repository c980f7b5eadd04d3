/*
 * Fires the player's missile when FireButton.tankFire is raised and lowers the health bar when an
 * enemy rocket hits. Update consumes the flag in the same frame: it starts the fire animation,
 * spawns the missile at the "MisslePoint" object, clears tankFire and sets FireButton.rload so the
 * reload bars refill.
 */
using UnityEngine;
using System.Collections;

public class FireMissle : MonoBehaviour {

	public GameObject camera;
	public GameObject missile;
	public GameObject hood;

	RaycastHit hit;

	GameObject misslePoint;
	GameObject enemytank;
	GameObject turret;
	Animator anim;

	public static bool fired;
	public dfProgressBar health;
	
	// Use this for initialization
	void Start () {
		anim = this.gameObject.GetComponent<Animator>();
		enemytank = GameObject.Find("enemy_Model_Vehicles_Tank");
		turret = GameObject.Find("turret");
		misslePoint = GameObject.FindGameObjectWithTag("MisslePoint");

		fired = false;

		// With Sounds.sound off, the missile object's AudioSource is muted, so copies made by
		// Instantiate start muted as well.
		if(Sounds.sound == false)
			missile.GetComponent<AudioSource>().mute = true;

		FireButton.tankFire = false;
		FireButton.rload = false;

	}
	
	// Update is called once per frame
	void Update () {

		if(FireButton.tankFire){
			anim.SetBool("fire",true);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			fired = true;
			FireButton.tankFire = false;
			FireButton.rload = true;
			Instantiate(missile,misslePoint.transform.position,misslePoint.transform.rotation);

			if( Physics.Raycast(misslePoint.transform.position, misslePoint.transform.forward, out hit))
			{
			}

		}

		else if(!FireButton.tankFire){
					anim.SetBool("fire",false);
		}


	}
	


	void OnCollisionEnter(Collision col){

		if(col.gameObject.tag == "enemyrocket"){
			// Each enemy rocket collision takes 0.05 off the bar's value.
			health.Value -=.05f;
		}
	}
	IEnumerator wait(){
		yield return new WaitForSeconds(2f);
		fired=false;
	}
}
