using UnityEngine;

/// <summary>
/// Signature for functions that subscribe to events on the dfControl class. The event
/// category is provided as an optional aid that can be used by extension code to better
/// organize and display events, if desired
/// </summary>
/// <param name="control"></param>
[dfEventCategory( "Child Controls" )]
public delegate void ChildControlEventHandler( dfControl container, dfControl child );

/// <summary>
/// Signature for functions that subscribe to events on the dfControl class. The event
/// category is provided as an optional aid that can be used by extension code to better
/// organize and display events, if desired
/// </summary>
/// <param name="control"></param>
[dfEventCategory( "Drag and Drop" )]
public delegate void DragEventHandler( dfControl control, dfDragEventArgs dragEvent );

/// <summary>
/// Signature for functions that subscribe to events on the dfControl class. The event
/// category is provided as an optional aid that can be used by extension code to better
/// organize and display events, if desired
/// </summary>
/// <param name="control"></param>
[dfEventCategory( "General" )]
public delegate void ControlCallbackHandler( dfControl control );

/// <summary>
/// Signature for functions that subscribe to events on the dfControl class. The event
/// category is provided as an optional aid that can be used by extension code to better
/// organize and display events, if desired
/// </summary>
/// <param name="control"></param>
[dfEventCategory( "Focus" )]
public delegate void FocusEventHandler( dfControl control, dfFocusEventArgs args );

/// <summary>
/// Signature for functions that subscribe to events on the dfControl class. The event
/// category is provided as an optional aid that can be used by extension code to better
/// organize and display events, if desired
/// </summary>
/// <param name="control"></param>
[dfEventCategory( "Keyboard Input" )]
public delegate void KeyPressHandler( dfControl control, dfKeyEventArgs keyEvent );

/// <summary>
/// Signature for functions that subscribe to events on the dfControl class. The event
/// category is provided as an optional aid that can be used by extension code to better
/// organize and display events, if desired
/// </summary>
/// <param name="control"></param>
[dfEventCategory( "Mouse Input" )]
public delegate void MouseEventHandler( dfControl control, dfMouseEventArgs mouseEvent );

/// <summary>
/// Signature for functions that subscribe to multi-touch events on the dfControl class. The event
/// category is provided as an optional aid that can be used by extension code to better
/// organize and display events, if desired
/// </summary>
/// <param name="control"></param>
[dfEventCategory( "Mouse Input" )]
public delegate void ControlMultiTouchEventHandler( dfControl control, dfTouchEventArgs touchData );

/// <summary>
/// Signature for functions that subscribe to events on the dfControl class. The event
/// category is provided as an optional aid that can be used by extension code to better
/// organize and display events, if desired
/// </summary>
/// <param name="control"></param>
[dfEventCategory( "Properties" )]
public delegate void PropertyChangedEventHandler<T>( dfControl control, T value );

/// <summary>
/// Signature for functions that subscribe to events on component properties. The event
/// category is provided as an optional aid that can be used by extension code to better
/// organize and display events, if desired
/// </summary>
/// <param name="control"></param>
[dfEventCategory( "Properties" )]
public delegate void ValueChangedEventHandler<T>( object sender, T value );

/// <summary>
/// Signature for functions that subscribe to events on the dfControl class. The event
/// category is provided as an optional aid that can be used by extension code to better
/// organize and display events, if desired
/// </summary>
/// <param name="control"></param>
[dfEventCategory( "Animation Events" )]
public delegate void TweenNotification( dfTweenPlayableBase sender );
