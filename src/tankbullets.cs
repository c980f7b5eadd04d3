using UnityEngine;

public class tankbullets : MonoBehaviour 
{

	public GameObject PlayerHealth;

	// Use this for initialization
	void Start()
	{
		PlayerHealth = GameObject.Find ("Player");
	}
		
	// Update is called once per frame
	void Update () 
	{
		// Schedules this bullet's removal three seconds out if it hits nothing.
		Destroy (gameObject, 3);
	}

	/// <summary>
	/// Only a hit on the object tagged Player costs health; other contacts leave the bullet alive.
	/// </summary>
	void OnCollisionEnter(Collision coll)
	{
		if(coll.gameObject.tag == "Player")
		{
			Destroy(this.gameObject);
			Debug.Log("Player health decreasing");
 			GameObject.Find("Player").GetComponent<HealthManager1>().HealthDecrease();

		}
    }
}
