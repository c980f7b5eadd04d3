// Stand-ins for the AdMob (AdmobVNTIS) and StartApp ad plug-ins, written from the game's own calls for
// building and testing without Unity. They are not the real plug-ins and reach no network: each only
// counts the requests it was given and logs them.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour {

	public int requests;

	public void showBanner () {
		requests++;
		Debug.Log("AdmobVNTIS stand-in: banner request " + requests);
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour {

	public int requests;

	public void showInterstitial () {
		requests++;
		Debug.Log("AdmobVNTIS_Interstitial stand-in: interstitial request " + requests);
	}
}

namespace StartApp {

	public static class StartAppWrapper {

		public static int showRequests;

		public static void showAd () {
			showRequests++;
			Debug.Log("StartAppWrapper stand-in: show ad request " + showRequests);
		}

		public static void loadAd () {
			Debug.Log("StartAppWrapper stand-in: load ad request");
		}
	}
}
