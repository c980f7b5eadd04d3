using UnityEngine;
using System.Collections;

public class AutoDetect : MonoBehaviour {

	private GameObject building;
	private Vector3 differnce;
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		building = GameObject.FindGameObjectWithTag("building");
		anim = this.gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(building)
			differnce = building.transform.position - transform.position;
		Debug.Log (""+differnce);
	
	}

	void LateUpdate(){
			if(differnce.x >= -55 && differnce.x <= 55 && building){
		
			Quaternion rot1 = Quaternion.LookRotation(building.transform.position - transform.position);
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
