using System;

/// <summary>
/// Specifies whether a sprite is mirrored horizontally, vertically, or both
/// </summary>
[Flags]
public enum dfSpriteFlip
{
	None = 0,
	FlipHorizontal = 1,
	FlipVertical = 2
}
