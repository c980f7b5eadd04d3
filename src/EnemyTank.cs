/*
 * Makes an enemy tank start firing missiles from the "tankpoint" object just after 105 seconds
 * into the level, then keeps firing on timers run by the wait1 and www coroutines.
 */
using UnityEngine;
using System.Collections;

public class EnemyTank : MonoBehaviour {

	GameObject tank;

	GameObject point;
	public GameObject missle;
	public GameObject mainTank;
	Vector3 dist;
	bool isfiring;
	bool fired;
	bool check;
	bool reloading;
	int count;
	private Animator anim;
	// Use this for initialization
	void Start () {
		tank = GameObject.Find("T80");
		point = GameObject.Find("tankpoint");
		isfiring = false;
		anim = mainTank.gameObject.GetComponent<Animator>();
	}
	void FixedUpdate () {
	}
	// Update is called once per frame
	void Update () {
	
		dist = tank.transform.position - transform.position;



		if(Time.timeSinceLevelLoad > 105 && !fired ){
				isfiring = true;
				check = true;
			}

		if(isfiring){
			fired = true;
			isfiring = false;
			Instantiate(missle,point.transform.position,point.transform.rotation);
		}

		// The reloading flag gates the cycle: wait1 re-arms isfiring after 3 s and www reopens the
		// gate after 5 s, so shots come at about 105, 108, 113 and 118 seconds.
		if(!isfiring && check && !reloading)
		StartCoroutine("wait1");
	}

	IEnumerator wait1(){
		reloading = true;
		StartCoroutine("www");
		yield return new WaitForSeconds(3f);
		isfiring = true;
	}
	IEnumerator www(){
		yield return new WaitForSeconds(5f);
		reloading = false;
	}
}
