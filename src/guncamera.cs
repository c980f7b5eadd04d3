using UnityEngine;

public class guncamera : MonoBehaviour {


	public GameObject dunone;
	public GameObject duntwo;
    public GameObject dunthree;
    public GameObject dunfour;
    public GUIStyle countBGR;
	public Rect counter;
	public int gunnumber;
    public GUIStyle countBGR1;
    public Rect counter1;
    public GUIStyle equipBGR;
    public Rect equip;
    public GUIStyle rangeBGR;
    public Rect range;
    public GUIStyle rangeBGR1;
    public Rect range1;
    public GUIStyle rangeBGR2;
    public Rect range2;

    public GUIStyle powerBGR;
    public Rect power;
    public GUIStyle playbgr;
    public Rect play;
    public bool men;
    /// <summary>
    /// These are static so other scripts can read the choice without a reference. Start and every
    /// Update clear all three, so at most one is true after an Update.
    /// </summary>
    public static bool gun1;
    public static bool gun2;
    public static bool gun3;
    public GUIStyle backBGR;
    public Rect back;

 
	public Transform gun;

	/// <summary>
	/// This is the reference resolution the Rects are laid out in, and OnGUI scales them to the
	/// real screen.
	/// </summary>
	public float width = 1280.0f;
	public float height = 800.0f;


	// Use this for initialization
	void Start () {

        gun1 = false;
        gun2 = false;
        gun3 = false;

        gunnumber = 0;
		dunone = GameObject.Find("pistol_model");
		duntwo = GameObject.Find("M4_model");
        dunthree = GameObject.Find("shotgun_model");
        dunfour = GameObject.Find("M4A1 Sopmod");

        dunone.SetActive(false);
		duntwo.SetActive(false);
        dunthree.SetActive(false);

        // The fourth model shows until the first Update, which with gunnumber at 0 switches to
        // dunone.
        dunfour.SetActive(true);
       

    }

    void OnGUI()
    {

        // For example, on a 1920x1080 screen rx is 1.5 and ry is 1.35, so a Rect at (100,100) is
        // drawn at (150,135).
        float rx = Screen.width / width;
        float ry = Screen.height / height;

        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

        if (GUI.Button(play, "", playbgr))
        {
            Application.LoadLevel(14);
        }

        GUI.Box(power, "", powerBGR);

        if (GUI.Button(equip, "", equipBGR))
        {
            
        }
        if (GUI.Button(back, "", backBGR))
        {
            Application.LoadLevel(0);
        }

        // The counter buttons only change gunnumber, and the shown model follows on the next
        // Update.
        if (GUI.Button(counter, "", countBGR))
        {


            gunnumber++;

        }

        if (GUI.Button(counter1, "", countBGR1))
        {


            gunnumber--;

        }

        if (gunnumber == 0)
        {
            GUI.Box(range, "", rangeBGR);

        }
        else if (gunnumber == 1)
        {
            GUI.Box(range1, "", rangeBGR1);

        }
        else if (gunnumber == 2)
        {
            GUI.Box(range2, "", rangeBGR2);

        }
        else if (gunnumber == 3)
        {
            GUI.Box(range1, "", rangeBGR1);

        }
        else if (gunnumber >= 4)
        {
            // The index is reset here as well as in Update, so a press past 3 shows the index-0
            // box at once.
            gunnumber = 0;
            GUI.Box(range, "", rangeBGR);

        }
        else if (gunnumber < 0)
        {
            GUI.Box(range1, "", rangeBGR1);


        }
    }
    // Update is called once per frame
    void Update () {


        // The camera orbits gun's position about the world Y axis at 20 degrees per second.
        transform.RotateAround(gun.position, Vector3.up, 20 * Time.deltaTime);
        gun1 = false;
        gun2 = false;
        gun3 = false;

        if (gunnumber == 0)
        {


            duntwo.SetActive(false);
            dunthree.SetActive(false);
            dunfour.SetActive(false);

            dunone.SetActive(true);
            gun1 = true;

        }

        else if (gunnumber == 1)
        {
            duntwo.SetActive(true);
            dunthree.SetActive(false);
            dunfour.SetActive(false);

            dunone.SetActive(false);
            gun2 = true;
        }

        else if (gunnumber == 2)
        {

            duntwo.SetActive(false);
            dunthree.SetActive(true);
            dunfour.SetActive(false);

            dunone.SetActive(false);
            gun3 = true;
        }
        else if (gunnumber == 3)
        {

            duntwo.SetActive(false);
            dunthree.SetActive(false);
            dunfour.SetActive(true);

            dunone.SetActive(false);
            // Index 3 shows the fourth model but reports it through gun2, the same flag as index
            // 1.
            gun2 = true;
        }
        else if (gunnumber >= 4)
        {

            // This frame only fixes the index and the flag; the models keep showing the last
            // choice until the next Update takes the 0 branch.
            gunnumber = 0;
            gun1 = true;

        }
        else if (gunnumber < 0)
        {

            gunnumber = 3;
            gun2 = true;

        }
    
	}



}
