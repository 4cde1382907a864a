/*
 * Two direction values, 0 and 1, taken as Style by LineSlice and ZigZag.
 */
using System;
using System.Runtime.InteropServices;

namespace ImgX6
{
	[Guid("5D351A4B-09B2-462E-B6B2-5D296552F4EC")]
	public enum ImgX_TransformDirection
	{
		ixtdLeftToTop,
		ixtdTopToBottom
	}
}
