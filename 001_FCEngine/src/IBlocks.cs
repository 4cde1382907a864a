/*
 * Read-only COM collection of blocks, reached through the Element indexer, Count or the Item
 * method.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

[ComImport]
[Guid("A000201A-0000-48FF-9197-57B7554849BA")]
[TypeLibType(4288)]
public interface IBlocks
{
	/// <summary>
	/// The Element name is needed because the Item method already uses the default indexer name.
	/// </summary>
	[IndexerName("Element")]
	[DispId(0)]
	IBlock this[[In] int Index]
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
	IBlock Item([In] int Index);
}
