/*
 * On click, disables the clicked control and swaps the start screen for the level choices. It
 * hides the play panel, title and sound buttons, sets the background to tex[1], shows the three
 * level sprites, next and the label, and plays the third tween of lvl1.
 */
using UnityEngine;

public class Play : MonoBehaviour {
	
	public dfTextureSprite main;
	public dfTextureSprite lvl1;
	public dfTextureSprite lvl2;
	public dfTextureSprite lvl3;
	public dfTextureSprite title;
	public Texture2D[] tex;
	public dfButton next;
	public dfButton on;
	public dfButton off;
	public dfPanel playbutttons;
	public dfLabel lbl;

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{

		control.IsEnabled = false;
		playbutttons.IsVisible = false;
		main.Texture = tex[1];
		lvl1.IsVisible = true;
		lvl1.GetComponent<dfTweenGroup>().Tweens[2].Play();
		lvl2.IsVisible = true;
		lvl3.IsVisible = true;
		next.IsVisible = true;
		lbl.IsVisible = true;
		on.IsVisible = false;
		title.IsVisible = false;
		off.IsVisible = false;

		

	}



}
