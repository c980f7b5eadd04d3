/*
 * Shows a full-screen quit confirmation scaled from a 1280x800 layout, and keeps game time frozen
 * while it is drawn. Escape loads the scene whose build index is stored under the "loaded"
 * preference.
 */
using UnityEngine;

public class ExitGameGUI : MonoBehaviour {
	private GameObject admob;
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
	
	private bool isQuit;
	private bool isMusic;
	private float native_width = 1280;
	private float native_height = 800;

	// Use this for initialization
	void Start () {
		// An ad is shown through the StartApp wrapper as soon as this screen starts, and another
		// is loaded.
		StartApp.StartAppWrapper.showAd();
		StartApp.StartAppWrapper.loadAd();
		
		isQuit = false;
		isMusic = true;
	
	}
	
	// Update is called once per frame
	void Update () {
	  	if(Input.GetKeyDown(KeyCode.Escape)){
			int gLoad = PlayerPrefs.GetInt("loaded");
			Application.LoadLevel(gLoad);
		}
	}
	void OnGUI() {
	  	// The time scale is set to zero on every GUI pass, so gameplay stays paused for as long as
	  	// this screen exists.
	  	Time.timeScale=0;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
			GUI.Box(BackgroundR, string.Empty,Background);
			GUI.Label(QuitR,"Do you really want to Quit the game?", Quit);
         if(GUI.Button(yesR,"Roger", yes)){
			Application.Quit();
         }
        if(GUI.Button(noR, "Negative", no)){
			Application.LoadLevel("MainMenu");
			
        }
		
		
		
	}
}
