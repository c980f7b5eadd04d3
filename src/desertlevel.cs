/*
 * Draws a level-select screen with IMGUI in a 1280 by 800 design space, rescaled to the real
 * screen every frame. The back and desert buttons load scenes by build index. The level 2 and
 * level 3 entries become buttons only when their PlayerPrefs keys hold the expected value;
 * otherwise a locked texture is drawn in their place.
 */
using UnityEngine;

public class desertlevel : MonoBehaviour 
{
	public float width = 1280.0f;
	public float height = 800.0f;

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

	public GUIStyle desertStyele;
	public Rect desertR;

	public GUIStyle backStyele;
	public Rect backR;

	public Texture2D leveltex2;
	public Rect levelr2;

	public GUIStyle l3bgr;
	public Rect l3;


	public Texture2D leveltex3;
	public Rect levelr3;
	// Use this for initialization
	void Start () {}

	void OnGUI () 
	{

		
		// Screen.width is an int but width is a float, so this divides in floating point. On a
		// 1920 by 1080 screen, rx is 1.5 and ry is 1.35.
		float rx = Screen.width / width;
		float ry = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));


		GUI.Box(backimg, string.Empty, backimgbgr);
		
		GUI.Box(panel, string.Empty, panelbgr);
		

		
		if(GUI.Button(backR,string.Empty,backStyele))
		{
			
			Application.LoadLevel(14);
			
		}
		
		if(GUI.Button(desertR,string.Empty,desertStyele))
		{
			
			Application.LoadLevel(4);
			
		}
	


		// Level 2 unlocks only when key l4 holds exactly 4. A missing key reads as 0, so the level
		// stays locked.
		if(PlayerPrefs.GetInt("l4")==4)
		{

			if(GUI.Button(level2,string.Empty,leve21bgr))
			{
				
				Application.LoadLevel("Level2");
				
			}

		}
		else
		{

			GUI.DrawTexture(levelr2, leveltex2);
		}


		if(PlayerPrefs.GetInt("l5")==5)
		{
			
			if(GUI.Button(l3,string.Empty,l3bgr))
			{
				
				Application.LoadLevel("Level3");
				
			}
			
		}
		else
		{
			
			GUI.DrawTexture(levelr3, leveltex3);
		}
		
	}
	
	void Update () 
	{

	}
}
