/*
 * Runs an enemy tank's firing and damage. Fire aims the spawn point at the object found as
 * "Model_Vehicles_Tank" in Start and spawns the missile prefab there. Hits from objects tagged
 * "player_rocket", whether trigger or collision, add to a shared count, and the third hit destroys
 * the tank. If a tank tagged "tanenemy" is destroyed, box colliders on four named base objects are
 * switched back on.
 */
using UnityEngine;
using RAIN.Action;
using RAIN.Core;
using RAIN.Memory;
using RAIN.Navigation.Graph;

public class EnemyTankFire : MonoBehaviour 
{
	
	private bool detected;
	private GameObject player_tank;
	
	public GameObject point;
	public GameObject turret;
	public GameObject missle;
	
	public int count; 
	public static bool destroyed;
	
	public GameObject wall;
	
	

    void Start() 
    {
		// GameObject.Find returns null when no object has this name, and Fire then cannot aim, so
		// the player tank must exist before Start runs.
		player_tank = GameObject.Find("Model_Vehicles_Tank");
		count = 0;
		destroyed = true;
    }

    void Update() 
    {
		if(detected == true)
		{
			
		}
    }
	
	public void Fire()
	{
		point.transform.LookAt(player_tank.transform.position);
		Instantiate(missle, point.transform.position, point.transform.rotation);
	}
	
	private BoxCollider col;
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "player_rocket")
		{
			count += 1;
			// Trace: the first two rocket hits leave count at 1 and 2, and the third makes it 3
			// and destroys the tank.
			if(count == 3)
			{
				Destroy(this.gameObject); 
				count = 0;
			}
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "player_rocket")
		{
			count += 1;
			if(count == 3)
			{
				Destroy(this.gameObject); 
				count = 0;
			}
		}
		
	}
	
	void OnDestroy()
	{
		if(this.gameObject.tag == "tanenemy")
		{
			GameObject.Find("Base [Wall02]").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Base [Wall01]").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Base [Wall03]").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Base [Tower05]").GetComponent<BoxCollider>().enabled = true;
		}
	}
}
