/*
 * Runs a three-page slider driven by the "next" and "previos" buttons, playing dfTweenGroup tweens
 * on the page sprites. The current page is kept in the static count, which playStart reads. Start
 * resets count to 1 and timeScale to 1.
 */
using UnityEngine;
using System.Collections;

public class nextSlider : MonoBehaviour {

	public static int count = 1;
	public static int rcount = 3;

	public dfTextureSprite one;
	public dfTextureSprite two;
	public dfTextureSprite three;

	public dfTextureSprite main;


	public Texture2D[] tex;

	public dfButton prev;



	void Start () {
		Time.timeScale = 1f;
		count = 1;

	}
	public void OnClick(dfControl control,dfMouseEventArgs mouseEvent){

		if(control.name == "next"){

			// count stops at 3, so further next clicks play nothing.
			if(count<3){
				count++;
				Debug.Log(""+count);

				if(count == 2){
					prev.IsVisible = true;
					two.GetComponent<dfTweenGroup>().Tweens[0].Play();
					one.GetComponent<dfTweenGroup>().Tweens[0].Play();

				}
				if(count == 3){
					prev.IsVisible = true;
					three.GetComponent<dfTweenGroup>().Tweens[0].Play();
						two.GetComponent<dfTweenGroup>().Tweens[1].Play();
					}

			}
		}
		if(control.name == "previos"){
			if(rcount>0){
				rcount--;
			}
				// Going back from page 3 plays its tweens but sets count to 2 only half a second
				// later in wait, so a second click within that half second still sees 3.
				if (count ==3){
					three.GetComponent<dfTweenGroup>().Tweens[1].Play();
					two.GetComponent<dfTweenGroup>().Tweens[3].Play();
					StartCoroutine(wait());

				}
				
				if (count ==2){
					two.GetComponent<dfTweenGroup>().Tweens[2].Play();
					one.GetComponent<dfTweenGroup>().Tweens[1].Play();
					count--;
				}
				if(count == 1){
					control.IsVisible = false;

				}
			if(rcount == 1){
			}
		}

	
	}
	IEnumerator wait(){
		yield return new WaitForSeconds (.5f);
		count = 2;
	}

	void Update () {

	
	}
}
