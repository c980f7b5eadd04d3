/*
 * On click, shows and tweens the two sprites and hides the clicked control; three seconds later it
 * shows the loading sprite and loads scene 1, 2 or 3 to match nextSlider.count.
 */
using UnityEngine;
using System.Collections;

public class playStart : MonoBehaviour {

	public dfTextureSprite one;
	public dfTextureSprite two;
	public dfTextureSprite loading;

	public void OnClick(dfControl control,dfMouseEventArgs mouseEvent){
		one.IsVisible = true;
		two.IsVisible = true;
		one.GetComponent<dfTweenVector3>().Play();
		two.GetComponent<dfTweenVector3>().Play();
		control.IsVisible = false;
		StartCoroutine(wait());

	}
	IEnumerator wait(){
		yield return new WaitForSeconds (3f);
		loading.IsVisible = true;
		if(nextSlider.count == 1)
		Application.LoadLevel(1);
		if(nextSlider.count == 2)
		Application.LoadLevel(2);
		if(nextSlider.count == 3)
		Application.LoadLevel(3);
	}
}
