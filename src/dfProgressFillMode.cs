/// <summary>
/// Specifies how the progress portion of a progress bar is rendered
/// </summary>
public enum dfProgressFillMode
{
	Stretch = 0,
	Fill = 1
}
