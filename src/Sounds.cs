/*
 * Handles sound-menu clicks by control name. "sound" shows the On and Off buttons and plays their
 * tweens, "On" and "Off" set the static sound flag, and "more" opens a store page in the browser.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {

	public static bool sound=true;

	private void start() 
	{
		sound = true;
	}

	public dfButton on;
	public dfButton off;
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		if(control.name == "sound")
		{
			on.IsVisible = true;
			off.IsVisible= true;
			on.GetComponent<dfTweenVector3>().Play();
			off.GetComponent<dfTweenVector3>().Play();
			on.ZOrder = 4;
			off.ZOrder = 4;

		}

		if(control.name == "On")
		{
			sound = true;
			Debug.Log(""+sound);
		}

		if(control.name =="Off")
		{
			sound = false;
			Debug.Log(""+sound);
		}

		if(control.name =="more")
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
		}


	}
}
