/*
 * Flies this object to point, then hands control back to the player. Start disables the touch,
 * score, pause, time and health components on objects found by name. While 10 or more units away
 * it waits tim (3) seconds, then plays the wheel animation and moves at 50 units per second facing
 * point. Within 10 units it re-enables those components and, once tim is spent, deactivates
 * Mi24heli.
 */
using UnityEngine;

public class level7snow : MonoBehaviour {
	public GameObject point;
	public float pointdis;
	public float speed;
	public float tim;
	// Use this for initialization
	void Start () {
		speed = 50f;
		tim = 3f;
		GameObject.Find ("CF-FPP").GetComponent<TouchController> ().enabled = false;
		GameObject.Find ("Score").gameObject.GetComponent<score> ().enabled = false;
		GameObject.Find ("Pause & Quit").gameObject.GetComponent<PauseGame> ().enabled = false;
		GameObject.Find ("Time").gameObject.GetComponent<time> ().enabled = false;
		GameObject.Find ("Health").gameObject.GetComponent<health> ().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	pointdis = Vector3.Distance (transform.position, point.transform.position);
		if (pointdis >= 10) {

						tim -= Time.deltaTime;
						if (tim <= 0) {
								animation.Play ("Roatation+ Wheels");
								transform.LookAt (point.transform.position);
								transform.position = Vector3.MoveTowards (transform.position, point.transform.position, speed * Time.deltaTime);
						}
				} else if (pointdis < 10) {
			// tim is shared with the far branch, so after a normal approach it is already at or
			// below 0 and Mi24heli is deactivated on the first close frame.
			tim-=Time.deltaTime;
			GameObject.Find ("CF-FPP").GetComponent<TouchController> ().enabled = true;
			GameObject.Find ("Score").gameObject.GetComponent<score> ().enabled = true;
			GameObject.Find ("Time").gameObject.GetComponent<time> ().enabled = true;
			GameObject.Find ("Health").gameObject.GetComponent<health> ().enabled = true;
			GameObject.Find ("Pause & Quit").gameObject.GetComponent<PauseGame> ().enabled = true;

		if(tim<=0)
		GameObject.Find ("Mi24heli").SetActive (false);
						}
	}

}
