/// <summary>
/// Nine pivot positions on a 3x3 grid, numbered row by row from the top left.
/// </summary>
public enum dfPivotPoint
{
	TopLeft = 0,
	TopCenter = 1,
	TopRight = 2,
	MiddleLeft = 3,
	MiddleCenter = 4,
	MiddleRight = 5,
	BottomLeft = 6,
	BottomCenter = 7,
	BottomRight = 8
}
