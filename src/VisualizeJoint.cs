using UnityEngine;

[ExecuteInEditMode]
public class VisualizeJoint : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}//end of in built start();
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Appears in the scene view only. Lines go to direct children, not deeper descendants.
	/// </summary>
	void OnDrawGizmos(){
		Gizmos.color = Color.red ;
		
		Gizmos.DrawSphere(transform.position, 0.01f);
		
		foreach(Transform child in transform){
			Gizmos.DrawLine(transform.position , child.position);
		}
	
	}
}//Visualize Joints
