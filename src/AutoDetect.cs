/*
 * Slowly turns this object toward the object tagged "building" while that building is within 55
 * units of it along x; Update refreshes the offset and LateUpdate applies the turn.
 */
using UnityEngine;
using System.Collections;

public class AutoDetect : MonoBehaviour {

	private GameObject building;
	private Vector3 difference;
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		building = GameObject.FindGameObjectWithTag("building");
		anim = this.gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(building)
			difference = building.transform.position - transform.position;
		Debug.Log (""+difference);
	
	}

	void LateUpdate(){
			if(difference.x >= -55 && difference.x <= 55 && building){
		
			Quaternion rot1 = Quaternion.LookRotation(building.transform.position - transform.position);
			// Using Time.deltaTime as the slerp factor covers only a small share of the remaining
			// angle per frame, so the turn eases in.
			transform.rotation = Quaternion.Slerp(transform.rotation, rot1, Time.deltaTime );
		}
	}
	void OnAnimatorMove()
	{

	}
	
	IEnumerator wait(){
		yield return new WaitForSeconds (2f);
	}
}
