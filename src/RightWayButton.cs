/*
 * On click, shows the pause button, hides the clicked control and the linked button, and sets the
 * static flag that Start clears.
 */
using UnityEngine;

public class RightWayButton : MonoBehaviour {
	public GameObject fire;
	public dfButton button;
	public dfButton pause;
	public GameObject point;

	public static bool rightTure;

	// Use this for initialization
	void Start () 
	{
		rightTure = false;
	}
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		pause.IsVisible = true;
		rightTure = true;
		control.IsVisible = false;
		button.IsVisible = false;
	}
}
