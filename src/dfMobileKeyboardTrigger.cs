/// <summary>
/// Selects when an on-screen keyboard appears: manually, on focus or on click.
/// </summary>
public enum dfMobileKeyboardTrigger
{
	Manual = 0,
	ShowOnFocus = 1,
	ShowOnClick = 2
}
