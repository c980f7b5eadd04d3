using UnityEngine;

public class TurretMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = GameObject.Find("Turret").transform.position;
	}
}
