/*
 * Draws the main menu in a 1280x800 space scaled to the screen. Menu choices load other scenes,
 * and Escape stores the level index and opens Exit. Music and sound toggles are kept in
 * PlayerPrefs: "Music" 1 means music plays, and "Sound" 1 means effects are muted. A missing key
 * reads 0, so a first run shows music as off and effects as on. Each toggle shows only the button
 * that reverses the current stored value.
 */
using UnityEngine;

public class MainMenuGUI : MonoBehaviour
{


    private float native_width = 1280;
    private float native_height = 800;
    private GameObject admob;
    public AudioClip sound;
    public GUIStyle MusicOff;
    public Rect MusicOffR;
    public GUIStyle SoundOff;
    public Rect SoundOffR;
    public GUIStyle Quit;
    public Rect QuitR;
    public GUIStyle yes;
    public Rect yesR;
    public GUIStyle no;
    public Rect noR;
    public GUIStyle Background;
    public Rect BackgroundR;
    public GUIStyle Panel;
    public Rect PanelR;
    public GUIStyle NewGame;
    public Rect NewGameR;
    public GUIStyle Music;
    public Rect MusicR;
    public GUIStyle Sound;
    public Rect SoundR;
    public GUIStyle MoreGames;
    public Rect MoreGamesR;
    public GUIStyle Equip;
    public Rect EquipR;
    bool isQuit;
    public bool isMusic;
    bool isLoading;
    int isSound;


    // Use this for initialization
    void Start()
    {
        isLoading = false;
        // Time.timeScale persists across scene loads, and HealthManager1 sets it to 0 at death, so
        // the menu restores normal time.
        Time.timeScale = 1;
        isQuit = false;
        isMusic = true;


    }//start

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Stores the current build index under "loaded" before switching to the Exit scene.
            PlayerPrefs.SetInt("loaded", Application.loadedLevel);
            Application.LoadLevel("Exit");
        }
    }//update

    void OnGUI()
    {
        // A higher depth draws this GUI behind GUI with lower depth.
        GUI.depth = 10;

        float rx = Screen.width / native_width;  //<- scale
        float ry = Screen.height / native_height; //<- scale

        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

        // Drawn once here and again inside the block, so with isLoading false the second copy sits
        // above Background.
        GUI.Box(PanelR, "Main Menu", Panel);

        if (!isLoading)
        {


            GUI.Box(BackgroundR, string.Empty, Background);

            GUI.Box(PanelR, "Main Menu", Panel);

            if (GUI.Button(NewGameR, "Campaign", NewGame))
            {

                // A stored 1 means effects off, so the click sound is skipped and the AudioSource
                // disabled before leaving.
                if (PlayerPrefs.GetInt("Sound") == 1)
                {
                    gameObject.GetComponent<AudioSource>().enabled = false;
                }
                else if (PlayerPrefs.GetInt("Sound") != 1)
                {
                    Debug.Log(PlayerPrefs.GetInt("Sound"));
                    gameObject.GetComponent<AudioSource>().enabled = true;
                    audio.PlayOneShot(sound);
                    
                }
                
                Application.LoadLevel("MissionSelect");
            }

            // Clicking stores 0 and stops the GameMusic object's audio.
            if (PlayerPrefs.GetInt("Music") == 1)
            {

                if (GUI.Button(MusicR, "Music", Music))
                {
                    PlayerPrefs.SetInt("Music", 0);

                    if (PlayerPrefs.GetInt("Sound") != 1)
                    {
                        audio.PlayOneShot(sound);
                    }

                    GameObject mysound = GameObject.Find("GameMusic");
                    isMusic = false;
                    mysound.audio.Stop();
                }
            }

            // After a click above sets 0 in this same pass, this check is also true, so the
            // opposite button appears immediately.
            if (PlayerPrefs.GetInt("Music") == 0)
            {
                if (GUI.Button(MusicOffR, "Music Off", MusicOff))
                {
                    PlayerPrefs.SetInt("Music", 1);

                    if (PlayerPrefs.GetInt("Sound") != 1)
                    {
                        audio.PlayOneShot(sound);
                    }

                    GameObject music = GameObject.Find("GameMusic");
                    music.audio.Play();
                    isMusic = true;

                }
            }

            // The mute state and the stored value change together, keeping the two in step.
            if (PlayerPrefs.GetInt("Sound") == 1)
            {

                if (GUI.Button(SoundOffR, "Sound Off", SoundOff))
                {
                    // Unmuting pairs with storing 0, which the Campaign button reads as sound on.
                    audio.mute = false;
                    PlayerPrefs.SetInt("Sound", 0);
                    Debug.Log(PlayerPrefs.GetInt("Sound"));
                }

            }
            else if (GUI.Button(SoundR, "Sound", Sound))
            {
                audio.mute = true;
                PlayerPrefs.SetInt("Sound", 1);
                Debug.Log(PlayerPrefs.GetInt("Sound"));
            }

            // Loads the Equip scene directly without a click sound.
            if (GUI.Button(EquipR, "Equip", Equip))
            {
                Application.LoadLevel("Equip");
            }



        }//isLoading
    }//OnGUI()

} //class
