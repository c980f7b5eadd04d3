/// <summary>
/// Overlap result: no overlap, fully inside, or only partly intersecting.
/// </summary>
public enum dfIntersectionType
{
	None = 0,
	Inside = 1,
	Intersecting = 2
}
