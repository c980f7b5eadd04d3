/*
 * Draws a level-select screen with OnGUI, scaled from a 1280x800 layout to the current screen, and
 * loads the chosen scene. Level 1 can always be picked; levels 2 to 5 show a button only when
 * PlayerPrefs key L2 to L5 holds 1 and a lock texture otherwise. Start turns the scene's
 * AudioSource on or off from the Music preference.
 */
using UnityEngine;

public class LevelSelection_D : MonoBehaviour {
	
	public GUIStyle menuTex;
	public Rect menuR;
	
	public GUIStyle nextText;
	public Rect nextR;
	
	public Texture2D mainBg1Tex;
	public Rect mainBg1R;
	
	public Texture2D LevelBg1Tex;
	public Rect LevelBg1R;


	
	public GUIStyle GL1Tex;
	public Rect GL1R;


	
	public GUIStyle GL2Tex;
	public Rect GL2R;
	public Texture2D lockTex2;
	public Rect lockR2;
	
	public GUIStyle GL3Tex;
	public Rect GL3R;
	public Texture2D lockTex3;
	public Rect lockR3;
	
	public GUIStyle GL4Tex;
	public Rect GL4R;
	public Texture2D lockTex4;
	public Rect lockR4;
	
	public GUIStyle GL5Tex;
	public Rect GL5R;
	public Texture2D lockTex5;
	public Rect lockR5;
	
	public GUIStyle GL6Tex;
	public Rect GL6R;
	public Texture2D lockTex6;
	public Rect lockR6;
	
	public GUIStyle GL7Tex;
	public Rect GL7R;
	public Texture2D lockTex7;
	public Rect lockR7;
	
	public GUIStyle GL8Tex;
	public Rect GL8R;
	public Texture2D lockTex8;
	public Rect lockR8;
	public int ab;
	
	
	private float native_height = 800.0f;
	private float native_width = 1280.0f;


	// Use this for initialization
	void Start () {

		// A Music value other than 0 or 1 leaves the AudioSource as it was; a missing key reads as
		// 0 and turns audio off.
		if(PlayerPrefs.GetInt("Music") == 1)
					this.audio.enabled = true;
				
		if(PlayerPrefs.GetInt("Music") == 0)
					audio.enabled = false;

		ab = 1;

		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void OnGUI() 
	{
		
		
		// Every Rect is in 1280x800 units; on a 1920x1080 screen rx is 1.5 and ry 1.35, so the
		// matrix stretches each rect to fit.
		float rx = Screen.width/native_width;
		float ry = Screen.height/native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(rx,ry,1));
		
		
		GUI.DrawTexture(mainBg1R,mainBg1Tex);
		GUI.DrawTexture(LevelBg1R,LevelBg1Tex);
		
		if(GUI.Button(menuR,"",menuTex))
		{
			Application.LoadLevel(0);
		}
		
		if(GUI.Button(nextR,"",nextText))
		{
			Application.LoadLevel(2);
		}
		
		
		if(GUI.Button(GL1R,"",GL1Tex))
		{
			Application.LoadLevel(2);
		}
		
		
			
			// Key L2 opens scene index 3; each later key maps to the next index, up to L5 and
			// scene 6.
			if( PlayerPrefs.GetInt("L2") == 1)
			{
			if(GUI.Button(GL2R,"",GL2Tex))
			{
				Application.LoadLevel(3);
			}
		}
			else
			{
				GUI.DrawTexture(lockR2,lockTex2);
				
			}
		
	
		
		
		
		if( PlayerPrefs.GetInt("L3") == 1)
			{
			if(GUI.Button(GL3R,"",GL3Tex))
			{
				Application.LoadLevel(4);
			}
		}
			else
			{
				GUI.DrawTexture(lockR3,lockTex3);
				
			}
		
		if( PlayerPrefs.GetInt("L4") == 1)
			{
			if(GUI.Button(GL4R,"",GL4Tex))
			{
				 Application.LoadLevel(5);
			}
		}
			else
			{
				GUI.DrawTexture(lockR4,lockTex4);
				
			}
		
		
		
		
		
			if( PlayerPrefs.GetInt("L5") == 1)
			{
			if(GUI.Button(GL5R,"",GL5Tex))
			{
				Application.LoadLevel(6);
			}
		}
			else
			{
				GUI.DrawTexture(lockR5,lockTex5);
				
			}
		
		
		

		
		
		
		
		
		// L6 gives a button only when unlocked and draws no lock texture otherwise.
		if( PlayerPrefs.GetInt("L6") == 1 && GUI.Button(GL6R,"",GL6Tex))
		{

			Application.LoadLevel(0);
		}

		
		
	}
}
