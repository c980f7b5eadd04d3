/*
 * In each IK pass, gives the base layer full weight, sets the look-at target to the Player object
 * and pins the right hand fully to rightObj's position and rotation.
 */
using UnityEngine;


public class look : MonoBehaviour {

private Animator anim;

public Transform rightObj;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 void OnAnimatorIK(int layerIndex){
		anim.SetLayerWeight (0, 1);
		anim.SetLookAtPosition (GameObject.Find ("Player").transform.position);
		anim.SetIKPositionWeight (AvatarIKGoal.RightHand,1);
		anim.SetIKRotationWeight (AvatarIKGoal.RightHand, 1);
		anim.SetIKPosition (AvatarIKGoal.RightHand, rightObj.position);
		anim.SetIKRotation (AvatarIKGoal.RightHand, rightObj.rotation);
	}
}
