/*
 * Game-over overlay driven by the static isOver flag, which other code sets. Update copies the
 * current score every frame. Once isOver is true, OnGUI disables the gameplay components, freezes
 * time, draws the score and panel, and offers main-menu and restart buttons. The chexk flag makes
 * the interstitial ad show once per loaded instance.
 */
using UnityEngine;

public class end2 : MonoBehaviour 
{

	public float width = 1280.0f;
	public float height = 800.0f;

	public GameObject interstitial;

	public Rect backimg;
	public GUIStyle backimg1;
	public static bool isOver;
	public GUIStyle restartBGR;
	public Rect restart;
	public GUIStyle mainBGR;
	public Rect maintext;
	public bool ismain;
	public Rect panel;
	public GUIStyle panelBGR;
	public GUIStyle over;
	public Rect overR;
	private bool toggleScore;
	private int once;

	public Rect scor1;
	public GUIStyle score11;
	public GameObject scoreobject;
	public int totscore;
	public bool chexk;

	void Awake()
	{
		chexk = true;
			isOver = false;
			ismain = false;
			toggleScore = false;

	}

	void Update()
	{
		totscore = GameObject.Find ("Score").GetComponent<score> ().GameScore;
	}
	void OnGUI () 
	{
		
		float rx = Screen.width / width;
		float ry = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		
		if(isOver == true)
		{
			GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = false;
			GameObject.Find ("Time").GetComponent<time> ().enabled = false;
			GameObject.Find ("CF-FPP").GetComponent<TouchController> ().enabled = false;
			GameObject.Find ("Score").GetComponent<score> ().enabled = false;
			GameObject.Find ("Health").GetComponent<health> ().enabled = false;	
			// A timeScale of 0 halts time-driven motion. Both buttons restore it to 1 before
			// loading, because timeScale is global and survives a scene load.
			Time.timeScale = 0.0f;

			GUI.Label(backimg,string.Empty,backimg1);
			GUI.Box(overR, string.Empty, over);
			GUI.Label(scor1," Score: " + totscore, score11);
			Debug.Log ("The score is " + totscore);
			GUI.Box(panel,string.Empty,panelBGR);
			
			if(GUI.Button(maintext," ",mainBGR))
			{
				Time.timeScale = 1.0f;
				Application.LoadLevel("MainMenu");
				isOver = false;
			}


			if(GUI.Button(restart,string.Empty,restartBGR))
			{
				Time.timeScale = 1.0f;
				isOver = false;
				Application.LoadLevel(Application.loadedLevel);
			}

			// chexk starts true in Awake and is cleared here, so showInterstitial runs only on the
			// first game-over frame, not on every OnGUI call.
			if(chexk == true)
			{
				chexk = false;
				interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
			}
		}
	}
}
