/*
 * On click, hides the control, stops the main camera's animation, snaps the camera to the
 * FightPointCamera position and rotation, and sets the static is_started flag that Start clears.
 */
using UnityEngine;

public class StopAnim : MonoBehaviour {
	
	private GameObject camera;
	private GameObject point;

	public static bool is_started;
	private void Start() 
	{
		is_started = false;

	}
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		control.IsVisible = false;
		GameObject.Find("Main Camera").GetComponent<Animation>().Stop();

		GameObject.Find("Main Camera").transform.position = GameObject.Find("FightPointCamera").transform.position;
		GameObject.Find("Main Camera").transform.rotation = GameObject.Find("FightPointCamera").transform.rotation;
		is_started = true; 


	}
}
