/*
 * Start plays the shooting clip at quarter speed. Die, only on a spawned Sniper clone, sends
 * UpdateKilled to whichever of SpawnSniper and SpawnSniper2 exist, without requiring a receiver.
 */
using UnityEngine;

public class lookat : MonoBehaviour {
	bool tog;
  
	// Use this for initialization
	void Start () {
		animation["shooting"].speed = .25f;
	}
	
	// Update is called once per frame
	void Update () {

	}
    
    void Die()
	{
		if (gameObject.name == "Sniper(Clone)")
		{
		    if (GameObject.Find("SpawnSniper"))
			GameObject.Find("SpawnSniper").SendMessage("UpdateKilled", SendMessageOptions.DontRequireReceiver);
		    if (GameObject.Find("SpawnSniper2"))
			GameObject.Find("SpawnSniper2").SendMessage("UpdateKilled", SendMessageOptions.DontRequireReceiver);
		}
    }
}
