/*
 * Keeps a glow plane facing the camera each frame, falling back to the main camera when none is
 * assigned, and sets the color of its first child's material.
 */
using UnityEngine;

public class GlowPlaneOrient : MonoBehaviour
{
	public Camera m_Camera;
	
	void Start () 
	{
		if (m_Camera == null)
			m_Camera = Camera.main;
	}
	
	void Update () 
	{
		// rotate the glow plane toward the camera
		transform.rotation = Quaternion.LookRotation(-m_Camera.transform.forward, m_Camera.transform.up);

		Vector3 CamPlane = (m_Camera.transform.position - transform.position);
		float distance = CamPlane.sqrMagnitude;
		transform.GetChild(0).renderer.material.color = new Color(0.0f,0.0f,0.0f, distance*0);
	}
}
