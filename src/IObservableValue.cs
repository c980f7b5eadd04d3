/// <summary>
/// Callers poll HasChanged, since no change event is declared here.
/// </summary>
public interface IObservableValue
{

	/// <summary>
	/// Gets the value currently being observed
	/// </summary>
	object Value { get; }

	/// <summary>
	/// Gets a value indicating whether Value has changed
	/// </summary>
	bool HasChanged { get; }

}
