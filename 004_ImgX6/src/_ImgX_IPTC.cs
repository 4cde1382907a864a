/*
 * Declares the dual COM interface for an IPTC tag collection. It also implements IEnumerable, so
 * C# foreach can enumerate it. Tags are added by an ImgX_IPTCTagIDs value, and
 * ConvertDescriptionToID maps a text description to such a value.
 */
namespace ImgX6
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("BA45ACC9-0DD9-47CC-AD04-2F645CA9BF3D"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _ImgX_IPTC : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        bool ContainsIPTC();
        /// <summary>
        /// DispId -4 is the standard COM DISPID_NEWENUM. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and new hides the inherited IEnumerable declaration with
        /// this COM-marshaled one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        void PopulateStandardTags([In] bool RemoveUnusedTags = false);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020008)]
        ImgX_IPTCTagIDs ConvertDescriptionToID([In, MarshalAs(UnmanagedType.BStr)] string Tag);
        /// <summary>
        /// Add reports its outcome as a bool. Index defaults to 0 and Section to 2, and Description
        /// is an optional BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000f)]
        bool Add([In] ImgX_IPTCTagIDs ID, [In] int Index = 0, [In] int Section = 2, [In, MarshalAs(UnmanagedType.BStr)] string Description = "");
        /// <summary>
        /// Remove takes the tag by reference and also reports a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020010)]
        bool Remove([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_IPTCTag Tag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020011)]
        void Clear();
    }
}
