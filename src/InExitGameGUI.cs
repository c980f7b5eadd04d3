/*
 * In-game quit dialog driven by the static isQuit flag, which other code sets to open it. Update
 * freezes time while the flag is set and restores it otherwise. Choosing No clears the flag, so
 * play continues.
 */
using UnityEngine;

public class InExitGameGUI : MonoBehaviour {
	
	
	public GUIStyle Quit;
	public Rect QuitR;
	
	public GUIStyle yes;
	public Rect yesR;
	
	public GUIStyle no;
	public Rect noR;
	
	public GUIStyle Background;
	public Rect BackgroundR;
	
	public GUIStyle Game01;
    public Rect Game01R;
	
	public GUIStyle Game02;
	public Rect Game02R; 
	
	public static bool isQuit;
	private bool isMusic;
	private float native_width = 1280;
	private float native_height = 800;

	// Use this for initialization
	void Start () {
		
		
		
		isQuit = false;
		isMusic = true;
	
	}
	
	// Update is called once per frame
	void Update () {
		if(isQuit){
			Time.timeScale = 0;
		}
		else{
			Time.timeScale = 1;
		}
		
	}
	void OnGUI() {

		// Depth -1200 is lower than the -1000 used by the pause and game-over screens, so this
		// dialog draws above them.
		GUI.depth = -1200;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		
		if(isQuit){
		  Time.timeScale = 0;
			GUI.Box(BackgroundR, string.Empty,Background);
			GUI.Label(QuitR,"Do you really want to Quit the game?", Quit);
         if(GUI.Button(yesR,"Yes", yes)){
			Application.Quit();
         }
        if(GUI.Button(noR, "No", no)){
			isQuit = false;
        }
		  
		}
		
		
		
	}
}
