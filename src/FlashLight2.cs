using UnityEngine;

[RequireComponent (typeof (Light))]
public class FlashLight2 : MonoBehaviour {

	public float LightMult = 2.0f;
	



	// Update is called once per frame
	void Update () {
		// Loses LightMult intensity per second, so 8 reaches 0 in 4 seconds.
		if(!light) return;
			light.intensity -= LightMult * Time.deltaTime;
	
	}
}
