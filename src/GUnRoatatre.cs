using UnityEngine;

public class GUnRoatatre : MonoBehaviour {



	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns one degree per frame about local up, so rotation speed follows the frame rate.
		transform.Rotate(Vector3.up);
	}
}
