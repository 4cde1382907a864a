/*
 * Wraps the COM collection of training fields, read through the default indexer or Item and sized
 * by Count, with fields created through AddNew and removed through Delete. AddNew needs both a
 * name and a TrainingFieldTypeEnum value, because ITrainingField gives Type no setter and so the
 * type is fixed at this call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	[Guid("A000207D-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface ITrainingFields
	{
		[IndexerName("Element")]
		[DispId(0)]
		ITrainingField this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingField Item([In] int Index);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingField AddNew([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] TrainingFieldTypeEnum Type);

		/// <summary>
		/// Delete takes the field object itself rather than an index, so a caller first fetches it
		/// through the indexer or Item.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In][MarshalAs(UnmanagedType.Interface)] ITrainingField Item);
	}
}
