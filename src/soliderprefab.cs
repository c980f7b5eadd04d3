/*
 * Any trigger entry sets the shared static isnear flag; nothing here clears it.
 */
using UnityEngine;

public class soliderprefab : MonoBehaviour {

	public static bool isnear;

	void OnTriggerEnter(Collider other){
		isnear = true;
	}
}
