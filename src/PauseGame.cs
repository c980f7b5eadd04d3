/*
 * Runs the in-game pause panel and the quit confirmation with immediate-mode GUI. Play is frozen
 * by setting Time.timeScale to 0 and disabling the controller, score, time and health components,
 * which are found by object name. The pause button sets ispaused; after that, each OnGUI pass
 * draws the panel and offers resume, restart of the current scene, or a return to the main menu.
 * Escape freezes play in Update and sets ischecked, and OnGUI then shows the quit dialog whenever
 * the game is not paused. Leaving either state sets timeScale back to 1 and re-enables the
 * components.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour {
	
	/// <summary>
	/// Reference resolution that all the Rect fields are authored in; OnGUI scales from it to the
	/// real screen size.
	/// </summary>
	public float width = 1280f;
	public float height = 800f;
	public GameObject interstitial;
	public GUIStyle pauseBGR;
	public Rect pause;
	/// <summary>
	/// True while the pause panel is shown. It is checked before ischecked, so an open pause panel
	/// hides the quit dialog.
	/// </summary>
	public bool ispaused= false;

	public GUIStyle resumeBGR;
	public Rect resume;

	public GUIStyle restartBGR;
	public Rect restart;

	public Rect menu;
	public GUIStyle menuBGR;

	public bool isreume=false;
	public bool isrestart =false;
	public bool ismenu=false;
	public bool ismain=false;

	public GUIStyle yesBGR;
	public Rect yestext;
	
	public GUIStyle pausebg;
	public Rect pauser;
	
	public GUIStyle noBGR;
	public Rect notext;

	/// <summary>
	/// Set by Escape; keeps the quit dialog on screen until No is pressed.
	/// </summary>
	public bool ischecked = false;

	public Rect sure;
	public GUIStyle suretext;

	public Rect sure1;
	public GUIStyle suretext1;
	
	public Rect sure2;
	public GUIStyle suretext2;

	public 	Rect sure3;
	public GUIStyle suretex3;

	
	public bool yespressed = false;
	public bool nopressed = false;	

	
	// Use this for initialization
	void Start () {
		// Resets the menu state every time the scene starts, overriding any values set in the
		// Inspector.
		ismenu = false;
		nopressed = false;
		yespressed=false;
		isreume = false;
		ischecked =false;
		ismain=false;
		isrestart=false;
		ispaused=false;


	}
	
	// Update is called once per frame
	void Update () 
	{
		// Escape freezes play at once, before OnGUI draws anything; the quit dialog appears on the
		// next GUI pass unless the pause panel is open.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale = 0f;
			ischecked = true;
			// GameObject.Find returns null when no object has that name, and the chained
			// GetComponent call then throws, so these four objects must exist in every scene that
			// uses this script.
			GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= false;
			GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =false;
			GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =false;
			GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =false;
		}
	}
		
	
	void OnGUI()
	{

		// Scale factors from the reference size to the screen. A 1920 by 1200 screen against 1280
		// by 800 gives 1.5 on both axes, so every Rect is drawn half as large again.
		float ratioWidth = Screen.width / width;
		float ratioHeight = Screen.height /height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0f, 0f, 0f), Quaternion.identity,new Vector3 (ratioWidth, ratioHeight, 1f));



		// The pause button is drawn on every pass, paused or not. Clicking it only sets the flag;
		// the freeze happens below in the same pass.
		if(GUI.Button(pause,"",pauseBGR))
		{			
			ispaused = true;
		}
		
		if (ispaused)
		{


			// Reapplied on every GUI pass while paused, so anything that re-enables these
			// components or resets timeScale is overridden until Resume is pressed.
			GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= false;
			Time.timeScale = 0f;
			GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =false;
			GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =false;
			GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =false;

			GUI.Label(sure2,"",suretext2);

			GUI.Box(pauser,"",pausebg);
			// Resume undoes the freeze and clears ispaused, so the panel disappears on the next
			// pass.
			if(GUI.Button(resume,"",resumeBGR))
			{			
				Time.timeScale = 1f;
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				isreume= false;
				
			}

			// Because && short-circuits, the restart button is drawn only for the matching scene
			// index. Each of scenes 1 to 12 reloads its own scene by name; other indices get no
			// restart button.
			if(Application.loadedLevel == 1  && GUI.Button(restart,"",restartBGR))
			{			
				// Time.timeScale is global and persists across scene loads, so it is reset to 1
				// here or the reloaded scene would start frozen.
				Application.LoadLevel("levels1");
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				Time.timeScale = 1f;
				isrestart= false;
				
			}

			if(Application.loadedLevel == 2  && GUI.Button(restart,"",restartBGR))
			{			
				Application.LoadLevel("levels2");
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				Time.timeScale = 1f;
				isrestart= false;
				
			}


			if(Application.loadedLevel == 3  && GUI.Button(restart,"",restartBGR))
			{			
				Application.LoadLevel("levels3");
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				Time.timeScale = 1f;
				isrestart= false;
				
			}

			if(Application.loadedLevel == 4  && GUI.Button(restart,"",restartBGR))
			{			
				Application.LoadLevel("levels4");
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				Time.timeScale = 1f;
				isrestart= false;
				
			}


			if(Application.loadedLevel == 5  && GUI.Button(restart,"",restartBGR))
			{			
				Application.LoadLevel("levels5");
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				Time.timeScale = 1f;
				isrestart= false;
				
			}

			if(Application.loadedLevel == 6  && GUI.Button(restart,"",restartBGR))
			{			
				Application.LoadLevel("levels6");
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				Time.timeScale = 1f;
				isrestart= false;
				
			}


			if(Application.loadedLevel == 7  && GUI.Button(restart,"",restartBGR))
			{			
				Application.LoadLevel("levels7");
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				Time.timeScale = 1f;
				isrestart= false;
				
			}

		

			if(Application.loadedLevel == 8  && GUI.Button(restart,"",restartBGR))
			{			
				Application.LoadLevel("levels8");
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				Time.timeScale = 1f;
				isrestart= false;
				
			}


			if(Application.loadedLevel == 9  && GUI.Button(restart,"",restartBGR))
			{			
				Application.LoadLevel("levels9");
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				Time.timeScale = 1f;
				isrestart= false;
				
			}

			if(Application.loadedLevel == 10  && GUI.Button(restart,"",restartBGR))
			{			
				Application.LoadLevel("levels10");
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				Time.timeScale = 1f;
				isrestart= false;
				
			}

			if(Application.loadedLevel == 11  && GUI.Button(restart,"",restartBGR))
			{			
				Application.LoadLevel("levels11");
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				Time.timeScale = 1f;
				isrestart= false;
				
			}


			if(Application.loadedLevel == 12  && GUI.Button(restart,"",restartBGR))
			{			
				Application.LoadLevel("levels12");
				ispaused = false;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				Time.timeScale = 1f;
				isrestart= false;
				
			}

			// The main menu button resets timeScale before loading, for the same reason.
			if(GUI.Button(menu,"",menuBGR))
			{			
				Time.timeScale = 1f;
				Application.LoadLevel("MainMenu");
				ismenu = false;
				ispaused = false;
			}
		}
		else if (!ispaused && ischecked == true)
		{
			Time.timeScale = 0f;
			yespressed =! yespressed;
			nopressed =! nopressed;
			
			GUI.Box(sure,"",suretext);
			GUI.Label(sure1,"",suretext1);
			GUI.Box(sure3,"",suretex3);
			if(GUI.Button(yestext,"",yesBGR))
			{			
				// Yes ends the application; in the editor Application.Quit has no effect, so the
				// dialog stays.
				Application.Quit();
			}
			// No clears ischecked, which hides the dialog from the next pass, and restores time
			// and the four components.
			if (GUI.Button(notext,"",noBGR))
			{
				ischecked = false;
				Time.timeScale = 1f;
				GameObject.Find ("Score").gameObject.GetComponent<score>().enabled =true;
				GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled= true;
				GameObject.Find ("Time").gameObject.GetComponent<time>().enabled =true;
				GameObject.Find ("Health").gameObject.GetComponent<health>().enabled =true;
				nopressed =false;
			}
		}
	}
}
