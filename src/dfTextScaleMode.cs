/// <summary>
/// Specifies how text is scaled
/// </summary>
public enum dfTextScaleMode
{
	None = 0,
	ControlSize = 1,
	ScreenResolution = 2
}
