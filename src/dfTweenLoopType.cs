/// <summary>
/// Specifies how a tween repeats
/// </summary>
public enum dfTweenLoopType
{
	Once = 0,
	Loop = 1,
	PingPong = 2
}
