using UnityEngine;

public class gundisable : MonoBehaviour {

	public GameObject dunone;
	public GameObject duntwo;
	public GameObject dunthree;

    // Use this for initialization
    void Start () {
	
		dunone.SetActive (false);
		duntwo.SetActive (false);
		dunthree.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {


		// If no flag is true, no branch runs and the objects keep their last state.
		if (guncamera.gun1 == true) {

			dunone.SetActive (true);
			duntwo.SetActive (false);
			dunthree.SetActive (false);
		}
		else if (guncamera.gun2 == true) {
			dunone.SetActive (false);
			duntwo.SetActive (true);
			dunthree.SetActive (false);

		}
		else if (guncamera.gun3 == true) {
			dunone.SetActive (false);
			duntwo.SetActive (false);
			dunthree.SetActive (true);

		}
	
	}
}
