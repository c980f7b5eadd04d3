/*
 * Keeps one persistent music object across scene loads. A later copy destroys itself, and the
 * survivor starts its AudioSource only if it is not already playing.
 */
using UnityEngine;

public class MyUnitySingleton : MonoBehaviour {
	private static MyUnitySingleton instance = null;
	public static MyUnitySingleton Instance
	{
		get
		{
			return instance;
		}
	}

	// Use this for initialization
	void Awake () {
		if ( instance != null && instance != this ){
			 Destroy(this.gameObject);
			 return;
		}
		else{
			 instance = this;
		}

		DontDestroyOnLoad(this.gameObject); 
	}

	void Start () 
	{
		if(!GetComponent<AudioSource>().isPlaying){
			GetComponent<AudioSource>().Play();
		}

	}
	
	// Update is called once per frame
	void Update () {

		
	}
}
