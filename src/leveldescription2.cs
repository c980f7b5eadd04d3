/*
 * Shows a mission briefing that closes on the okay button or after 40 seconds. While isokay is
 * false, each GUI pass scales drawing to a 1280x800 layout, disables the pause, health, touch,
 * score and time components and draws the text. Update counts timer down and, once the briefing
 * ends, sets timeScale to 1 and re-enables those components every frame.
 */
using UnityEngine;

public class leveldescription2 : MonoBehaviour {
	public Rect des;
	public GUIStyle desBGR;
	

	public Rect okay;
	public GUIStyle okayBGR;
	public bool isokay;
	public float timer;
	public float width = 1280;
	public float height =800;
	// Use this for initialization
	void Start () {
		timer = 40;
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
			GUI.Box (des,"In this Mission You have you Enter in Enemy Base and \nkill atleast 9 enemies soliders and 5 vehicles \nin order to unlock \nother missions",desBGR);
			// Latching isokay here stops OnGUI from disabling, on every pass after the timeout,
			// the same components that Update re-enables.
			if(timer<=0)
				isokay=true;
			if(GUI.Button(okay,"",okayBGR)){
				isokay = true;
				
			}
		}
	}
	// Update is called once per frame
	void Update () {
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
