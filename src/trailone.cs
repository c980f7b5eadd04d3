using UnityEngine;

public class trailone : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Schedules removal of this object 53 seconds out.
		Destroy (gameObject, 53);	
	}
}
