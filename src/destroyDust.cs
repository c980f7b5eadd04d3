/*
 * Update requests this object's destruction with an 11.5 second delay.
 */
using UnityEngine;

public class destroyDust : MonoBehaviour 
{
	void Start () {
	
	}

	void Update () 
	{
		Destroy (gameObject, 11.5f);
		
	}
}
