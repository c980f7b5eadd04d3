/// <summary>
/// Gesture states: possible, began and changed, then ended, cancelled or failed.
/// </summary>
public enum dfGestureState
{
	None = 0,
	Possible = 1,
	Began = 2,
	Changed = 3,
	Ended = 4,
	Cancelled = 5,
	Failed = 6
}
