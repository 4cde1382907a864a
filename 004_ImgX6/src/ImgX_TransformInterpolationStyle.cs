/*
 * Three COM-visible interpolation styles, numbered 0 to 2 in declared order.
 */
using System;
using System.Runtime.InteropServices;

namespace ImgX6
{
	[Guid("A2448E67-B075-47BA-8277-B079FFA8644D")]
	public enum ImgX_TransformInterpolationStyle
	{
		ixtiNoInterpolation,
		ixtiBiLinear,
		ixtiBiCubic
	}
}
