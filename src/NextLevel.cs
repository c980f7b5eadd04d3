/*
 * On click, loads scene 2 when scene 1 is loaded and scene 3 when scene 2 is loaded; in other
 * scenes it does nothing.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour {
		
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		if(Application.loadedLevel == 1)
		{				
			Application.LoadLevel(2);
			
		}	
		
		if(Application.loadedLevel == 2)
		{
			Application.LoadLevel(3);
		}			
		
	}
}
