/*
 * Pause button and pause menu for a mission, scaled from a 1280x800 layout. Pausing freezes time
 * and disables the object named "CF-FPP". Resume enables it again and restores time, while the
 * other buttons reload the scene or load MainMenu. The paused panel also shows the briefing for
 * scenes "1" to "5".
 */
using UnityEngine;

public class PauseG : MonoBehaviour {

  public GUIStyle guiBox;
  public Rect guiBoxR;

   public GUIStyle MissionDesc;
  public Rect MissionDescR;
  
  public GUIStyle pause_btn;
  public Rect pause_btnR;
  
  public GUIStyle resume;
  public Rect resumeR;
  
  public GUIStyle restart;
  public Rect restartR;
  
  public GUIStyle MainMenu;
  public Rect MainMenuR;
  
 /// <summary>
 /// Looked up by name once in Start; the pause menu turns it off and back on.
 /// </summary>
 private GameObject control;
   // Use this for initialization

  public bool isPaused;
  
  
  private float native_width = 1280;
  private float native_height = 800;
  
  private string M1Brief = "Difficulty: Easy\n\nAlright Lieutenant! This is the start of your Campaign. Your first mission's objective is to attack at the Enemy Basecamp at midnight. Mission will be completed once you take all the soldiers down.\n\nOver and Out\nCaptain.";
	private string M2Brief = "Difficulty: Medium\n\nWell Done LT.! Good work out there. Everything is going according to the plan. Your Second mission's objective is to take down the enemy's soldiers to gain access inside the Basecamp.\n\nOver and Out\nCaptain.";
	private string M3Brief = "Difficulty: Hard\n\nGreat Work LT.! You've successfully gained access of the Basecamp. Your third mission's objective is to infiltrate the Basecamp. Just be careful. Enemy have there soldiers appointed on top of the Watch Towers.\n\nOver and Out\nCaptain.";
	private string M4Brief = "Difficulty: Extreme\n\nGet out of the base camp ASAP. Sending you the coordinates to the secret passage way out of the base camp. This is the most difficult mission of your Campaign. Take care kid.\n\nOver and Out\nCaptain.";
	private string M5Brief = "Difficulty: Hard\n\nGetting out of the Base camp was not an easy job but you were able to do it very well. We're gonna drop you off at the Enemy Aircrafts Carrier. Take down all the enemies. This is the last mission of your Campaign.\n\nOver and Out\nCaptain.";
  
 void Start () {
     	control = GameObject.Find("CF-FPP");
		isPaused = false;
		
	}

    void OnGUI() {
	   GUI.depth = -1000;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
			GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		
		   // The static flags of the game-over, mission-complete and quit screens hide all pause
		   // UI while any of those screens is showing, so the pause buttons never cover theirs.
		   if(!GameOver.isOver && !LevelComplete.isComplete && !InExitGameGUI.isQuit){
          if(!isPaused){
             if(GUI.Button(pause_btnR,string.Empty,pause_btn)){
                 isPaused = true;
                 Time.timeScale = 0;
            }

          }
          else{
			  // This runs on every GUI pass while paused, so the object stays inactive even if
			  // something else activates it again.
			  if(control.gameObject != null){
			  		control.SetActive(false);
			  }
          	// InExitGameGUI.Update sets the time scale to 1 every frame while its quit flag is
          	// clear, so it is set to 0 again here on each pass.
          	Time.timeScale = 0;
            GUI.Box(guiBoxR, "Paused", guiBox);
            if(GUI.Button(resumeR, "Resume Mission", resume)){
				// Enables the object again only if it is inactive, then clears the pause flag and
				// restores normal time.
				if(!control.gameObject.activeInHierarchy){
			       control.SetActive(true);
				}
               isPaused = false; 
               Time.timeScale = 1;
              
            } 
            if(GUI.Button(restartR, "Start Again", restart)){
				// The time scale is global, so it is restored before reloading; otherwise the new
				// scene would start frozen.
				Time.timeScale = 1;
		       Application.LoadLevel(Application.loadedLevel);
	   		}
	   	   if(GUI.Button(MainMenuR, "Exit", MainMenu)){
				Time.timeScale = 1;
				Application.LoadLevel("MainMenu");
	   	   }
			// The scene name picks the briefing; any other name shows no briefing.
			if(Application.loadedLevelName == "1"){
				GUI.Box(MissionDescR,"Mission: 01 Objective\n\n" + M1Brief +string.Empty,MissionDesc);
	   	   }
	   	   if(Application.loadedLevelName =="2"){
				GUI.Box(MissionDescR,"Mission: 02 Objective\n\n" + M2Brief +string.Empty,MissionDesc);
	   	   }
	   	   if(Application.loadedLevelName == "3"){
				GUI.Box(MissionDescR,"Mission: 03 Objective\n\n" + M3Brief +string.Empty,MissionDesc);
	   	   }
	   	   if(Application.loadedLevelName == "4"){
				GUI.Box(MissionDescR,"Mission: 04 Objective\n\n" + M4Brief +string.Empty,MissionDesc);
	   	   }
	   	   if(Application.loadedLevelName == "5"){
				GUI.Box(MissionDescR,"Mission: 05 Objective\n\n" + M5Brief +string.Empty,MissionDesc);
	   	   }
			
          }
		}
    }
    
}
