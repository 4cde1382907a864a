/*
 * Declares the COM class through which an image is exported to files, memory buffers, byte arrays,
 * the clipboard, pictures, icons, cursors and .NET bitmaps. Every method is an extern call that
 * the runtime forwards to the native object by DispId. The class also names __ImgX_Export as its
 * event source, so managed handlers can attach to that interface's events.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// ComImport with this Guid makes new ImgX_ExportClass() create the native COM object.
    /// ClassInterfaceType.None generates no class interface, so COM clients reach members only
    /// through the listed interfaces. The ComSourceInterfaces string is a null-separated name list
    /// that ends in a double null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ImgX6.__ImgX_Export\0\0")]
    [Guid("BAE6718F-49EB-4C4C-B44D-91E5C82326B6")]
    [ComImport]
    public class ImgX_ExportClass : _ImgX_Export, ImgX_Export, __ImgX_Export_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003000F)]
        public virtual extern void AppendTIFF([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPicture ToCursor([In] int Width = 0, [In] int Height = 0, [In] int HotSpotX = 0, [In] int HotSpotY = 0, [In] bool GrayScale = false);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030000)]
        public virtual extern void ToClipboard();
        /// <summary>
        /// PixelFormat is ref with a default of 0, so the native side may write a value back into
        /// the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030003)]
        public virtual extern void ToDotNet([In] int BitmapPointer, [In, Out, Optional, DefaultParameterValue(0)] ref int PixelFormat);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030001)]
        public virtual extern int ToDIB();
        /// <summary>
        /// The defaults of BitsPerPixel 0 and Multipage true are shared with ToMemoryFileVariant
        /// and ToMemoryFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030006)]
        public virtual extern void ToFile([In, MarshalAs(UnmanagedType.BStr)] string ImagePath, [In] ImgX_FileSaveTypes ImageType, [In] int BitsPerPixel = 0, [In] bool Multipage = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003000B)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPicture ToIcon([In] int Width = 0, [In] int Height = 0, [In] bool GrayScale = false);
        /// <summary>
        /// The return value is marshaled as a VARIANT (UnmanagedType.Struct) and arrives as object.
        /// ToMemoryFile instead fills a caller-supplied Array by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ToMemoryFileVariant([In] ImgX_MemoryFileTypes ImageType, [In] int BitsPerPixel = 0, [In] bool Multipage = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030008)]
        public virtual extern void ToMemoryFile([In, Out] ref Array Buffer, [In] ImgX_MemoryFileTypes ImageType, [In] int BitsPerPixel = 0, [In] bool Multipage = true);
        /// <summary>
        /// Buffer is passed by ref in and out, so after the call it may refer to a different array
        /// than the one passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030005)]
        public virtual extern void ToByteArray([In, Out] ref Array Buffer);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPicture ToPicture();
        /// <summary>
        /// Like ToMemoryFileVariant, the result comes back as a VARIANT unpacked into object, and
        /// the caller must cast it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ToVariantArray();
    }
}
