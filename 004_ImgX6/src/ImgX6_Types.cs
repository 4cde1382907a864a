/*
 * Declares ImgX6 interface types that other code compiles against. These are three default
 * interfaces whose members carry dispatch IDs, coclass interfaces that join a default interface
 * with an event interface, the dispatch source interfaces an object calls back through, the .NET
 * event interfaces and handler delegates, and one sink helper for the Support object. A callback
 * runs from the object into a source interface method on the sink, which forwards its ref
 * arguments to the delegate in its field, so values a handler assigns travel back to the caller.
 * The stdole namespace adds IPicture as an IUnknown-based interface with no members.
 */
using System.Runtime.InteropServices;

namespace ImgX6
{
    // Types of the ImgX6 type library that the interop files name but do not declare. Members are
    // only those that the coclass classes, sink helpers and event providers beside them show.

    #region Default interfaces given by their classes

    /// <summary>
    /// Members as ImgX_ImageClass declares them.
    /// </summary>
    public interface _ImgX_Image
    {
        /// <summary>
        /// Each member carries the dispatch ID the type library gives it. A call made by dispatch
        /// ID reaches a member only through this number.
        /// </summary>
        [DispId(1610809396)]
        void CreateDIB();

        /// <summary>
        /// Color is marshaled by ref, In and Out. After the call the caller's variable holds
        /// whatever interface the callee left there, which need not be the one passed in.
        /// </summary>
        [DispId(1610809433)]
        void SetPixel([In] int X, [In] int Y, [In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_Color Color);

        [DispId(1610809434)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color GetPixel([In] int X, [In] int Y);

        /// <summary>
        /// A property's getter and setter share one DispId, here 1745027079 for both Palette
        /// members, because IDispatch tells get from put by the invoke kind rather than by ID.
        /// </summary>
        [DispId(1745027079)]
        void set_Palette([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_Palette p0);

        [DispId(1745027079)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Palette get_Palette();

        [DispId(1610809435)]
        int ClearCache();

        [DispId(1745027076)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color get_PNGBackgroundColor();

        /// <summary>
        /// Setters take their value by ref, so C# callers must pass a variable, not an expression
        /// such as a method call's result.
        /// </summary>
        [DispId(1745027076)]
        void set_PNGBackgroundColor([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_Color p0);

        /// <summary>
        /// Leaving out MarkersToCopy passes ImgX_JPGMarkerTypes.ixjmAllMarkers, and FileName is
        /// sent as a BSTR.
        /// </summary>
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

        /// <summary>
        /// Both paths go out as BSTRs and there is no return value, so a failure the callee reports
        /// by HRESULT reaches the caller as an exception.
        /// </summary>
        [DispId(1610809508)]
        void CopyJPEGMetadataToFile([In, MarshalAs(UnmanagedType.BStr)] string SourceFile, [In, MarshalAs(UnmanagedType.BStr)] string DestFile);
    }

    /// <summary>
    /// Members as ImgX_RenderClass declares them.
    /// </summary>
    public interface _ImgX_Render
    {
        /// <summary>
        /// The members below spell their attributes with full global:: names, which mean the same
        /// as the short forms above.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027077)]
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::ImgX6.ImgX_Font get_Font();

        [global::System.Runtime.InteropServices.DispId(1745027077)]
        void set_Font([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Font p0);

        [global::System.Runtime.InteropServices.DispId(1745027076)]
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::ImgX6.ImgX_Color get_ForeColor();

        [global::System.Runtime.InteropServices.DispId(1745027076)]
        void set_ForeColor([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Color p0);

        /// <summary>
        /// FromX through ToH default to 0, RasterOp to ixroSrcCopy and MergeAlpha to false, so a
        /// call giving only hDC and TopImage sends all of those defaults. TopImage itself is by ref
        /// and may come back changed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809352)]
        void Image([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Image TopImage, [System.Runtime.InteropServices.In] int FromX = 0, [System.Runtime.InteropServices.In] int FromY = 0, [System.Runtime.InteropServices.In] int FromW = 0, [System.Runtime.InteropServices.In] int FromH = 0, [System.Runtime.InteropServices.In] int ToX = 0, [System.Runtime.InteropServices.In] int ToY = 0, [System.Runtime.InteropServices.In] int ToW = 0, [System.Runtime.InteropServices.In] int ToH = 0, [System.Runtime.InteropServices.In] global::ImgX6.ImgX_RasterOps RasterOp = global::ImgX6.ImgX_RasterOps.ixroSrcCopy, [System.Runtime.InteropServices.In] bool MergeAlpha = false);

        [global::System.Runtime.InteropServices.DispId(1610809354)]
        void Text([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int X, [System.Runtime.InteropServices.In] int Y, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);

        /// <summary>
        /// The ImgX_POINT values go by ref, In and Out, so their fields as the callee leaves them
        /// are copied back into the caller's variables.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809355)]
        void SingleLine([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT StartPoint, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT EndPoint);

        /// <summary>
        /// Points crosses as a SAFEARRAY of VT_RECORD elements of type ImgX_POINT, so the
        /// System.Array must hold ImgX_POINT values. Because it is ref, the caller's array
        /// reference can be replaced on return.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809356)]
        void Lines([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT StartPoint, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(global::ImgX6.ImgX_POINT))] ref global::System.Array Points);

        [global::System.Runtime.InteropServices.DispId(1610809357)]
        void Polygon([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_RECORD, SafeArrayUserDefinedSubType = typeof(global::ImgX6.ImgX_POINT))] ref global::System.Array Points, [System.Runtime.InteropServices.In] bool SmartFill);

        [global::System.Runtime.InteropServices.DispId(1610809358)]
        void Rectangle([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT StartPoint, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT EndPoint, [System.Runtime.InteropServices.In] int RoundingX = 0, [System.Runtime.InteropServices.In] int RoundingY = 0);

        [global::System.Runtime.InteropServices.DispId(1610809359)]
        void Ellipse([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref global::ImgX6.ImgX_POINT Center, [System.Runtime.InteropServices.In] int RadiusX, [System.Runtime.InteropServices.In] int RadiusY);

        /// <summary>
        /// This method takes Top before Left, while ChannelHistogram takes Left before Top. Named
        /// arguments keep the two from being mixed up when calls are copied between them. Height
        /// defaults to 100 in both.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809360)]
        void BrightnessHistogram([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int Top = 0, [System.Runtime.InteropServices.In] int Left = 0, [System.Runtime.InteropServices.In] int Height = 100);

        [global::System.Runtime.InteropServices.DispId(1610809361)]
        void ChannelHistogram([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int Channel = 0, [System.Runtime.InteropServices.In] int Left = 0, [System.Runtime.InteropServices.In] int Top = 0, [System.Runtime.InteropServices.In] int Height = 100);

        /// <summary>
        /// w and h are in/out: the values passed go in, and the callee's values come back in the
        /// same variables. Alignment defaults to ixtaLeft.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809363)]
        void TextBound([System.Runtime.InteropServices.In] int hDC, [System.Runtime.InteropServices.In] int X, [System.Runtime.InteropServices.In] int Y, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref int w, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref int h, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, [System.Runtime.InteropServices.In] global::ImgX6.ImgX_TextAlignments Alignment = global::ImgX6.ImgX_TextAlignments.ixtaLeft);
    }

    /// <summary>
    /// Members as ImgX_PaletteClass declares them.
    /// </summary>
    public interface _ImgX_Palette
    {
        /// <summary>
        /// Index is a byte, so only entries 0 to 255 can be named. An int needs a cast, and an
        /// unchecked (byte)256 wraps to 0.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809348)]
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        global::ImgX6.ImgX_Color GetEntry([System.Runtime.InteropServices.In] byte Index);

        [global::System.Runtime.InteropServices.DispId(1610809349)]
        void SetEntry([System.Runtime.InteropServices.In] byte Index, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref global::ImgX6.ImgX_Color NewColor);

        [global::System.Runtime.InteropServices.DispId(1610809353)]
        void SetPalette([System.Runtime.InteropServices.In] global::ImgX6.ImgX_PaletteTypes PaletteType);

        /// <summary>
        /// Color goes in by value here, unlike SetEntry's NewColor, so the caller's reference is
        /// left alone. Exact is an optional ref flag the callee can set, AddIfSpace defaults to
        /// false, and the return is a byte index.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809354)]
        byte ClosestPaletteIndex([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] global::ImgX6.ImgX_Color Color, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.Optional] ref bool Exact, [System.Runtime.InteropServices.In] bool AddIfSpace = false);

        [global::System.Runtime.InteropServices.DispId(1610809357)]
        bool IsGray();
    }

    #endregion

    #region Coclass interfaces

    /// <summary>
    /// ComImport with CoClass lets C# write new ImgX() even though ImgX is an interface: the
    /// compiler creates ImgXClass and casts it to ImgX. Through that one reference the caller
    /// reaches both _ImgX and __ImgX_Event.
    /// </summary>
    [ComImport, Guid("C0A5D763-9567-49B3-A47F-53B869CC8AC1"), CoClass(typeof(ImgXClass))]
    public interface ImgX : _ImgX, __ImgX_Event
    {
    }

    [ComImport, Guid("CF9FEE8C-DEC0-4559-9051-224C66B0005E"), CoClass(typeof(ImgX_ChannelsClass))]
    public interface ImgX_Channels : _ImgX_Channels, __ImgX_Channels_Event
    {
    }

    /// <summary>
    /// ImgX_Color, ImgX_Font, ImgX_GradientColors and ImgX_TextBlocks inherit only their default
    /// interface, so objects seen through them offer no events.
    /// </summary>
    [ComImport, Guid("F264A21B-92D8-4D6A-BAF9-366860D9672E"), CoClass(typeof(ImgX_ColorClass))]
    public interface ImgX_Color : _ImgX_Color
    {
    }

    [ComImport, Guid("35C9B4F4-D6C3-4539-BDA6-7A61450C7EBF"), CoClass(typeof(ImgX_DrawClass))]
    public interface ImgX_Draw : _ImgX_Draw, __ImgX_Draw_Event
    {
    }

    [ComImport, Guid("17D0F2DB-FB14-4F0A-9C44-FD72E3708295"), CoClass(typeof(ImgX_EffectsClass))]
    public interface ImgX_Effects : _ImgX_Effects, __ImgX_Effects_Event
    {
    }

    [ComImport, Guid("056F82AB-19A3-4517-9495-E508204A0442"), CoClass(typeof(ImgX_EXIFClass))]
    public interface ImgX_EXIF : _ImgX_EXIF, __ImgX_EXIF_Event
    {
    }

    [ComImport, Guid("67E43449-4043-449A-B26C-087BD8BFCC17"), CoClass(typeof(ImgX_ExportClass))]
    public interface ImgX_Export : _ImgX_Export, __ImgX_Export_Event
    {
    }

    [ComImport, Guid("39BC22E8-EB26-4EA3-BADD-D78FB3EA97D1"), CoClass(typeof(ImgX_FiltersClass))]
    public interface ImgX_Filters : _ImgX_Filters, __ImgX_Filters_Event
    {
    }

    [ComImport, Guid("857FDEA2-7910-4347-9E49-256F07A2ACE1"), CoClass(typeof(ImgX_FontClass))]
    public interface ImgX_Font : _ImgX_Font
    {
    }

    [ComImport, Guid("C4656F3B-ABAA-407A-B9F3-895CFD9EFF4A"), CoClass(typeof(ImgX_GradientColorsClass))]
    public interface ImgX_GradientColors : _ImgX_GradientColors
    {
    }

    /// <summary>
    /// ImgX_Image has no ComImport, Guid or CoClass, and neither do ImgX_Palette, ImgX_Render,
    /// ImgX_IPTCTag, ImgX_Import, ImgX_Images, ImgX_EXIFTag or ImgX_TextBlock, so new ImgX_Image()
    /// does not compile. References come from returns and callback arguments, such as the Image
    /// that LoadImage passes.
    /// </summary>
    public interface ImgX_Image : _ImgX_Image, __ImgX_Image_Event
    {
    }

    [ComImport, Guid("BA45ACC9-0DD9-47CC-AD04-2F645CA9BF3D"), CoClass(typeof(ImgX_IPTCClass))]
    public interface ImgX_IPTC : _ImgX_IPTC, __ImgX_IPTC_Event
    {
    }

    public interface ImgX_Palette : _ImgX_Palette
    {
    }

    public interface ImgX_Render : _ImgX_Render, __ImgX_Render_Event
    {
    }

    [ComImport, Guid("FDB6E41B-453E-4046-A469-1E052275B223"), CoClass(typeof(ImgX_SupportClass))]
    public interface ImgX_Support : _ImgX_Support, __ImgX_Support_Event
    {
    }

    [ComImport, Guid("6A9DA6D6-7F6F-4768-AAC0-0F015AE01C9D"), CoClass(typeof(ImgX_TextBlocksClass))]
    public interface ImgX_TextBlocks : _ImgX_TextBlocks
    {
    }

    [ComImport, Guid("3F9AF015-2F2C-4F76-A4E8-CE1FD2A932C3"), CoClass(typeof(ImgX_TransformsClass))]
    public interface ImgX_Transforms : _ImgX_Transforms, __ImgX_Transforms_Event
    {
    }

    public interface ImgX_IPTCTag : ImgX_IPTCTag___v0
    {
    }

    public interface ImgX_Import : ImgX_Import___v0, __ImgX_Import_Event
    {
    }

    /// <summary>
    /// Inheriting only __ImgX_Images_Event, this type exposes just the add_ and remove_ methods for
    /// GetImgX and CurrentImageChanged.
    /// </summary>
    public interface ImgX_Images : __ImgX_Images_Event
    {
    }

    public interface ImgX_EXIFTag
    {
    }

    public interface ImgX_TextBlock
    {
    }

    #endregion

    #region Events

    /// <summary>
    /// Event source interface; the GUID is the one its event provider looks up.
    /// </summary>
    [ComImport, Guid("4468F63A-191B-4A19-B924-5B0AA282251D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __ImgX_Support
    {
        /// <summary>
        /// The ImgX argument is by ref, In and Out, so an interface a handler assigns to its
        /// parameter is marshaled back to the object that made the call.
        /// </summary>
        void GetImgX([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX ImgX);
    }

    /// <summary>
    /// Event source interface; the GUID is the one its event provider looks up.
    /// </summary>
    [ComImport, Guid("F87C1BA7-BA43-4D82-B57F-C6FA01753B4E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __ImgX_EXIF
    {
        void GetImage([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image);
    }

    /// <summary>
    /// Event source interface; the GUID is the one its event provider looks up.
    /// </summary>
    [ComImport, Guid("8F03CBAC-2B53-4FC6-9CA7-90F718C42902"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __ImgX_Images
    {
        void GetImgX([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX ImgX);
        /// <summary>
        /// Takes no arguments, so a handler gets no data from the call itself.
        /// </summary>
        void CurrentImageChanged();
    }

    /// <summary>
    /// Event source interface; the GUID is the one its event provider looks up.
    /// </summary>
    [ComImport, Guid("2122E175-679B-4C3E-9B1B-8398D12ABBFD"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __ImgX_Import
    {
        void GetImgX([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX ImgX);
        /// <summary>
        /// Page comes in by value, while Image and Cancel are by ref. Whatever the handler leaves
        /// in them, such as Cancel set to true, is what the object sees when the call returns.
        /// </summary>
        void LoadImage([In] int Page, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image, [In, Out] ref bool Cancel);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __ImgX_Draw
    {
        void GetImgX([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX ImgX);
    }

    // The coclass classes implement these with no members of their own, so their add_/remove_
    // pairs stand only on the event providers.

    [ComEventInterface(typeof(__ImgX), typeof(__ImgX_EventProvider)), ComVisible(false)]
    public interface __ImgX_Event
    {
    }

    /// <summary>
    /// ComEventInterface pairs this interface with __ImgX_Channels and makes the runtime pass adds
    /// and removes made through it to __ImgX_Channels_EventProvider. ComVisible(false) keeps it out
    /// of exported type libraries.
    /// </summary>
    [ComEventInterface(typeof(__ImgX_Channels), typeof(__ImgX_Channels_EventProvider)), ComVisible(false)]
    public interface __ImgX_Channels_Event
    {
    }

    [ComEventInterface(typeof(__ImgX_Support), typeof(__ImgX_Support_EventProvider)), ComVisible(false)]
    public interface __ImgX_Support_Event
    {
    }

    [ComEventInterface(typeof(__ImgX_EXIF), typeof(__ImgX_EXIF_EventProvider)), ComVisible(false)]
    public interface __ImgX_EXIF_Event
    {
    }

    /// <summary>
    /// This and the next seven event interfaces carry only ComVisible(false), with no
    /// ComEventInterface and no members, so they add nothing a caller can subscribe to.
    /// </summary>
    [ComVisible(false)]
    public interface __ImgX_Draw_Event
    {
    }

    [ComVisible(false)]
    public interface __ImgX_Effects_Event
    {
    }

    [ComVisible(false)]
    public interface __ImgX_Export_Event
    {
    }

    [ComVisible(false)]
    public interface __ImgX_Filters_Event
    {
    }

    [ComVisible(false)]
    public interface __ImgX_Image_Event
    {
    }

    [ComVisible(false)]
    public interface __ImgX_IPTC_Event
    {
    }

    [ComVisible(false)]
    public interface __ImgX_Render_Event
    {
    }

    [ComVisible(false)]
    public interface __ImgX_Transforms_Event
    {
    }

    [ComEventInterface(typeof(__ImgX_Images), typeof(__ImgX_Images_EventProvider)), ComVisible(false)]
    public interface __ImgX_Images_Event
    {
        /// <summary>
        /// These are plain methods, not a C# event, so C# code calls add_GetImgX(handler) and
        /// remove_GetImgX(handler) directly instead of using += and -=.
        /// </summary>
        void add_GetImgX(__ImgX_Images_GetImgXEventHandler a);
        void remove_GetImgX(__ImgX_Images_GetImgXEventHandler a);
        void add_CurrentImageChanged(__ImgX_Images_CurrentImageChangedEventHandler a);
        void remove_CurrentImageChanged(__ImgX_Images_CurrentImageChangedEventHandler a);
    }

    [ComEventInterface(typeof(__ImgX_Import), typeof(__ImgX_Import_EventProvider)), ComVisible(false)]
    public interface __ImgX_Import_Event
    {
        /// <summary>
        /// One add_/remove_ pair for each method of __ImgX_Import, in the same order.
        /// </summary>
        void add_GetImgX(__ImgX_Import_GetImgXEventHandler a);
        void remove_GetImgX(__ImgX_Import_GetImgXEventHandler a);
        void add_LoadImage(__ImgX_Import_LoadImageEventHandler a);
        void remove_LoadImage(__ImgX_Import_LoadImageEventHandler a);
    }

    /// <summary>
    /// Cancel is by ref, so a value a handler assigns to it is visible to the code that raised the
    /// event once the handler returns. Percent and Description are inputs only.
    /// </summary>
    [ComVisible(false)]
    public delegate void __ImgX_ProgressEventHandler([In] int Percent, [In, MarshalAs(UnmanagedType.BStr)] string Description, [In, Out] ref bool Cancel);
    /// <summary>
    /// BytesRead and TotalBytes are plain ints passed in, and Cancel works as in the handler above.
    /// </summary>
    [ComVisible(false)]
    public delegate void __ImgX_ProgressURLEventHandler([In] int BytesRead, [In] int TotalBytes, [In, Out] ref bool Cancel);
    /// <summary>
    /// Its parameters match __ImgX_Import_LoadImageEventHandler below, but the two are distinct
    /// delegate types, so an instance of one cannot stand in for the other. Both can be built from
    /// the same method.
    /// </summary>
    [ComVisible(false)]
    public delegate void __ImgX_LoadedImageEventHandler([In] int Page, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image, [In, Out] ref bool Cancel);
    /// <summary>
    /// The four GetImgX delegates for Support, Images, Import and Draw share one signature but are
    /// separate types. One method can back all four, each through its own delegate instance.
    /// </summary>
    [ComVisible(false)]
    public delegate void __ImgX_Support_GetImgXEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX ImgX);
    [ComVisible(false)]
    public delegate void __ImgX_EXIF_GetImageEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image);
    [ComVisible(false)]
    public delegate void __ImgX_Images_GetImgXEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX ImgX);
    [ComVisible(false)]
    public delegate void __ImgX_Images_CurrentImageChangedEventHandler();
    [ComVisible(false)]
    public delegate void __ImgX_Import_GetImgXEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX ImgX);
    [ComVisible(false)]
    public delegate void __ImgX_Import_LoadImageEventHandler([In] int Page, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image, [In, Out] ref bool Cancel);
    [ComVisible(false)]
    public delegate void __ImgX_Draw_GetImgXEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX ImgX);

    /// <summary>
    /// Implements __ImgX_Support by forwarding GetImgX to the delegate in its field. ClassInterface
    /// None exposes no class interface of its own, and FHidden keeps it out of browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __ImgX_Support_SinkHelper : __ImgX_Support
    {
        /// <summary>
        /// Null until set from outside; while it is null, GetImgX returns without calling anything.
        /// </summary>
        public __ImgX_Support_GetImgXEventHandler m_GetImgXDelegate = null;
        /// <summary>
        /// Field for the connection cookie, 0 at construction; nothing in this class reads or
        /// writes it.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal, so only code in the same assembly can create a sink.
        /// </summary>
        internal __ImgX_Support_SinkHelper()
        {
        }

        /// <summary>
        /// The parameter is named ppImgX rather than ImgX as on __ImgX_Support, which does not
        /// matter because the interface is matched by signature. It is passed on by ref, so a
        /// handler's assignment flows back to the COM caller.
        /// </summary>
        public void GetImgX(ref ImgX ppImgX)
        {
            // With no handler the call does nothing, and ppImgX goes back as it came.
            if (m_GetImgXDelegate != null)
            {
                m_GetImgXDelegate(ref ppImgX);
            }
        }
    }

    #endregion
}

namespace stdole
{
    /// <summary>
    /// The OLE picture interface that ImgX_Export returns and ImgX_Import takes.
    /// </summary>
    [ComImport, Guid("7BF80980-BF32-101A-8BBB-00AA00300CAB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPicture
    {
    }
}
