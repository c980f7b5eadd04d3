/*
 * Keeps player health, starting at 227, and shows it as the health bar width. Each frame it drains
 * health while in water. At zero or below it pauses time and flags the game as over.
 * HealthDecrease applies per-level damage per call.
 */
using UnityEngine;

public class HealthManager1 : MonoBehaviour {

	public float health;
    private GameObject healthGUI;
	public GameObject alert;

	// Use this for initialization
	void Start () {
		this.health = 227f;
		alert = GameObject.Find ("Alert");
		healthGUI = GameObject.Find ("Health");
		alert.SetActive (false);
	
	}//start
	
	// Update is called once per frame
	void Update () {

		HealthDecrease1 ();

		// A value strictly between 0 and 1, such as 0.52, matches neither branch, so the bar and
		// time scale stay as they were.
		if (this.health >= 1) {
			healthGUI.GetComponent <health>().logoBGR.width = this.health;
			Time.timeScale = 1;
				} else if (this.health <= 0) {
			
			// The pause lasts until something resets timeScale. MainMenuGUI sets it back to 1 in
			// Start.
			Time.timeScale = 0;
			alert.SetActive (false);
			end2.isOver = true;
			GameObject.Find ("Health").GetComponent <health>().enabled = false;
				}//end of health if

	}//update

    /// <summary>
    /// Damage depends on the build index, and indexes outside 1–12 take none. On level 3, 38 calls
    /// leave 0.52 health, and the 39th brings it to -5.44, which ends the game.
    /// </summary>
    public void HealthDecrease()
    {

		if (Application.loadedLevel == 1) {
			this.health = this.health - 4.9f;
				}
		if (Application.loadedLevel == 2) {
			this.health = this.health - 5f;
				}

		if (Application.loadedLevel == 3) {
			this.health = this.health - 5.96f;
		}

		if (Application.loadedLevel == 4) {
			this.health = this.health - 5.56f;
		}

		if (Application.loadedLevel == 5) {
			this.health = this.health - 6.56f;
		}
		if (Application.loadedLevel == 6) {
			this.health = this.health - 6.56f;
		}
		if (Application.loadedLevel == 7) {
			this.health = this.health - 6.56f;
		}
		if (Application.loadedLevel == 8) {
			this.health = this.health - 6.0f;
				}
		if (Application.loadedLevel == 9) {
			this.health = this.health - 6.0f;
				}

		if (Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12) {
			this.health = this.health - 8.0f;
				}



    }//end of HealthDecrease()

	public void HealthDecrease1()
	{
		// The drain is per frame, not scaled by deltaTime, so at 60 fps it is 30 health per
		// second.
		if (watercollision.inwater == true) {
			this.health = this.health - 0.5f;
				}
	}//end of HealthDecrease1()
}//class
