using UnityEngine;

public class des : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Destroy (gameObject, 2.5f);
	
	}
}
