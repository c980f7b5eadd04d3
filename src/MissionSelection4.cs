/*
 * Draws the mission-select screen with OnGUI on a 1280x800 layout scaled to the screen. The chosen
 * mission is kept in the PlayerPrefs key "mission": the five numbered buttons write 1 to 5, the
 * panel and description for that value are drawn, and Start Mission loads scene 2 to 6 for it.
 * Keys L2 to L5 decide both the lock or unlocked badge for missions 2 to 5 and whether Start
 * Mission will load them. The Music preference mutes or unmutes the AudioSource in Awake, before
 * Start plays it.
 */
using UnityEngine;

public class MissionSelection4 : MonoBehaviour {


	public Texture2D backgrndText;
	public Rect backgrndR;

	public Texture2D panel1Text;
	public Rect panel1R;

	public GUIStyle mission1DesStyle;
	public Rect mission1DesRl;

	public GUIStyle mission2DesStyle;
	public Rect mission2DesRl;

	public GUIStyle mission3DesStyle;
	public Rect mission3DesRl;

	public GUIStyle mission4DesStyle;
	public Rect mission4DesRl;

	public GUIStyle mission5DesStyle;
	public Rect mission5DesRl;

	public Texture2D panel2Text;
	public Rect panel2R;

	public Texture2D panel3Text;
	public Rect panel3R;

	public Texture2D panel4Text;
	public Rect panel4R;

	public Texture2D panel5Text;
	public Rect panel5R;

	public GUIStyle nextStyle;
	public Rect nextR;

	public GUIStyle previousStyel;
	public Rect previosR;

	public Texture2D unlocked1Tex;
	public Rect unlocked1R;

	public Texture2D lock2Text;
	public Rect lock2R;
	
	public Texture2D unlocked2Tex;
	public Rect unlocked2R;

	public Texture2D lock3Text;
	public Rect lock3R;
	
	public Texture2D unlocked3Tex;
	public Rect unlocked3R;

	public Texture2D lock4Text;
	public Rect lock4R;
	
	public Texture2D unlocked4Tex;
	public Rect unlocked4R;

	public Texture2D lock5Text;
	public Rect lock5R;
	
	public Texture2D unlocked5Tex;
	public Rect unlocked5R;

	public GUIStyle menuStyele;
	public Rect menuR;

	public GUIStyle StartStyle;
	public Rect startR;

	public GUIStyle no1Style;
	public Rect no1R;

	public GUIStyle no2Style;
	public Rect no2R;

	public GUIStyle no3Style;
	public Rect no3R;

	public GUIStyle no4Style;
	public Rect no4R;

	public GUIStyle no5Style;
	public Rect no5R;

	public Texture2D missionBGText;
	public Rect missionBGR;
	
	
	private float native_height = 800.0f;
	private float native_width = 1280.0f;

	// Use this for initialization
	public void Awake () {

		// Awake runs before Start, so the mute state is set before audio.Play; a missing Music key
		// reads as 0 and mutes.
		if(PlayerPrefs.GetInt("Music") == 1)
			this.audio.mute = false;
		
		if(PlayerPrefs.GetInt("Music") == 0)
			this.audio.mute = true;
	}
	void Start() {
		audio.Play();
	}
	void Update () {
		
	}
	void OnGUI()
	{
		// Screen size over the 1280x800 design size gives the x and y scale; a 1024x600 screen
		// gives 0.8 and 0.75.
		float rx = Screen.width/native_width;
		float ry = Screen.height/native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(rx,ry,1));


		GUI.DrawTexture(backgrndR,backgrndText);

		// Mission 1's panel, text and unlocked badge are drawn on every pass, whatever mission is
		// selected.
		GUI.DrawTexture(panel1R,panel1Text);

		GUI.Label(mission1DesRl,"In This mission You have to kill 10 enemies \nto complete the mission and to unlock next \nmission for further game playing.",mission1DesStyle);
		GUI.DrawTexture(unlocked1R,unlocked1Tex);

		if(GUI.Button(menuR,"Back Menu",menuStyele))
		{
			Application.LoadLevel(0);
		}

		// Each lock check reads its key again on every OnGUI pass, so a key set elsewhere shows on
		// the next repaint.
		if(PlayerPrefs.GetInt("L2")  == 1){
			GUI.DrawTexture(unlocked2R,unlocked2Tex);
		}
		else{
			GUI.DrawTexture(lock2R,lock2Text);
		}

		if(PlayerPrefs.GetInt("L3")  == 1){
			GUI.DrawTexture(unlocked3R,unlocked3Tex);
		}
		else{
			GUI.DrawTexture(lock3R,lock3Text);
		}

		if(PlayerPrefs.GetInt("L4")  == 1){
			GUI.DrawTexture(unlocked4R,unlocked4Tex);
		}
		else{
			GUI.DrawTexture(lock4R,lock4Text);
		}

		if(PlayerPrefs.GetInt("L5")  == 1){
			GUI.DrawTexture(unlocked5R,unlocked5Tex);
		}
		else{
			GUI.DrawTexture(lock5R,lock5Text);
		}

		// Start Mission does nothing when no mission is stored (the key reads 0) or when the
		// stored mission's unlock key is not 1; mission 1 needs no key.
		if(GUI.Button(startR,"Start Mission",StartStyle))
		{


			// These are separate ifs, but "mission" holds a single value, so at most one LoadLevel
			// runs per click.
			if(PlayerPrefs.GetInt("mission")  == 1)
			{
				Application.LoadLevel(2);
			}
			if(PlayerPrefs.GetInt("L2")  == 1 && PlayerPrefs.GetInt("mission")  == 2){
				Application.LoadLevel(3);
			}
			if(PlayerPrefs.GetInt("L3")  == 1 && PlayerPrefs.GetInt("mission")  == 3){
				Application.LoadLevel(4);
			}
			if(PlayerPrefs.GetInt("L4")  == 1 && PlayerPrefs.GetInt("mission")  == 4){
				Application.LoadLevel(5);
			}
			if(PlayerPrefs.GetInt("L5")  == 1 && PlayerPrefs.GetInt("mission")  == 5){
				Application.LoadLevel(6);
			}
		}


		// Drawing the selected panel after the buttons and badges puts it on top of them where
		// they overlap.
		if(PlayerPrefs.GetInt("mission")  == 1)
		{
			GUI.DrawTexture(panel1R,panel1Text);
			GUI.Label(mission1DesRl,"In This mission You have to kill 10 enemies \nto complete the mission and to unlock next \nmission for further game playing.",mission1DesStyle);

		}


		if(PlayerPrefs.GetInt("mission")  == 2)
		{
			GUI.DrawTexture(panel2R,panel2Text);
			GUI.Label(mission2DesRl,"In This mission You have to kill 12 enemies \nincluding one enemy tank firing on you to \ncomplete the mission and to unlock next \nmission for further game playing.",mission2DesStyle);


		
		}

		if(PlayerPrefs.GetInt("mission")  == 3)
		{
			GUI.DrawTexture(panel3R,panel3Text);
			GUI.Label(mission3DesRl,"In This mission You have to kill 12 enemies \nincluding two enemy tanks firing on you to \ncomplete the mission and to unlock next \nmission for further game playing.",mission3DesStyle);

		
		}


		if(PlayerPrefs.GetInt("mission")  == 4)
		{
			GUI.DrawTexture(panel4R,panel4Text);
			GUI.Label(mission4DesRl,"In This mission You have to kill 12 enemies \nincluding two enemy tank and  one Heli firing \non you to complete the mission and to unlock \nnext mission for further game playing.",mission4DesStyle);

			
		}


		if(PlayerPrefs.GetInt("mission")  == 5)
		{
			GUI.DrawTexture(panel5R,panel5Text);
			GUI.Label(mission5DesRl,"In This mission You have to kill 12 enemies \nincluding two enemy tank and  two Heli firing \non you to complete the mission and to unlock \nnext mission for further game playing.",mission5DesStyle);

			
		}

		// A click writes the choice at once, but its panel appears from the next OnGUI pass, since
		// the panel checks above have already run. A locked mission can be selected too; it only
		// shows its panel, and Start Mission will not load it.
		if(GUI.Button(no1R,"Mission 1",no1Style))
		{
			PlayerPrefs.SetInt("mission",1);



		}

		if(GUI.Button(no2R,"Mission 2",no2Style))
		{
			PlayerPrefs.SetInt("mission",2);

		}

		if(GUI.Button(no3R,"Mission 3",no3Style))
		{
				PlayerPrefs.SetInt("mission",3);
		}

		if(GUI.Button(no4R,"Mission 4",no4Style))
		{
				PlayerPrefs.SetInt("mission",4);
		}

		if(GUI.Button(no5R,"Mission 5",no5Style))
		{
				PlayerPrefs.SetInt("mission",5);
		}

		if(GUI.Button(no1R,"",no1Style))
		{

		}
	}
}
