using UnityEngine;

public class showcasecam : MonoBehaviour {

	public Transform rotationPoint;
	// Use this for initialization
	void Start () {
		
		
		
	}//start
	
	// Update is called once per frame
	void Update () {
		
		// Moves 20 degrees per second around world up, so a full orbit takes 18 seconds.
		transform.RotateAround(rotationPoint.position, Vector3.up, 20 * Time.deltaTime);
	}//end of update
}
