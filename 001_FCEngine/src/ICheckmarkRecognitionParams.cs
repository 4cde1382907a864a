/*
 * Settable recognition options for a single checkmark: the checkmark type, a correction switch and
 * an image processing parameters object, each read and written through the COM server.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

[ComImport]
[Guid("A0002040-0000-48FF-9197-57B7554849BA")]
[TypeLibType(4288)]
public interface ICheckmarkRecognitionParams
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
	bool IsCorrectionEnabled
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		get;
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[param: In]
		set;
	}

	[DispId(3)]
	IImageProcessingParams ImageProcessingParams
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(3)]
		get;
		// The assigned object crosses to the server as an IImageProcessingParams interface
		// pointer.
		[MethodImpl(MethodImplOptions.InternalCall)]
		[param: MarshalAs(UnmanagedType.Interface)]
		[param: In]
		[DispId(3)]
		set;
	}
}
