/*
 * Destroys its object on the first physics step that comes more than 15 seconds after Start.
 */
using UnityEngine;

public class RemoveBody : MonoBehaviour {
	
	private float startTime;
	private float bodyStayTime = 15f;
	// Use this for initialization
	void Start () 
	{
		startTime = Time.time;
	}

	void FixedUpdate () 
	{
		if(startTime + bodyStayTime < Time.time)
		{
			Destroy(gameObject);
		}
	
	
	}

	
}
