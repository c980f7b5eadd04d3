/*
 * Abstracts a touch source: call Update, then read touches by count or index.
 */
using System.Collections.Generic;

public interface IDFTouchInputSource
{

	int TouchCount { get; }

	IList<dfTouchInfo> Touches { get; }

	void Update();

	dfTouchInfo GetTouch( int index );

}
