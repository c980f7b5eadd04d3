/*
 * Drives an enemy by writing keys into its RAIN AI rig's working memory each frame, while the rig
 * does the moving. In Survive and Eliminate scenes it watches for arrival at points 3, 5 and 7 of
 * the "CombatMove" set. There it aims at the player, sets the next point and raises "attack". In
 * Defend scenes each enemy follows one of two sets: it raises "attack" at the set's point 0, and
 * at point 1 it notifies the health GUI and removes itself. Update relies on the sets, rig and
 * player that Start looks up.
 */
using UnityEngine;
using RAIN.Navigation.Waypoints;
using RAIN.Navigation;
using RAIN.Core;
using RAIN.Util;


public class EnemyBehaviour : MonoBehaviour {

	WaypointSet ways;

	WaypointSet ways2;

	RAIN.Core.AIRig agent;

	/// <summary>
	/// Makes the first "attack" write happen once per arrival; the Survive and Eliminate branch
	/// clears it whenever the enemy is away from points 3, 5 and 7, and nothing in the Defend
	/// branch clears it.
	/// </summary>
	private bool tog;

	private GameObject player;

	[Range(1, 2)]
	public int error;

	public int randomizer;

	// Use this for initialization
	void Start () {
	
		// The integer overload excludes the upper bound, so this yields 1 or 2, matching the two
		// cases in the Defend branch.
		randomizer = Random.Range (1, 3);

		player = GameObject.Find ("Player");

		tog = false;

		ways = NavigationManager.Instance.GetWaypointSet("CombatMove");
		ways2 = NavigationManager.Instance.GetWaypointSet("CombatMove2");

		agent = GetComponentInChildren<RAIN.Core.AIRig>();

		// The float overload includes both ends, so each enemy gets its own Timer value from 2 to
		// 8.
		agent.AI.WorkingMemory.SetItem<float> ("Timer", Random.Range (2f, 8f));
	}
	
	// Update is called once per frame
	void Update () {

		if (Application.loadedLevelName.Equals ("Scene 6 Survive") ||
			Application.loadedLevelName.Equals ("Scene 2 Survive") ||
			Application.loadedLevelName.Equals ("Scene 3 Survive") ||
			Application.loadedLevelName.Equals ("Scene 4 Survive") ||
			Application.loadedLevelName.Equals ("Scene 5 Survive") ||

			Application.loadedLevelName.Equals ("Scene 6 Eliminate") ||
			Application.loadedLevelName.Equals ("Scene 2 Eliminate") ||
			Application.loadedLevelName.Equals ("Scene 3 Eliminate") ||
			Application.loadedLevelName.Equals ("Scene 4 Eliminate") ||
			Application.loadedLevelName.Equals ("Scene 5 Eliminate")) {
		
			// Arrival is tested on x and z only, each rounded to the nearest whole unit, so height
			// is ignored; x 12.4 against a waypoint x of 11.6 both round to 12 and match.
			if (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [3].position.x) && Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [3].position.z) ||
				(Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [5].position.x) && Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [5].position.z) ||
					Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [7].position.x) && Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [7].position.z))) {

				transform.LookAt (player.transform);

				// Point 3 hands the rig point 4 as its next target, and point 5 below hands it
				// point 6.
				if (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [3].position.x)) {
					if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [3].position.z)) {
						agent.AI.WorkingMemory.SetItem<Vector3> ("NextPoint", ways.Waypoints [4].position);
					}
				}

				if (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [5].position.x)) {
					if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [5].position.z)) {
						agent.AI.WorkingMemory.SetItem<Vector3> ("NextPoint", ways.Waypoints [6].position);
					}
				}


				if (!tog) {

					agent.AI.WorkingMemory.SetItem<bool> ("attack", true);

					tog = true;

				}

				// At point 7 "attack" is rewritten on every frame the enemy stays there, not only
				// on arrival.
				if (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [7].position.x)) {
					if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [7].position.z)) {

						agent.AI.WorkingMemory.SetItem<bool> ("attack", true);


					}
				}
			} else {

				tog = false;

			}
		}



		if (Application.loadedLevelName.Equals ("Scene 6 Defend") ||
			Application.loadedLevelName.Equals ("Scene 2 Defend") ||
			Application.loadedLevelName.Equals ("Scene 3 Defend") ||
			Application.loadedLevelName.Equals ("Scene 4 Defend") ||
			Application.loadedLevelName.Equals ("Scene 5 Defend")) {


			
			// The key is rewritten every frame from randomizer, so the checks below follow the set
			// chosen in Start.
			if (randomizer == 1) {
				agent.AI.WorkingMemory.SetItem<string> ("waypoint", "CombatMove");
			} 
			else if (randomizer == 2) {
				agent.AI.WorkingMemory.SetItem<string> ("waypoint", "CombatMove2");
			}
			
			if (agent.AI.WorkingMemory.GetItem <string> ("waypoint") == "CombatMove") {



				if (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [0].position.x)) {
					if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [0].position.z)) {
						if (!tog) {
							agent.AI.WorkingMemory.SetItem<bool> ("attack", true);

							tog = true;

						}
					} 
				}
				
				if (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [1].position.x)) {
					if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [1].position.z)) {
						
						// Point 1 ends this enemy: the health GUI object is told "EnemyDodge",
						// with no error if nothing receives it, and the enemy is destroyed.
						GameObject.Find ("PlayerHealthGUI").SendMessage ("EnemyDodge", SendMessageOptions.DontRequireReceiver);
						Destroy (gameObject);
						
					}
				}
			}
			

			
			
			if (agent.AI.WorkingMemory.GetItem <string> ("waypoint") == "CombatMove2") {
				

				
				// Same arrival handling as above, measured against the "CombatMove2" set.
				if (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways2.Waypoints [0].position.x)) {
					if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways2.Waypoints [0].position.z)) {
						if (!tog) {
							agent.AI.WorkingMemory.SetItem<bool> ("attack", true);

							tog = true;

						}
					} 
				}

				if (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways2.Waypoints [1].position.x)) {
					if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways2.Waypoints [1].position.z)) {
						
						GameObject.Find ("PlayerHealthGUI").SendMessage ("EnemyDodge", SendMessageOptions.DontRequireReceiver);
						Destroy (gameObject);
						
					}
				}


			}
		}
	}

}
