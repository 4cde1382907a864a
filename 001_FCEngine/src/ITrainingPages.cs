/*
 * Collection of training pages from the COM engine, read by index or through Item and sized by
 * Count. Pages are removed by passing the page object to Delete, and this interface has no member
 * for adding pages.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	[Guid("A000207F-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface ITrainingPages
	{
		[IndexerName("Element")]
		[DispId(0)]
		ITrainingPage this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
		}

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingPage Item([In] int Index);

		/// <summary>
		/// Delete takes the page object rather than an index or ID, so a caller looks it up first.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Delete([In][MarshalAs(UnmanagedType.Interface)] ITrainingPage Page);
	}
}
