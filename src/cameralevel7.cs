using UnityEngine;

public class cameralevel7 : MonoBehaviour {

	public float timerr;

	// Use this for initialization
	void Start () {
		timerr = 70f;
	
	}
	
	// Update is called once per frame
	void Update () {
		timerr -= Time.deltaTime;
		if(timerr <= 0){
			Destroy(gameObject);
		}
	
	}
}
