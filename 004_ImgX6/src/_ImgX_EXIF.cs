/*
 * Declares the dual COM interface through which .NET code reaches an EXIF tag collection held by a
 * COM object. The runtime forwards each call to that object, so no member has a managed body.
 * Callers can enumerate the tags with foreach, test for EXIF data, add, remove or clear tags, fill
 * in standard tags and map a tag name to its ID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ImgX6;

[ComImport()]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("056F82AB-19A3-4517-9495-E508204A0442")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface _ImgX_EXIF : System.Collections.IEnumerable
{
    /// <summary>
    /// DispId -4 is the standard enumeration ID, and the custom marshaler wraps the object's
    /// IEnumVARIANT as an IEnumerator so that foreach works over the collection.
    /// </summary>
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new System.Collections.IEnumerator GetEnumerator();

    [DispId(1610809351)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool ContainsEXIF();

    [DispId(1610809352)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool Add([In] ImgX_EXIFTagIDs ID, [In] ImgX_EXIFIFDs IFD, [MarshalAs(UnmanagedType.BStr)] [In] string Description = "");

    [DispId(1610809353)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    bool Remove([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref ImgX_EXIFTag Tag);

    [DispId(1610809354)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Clear();

    [DispId(1610809358)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void PopulateStandardTags([Optional] [In] bool RemoveUnusedTags);

    [DispId(1610809363)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    ImgX_EXIFTagIDs ConvertDescriptionToID([MarshalAs(UnmanagedType.BStr)] [In] string Tag);
}
