using UnityEngine;

public class gunguiselection : MonoBehaviour {

    public bool men;
    public GUIStyle backBGR;
    public Rect back;

    public float width = 1280.0f;
    public float height = 800.0f;

    // Use this for initialization
    void Start () {

        men = false;
    }

    void OnGUI() {

        float rx = Screen.width / width;
        float ry = Screen.height / height;

        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));


        if (GUI.Button(back, "", backBGR))
        {
            men = true;
            Application.LoadLevel(0);
        }

    }

    void Update () {
        // Once men is set, each Update calls LoadLevel(0) again until the scene changes.
        if (men == true)
        {
            Application.LoadLevel(0);
        }
    }
}
