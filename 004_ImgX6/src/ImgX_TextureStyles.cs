/*
 * Three COM-visible texture styles, numbered 0 to 2 in declared order.
 */
using System;
using System.Runtime.InteropServices;

namespace ImgX6
{
	[Guid("11B51632-EE2A-4D7A-B5CB-2CF69555C090")]
	public enum ImgX_TextureStyles
	{
		ixtsStretchToAction,
		ixtsStretchToImage,
		ixtsTile
	}
}
