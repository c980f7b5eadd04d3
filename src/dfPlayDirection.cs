/// <summary>
/// Playback direction: Forward is 0 and Reverse is 1.
/// </summary>
public enum dfPlayDirection
{
	Forward = 0,
	Reverse = 1
}
