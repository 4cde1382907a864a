/*
 * Declares the dual COM interface that hands an image out of a COM object in other forms: the
 * clipboard, a DIB, an OLE picture, a .NET bitmap, arrays, files, memory buffers, icons and
 * cursors. As with the other interfaces here, the runtime forwards each call by vtable slot or
 * DispId, so the order and DispIds of the members must not change.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ImgX6;

[ComImport()]
[Guid("67E43449-4043-449A-B26C-087BD8BFCC17")]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface _ImgX_Export
{
    [DispId(1610809344)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ToClipboard();

    [DispId(1610809345)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int ToDIB();

    [DispId(1610809346)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    stdole.IPicture ToPicture();

    [DispId(1610809347)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ToDotNet([In] int BitmapPointer, [Optional, DefaultParameterValue(0)] [In] [Out] ref int PixelFormat);

    /// <summary>
    /// The result is marshaled as a VARIANT, so it reaches .NET as an object that the caller must
    /// cast.
    /// </summary>
    [DispId(1610809348)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object ToVariantArray();

    /// <summary>
    /// Buffer is passed by reference, so the object may hand back a different array from the one
    /// passed in.
    /// </summary>
    [DispId(1610809349)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ToByteArray([In] [Out] ref System.Array Buffer);

    /// <summary>
    /// BitsPerPixel is 0 when omitted, and Multipage defaults to true.
    /// </summary>
    [DispId(1610809350)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ToFile([MarshalAs(UnmanagedType.BStr)] [In] string ImagePath, [In] ImgX_FileSaveTypes ImageType, [Optional] [In] int BitsPerPixel, [In] bool Multipage = true);

    [DispId(1610809351)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object ToMemoryFileVariant([In] ImgX_MemoryFileTypes ImageType, [Optional] [In] int BitsPerPixel, [In] bool Multipage = true);

    /// <summary>
    /// Takes the same options as ToMemoryFileVariant, but the result comes back through the Buffer
    /// reference instead of as a returned VARIANT.
    /// </summary>
    [DispId(1610809352)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ToMemoryFile([In] [Out] ref System.Array Buffer, [In] ImgX_MemoryFileTypes ImageType, [Optional] [In] int BitsPerPixel, [In] bool Multipage = true);

    [DispId(1610809355)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    stdole.IPicture ToIcon([Optional] [In] int Width, [Optional] [In] int Height, [Optional] [In] bool GrayScale);

    /// <summary>
    /// Every argument is optional, so ToCursor() passes a zero width and height, a hot spot of 0,0
    /// and GrayScale false.
    /// </summary>
    [DispId(1610809356)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    stdole.IPicture ToCursor([Optional] [In] int Width, [Optional] [In] int Height, [Optional] [In] int HotSpotX, [Optional] [In] int HotSpotY, [Optional] [In] bool GrayScale);

    [DispId(1610809359)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void AppendTIFF([MarshalAs(UnmanagedType.BStr)] [In] string FileName);
}
