/*
 * Declares the managed view of a COM dual interface for a block definition, covering its ID, name,
 * type, owning page and field, region, recognition parameters, child definitions and a Move call.
 * The runtime forwards each call to the COM object. Vtable slots follow declaration order, and
 * each DispId must match the server's, so reordering or renumbering members breaks callers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

/// <summary>
/// TypeLibType 4288 combines the dual, non-extensible and dispatchable flags, so the interface can
/// be called through its vtable or through IDispatch.
/// </summary>
[ComImport]
[Guid("A000203A-0000-48FF-9197-57B7554849BA")]
[TypeLibType(4288)]
public interface IBlockDefinition
{
	[DispId(1)]
	int ID
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		get;
	}

	[DispId(2)]
	string Name
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(2)]
		get;
	}

	[DispId(3)]
	BlockTypeEnum Type
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		get;
	}

	[DispId(4)]
	IPageDefinition Page
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(4)]
		get;
	}

	[DispId(5)]
	IFieldDefinition Field
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(5)]
		get;
	}

	[DispId(6)]
	IRegion Region
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(6)]
		get;
	}

	[DispId(7)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Move([In] int DeltaX, [In] int DeltaY);

	/// <summary>
	/// RecognitionParams is the only writable property in this interface, and its setter passes an
	/// interface pointer in.
	/// </summary>
	[DispId(8)]
	IRecognitionParams RecognitionParams
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(8)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		[param: MarshalAs(UnmanagedType.Interface)]
		[param: In]
		set;
	}

	[DispId(9)]
	IBlockDefinitions Children
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(9)]
		get;
	}
}
