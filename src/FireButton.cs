/*
 * Turns presses on the "gunFire" and "tankFire" controls into static flags read by other scripts.
 * Pressing tankFire disables that button and empties both reload bars; releasing it sets rload so
 * Update refills them and re-enables the button.
 */
using UnityEngine;

public class FireButton : MonoBehaviour {

	public static bool fire;
	public static bool tankFire;
	public static bool rload;
	public dfSprite reload;
	public dfSprite reload2;
	public dfButton button;

	private bool is_disabled;
	private bool re_disbled;
	private int num;
	
	void Start () {
	
		fire = false;
		tankFire = false;
		rload = false;
		is_disabled = false;
	}

	public void OnMouseDown(dfControl control,dfMouseEventArgs mouseEvent){

		if(control.name == "gunFire"){
			fire = true;
		}

		if(control.name == "tankFire"){
			control.IsEnabled = false;
			tankFire = true;
			reload.FillAmount = 0f;
			reload2.FillAmount = 0f;
		}


	}
	public void OnMouseUp(dfControl control,dfMouseEventArgs mouseEvent){

		if(control.name == "gunFire"){
			fire = false;
		}
		
		if(control.name == "tankFire"){
			tankFire = false;
			rload = true;
		}
	}

	void Update () {
		if(rload && reload){
			// Each bar grows 0.04 per frame, so the first fills in 25 frames before the second
			// starts, about 50 frames in all.
			reload.FillAmount += .04f;
			if(reload.FillAmount == 1){
			reload2.FillAmount += .04f;
				if(reload2.FillAmount == 1){
					rload = false;
					button.IsEnabled = true;
				}


			}

		}

	}
}
