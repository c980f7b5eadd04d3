/*
 * Bit flags for anchoring; All is 15, which is Top, Bottom, Left and Right combined (1+2+4+8).
 */
using System;

[Flags]
public enum dfAnchorStyle
{
	Top = 1,
	Bottom = 2,
	Left = 4,
	Right = 8,
	All = 15,
	CenterHorizontal = 64,
	CenterVertical = 128,
	Proportional = 256,
	None = 0
}
