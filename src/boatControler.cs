using UnityEngine;

public class boatControler : MonoBehaviour {
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public float distance1 ; 
	public float distance2 ; 
	public float distance3 ; 
	public static float distance4 ; 
	public float speed ; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
