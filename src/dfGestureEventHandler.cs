/// <summary>
/// Callback that receives a gesture object of a type derived from dfGestureBase.
/// </summary>
public delegate void dfGestureEventHandler<T>( T gesture ) where T : dfGestureBase;
