using UnityEngine;

public class tankBulletDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Destroy(this.gameObject,4.5f);
	}
}
