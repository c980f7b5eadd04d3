/*
 * Draws the level-select screen with a GUI scaled from a 1280x800 layout. Four area buttons load
 * scenes by build index 15 to 18, the menu button loads index 0, and level 1 loads the
 * GunLevelSeletion scene. Levels 2 to 4 each show a button only when their saved unlock value
 * matches; otherwise a texture is drawn in that button's place.
 */
using UnityEngine;

public class levels : MonoBehaviour {
	public GUIStyle backimgbgr;
	public Rect backimg;
	public GUIStyle panelbgr;
	public Rect panel;
	public GUIStyle level1bgr;
	public Rect level1;
	public Texture2D leveltex2;
	public Rect levelr2;
	public GUIStyle level2bgr;
	public Rect level2;
	public Texture2D leveltex3;
	public Rect levelr3;
	public GUIStyle level3bgr;
	public Rect level3;
	
	public Texture2D leveltex4;
	public Rect levelr4;
	public GUIStyle level4bgr;
	public Rect level4;








	public GUIStyle menuStyele;
	public Rect menuR;
	
	public GUIStyle snowStyele;
	public Rect snowR;
	
	public GUIStyle desertStyele;
	public Rect desertR;
	
	public GUIStyle waterStyele;
	public Rect waterR;
	
	public GUIStyle jungleStyele;
	public Rect jungleR;
	public float width = 1280;
	public float height =800;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	void OnGUI(){
		float scaleX = Screen.width/width;
		float scaleY = Screen.height/height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity,new Vector3(scaleX,scaleY,1));
		GUI.Box (backimg,"",backimgbgr);
		
		// Because of the else-if chain, in the pass where one area button is clicked the area
		// buttons after it are not drawn.
		if(GUI.Button(jungleR,"",jungleStyele)){
			
			Application.LoadLevel(15);
			
			
		}
		
		else if(GUI.Button(desertR,"",desertStyele)){
			Application.LoadLevel (16);
			
			
			
		}
		else if(GUI.Button(snowR,"",snowStyele)){
			Application.LoadLevel (17);
			
		}
		
		else if(GUI.Button(waterR,"",waterStyele)){
			Application.LoadLevel (18);
			
			
			
		}

		
		GUI.Box(panel,"",panelbgr);
		if(GUI.Button(menuR,"",menuStyele)){
			
			Application.LoadLevel(0);
			
			
		}
		if (GUI.Button (level1, "", level1bgr)) {
			Application.LoadLevel("GunLevelSeletion");
			
		}
		// PlayerPrefs.GetInt returns 0 for a key never saved, so a fresh install shows all three
		// textures. Each key must hold an exact value: l2, for example, unlocks Level3 only when
		// it is 2.
		if (PlayerPrefs.GetInt("l1") == 1) {
			if (GUI.Button (level2, "", level2bgr)) {
				
				
				Application.LoadLevel ("Level2");
				
			}
		} else {
			GUI.DrawTexture(levelr2,leveltex2);
			
			
			
		}
		if (PlayerPrefs.GetInt("l2") == (2)) {
			if (GUI.Button (level3, "", level3bgr)) {
				
				Application.LoadLevel ("Level3");
				
			}
		} else {
			GUI.DrawTexture( levelr3,leveltex3);
			
		}
		if (PlayerPrefs.GetInt("l3") == (3)) {
			if (GUI.Button (level4, "", level4bgr)) {
				
				Application.LoadLevel("Level4");
				
			}
		} else {
			GUI.DrawTexture( levelr4,leveltex4);
			
			
			
		}
	}
}
