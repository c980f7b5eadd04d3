/*
 * Draws the health background and logo boxes each GUI pass, scaled from a 1280 by 800 layout, and
 * re-enables the Score component every time it draws.
 */
using UnityEngine;
using RAIN.Navigation.Waypoints;
using RAIN.Navigation;
using RAIN.Core;
using RAIN.Util;


public class health : MonoBehaviour {
	private float width = 1280;
	private float height = 800;

	public GUIStyle healthBGtext;
	public Rect healthBGR;

	public GUIStyle logoBG;
	public Rect logoBGR;

	public bool ischecked;

	// Use this for initialization
	void Start () {

	

		ischecked = false;

	

	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnGUI()
	{
		
		//Scale matrix
		float rx = Screen.width / width; 
		float ry = Screen.height / height; 
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
	
		// Once end1 disables this component its OnGUI stops, so it no longer turns Score back on.
		GameObject.Find ("Score").GetComponent<score> ().enabled = true;

		GUI.Box (healthBGR, string.Empty, healthBGtext);
		
		GUI.Box (logoBGR, string.Empty, logoBG);

	   }
}
