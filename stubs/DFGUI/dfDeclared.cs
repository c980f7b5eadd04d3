// Stand-in for the DFGUI (Daikon Forge GUI) plug-in, not the real one: types that the game's delegates and
// interfaces name, declared without members.
using System;

public class dfMouseEventArgs {
}

public class dfDragEventArgs {
}

public class dfFocusEventArgs {
}

public class dfKeyEventArgs {
}

public class dfTouchEventArgs {
}

public class dfGestureBase {
}

public class dfList<T> {
}

public class dfRenderData {
}

public class dfTouchInfo {
}

public class dfEventCategoryAttribute : Attribute {

	public dfEventCategoryAttribute (string category) {
	}
}
