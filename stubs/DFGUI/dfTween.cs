// Stand-in for the DFGUI (Daikon Forge GUI) plug-in's tweens, written from the game's own calls; not the
// real DFGUI. Nothing is animated: a tween only records that it was played.
using System.Collections.Generic;
using UnityEngine;

public class dfTweenPlayableBase : MonoBehaviour {

	public bool IsPlaying { get; private set; }

	public virtual void Play () {
		IsPlaying = true;
	}
}

public class dfTweenVector3 : dfTweenPlayableBase {
}

public class dfTweenGroup : dfTweenPlayableBase {

	public List<dfTweenPlayableBase> Tweens = new List<dfTweenPlayableBase>();
}
