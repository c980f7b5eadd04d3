/*
 * Gathers this object's child transforms into the static waypoints array that FlyCam follows, and
 * draws them in the editor.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour
{
	public static Transform[] waypoints;
	public Color WaypointsColor	= new Color(1.0f, 0f, 0f, 1.0f); 
	public bool draw = true;

	void Awake ()
	{
		// GetComponentsInChildren also returns this object's own transform, so the parent counts
		// as a waypoint too.
		waypoints = gameObject.GetComponentsInChildren<Transform>();
	}

	void OnDrawGizmos ()
	{
		if (draw){
		waypoints = gameObject.GetComponentsInChildren<Transform>();
		foreach (Transform t in waypoints){
			Gizmos.color = WaypointsColor;
			Gizmos.DrawSphere(t.position, 1);
			Gizmos.color = WaypointsColor;
			Gizmos.DrawWireSphere(t.position, 6);
		}
		}
	}
}
