/*
 * Marks this object's position in the editor with a yellow sphere of radius 1.
 */
using UnityEngine;

public class DrawGizmozz1 : MonoBehaviour {

	
	void OnDrawGizmos() {
		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere (transform.position, 1f);
	}
}
