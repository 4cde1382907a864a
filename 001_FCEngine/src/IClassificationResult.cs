/*
 * Read-only COM result of classifying a page: its page type, its class names as a strings
 * collection, and information about the source image.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

[ComImport]
[TypeLibType(4288)]
[Guid("A000209C-0000-48FF-9197-57B7554849BA")]
public interface IClassificationResult
{
	[DispId(1)]
	PageTypeEnum PageType
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		get;
	}

	/// <summary>
	/// GetClassNames is a method rather than a property, so each call goes to the server and
	/// returns a collection object.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IStringsCollection GetClassNames();

	[DispId(3)]
	ISourceImageInfo SourceImageInfo
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}
}
