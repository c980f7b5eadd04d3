/*
 * Draws a game-over panel once other code raises the static isOver flag. The panel is scaled from
 * a 1280x800 layout and time is frozen while it shows. Its buttons reload the current scene or
 * load MainMenu.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	
	
	
	public GUIStyle gOver_back;
	public Rect gOver_backR;
	
	public GUIStyle gOver_Pan;
	public Rect gOver_PanR;
	
	public GUIStyle gOver_btn;
	public Rect gOver_btnR;
	
	public GUIStyle restart;
	public Rect restartR;
	
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	
	public static bool isOver = false;
	
	
	private float native_width = 1280;
	private float native_height = 800;
	

	// Use this for initialization
	void Start () {
		
		// Static flags outlive scene loads, so each new scene clears this one here.
		isOver = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(isOver){
		   Time.timeScale = 0;
		}
		
	}
	

	

	void OnGUI () {
		// A lower depth draws this GUI above GUIs that have higher depth values.
		GUI.depth = -1000;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		
		
		if(isOver){
		
		   Time.timeScale = 0;
		   GUI.Box(gOver_backR,"Game Over",gOver_back);
	   	   GUI.Box(gOver_PanR,string.Empty,gOver_Pan);
	   	   GUI.Button(gOver_btnR,string.Empty,gOver_btn);
	   
	   	   if(GUI.Button(restartR, "Restart Mission", restart)){
				// The time scale is global, so it is restored before loading; otherwise the new
				// scene would start frozen.
				Time.timeScale = 1;
		       Application.LoadLevel(Application.loadedLevel);
	   	   }
	   	   if(GUI.Button(MainMenuR, "Exit", MainMenu)){
				Time.timeScale = 1; 
				Application.LoadLevel("MainMenu");
	   	   }
		   
		}
	}
}
