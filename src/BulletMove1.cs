/*
 * Moves a bullet along its own forward axis at 100 units per second with random sideways jitter,
 * and destroys it two seconds on or on entering any trigger.
 */
using UnityEngine;
using System.Collections;

public class BulletMove1 : MonoBehaviour {
	
	public float speed;
	private GameObject player;
	public GameObject bullet_hole;
	
	private GameObject blood;
	private Vector3 hit_pos;
	
	void start () {
		blood = GameObject.FindGameObjectWithTag("blood");
	}
	
	// Update is called once per frame
	void Update () {
	
		// The jitter is redrawn each frame, up to 0.1 units on x and y.
		transform.Translate(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 
		                    Time.deltaTime*100f, Space.Self); 
	
		Destroy(this.gameObject,2f);
	
	}

	void OnTriggerEnter(Collider col){

		Destroy(this.gameObject);

		if(col.gameObject.tag =="player"){

		}

	}
	IEnumerator wait(){
		yield return new WaitForSeconds(.2f);
		blood.GetComponent<dfTextureSprite>().IsVisible = false;
	}
}
