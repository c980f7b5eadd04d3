/*
 * Spawns copies of a prefab at this transform in waves, with wave size and timing chosen in Start
 * from the scene name. When the group timer fires, it arms the single timer with AmountS spawns,
 * which then appear TimerS seconds apart. Kills are counted; at twice the wave size, or on every
 * kill in Defend mode, the group timer is re-armed.
 */
using UnityEngine;

public class SpawnScriptNew : MonoBehaviour {
    public GameObject objectToSpawn;
	public float SpawnSingle = 2.0f;
	public int AmountSingle = 2;
	public bool TogSingle = false;
	public float SpawnGroup = 6.0f;
	public int AmountGroup = 3;
	public bool TogGroup = false;
	public AudioClip aud;
	private int AmountS;
	private int AmountG;
	private float TimerS;
	private float TimerG;	
	AudioSource audio;
	public int countKilled;
	public bool Defend;

	// Use this for initialization
	void Start () 
	{
		// Adds an AudioSource if one is missing, so the cue clip can play; the clip is skipped
		// when the Sound preference is 1.
		if(GetComponent<AudioSource>() == null) {
			gameObject.AddComponent(typeof(AudioSource));
			}		
			audio = GetComponent<AudioSource>();	
			
			if(PlayerPrefs.GetInt("Sound") !=1)
			{
				audio.PlayOneShot(aud);				
			}


			// A scene that matches none of these names leaves the wave values at zero.
			if(Application.loadedLevelName.Equals("Scene 2 Survive") || Application.loadedLevelName.Equals("Scene 2 Eliminate"))
			{
				AmountS = 2;
				AmountG= 0;
				TimerS = 2f;
				TimerG = 6f;
			}
			
			if(Application.loadedLevelName.Equals("Scene 3 Survive")|| Application.loadedLevelName.Equals("Scene 3 Eliminate"))
			{
				AmountS = 3;
				AmountG= 1;
				TimerS = 2f;
				TimerG = 6f;
			}
			
			if(Application.loadedLevelName.Equals("Scene 4 Survive")|| Application.loadedLevelName.Equals("Scene 4 Eliminate"))
			{
				AmountS = 5;
				AmountG= 1;
				TimerS = 2.5f;
				TimerG = 6.5f;
			}

			if(Application.loadedLevelName.Equals("Scene 5 Survive")|| Application.loadedLevelName.Equals("Scene 5 Eliminate"))
			{
				AmountS = 5;
				AmountG= 2;
				TimerS = 3f;
				TimerG = 7f;
			}
			
			if(Application.loadedLevelName.Equals("Scene 6 Survive")|| Application.loadedLevelName.Equals("Scene 6 Eliminate"))
			{
				AmountS = 4;
				AmountG= 3;
				TimerS = 3f;
				TimerG = 8f;
			}
			countKilled =0;
		  

	}
	
	// Update is called once per frame
	void Update () 
	{
	   // Example: in Scene 3 a wave sets AmountSingle to 3, so three spawns come 2 seconds apart,
	   // the first after whatever time SpawnSingle still had left.
	   if(TogSingle==true && AmountSingle>=0)
	   {
		SpawnSingle -= Time.deltaTime;
		if(SpawnSingle <=0)
		{
				Instantiate(objectToSpawn, transform.position, transform.rotation);
				SpawnSingle = TimerS;
				AmountSingle -= 1;
		}
	   }
		
	  if (AmountSingle <=0)
	  {
		TogSingle = false;
	  }
	  
	 

	  // The group timer fires once and then disarms itself until ToggleGroupSpawn re-arms it.
	  if (TogGroup == true && AmountGroup >=0)
	  {
	   SpawnGroup -= Time.deltaTime;
	   if (SpawnGroup <=0)
	   {
		 TogSingle = true;
		 AmountSingle=AmountS;
		  AmountGroup -=1;
		  SpawnGroup = TimerG;
		  TogGroup = false;
	   } 
	  }
	  
	  if (AmountGroup<=0)
	  {
	    TogGroup = false;
	  }
	  
	} 


	void UpdateKilled()
	 {
	 	countKilled +=1;
		// Scene 3 example: with AmountS at 3, six kills start the next wave, and the counter
		// resets, so the wave after that needs six more.
		if(countKilled == AmountS*2 || Defend)
		{
			countKilled =0;
			ToggleGroupSpawn();
		}
	 }  
	 
	 void ToggleGroupSpawn()
	 {
			
		if(PlayerPrefs.GetInt("Sound") !=1)
		{
			audio.PlayOneShot(aud);				
		}
	     TogGroup= true;
	 }
	 
	 void ToggleSingleSpawn()
	 {
	     TogSingle = true;
	 }
}
