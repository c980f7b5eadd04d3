/*
 * Projectile that removes itself after three seconds, or at once when it hits an object tagged
 * Player, whose HealthManager1 it then tells to lose health.
 */
using UnityEngine;

public class destoryBullet1 : MonoBehaviour 
{
	public GameObject PlayerHealth;

	void Start () {

		PlayerHealth= GameObject.Find("Player");
		
	}

	void Update () 
	{

		
		Destroy (gameObject, 3);

	}

	void OnCollisionEnter(Collision coll)
	{
		if (coll.gameObject.tag == "Player") 
		{

			Destroy(gameObject);
			Debug.Log("Player health decreasing");
			GameObject.Find("Player").GetComponent<HealthManager1>().HealthDecrease();

		}
	}

}
