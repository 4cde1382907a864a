/*
 * Four wave styles, taken as Style by Wave and numbered 0 to 3 in declared order.
 */
using System;
using System.Runtime.InteropServices;

namespace ImgX6
{
	[Guid("E9F56738-B833-4D65-A1BC-D69C88916597")]
	public enum ImgX_WaveTransformStyles
	{
		ixwtLeftToRightSine,
		ixwtTopToBottomSine,
		ixwtLeftToRightCosine,
		ixwtTopToBottomCosine
	}
}
