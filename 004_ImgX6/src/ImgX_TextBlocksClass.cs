/*
 * Wraps a COM collection of text blocks whose members are all extern, so each call runs in the COM
 * object. Add takes a key and text and returns an ImgX_TextBlock. foreach works because
 * GetEnumerator uses the standard COM enumerator DispId, and a library marshaler turns the
 * returned enumerator into an IEnumerator.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.CompilerServices;

namespace ImgX6
{
	[Guid("C6F29282-2457-45CD-86CB-7AE2678D59EF")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class ImgX_TextBlocksClass : _ImgX_TextBlocks, ImgX_TextBlocks, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809345)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ImgX_TextBlock Add([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.BStr)] string Text);

		/// <summary>
		/// IndexKey is marshaled as a VARIANT, so any boxed value is passed on and the COM object
		/// decides what it accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809346)]
		public virtual extern void Remove([In][MarshalAs(UnmanagedType.Struct)] object IndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Clear();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}
}
