/*
 * Runs a per-level countdown. Start picks the time limit from the build index, from 160 to 500
 * seconds. Update subtracts frame time, and OnGUI shows the rounded seconds left. Once the value
 * falls below zero, end2.isOver is set on every frame. If the level is not 1 to 12, ttime keeps
 * its inspector value.
 */
using UnityEngine;
using RAIN.Navigation;
using RAIN.Navigation.Graph;

public class time : MonoBehaviour {
	
    public float width = 1280.0f;
    public float height = 800.0f;
	
	public GUIStyle timeBGR;
	public Rect times;
	public bool ischecked;
	public float ttime;
	
    void Start () 
    {
		if(Application.loadedLevel == 1)
			ttime = 160.0f;
		
		if(Application.loadedLevel == 2)
			ttime = 220.0f;
		
		if(Application.loadedLevel == 3)
			ttime = 450.0f;
		
		if(Application.loadedLevel == 4)
			ttime = 250.0f;
		
		if(Application.loadedLevel == 5)
			ttime = 340.0f;
		
		if(Application.loadedLevel == 6)
			ttime = 300.0f;
		
		if(Application.loadedLevel == 7)
			ttime = 400.0f;
		
		if(Application.loadedLevel == 8)
			ttime = 400.0f;
		
		if(Application.loadedLevel == 9)
			ttime = 430.0f;
		
		if(Application.loadedLevel == 10)
			ttime = 410.0f;
		
		if(Application.loadedLevel == 11 || Application.loadedLevel == 12)
			ttime = 500.0f;
		
		ischecked = false;
    }
	
	void Update () 
	{
		// Trace: 0.01 minus a 0.016 frame gives -0.006; the next frame takes the else branch and
		// sets end2.isOver. Only a value of exactly 0 freezes time instead.
		if(ttime > 0)
		{
			ttime = ttime - Time.deltaTime;
		}
		
		else if(ttime == 0)
		{
			Time.timeScale = 0;
		}
		
		else
		{
			end2.isOver = true;	
		}
		
	} 
	
	void OnGUI()
	{
		float rx = Screen.width / width;
		float ry = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		
		GUI.Box(times,"Time " , timeBGR);
		// Mathf.RoundToInt shows -0.006 as 0, so the display never goes below zero before the
		// level ends.
		GUI.Label(times,"Time: " + Mathf.RoundToInt(ttime) , timeBGR);
	}

	
    
}
