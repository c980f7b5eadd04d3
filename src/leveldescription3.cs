/*
 * Shows the water-mission briefing until the okay button is pressed or 30 seconds pass. While
 * isokay is false, each GUI pass scales drawing to a 1280x800 layout, disables the pause, health,
 * touch, score and time components and draws the text. Update counts timer down and, after
 * dismissal, sets timeScale to 1 and re-enables those components every frame.
 */
using UnityEngine;

public class leveldescription3 : MonoBehaviour {
	public Rect des;
	public GUIStyle desBGR;
	
	public float timer;
	public Rect okay;
	public GUIStyle okayBGR;
	public bool isokay;
	public float width = 1280;
	public float height =800;
	// Use this for initialization
	void Start () {
		timer = 30;
	}
	void OnGUI(){
		if (!isokay) {
			float scaleX = Screen.width/width;
			float scaleY = Screen.height/height;
			GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity,new Vector3(scaleX,scaleY,1));
			GameObject.Find ("Pause & Quit").GetComponent<PauseGame>().enabled =false;
			GameObject.Find ("Health").GetComponent<health>().enabled =false;
			GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled =false;
			GameObject.Find ("Score").GetComponent<score>().enabled =false;
			GameObject.Find ("Time").GetComponent<time>().enabled =false;
			GUI.Box (des,"Enemies Ships are Approching You !!!! Hurry\nup before they destroy your ship.In this water mission\nyou have to destroy 7 Enemies ship to unlock\nother dangerous missions. ",desBGR);
			if(timer<=0)
				isokay = true;
			if(GUI.Button(okay,"",okayBGR)){
				isokay = true;
				
			}
		}
	}
	// Update is called once per frame
	void Update () {
		// Counts in scaled time, so at timeScale 1 the briefing closes after about 30 seconds; at
		// timeScale 0 it would never expire.
		timer -= Time.deltaTime;
		if (isokay||timer<=0) {
			Time.timeScale = 1;
			GameObject.Find ("Pause & Quit").GetComponent<PauseGame>().enabled =true;
			GameObject.Find ("Health").GetComponent<health>().enabled =true;
			GameObject.Find ("CF-FPP").GetComponent<TouchController>().enabled =true;
			GameObject.Find ("Score").GetComponent<score>().enabled =true;
			GameObject.Find ("Time").GetComponent<time>().enabled =true;
			
		}
	}
}
