/*
 * Draws a level-select menu with OnGUI, scaled from a 1280x800 layout to the current screen. The
 * back and water buttons load scenes 14 and 10. The Level2 and Level3 buttons appear only when
 * their saved PlayerPrefs values match; otherwise a texture is drawn in their place.
 */
using UnityEngine;

public class waterlevel : MonoBehaviour {
	public GUIStyle backimgbgr;
	public Rect backimg;
	public GUIStyle panelbgr;
	public Rect panel;

	public GUIStyle level1bgr;
	public Rect level1;
	
	public GUIStyle leve21bgr;
	public Rect level2;
	
	public GUIStyle level2bgrlock;
	public Rect level2lock;
	
	public GUIStyle level3bgrlock;
	public Rect level3lock;
	public GUIStyle waterStyele;
	public Rect waterR;
	
	public GUIStyle backStyele;
	public Rect backR;
	
	public Texture2D leveltex2;
	public Rect levelr2;
	
	public GUIStyle level3bgr;
	public Rect level3;

	public Texture2D leveltex3;
	public Rect levelr3;

	public float width = 1280f;
	public float height = 800f;
	
	// Use this for initialization
	void Start () {
	
	}
	void OnGUI(){
		// For example, on a 1920x1080 screen xscale is 1.5 and yscale is 1.35, so every Rect is
		// written in 1280x800 units.
		float xscale = Screen.width / width;
		float yscale = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(xscale, yscale, 1));
		GUI.Box(backimg,string.Empty,backimgbgr);
		GUI.Box(panel,string.Empty,panelbgr);
		if(GUI.Button (backR,string.Empty,backStyele))
		{
			Application.LoadLevel(14);
		}
		
		if(GUI.Button (waterR,string.Empty,waterStyele))
		{
			Application.LoadLevel(10);
		}

		// GetInt returns 0 for a missing key, so this button stays hidden until the key is saved
		// as 10.
		if(PlayerPrefs.GetInt("l10")==10){
			if(GUI.Button (level2,string.Empty,leve21bgr))
			{
				Application.LoadLevel("Level2");
			}

		}
		else
		{
			GUI.DrawTexture(levelr2,leveltex2);		
		}

		
		if(PlayerPrefs.GetInt("l11")==11){
			if(GUI.Button (level3,string.Empty,level3bgr))
			{
				Application.LoadLevel("Level3");
			}
			
		}
		else
		{
			GUI.DrawTexture(levelr3,leveltex3);		
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
