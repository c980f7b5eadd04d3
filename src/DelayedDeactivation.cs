/*
 * Deactivates this object delay seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class DelayedDeactivation : MonoBehaviour {
	public float delay = 2;
	IEnumerator Start() {
		yield return new WaitForSeconds(delay);
		gameObject.SetActive(false);
	}
}
