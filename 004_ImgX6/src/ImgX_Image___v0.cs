using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ImgX6
{
    /// <summary>
    /// Hidden interface listing every image member. DispIds that also appear on ImgX_ImageClass
    /// must stay identical on both.
    /// </summary>
    [ComImport]
    [Guid("9DDEBE0A-DDF0-48B2-B946-A417BFE793AC")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ImgX_Image___v0
    {
        [DispId(1745027108)]
        int DotNetPixelFormat { [DispId(1745027108)] get; }

        [DispId(1745027107)]
        string LastOpenedFilename { [DispId(1745027107)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1745027105)]
        string LastOpenedFilePath { [DispId(1745027105)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1745027103)]
        int LastOpenedBitDepth { [DispId(1745027103)] get; }

        [DispId(1745027101)]
        ImgX_FileOpenTypes LastOpenedFileType { [DispId(1745027101)] get; }

        [DispId(1745027099)]
        int LastSavedBitDepth { [DispId(1745027099)] get; }

        /// <summary>
        /// Returned as a plain int, unlike LastOpenedFileType, which uses the ImgX_FileOpenTypes
        /// enum.
        /// </summary>
        [DispId(1745027097)]
        int LastSavedFileType { [DispId(1745027097)] get; }

        /// <summary>
        /// Both resolution axes are writable on their own, so X and Y may hold different values.
        /// </summary>
        [DispId(1745027095)]
        int DotsPerInchX
        {
            [DispId(1745027095)]
            get;
            [DispId(1745027095)]
            [param: In]
            set;
        }

        [DispId(1745027094)]
        int DotsPerInchY
        {
            [DispId(1745027094)]
            get;
            [DispId(1745027094)]
            [param: In]
            set;
        }

        [DispId(1745027092)]
        bool HasAlpha { [DispId(1745027092)] get; }

        /// <summary>
        /// An indexer renamed ImageType so COM sees a parameterised property; UndoText is optional
        /// and defaults to an empty string.
        /// </summary>
        [IndexerName("ImageType")]
        [DispId(1745027091)]
        ImgX_ImageTypes this[[In, MarshalAs(UnmanagedType.BStr)] string UndoText = ""]
        {
            [DispId(1745027091)] get;
            [DispId(1745027091)][param: In] set;
        }

        [DispId(1745027090)]
        int MemoryUse { [DispId(1745027090)] get; }

        [DispId(1745027089)]
        int Width { [DispId(1745027089)] get; }

        [DispId(1745027088)]
        int Height { [DispId(1745027088)] get; }

        [DispId(1745027087)]
        int ColorDepth { [DispId(1745027087)] get; }

        [DispId(1610809396)]
        void CreateDIB();

        [DispId(1745027081)]
        int Colors { [DispId(1745027081)] get; }

        [DispId(1610809433)]
        void SetPixel([In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_Color Color);

        [DispId(1610809434)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color GetPixel([In] int X, [In] int Y);

        [DispId(1745027079)]
        void set_Palette([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_Palette p0);

        [DispId(1745027079)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Palette get_Palette();

        /// <summary>
        /// DispId 0 makes Info the default property, which late-bound callers get when they read
        /// the object itself.
        /// </summary>
        [DispId(0)]
        string Info { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1745027078)]
        bool IsChanged
        {
            [DispId(1745027078)]
            get;
            [DispId(1745027078)]
            [param: In]
            set;
        }

        [DispId(1745027077)]
        int Index { [DispId(1745027077)] get; }

        [DispId(1610809435)]
        int ClearCache();

        [DispId(1745027076)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color get_PNGBackgroundColor();

        [DispId(1745027076)]
        void set_PNGBackgroundColor([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_Color p0);

        [DispId(1610809438)]
        bool CopyJPEGMarkers([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] ImgX_JPGMarkerTypes MarkersToCopy = ImgX_JPGMarkerTypes.ixjmAllMarkers);

        [DispId(1745027074)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_EXIF get_EXIF();

        [DispId(1745027074)]
        void set_EXIF([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_EXIF p0);

        [DispId(1745027073)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_IPTC get_IPTC();

        [DispId(1745027073)]
        void set_IPTC([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_IPTC p0);

        [DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_TextBlocks get_TextBlocks();

        [DispId(1745027072)]
        void set_TextBlocks([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_TextBlocks p0);

        [DispId(1610809508)]
        void CopyJPEGMetadataToFile([In, MarshalAs(UnmanagedType.BStr)] String SourceFile, [In, MarshalAs(UnmanagedType.BStr)] String DestFile);

        /// <summary>
        /// CachedDIB and ImagePointer come back as 32-bit ints, so they can hold only 32-bit
        /// values.
        /// </summary>
        [DispId(1745027238)]
        int CachedDIB { [DispId(1745027238)] get; }

        [DispId(1745027237)]
        int ImagePointer { [DispId(1745027237)] get; }
    }
}
