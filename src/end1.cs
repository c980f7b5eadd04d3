/*
 * Shows the game-over screen while the static isOver flag is set: it freezes time, disables the
 * HUD and touch components, draws the score and offers buttons for the main menu or a level
 * reload. Update keeps totscore copied from the Score object.
 */
using UnityEngine;
using RAIN.Navigation.Waypoints;
using RAIN.Navigation;
using RAIN.Core;
using RAIN.Util;

public class end1 : MonoBehaviour {

	public float width = 1280;
	public float height = 800;
	public GameObject interstitial;
	public Rect backimg;
	public GUIStyle backimg1;
	public static bool isOver=false;
	
	public GUIStyle restartBGR;
	public Rect restart;
	
	public GUIStyle mainBGR;
	public Rect maintext;
	
	public bool ismain;
	
	public Rect panel;
	public GUIStyle panelBGR;
	
	public GUIStyle over;
	public Rect overR;
	
	bool toggleScore = false;
	int once = 0;
	
	public Rect scor1;
	public GUIStyle score11;

	public GameObject scoreobject;
	public int totscore;
	// Use this for initialization
	void Awake () {
		// isOver is static and outlives scene loads, so clearing it here keeps a reloaded level
		// from opening on the game-over screen.
		isOver = false;
		ismain = false;
		toggleScore = false;
	}
	
	// Update is called once per frame
	void Update () {
		totscore = GameObject.Find("Score").GetComponent<score>().GameScore;

	}
	   
	 void OnGUI()
	 {
     
		//Scale matrix
		float rx = Screen.width / width; 
		// Rects are laid out for 1280 by 800 and stretched to the real screen; on 1920 by 1200, rx
		// and ry are both 1.5.
		float ry = Screen.height / height; 
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
      
		if(isOver)
		{
			// To disable touch controller and to pause the game 
			GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = false;

			GameObject.Find("Time").GetComponent<time>().enabled = false;
			GameObject.Find("Score").GetComponent<score>().enabled = false;
			GameObject.Find("Health").GetComponent<health>().enabled = false;

			GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
		
		Time.timeScale = 0;


			GUI.Label (backimg, string.Empty, backimg1);

			GUI.Box (overR, string.Empty, over);

			GUI.Label (scor1, " Score: "+totscore, score11);
			Debug.Log ("The score is "+totscore);

			GUI.Box (panel,string.Empty,panelBGR);
			if(GUI.Button(maintext," ",mainBGR))
			{
				// timeScale persists across level loads, so it is restored to 1 first or the next
				// scene would start frozen.
				Time.timeScale = 1;
				Application.LoadLevel("MainMenu");

				isOver=false;

			}
			if(GUI.Button(restart,string.Empty,restartBGR))
			{

				Time.timeScale = 1;
		

				isOver = false;

				Application.LoadLevel(Application.loadedLevel);
			}
		
      	}
   }
}
