/// <summary>
/// Chooses whether a fill runs horizontally or vertically.
/// </summary>
public enum dfFillDirection
{
	Horizontal = 0,
	Vertical = 1
}
