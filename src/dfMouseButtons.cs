/*
 * Mouse button flags that combine; for example, Left with Right is 3, and None is 0.
 */
using System;

[Flags]
public enum dfMouseButtons
{
	None = 0,
	Left = 1,
	Right = 2,
	Middle = 4
}
