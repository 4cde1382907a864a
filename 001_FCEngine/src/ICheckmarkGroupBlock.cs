/*
 * Read-only COM collection of checkmark blocks, reached through the Element indexer or the Item
 * method and sized by Count.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

[ComImport]
[TypeLibType(4288)]
[Guid("A0002028-0000-48FF-9197-57B7554849BA")]
public interface ICheckmarkGroupBlock
{
	/// <summary>
	/// The index is passed straight to the server, so its valid range is whatever the COM object
	/// accepts.
	/// </summary>
	[IndexerName("Element")]
	[DispId(0)]
	ICheckmarkBlock this[[In] int Index]
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		get;
	}

	[DispId(1)]
	int Count
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		get;
	}

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	[return: MarshalAs(UnmanagedType.Interface)]
	ICheckmarkBlock Item([In] int Index);
}
