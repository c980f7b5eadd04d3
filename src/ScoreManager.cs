using UnityEngine;

public class ScoreManager : MonoBehaviour {
	public int highScore;
	public int scoreGame;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
	scoreGame = PlayerPrefs.GetInt("GameScore", highScore);	
	PlayerPrefs.SetInt("GameScore", highScore);
	}
	
	// Update is called once per frame
	void Update () {
		highScore = GameObject.Find("Score").GetComponent<score>().GameScore;
		scoreGame = PlayerPrefs.GetInt("GameScore", highScore);
	}
}
