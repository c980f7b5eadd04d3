using UnityEngine;

public class mainads : MonoBehaviour {
	public GameObject banner;
	public GameObject interstitial;
	// Use this for initialization
	void Start () {
		banner.GetComponent<AdmobVNTIS>().showBanner();
		interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
