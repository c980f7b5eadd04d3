/*
 * While D is pressed down, turns the enemy toward the object named "Player12", plays the firing
 * animation and spawns the shell and muzzle prefabs that Start loads from Resources.
 */
using UnityEngine;

public class EnemyFiring : MonoBehaviour {

	public GameObject bullet;
	public GameObject muzzle;	
	public float Timer;
	public float totalTime;
	
	public int speed;
	
	// Use this for initialization
	void Start () 
	{
		speed=100;
		Timer =3f;
		totalTime =60;
		
		bullet = (GameObject) Resources.Load("_prefabs/shell", typeof(GameObject));
		muzzle = (GameObject) Resources.Load("_prefabs/Muzzle", typeof(GameObject));
	}
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.D))
		{			
			transform.LookAt(GameObject.Find("Player12").transform.position);
			animation.CrossFade("Fire_standing", 1);
			GameObject shell = (GameObject) Instantiate(bullet,transform.position,transform.rotation);
			// Moves the new shell 100 units along its own forward axis at once.
			shell.transform.Translate(Vector3.forward*speed);
			Instantiate(muzzle,transform.position,transform.rotation);
		}
	}
}
