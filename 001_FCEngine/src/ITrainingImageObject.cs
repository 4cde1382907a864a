/*
 * Exposes one image object as a read-only pair: the text recognized for it, returned as a BSTR,
 * and the region it covers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[Guid("A0002080-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	public interface ITrainingImageObject
	{
		[DispId(1)]
		string RecognizedText
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(2)]
		IRegion Region
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
