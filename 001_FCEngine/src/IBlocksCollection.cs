/*
 * COM collection of blocks with the same read members as IBlocks, plus Add, which passes an
 * existing block's interface pointer to the server.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

[ComImport]
[Guid("A000206A-0000-48FF-9197-57B7554849BA")]
[TypeLibType(4288)]
public interface IBlocksCollection
{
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

	[DispId(2)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IBlock Item([In] int Index);

	/// <summary>
	/// Add is declared last, which gives it the last vtable slot; inserting members above it would
	/// shift that slot.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	void Add([In][MarshalAs(UnmanagedType.Interface)] IBlock Item);
}
