using UnityEngine;

/// <summary>
/// Used by the InputManager class to obtain the current state of 
/// input devices.
/// </summary>
public interface IInputAdapter
{

	bool GetKeyDown( KeyCode key );

	bool GetKeyUp( KeyCode key );

	/// <summary>
	/// Axis names refer to axes configured in Unity's Input Manager.
	/// </summary>
	float GetAxis( string axisName );

	Vector2 GetMousePosition();

	bool GetMouseButton( int button );

	bool GetMouseButtonDown( int button );

	bool GetMouseButtonUp( int button );

}
