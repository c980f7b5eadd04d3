/*
 * Two static flags shared across scripts. While empty is true, Update shows the levelDone sprite
 * and hides the thumbstick, trackpad, fire and pause controls every frame.
 */
using UnityEngine;

public class emptyscript : MonoBehaviour 
{
	public static bool empty;
	public static bool empty1;
	// Use this for initialization
	void Start ()
	{
	
		// Statics outlive scene loads, so each start resets both flags.
		empty = false;
		empty1 = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(empty == true)
		{
			GameObject.Find("levelDone").GetComponent<dfTextureSprite>().IsVisible = true;
			GameObject.Find ("Left Thumbstick").GetComponent<dfPanel> ().IsVisible = false;
			GameObject.Find ("Right Trackpad").GetComponent<dfPanel>().IsVisible = false;
			GameObject.Find ("tankFire").GetComponent<dfButton> ().IsVisible = false;
			GameObject.Find ("pausebtn").GetComponent<dfButton> ().IsVisible = false;
		}
		
		if(empty1 == true)
		{
			
		}
	}
}
