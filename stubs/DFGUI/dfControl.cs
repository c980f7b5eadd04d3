// Stand-in for the DFGUI (Daikon Forge GUI) plug-in, written from the game's own calls for building and
// testing without Unity. It is not the real DFGUI: only the members the game's scripts use are here.
using UnityEngine;

public class dfControl : MonoBehaviour {

	public bool IsEnabled { get; set; } = true;
	public bool IsVisible { get; set; } = true;
	public int ZOrder { get; set; }

	// The scene binds the scripts' handlers here, as DFGUI's event bindings do.
	public event MouseEventHandler Click;
	public event MouseEventHandler MouseDown;
	public event MouseEventHandler MouseUp;

	// Host side: a press, release or click reaches the handlers only on an enabled, visible, active control.
	public bool DoClick () { return Raise(Click); }
	public bool DoMouseDown () { return Raise(MouseDown); }
	public bool DoMouseUp () { return Raise(MouseUp); }

	bool Raise (MouseEventHandler handler) {
		if (!IsEnabled || !IsVisible || !gameObject.activeInHierarchy) return false;
		if (handler != null) handler(this, new dfMouseEventArgs());
		return true;
	}
}

public class dfButton : dfControl {
}

public class dfPanel : dfControl {
}

public class dfLabel : dfControl {
}

public class dfSprite : dfControl {

	float fillAmount = 1f;

	public float FillAmount {
		get { return fillAmount; }
		set { fillAmount = Mathf.Clamp01(value); }
	}
}

public class dfTextureSprite : dfControl {

	public Texture2D Texture { get; set; }
}

public class dfProgressBar : dfControl {

	float value;

	public float Value {
		get { return value; }
		set { this.value = Mathf.Clamp01(value); }
	}
}
