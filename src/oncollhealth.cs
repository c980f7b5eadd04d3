using UnityEngine;

public class oncollhealth : MonoBehaviour {
public float healt;
	// Use this for initialization
	void Start () {
		healt = GameObject.Find ("Player").gameObject.GetComponent<HealthManager1> ().health;
	}
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Player") 
		{
			Destroy(gameObject);
			GameObject.Find ("Player").GetComponent<HealthManager1> ().health += 25f;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
