/*
 * Read-only COM collection of training image objects, reached from ITrainingPage.ImageObjects. It
 * offers only lookup and counting, with no way to add or delete entries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[Guid("A0002081-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	public interface ITrainingImageObjects
	{
		[DispId(0)]
		[IndexerName("Element")]
		ITrainingImageObject this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Count uses DispId 2 here rather than 1, so the ids must be taken from the server and not
		/// assumed from the other collections.
		/// </summary>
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
		ITrainingImageObject Item([In] int Index);
	}
}
