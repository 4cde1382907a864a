/*
 * Settable recognition options for a checkmark group: the checkmark type, minimum and maximum
 * counts of checked items, a correction switch and an image processing parameters object. Each get
 * and set goes to the COM server.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

[ComImport]
[Guid("A0002041-0000-48FF-9197-57B7554849BA")]
[TypeLibType(4288)]
public interface ICheckmarkGroupRecognitionParams
{
	[DispId(1)]
	CheckmarkTypeEnum CheckmarkType
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[param: In]
		set;
	}

	[DispId(2)]
	int MinimumCheckedInGroup
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[DispId(2)]
		set;
	}

	[DispId(3)]
	int MaximumCheckedInGroup
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[DispId(3)]
		set;
	}

	/// <summary>
	/// IsCorrectionEnabled has DispId 4 here but 2 in ICheckmarkRecognitionParams. Late-bound
	/// callers must use the ID of the interface they actually hold.
	/// </summary>
	[DispId(4)]
	bool IsCorrectionEnabled
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: In]
		[DispId(4)]
		set;
	}

	[DispId(5)]
	IImageProcessingParams ImageProcessingParams
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(5)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: MarshalAs(UnmanagedType.Interface)]
		[param: In]
		[DispId(5)]
		set;
	}
}
