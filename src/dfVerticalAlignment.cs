/// <summary>
/// Specifies vertical alignment
/// </summary>
public enum dfVerticalAlignment
{
	Top = 0,
	Middle = 1,
	Bottom = 2
}
