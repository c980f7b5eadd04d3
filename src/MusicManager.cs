using UnityEngine;

public class MusicManager : MonoBehaviour {

	public AudioClip sound;
	// Use this for initialization
	void Awake () {
		
		if(PlayerPrefs.GetInt("Music") == 1){
			GameObject gMusic = GameObject.Find("GameMusic");
			gMusic.audio.clip = sound;
		}
	}
	void Start(){
		
	}
	// Update is called once per frame
	void Update() {
		
	}
}
