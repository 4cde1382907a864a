/*
 * Four COM-visible text alignment values, numbered 0 to 3 in declared order.
 */
using System;
using System.Runtime.InteropServices;

namespace ImgX6
{
	[Guid("D79E7F29-6791-437F-AB46-9B897ECB9A82")]
	public enum ImgX_TextAlignments
	{
		ixtaLeft,
		ixtaCenter,
		ixtaRight,
		ixtaJustified
	}
}
