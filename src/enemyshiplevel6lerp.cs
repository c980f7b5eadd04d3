using UnityEngine;

public class enemyshiplevel6lerp : MonoBehaviour 
{
	public GameObject player;
	public int shoot;
	// Use this for initialization
	void Start () 
	{
	
		player = GameObject.FindGameObjectWithTag ("Player");
		shoot = 0;

	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
