/*
 * Flies the object forward along its own facing while turning it gradually toward the current
 * point in WaypointCam.waypoints, and loops through those points.
 */
using UnityEngine;

public class FlyCam : MonoBehaviour
{
	private int currentWaypoint = 0;
	public float rotateSpeed = 1.0f;
	public float moveSpeed = 10.0f;
	public float magnitudeMax = 10.0f;
	

	void Update ()
	{
		if (WaypointCam.waypoints.Length>0){
				
				Vector3 relativePos = transform.InverseTransformPoint(WaypointCam.waypoints[currentWaypoint].position); 
				Vector3 newPos = WaypointCam.waypoints[currentWaypoint].position;
				Quaternion rotation = Quaternion.LookRotation(newPos - transform.position) ; 
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotateSpeed);	
				Vector3 forward = transform.TransformDirection(Vector3.forward); 
				transform.position += forward * moveSpeed * Time.deltaTime;
				// relativePos is in local space, so its magnitude is the distance to the waypoint.
				// Within magnitudeMax, the next waypoint is targeted, and the index wraps to 0
				// after the last one.
				if (relativePos.magnitude < magnitudeMax){
					currentWaypoint ++;
					if (currentWaypoint >= WaypointCam.waypoints.Length){
						currentWaypoint = 0;
					}
		
				}
		}
	}
}
