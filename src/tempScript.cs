/*
 * Draws a styled button that loads scene index 1 when clicked.
 */
using UnityEngine;

public class tempScript : MonoBehaviour 
{
	public GUIStyle temp;
	public Rect tempR;
	void Start () 
	{
	
	}
	

	void Update () 
	{
	
	}

	void OnGUI()
	{
		if (GUI.Button (tempR, "Load Level 2", temp))
		{
			Application.LoadLevel(1);
		}
	}
}
