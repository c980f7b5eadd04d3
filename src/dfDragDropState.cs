/// <summary>
/// Tracks drag-and-drop progress from dragging to a dropped, denied or cancelled outcome.
/// </summary>
public enum dfDragDropState
{
	None = 0,
	Dragging = 1,
	Dropped = 2,
	Denied = 3,
	Cancelled = 4,
	CancelledNoTarget = 5
}
