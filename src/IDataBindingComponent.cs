/// <summary>
/// Any components that wish to participate in the DataBinding system
/// must implement this interface.
/// </summary>
public interface IDataBindingComponent
{

	/// <summary>
	/// Called when scene is being prepared to alert components to set 
	/// up data bindings and to subscribe to events.
	/// </summary>
	void Bind();

	/// <summary>
	/// Called when scene is being unloaded and allows components to un-wire
	/// events and clean up any resources currently in use.
	/// </summary>
	void Unbind();

}
