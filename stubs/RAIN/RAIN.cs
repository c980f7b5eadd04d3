// Stand-in for the RAIN AI plug-in, written from the game's own calls for building and testing without
// Unity. It is not the real RAIN: behaviour trees are not rebuilt, only the rig's memory and the named
// waypoint sets the game's scripts read are kept.
using System.Collections.Generic;
using UnityEngine;

namespace RAIN.Core {

	public class AIRig : MonoBehaviour {

		public AI AI { get; private set; } = new AI();

		// Instantiate copies fields by reference; as Unity's copy does, each woken rig gets its own memory.
		void Awake () { AI = new AI(AI); }
	}

	public class AI {

		public RAIN.Memory.BasicMemory WorkingMemory { get; } = new RAIN.Memory.BasicMemory();

		public AI () { }
		internal AI (AI from) { WorkingMemory = new RAIN.Memory.BasicMemory(from.WorkingMemory); }
	}
}

namespace RAIN.Memory {

	public class BasicMemory {

		readonly Dictionary<string, object> items = new Dictionary<string, object>();

		public BasicMemory () { }
		internal BasicMemory (BasicMemory from) { items = new Dictionary<string, object>(from.items); }

		public void SetItem<T> (string name, T value) {
			items[name] = value;
		}

		// An unset item, or one stored as another type, reads as default(T).
		public T GetItem<T> (string name) {
			object value;
			return items.TryGetValue(name, out value) && value is T ? (T)value : default(T);
		}
	}
}

namespace RAIN.Navigation {

	using RAIN.Navigation.Waypoints;

	public class NavigationManager {

		public static readonly NavigationManager Instance = new NavigationManager();

		readonly Dictionary<string, WaypointSet> sets = new Dictionary<string, WaypointSet>();

		// Null when the scene registered no set of that name.
		public WaypointSet GetWaypointSet (string name) {
			WaypointSet set;
			return sets.TryGetValue(name, out set) ? set : null;
		}

		// Host side: the scene registers its sets by name; a set of the same name is replaced.
		public void Register (WaypointSet set) {
			sets[set.Name] = set;
		}

		public void Clear () {
			sets.Clear();
		}
	}
}

namespace RAIN.Navigation.Waypoints {

	public class WaypointSet {

		public string Name { get; private set; }
		public List<Waypoint> Waypoints { get; } = new List<Waypoint>();

		public WaypointSet (string name, params Vector3[] positions) {
			Name = name;
			foreach (Vector3 p in positions) Waypoints.Add(new Waypoint(p));
		}
	}

	public class Waypoint {

		public Vector3 position { get; set; }

		public Waypoint (Vector3 position) {
			this.position = position;
		}
	}
}

// Namespaces the game's scripts name in using lines but take nothing from.
namespace RAIN.Navigation.Graph {
	internal static class GraphNamespace {
	}
}

namespace RAIN.Util {
	internal static class UtilNamespace {
	}
}

namespace RAIN.Action {
	internal static class ActionNamespace {
	}
}
