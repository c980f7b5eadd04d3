/*
 * Shows the mission-complete screen once other code sets the static isComplete flag. It unlocks
 * the next mission key in preferences, shows the next mission's image and briefing, and awards
 * experience once. It offers restart, exit and next-mission buttons. Scene names "1" to "5" select
 * what is shown, the layout is scaled from 1280x800, and time is frozen while the screen is up.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {
	
	
	
	
	public GUIStyle backGround;
	public Rect backGroundR;
	
	public GUIStyle BriefLabel;
	public Rect BriefLabelR;
	
	public GUIStyle MissImage;
	public Rect MissImageR;
	
	public GUIStyle restart;
	public Rect restartR;
	
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	
	public GUIStyle Next;
	public Rect NextR;
	
	public GUIStyle LevelScoreLab;
	public Rect LevelScoreLabR;
	
	public GUIStyle TotalScore;
	public Rect TotalScoreR;
	
	
	/// <summary>
	/// Experience awarded for this mission, fixed in Start from the scene name.
	/// </summary>
	private int LScore;
	private int totalExperience;
	private int load;
	/// <summary>
	/// Guards GainExperience so the award happens on a single GUI pass, because OnGUI runs several
	/// times per frame.
	/// </summary>
	private bool tog;
	
	private float native_width = 1280;
	private float native_height = 800;
	
	private string M1Brief = "Difficulty: Easy\n\nAlright Lieutenant! This is the start of your Campaign. Your first mission's objective is to attack at the Enemy Basecamp at midnight. Mission will be completed once you take all the soldiers down.\n\nOver and Out\nCaptain.";
	private string M2Brief = "Difficulty: Medium\n\nWell Done LT.! Good work out there. Everything is going according to the plan. Your Second mission's objective is to take down the enemy's soldiers to gain access inside the Basecamp.\n\nOver and Out\nCaptain.";
	private string M3Brief = "Difficulty: Hard\n\nGreat Work LT.! You've successfully gained access of the Basecamp. Your third mission's objective is to infiltrate the Basecamp. Just be careful. Enemy have there soldiers appointed on top of the Watch Towers.\n\nOver and Out\nCaptain.";
	private string M4Brief = "Difficulty: Extreme\n\nGet out of the base camp ASAP. Sending you the coordinates to the secret passage way out of the base camp. This is the most difficult mission of your Campaign. Take care kid.\n\nOver and Out\nCaptain.";
	private string M5Brief = "Difficulty: Hard\n\nGetting out of the Base camp was not an easy job but you were able to do it very well. We're gonna drop you off at the Enemy Aircrafts Carrier. Take down all the enemies. This is the last mission of your Campaign.\n\nOver and Out\nCaptain.";

	
	public static bool isComplete = false;
	
	
	// Use this for initialization
	void Start () {
		
		tog = false;
		totalExperience = PlayerPrefs.GetInt("TotalExperience");
		// Scene "5" earns 2000 experience; every other scene earns 1000.
		if(Application.loadedLevelName == "5"){
			LScore = 2000;
		}
		else{
			LScore = 1000;	
		}
		// The static flag survives scene loads, so it is reset for each new scene.
		isComplete = false;
	}
	
	// Update is called once per frame
	void Update () {
		// These writes repeat every frame while the screen is up, and rewriting 1 has no further
		// effect. For example, finishing scene "2" sets "L3" to 1.
		if(isComplete){
			Time.timeScale = 0;
			if(Application.loadedLevelName == "1"){
				PlayerPrefs.SetInt ("L2", 1);
			}
			if(Application.loadedLevelName == "2"){
				PlayerPrefs.SetInt ("L3", 1);
			}
			if(Application.loadedLevelName == "3"){
				PlayerPrefs.SetInt ("L4", 1);
			}
			if(Application.loadedLevelName == "4"){
				PlayerPrefs.SetInt ("L5", 1);
			}
		}
		
	}
	void OnGUI () {
		GUI.depth = -120;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		
		
		if(isComplete){
			
			// The title puts "0" before the scene name, so scene "3" reads "Mission: 03
			// Completed".
			GUI.Box(backGroundR,"Mission: 0" + Application.loadedLevelName + " Completed",backGround);
			if(Application.loadedLevelName == "1"){
				// The style's background textures are swapped at runtime from Resources, so one
				// style serves every next-mission preview.
				MissImage.normal.background = (Texture2D)Resources.Load("Mission02", typeof(Texture2D));
				MissImage.active.background = (Texture2D)Resources.Load("Mission02", typeof(Texture2D));
				GUI.Box(MissImageR,"Next Mission: 02",MissImage);
				GUI.Label(BriefLabelR,M2Brief, BriefLabel);
			}
			if(Application.loadedLevelName == "2"){
				MissImage.normal.background = (Texture2D)Resources.Load("Mission03", typeof(Texture2D));
				MissImage.active.background = (Texture2D)Resources.Load("Mission03", typeof(Texture2D));
				GUI.Box(MissImageR,"Next Mission: 03",MissImage);
				GUI.Label(BriefLabelR,M3Brief, BriefLabel);
			}
			if(Application.loadedLevelName == "3"){
				MissImage.normal.background = (Texture2D)Resources.Load("Mission04", typeof(Texture2D));
				MissImage.active.background = (Texture2D)Resources.Load("Mission04", typeof(Texture2D));
				GUI.Box(MissImageR,"Next Mission: 04",MissImage);
				GUI.Label(BriefLabelR,M4Brief, BriefLabel);
			}
			if(Application.loadedLevelName == "4"){
				MissImage.normal.background = (Texture2D)Resources.Load("Mission05", typeof(Texture2D));
				MissImage.active.background = (Texture2D)Resources.Load("Mission05", typeof(Texture2D));
				GUI.Box(MissImageR,"Next Mission: 05",MissImage);
				GUI.Label(BriefLabelR,M5Brief, BriefLabel);
			}
			// Scene "5" has no next mission, so only a closing message is shown.
			if(Application.loadedLevelName == "5"){
				GUI.Label(BriefLabelR, "Congratulations: You've proven your worth. I'll make sure you get what you deserve.\n\nOver and Out\nCaptain.", BriefLabel);
			}
			
			Time.timeScale = 0;
		   if(GUI.Button(restartR, "Start Again", restart)){
		       Time.timeScale = 1;
		       Application.LoadLevel(Application.loadedLevel);
	   	   }
			   
			if(GUI.Button(MainMenuR, "Exit", MainMenu)){
				Time.timeScale = 1;
				Application.LoadLevel("MainMenu");
			}
			// The next-mission button is hidden when the loaded build index is 6.
			if (Application.loadedLevel!=6){ 
				if(GUI.Button(NextR, "Start Mission", Next)){
					Time.timeScale = 1;
					// If the current build index is at or above the stored "LevelUnlocked", that
					// value is raised to the index plus one. For example, at index 3 with 3
					// stored, it becomes 4.
					if ( Application.loadedLevel >= PlayerPrefs.GetInt("LevelUnlocked")){
						PlayerPrefs.SetInt("LevelUnlocked", Application.loadedLevel + 1);
						Application.LoadLevel("MainMenu");	
						
					}
					Application.LoadLevel(Application.loadedLevel +1);
					
				}
			}
			GUI.Label(LevelScoreLabR, "Mission Stats\n\nExperience:  "+ LScore +string.Empty, LevelScoreLab );
			
			// Without this flag, the award would be added on every GUI call while the screen is
			// shown.
			if(!tog){
				GainExperience(LScore);
				tog = true;
			}
			
			// Reads the stored total rather than the field, so it shows the value GainExperience
			// has just written.
			GUI.Label(TotalScoreR, "Total Experience:  "+ PlayerPrefs.GetInt("TotalExperience") +string.Empty, TotalScore );
			
			
		}
	}
	
	/// <summary>
	/// Adds Exp to the persisted "TotalExperience" total, reading it again first so that changes
	/// made since Start are included.
	/// </summary>
	void GainExperience(int Exp){
			totalExperience = PlayerPrefs.GetInt("TotalExperience");
			totalExperience += Exp;
		
			PlayerPrefs.SetInt("TotalExperience", totalExperience);
			
	}
}
