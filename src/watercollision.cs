/*
 * Sets the static inwater flag when a Player-tagged object enters this trigger. It becomes true in
 * scenes 6 to 8 and false in scenes 9 to 11; in any other scene it is left unchanged.
 */
using UnityEngine;

public class watercollision : MonoBehaviour {
	public GameObject player;
	public float health;
	public static bool inwater;
	// Use this for initialization
	void Start () {
		inwater=false;
	}
	 void OnTriggerEnter(Collider col)
	{
	
		if(Application.loadedLevel==7 ||Application.loadedLevel==8 ||Application.loadedLevel==6 ){
			
			if(col.gameObject.tag=="Player"){
					inwater=true;
			}
		}
		
		
		if(Application.loadedLevel==9 ||Application.loadedLevel==10 ||Application.loadedLevel==11 ){
			
			if(col.gameObject.tag=="Player"){
					inwater=false;
			}
		}
		
	}
	// Update is called once per frame
	void Update () {
	
	
	
	
	}
}
