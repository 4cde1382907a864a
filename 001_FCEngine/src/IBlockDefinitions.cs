/*
 * Wraps a COM collection of block definitions. Items are read by index, added with AddNew from a
 * type, region and name, and removed by ID or all together.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

[ComImport]
[Guid("A000203B-0000-48FF-9197-57B7554849BA")]
[TypeLibType(4288)]
public interface IBlockDefinitions
{
	/// <summary>
	/// DispId 0 makes this indexer the default member. Without IndexerName, the indexer would take
	/// the C# default name Item and collide with the Item method below.
	/// </summary>
	[IndexerName("Element")]
	[DispId(0)]
	IBlockDefinition this[[In] int Index]
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0)]
		get;
	}

	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	[DispId(1)]
	IBlockDefinition AddNew([In] BlockTypeEnum Type, [In][MarshalAs(UnmanagedType.Interface)] IRegion Region, [In][MarshalAs(UnmanagedType.BStr)] string Name);

	[DispId(2)]
	int Count
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		get;
	}

	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	[DispId(3)]
	IBlockDefinition Item([In] int Index);

	[DispId(4)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void DeleteByID([In] int ID);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	void DeleteAll();
}
