/*
 * Read-only COM view of one checkmark result: whether it is checked, whether it is suspicious, its
 * rectangle and an amount-of-black value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

[ComImport]
[Guid("A0002027-0000-48FF-9197-57B7554849BA")]
[TypeLibType(4288)]
public interface ICheckmarkBlock
{
	[DispId(1)]
	bool IsChecked
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		get;
	}

	[DispId(2)]
	bool IsSuspicious
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		get;
	}

	[DispId(3)]
	IRectangle Rectangle
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(3)]
		get;
	}

	[DispId(4)]
	int AmountOfBlack
	{
		// TypeLibFunc 64 marks this getter as hidden in the type library, but it can still be
		// called.
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		get;
	}
}
