/*
 * Draws the in-level score HUD and the level-complete screen. On every OnGUI call the score is
 * drawn, and for build indices 1 to 12 a "Targets count/N" box is shown. Once GameScore reaches
 * 100 × N, PauseGame is disabled, tim counts down from 3.8 and then compe is set, usually with a
 * per-level PlayerPrefs key. While compe is true, time is frozen, the pause, health, touch and
 * timer components are disabled, and a results panel with main-menu and next buttons is shown.
 * GameScore and count are only read here.
 */
using UnityEngine;
using RAIN.Navigation;
using RAIN.Navigation.Graph;

public class score : MonoBehaviour {
	
		public GameObject interstitial;
	
    public float width = 1280.0f;
    public float height = 800.0f;
    public float timer;
    public GUIStyle scor;
	public Rect scoreR;
	public int GameScore;
	public Rect comp;
	public GUIStyle compBGR;
	
	public bool compe;
	
	public Rect pscor; 
	public GUIStyle pscoreBGR;
	
	public GUIStyle mainBGR;
	public Rect maintext;
	
	public GUIStyle nextBGR;
	public Rect next;
	public bool isnext;
	public float tim;
	public int count;
	
	public GUIStyle countBGR;
	public Rect counter;
	
	public GUIStyle countBGR2;
	public Rect counter2;
	
	public GUIStyle Gamebgr;
	public Rect gamepanel;
	
    void Start ()
    {
		// timer is not read or changed anywhere else in this class.
		timer = 5.0f;
		GameScore = 0;
		compe = false;
		count = 0;
		// Delay between reaching the target score and showing the results panel; it is decreased
		// only while the score threshold is met.
		tim = 3.8f;
		isnext = false;
    }
	
	void OnGUI()
	{
		
		float rx = Screen.width / width;
		float ry = Screen.height / height;
		// Scales the 1280x800 reference layout to the current screen, as in the equip screen.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 
		
		GUI.Box(scoreR,"Score:" + GameScore, scor);
		
		if(Application.loadedLevel == 1)
		{
			GUI.Box(counter, "Targets  " + count + "/7", countBGR);
			
			// Each level's threshold is 100 times its target count: level 1 needs 7 targets and
			// 700 points. Level 2 traced: at 1300 points, once tim drops from 3.8 to 0 or below,
			// compe becomes true and "l2" is stored as 2.
			if(GameScore >= 700)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				tim -= Time.deltaTime;
				if(tim <=0.0f)
				{
					compe = true;
	                PlayerPrefs.SetInt("l1",1);
				}
			}
		}
		
		if(Application.loadedLevel == 2)
		{
			GUI.Box(counter, "Targets  " + count + "/13", countBGR);
			
			if(GameScore >= 1300)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				tim -= Time.deltaTime;
				if(tim <=0.0f)
				{
					compe = true;
					PlayerPrefs.SetInt("l2",2);
				}
			}
		}
		
		if(Application.loadedLevel == 3)
		{
			GUI.Box(counter, "Targets  " + count + "/17", countBGR);
			
			if(GameScore >= 1700)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				tim -= Time.deltaTime;
				if(tim <=0.0f)
				{
					compe = true;
					PlayerPrefs.SetInt("l3",3);
				}
			}
		}
		
		if(Application.loadedLevel == 4)
		{
			GUI.Box(counter, "Targets  " + count + "/11", countBGR);
			
			if(GameScore >= 1100)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				tim -= Time.deltaTime;
				if(tim <=0.0f)
				{
					compe = true;
		            PlayerPrefs.SetInt("l4",4);
				}
			}
		}
		
		if(Application.loadedLevel == 5)
		{
			GUI.Box(counter, "Targets  " + count + "/22", countBGR);
			
			if(GameScore >= 2200)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				tim -= Time.deltaTime;
				if(tim <=0.0f)
				{
					compe = true;
		            PlayerPrefs.SetInt("l5",5);
				}
			}
		}
		
		// Level 6 sets compe but writes no PlayerPrefs key; level 9 below does the same.
		if(Application.loadedLevel == 6)
		{
		  GUI.Box(counter, "Targets  " + count + "/17", countBGR);
			
			if(GameScore >= 1700)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				tim -= Time.deltaTime;
				if(tim <=0.0f)
				{
					compe = true;
				}
			}
		}
		
		if(Application.loadedLevel == 7)
		{
			GUI.Box(counter, "Targets  " + count + "/13", countBGR);
			
			if(GameScore >= 1300)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				tim -= Time.deltaTime;
				if(tim <=0.0f)
				{
					compe = true;
		            PlayerPrefs.SetInt("l7",7);
				}
			}
		}
		
		if(Application.loadedLevel == 8)
		{
			GUI.Box(counter, "Targets  " + count + "/18", countBGR);
			
			if(GameScore >= 1800)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				tim -= Time.deltaTime;
				if(tim <=0.0f)
				{
					compe = true;
		            PlayerPrefs.SetInt("l8",8);
				}
			}
		}
		
		if(Application.loadedLevel == 9)
		{
			GUI.Box(counter, "Targets  " + count + "/20", countBGR);
			
			if(GameScore >= 2000)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				tim -= Time.deltaTime;
				if(tim <=0.0f)
				{
					compe = true;
				}
			}
		}
		
		if(Application.loadedLevel == 10)
		{
			GUI.Box(counter, "Targets  " + count + "/7", countBGR);
			
			if(GameScore >= 700)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				tim -= Time.deltaTime;
				if(tim <=0.0f)
				{
					compe = true;
		            PlayerPrefs.SetInt("l10",10);
				}
			}
		}
		
		if(Application.loadedLevel == 11)
		{
			GUI.Box(counter, "Targets  " + count + "/10", countBGR);
			
			if(GameScore >= 1000)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				tim -= Time.deltaTime;
				if(tim <=0.0f)
				{
					compe = true;
		            PlayerPrefs.SetInt("l11",11);
				}
			}
		}
		
		if(Application.loadedLevel == 12)
		{
			GUI.Box(counter, "Targets  " + count + "/12", countBGR);
			
			if(GameScore >= 1200)
			{
				GameObject.Find("Pause & Quit").gameObject.GetComponent<PauseGame>().enabled = false;
				tim -= Time.deltaTime;
				if(tim <=0.0f)
				{
					compe = true;
		            PlayerPrefs.SetInt("l12",12);
				}
			}
		}
		
		// compe is never cleared here, so this block, including the interstitial call, runs on
		// every OnGUI call after completion. With timeScale 0, Time.deltaTime is 0, so the
		// countdowns above stop.
		if(compe)
		{
			Time.timeScale = 0;
			GameObject.Find("Pause & Quit").GetComponent<PauseGame>().enabled = false;
			GameObject.Find("Health").GetComponent<health>().enabled = false;
			GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = false;
			GameObject.Find("Time").GetComponent<time>().enabled = false;
			
			// The return value is ignored, so this button only draws the completion background.
			GUI.Button(comp, "",compBGR);
			
			GUI.Box (gamepanel,"",Gamebgr);
			
			GUI.Box(pscor,"Your score is : " + GameScore, pscoreBGR);
			
			GUI.Box(counter2, "",countBGR2);
			// Only this button sets Time.timeScale back to 1 before loading a scene.
			if(GUI.Button(maintext,"",mainBGR) )
			{
				Time.timeScale = 1;
				Application.LoadLevel("MainMenu");	
			}
			
			
					
			// The next level mapping loads by name for most levels, but levels 3, 6 and 9 go to
			// build index 14, and level 12 goes to index 0.
			if(Application.loadedLevel == 1)
			{
				if(GUI.Button(next,"",nextBGR))
				{
					Application.LoadLevel("levels2");	
				}
			}
			
			if(Application.loadedLevel == 2)
			{
				if(GUI.Button(next,"",nextBGR))
				{
					Application.LoadLevel("levels3");	
				}
			}
			
			if(Application.loadedLevel == 3)
			{
				if(GUI.Button(next,"",nextBGR))
				{
					Application.LoadLevel(14);	
				}
			}
			
			if(Application.loadedLevel == 4)
			{
				if(GUI.Button(next,"",nextBGR))
				{
					Application.LoadLevel("levels5");	
				}
			}
			
			if(Application.loadedLevel == 5)
			{
				if(GUI.Button(next,"",nextBGR) )
				{
					Application.LoadLevel("levels6");	
				}
			}
			
			if(Application.loadedLevel == 6)
			{
				if(GUI.Button(next,"",nextBGR) )
				{
					Application.LoadLevel(14);	
				}
			}
			
			if(Application.loadedLevel == 7)
			{
				if(GUI.Button(next,"",nextBGR) )
				{
					Application.LoadLevel("levels8");	
				}
			}
			
			if(Application.loadedLevel == 8)
			{
				if(GUI.Button(next,"",nextBGR) )
				{
					Application.LoadLevel("levels9");	
				}
			}
			
			if(Application.loadedLevel == 9)
			{
				if(GUI.Button(next,"",nextBGR) )
				{
					Application.LoadLevel(14);	
				}
			}
			
			if(Application.loadedLevel == 10)
			{
				if(GUI.Button(next,"",nextBGR) )
				{
					Application.LoadLevel("levels11");	
				}
			}
			
			if(Application.loadedLevel == 11)
			{
				if(GUI.Button(next,"",nextBGR) )
				{
					Application.LoadLevel("levels12");	
				}
			}
			
			if(Application.loadedLevel == 12)
			{
				if(GUI.Button(next,"",nextBGR))
				{
					Application.LoadLevel(0);	
				}
			}
	
			interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
			
		}
		
	}	
	
    
}
