using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ImgX6
{
    /// <summary>
    /// Runtime-callable wrapper for the COM image class; every member is an extern call into the
    /// component, so signatures and DispIds must match the type library exactly or calls dispatch
    /// to the wrong member.
    /// </summary>
    [ComImport]
    [Guid("4BFC2D16-93C1-4CB6-8046-855750E0FD9E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ImgX6.__ImgX_Image\0\0")]
    public class ImgX_ImageClass : _ImgX_Image, ImgX_Image, __ImgX_Image_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809396)]
        public extern virtual void CreateDIB();
        /// <summary>
        /// Color is passed by reference as a COM interface, so the component may replace the object
        /// the caller holds after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809433)]
        public extern virtual void SetPixel([In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_Color Color);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809434)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ImgX_Color GetPixel([In] int X, [In] int Y);
        /// <summary>
        /// Setter and getter share one DispId because together they form a single COM property;
        /// they are exposed as methods since the value travels by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027079)]
        public extern virtual void set_Palette([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_Palette p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027079)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ImgX_Palette get_Palette();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809435)]
        public extern virtual int ClearCache();
        /// <summary>
        /// Shares its DispId with the setter below, as the two are one COM property split into
        /// methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027076)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ImgX_Color get_PNGBackgroundColor();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027076)]
        public extern virtual void set_PNGBackgroundColor([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_Color p0);
        /// <summary>
        /// Leaving out the mask copies every marker type, because the default is ixjmAllMarkers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809438)]
        public extern virtual bool CopyJPEGMarkers([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] ImgX_JPGMarkerTypes MarkersToCopy = ImgX_JPGMarkerTypes.ixjmAllMarkers);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027074)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ImgX_EXIF get_EXIF();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027074)]
        public extern virtual void set_EXIF([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_EXIF p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027073)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ImgX_IPTC get_IPTC();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027073)]
        public extern virtual void set_IPTC([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_IPTC p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ImgX_TextBlocks get_TextBlocks();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027072)]
        public extern virtual void set_TextBlocks([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_TextBlocks p0);
        /// <summary>
        /// Takes two file paths and copies metadata between files directly; no image has to be
        /// loaded into this object first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809508)]
        public extern virtual void CopyJPEGMetadataToFile([In, MarshalAs(UnmanagedType.BStr)] string SourceFile, [In, MarshalAs(UnmanagedType.BStr)] string DestFile);
    }
}
