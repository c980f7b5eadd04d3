/*
 * Right mouse press toggles zoom. Each frame the camera eases toward LookAtPos while zoomed and
 * toward ZoomOutPos otherwise. OnGUI draws the cockpit box only while zoom is on.
 */
using UnityEngine;

public class FireMissile : MonoBehaviour
{
    public GUIStyle Cockpit;
    public Rect CockpitR;
    private float native_width = 1280;
    private float native_height = 800;
    public GameObject camera;
    bool zoom;
    Transform LookAtPos;
    Transform ZoomOutPos;
    // Use this for initialization
    void Start()
    {
        // Both anchors are found by name once. A missing object leaves its field unassigned.
        if (GameObject.Find("LookAtPos"))
        {
            LookAtPos = GameObject.Find("LookAtPos").transform;
        }

        if (GameObject.Find("ZoomOutPos"))
        {
            ZoomOutPos = GameObject.Find("ZoomOutPos").transform;
        }

        zoom = false;

    }//start

    void OnGUI()
    {

        // GUI rects are laid out for 1280x800. At 1920x1200 both factors are 1.5, so CockpitR
        // scales with the screen.
        float rx = Screen.width / native_width;  //<- scale
        float ry = Screen.height / native_height; //<- scale




        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));


        if (zoom)
        {
            GUI.Box(CockpitR, string.Empty, Cockpit);
        }



    }//GUI

    // Update is called once per frame
    void Update()
    {



        if (Input.GetKeyDown(KeyCode.Mouse1))
        {
            zoom = !zoom;
        }

        if (zoom)
        {
            // With factor 10 at 60 fps, t is about 0.17, so each frame closes about a sixth of the
            // remaining gap. The zoom-out factor 3 closes about a twentieth, so the camera
            // approaches smoothly but more slowly when zooming out.
            camera.transform.position = Vector3.Lerp(camera.transform.position, LookAtPos.position, (Time.deltaTime) * 10);
            camera.transform.forward = Vector3.Lerp(camera.transform.forward, LookAtPos.forward, (Time.deltaTime) * 10);
        }
        else
        {
            camera.transform.position = Vector3.Lerp(camera.transform.position, ZoomOutPos.position, (Time.deltaTime) * 3);
            camera.transform.forward = Vector3.Lerp(camera.transform.forward, ZoomOutPos.forward, (Time.deltaTime) * 3);
        }


    }
}
