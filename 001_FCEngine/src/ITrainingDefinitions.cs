/*
 * Wraps a COM collection of training definitions as a dual interface. Managed code can read an
 * element by index, count the elements, create one by name, delete one and reach the collection's
 * classifier. Every member is carried out by the COM object, so the Guid, DispIds and declaration
 * order must keep matching that object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
	[Guid("A0002089-0000-48FF-9197-57B7554849BA")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface ITrainingDefinitions
	{
		/// <summary>
		/// DispId 0 makes this indexer the default member, so late-bound callers reach it without
		/// naming it. Item gives the same lookup as a method.
		/// </summary>
		[IndexerName("Element")]
		[DispId(0)]
		ITrainingDefinition this[[In] int Index]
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
		ITrainingDefinition Item([In] int Index);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITrainingDefinition AddNew([In][MarshalAs(UnmanagedType.BStr)] string Name);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In][MarshalAs(UnmanagedType.Interface)] ITrainingDefinition Item);

		[DispId(5)]
		ITrainingClassifier Classifier
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
