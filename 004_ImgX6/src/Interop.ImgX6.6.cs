namespace ImgX6
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    
    
    /// <summary>
    /// COM interface imported by GUID; the runtime dispatches through the declared member order, so
    /// members must not be reordered, inserted or removed, and each DispId must stay as declared.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("6898C45C-2E05-45D7-9F76-1F88CE7D2E05")]
    [ComImport()]
    public interface ImgX___v0
    {
        /// <summary>
        /// Calling this method will purge all unnecessary allocations and preset pointers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809393)]
        void ConserveMemory();
        /// <summary>
        /// Returns True/False indicating whether ImgX has been reset or not.
        /// </summary>
        [DispId(1745027119)]
        bool IsEmpty
        {
            // Every accessor is an InternalCall runtime stub; a body cannot be added, and the
            // attributes must stay on each accessor or the call is not routed to the native
            // object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027119)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
        /// <summary>
        /// Returns the total number of Kbytes that ImgX is utilizing for preset memory pointers and internal processing. 
        /// </summary>
        [DispId(1745027118)]
        int MemoryUse
        {
            // The value is in kilobytes, so 2048 here means about 2 MB held by the native
            // component.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027118)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
        /// <summary>
        /// Save the current ImgX picture/image as a single level in the entire Undo/Redo stack.
        /// </summary>
        /// <param name="UndoText">Text indicating what is to be stored for retrieval when Undo() or Redo() are called.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809394)]
        void UndoAddLevel([In] [MarshalAs(UnmanagedType.BStr)] string UndoText);
        /// <summary>
        /// Returns/sets whether picture currently loaded in memory has been modified since loaded.
        /// </summary>
        [DispId(1745027117)]
        bool IsChanged
        {
            // The setter lets the caller clear the modified flag by hand after a save that went
            // through its own path.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027117)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027117)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [param: In]
            set;
        }
        /// <summary>
        /// Information is read-only. Returns the version and developer information.
        /// </summary>
        [DispId(0)]
        string Info
        {
            // DispId 0 makes Info the default member, so late-bound callers that read the object
            // without naming a member get this string.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Indicates the current Undo number that is active.
        /// </summary>
        [DispId(1745027116)]
        int Undos
        {
            // Undos and Redos are counts read from the native history; they are read-only here and
            // change only through UndoAddLevel, Undo and Redo.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027116)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
        /// <summary>
        /// Indicates the current Redo number that is active.
        /// </summary>
        [DispId(1745027115)]
        int Redos
        {
            // Unlike the neighbouring history counters, this getter carries no FNonBrowsable flag,
            // so it stays visible to object browsers.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027115)]
            get;
        }
        /// <summary>
        /// Gets or sets the number of Undos that needs to be saved to be retrieved at a later time.
        /// </summary>
        [DispId(1745027114)]
        int UndoLevels
        {
            // UndoLevels caps how many entries UndoAddLevel keeps; with a cap of 3, a fourth
            // UndoAddLevel leaves three entries.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027114)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027114)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns Undo text associated with item UndoItem where UndoItem is the Undo number to retrieve text for.
        /// </summary>
        [IndexerName("UndoText")]
        [DispId(1745027113)]
        string this[[In()] int UndoItem = 0]
        {
            // Exposed to C# as an indexer renamed UndoText; the index defaults to 0 when omitted
            // by callers that honour optional parameters.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027113)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Returns Redo text associated with item RedoItem where RedoItem is the Redo number to retrieve text for.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027112)]
        string get_RedoText([In()] int RedoItem = 0);
        /// <summary>
        /// Undo and Redo move between entries recorded by UndoAddLevel; an image never saved with
        /// UndoAddLevel has no entry to return to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809400)]
        void Undo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809401)]
        void Redo();
        /// <summary>
        /// The unlock string crosses as a BSTR; the native side decides whether it is accepted, and
        /// this call returns nothing to report that.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809406)]
        void RegisterLZW([In()] [MarshalAs(UnmanagedType.BStr)] string LZW_Unlock_Code);
        /// <summary>
        /// Registers ImgX for the given session if valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809407)]
        bool Register([In()] [MarshalAs(UnmanagedType.BStr)] string UserName, [In()] [MarshalAs(UnmanagedType.BStr)] string RegCode);
        /// <summary>
        /// Channels is a child object of the ImgX Control and is used to manipulate, inquire, 
        /// or modify a picture or image's color or grayscale channels.
        /// </summary>
        [DispId(1745027110)]
        ImgX_Channels Channels
        {
            // Child objects are returned as COM interfaces; each wrapper holds a reference to the
            // native object until the runtime releases it.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027110)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Draw object is useful for annotating a picture, enclosing specific areas, marking, or altering the image that is loaded.
        /// </summary>
        [DispId(1745027109)]
        ImgX_Draw Draw
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027109)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Effects is a child object like the others beside it, fetched through its own DispId.
        /// </summary>
        [DispId(1745027108)]
        ImgX_Effects Effects
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027108)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Export object saves the image to a disk file.
        /// </summary>
        [DispId(1745027107)]
        ImgX_Export Export
        {
            // Export writes using the format settings on this interface, so those settings must be
            // set before calling into it.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027107)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Image object can be used to retrieve or access the properties and data of an image/picture.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027106)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Image get_Image();
        /// <summary>
        /// The setter takes the image by ref and In/Out, so the native side may replace the
        /// reference the caller passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027106)]
        void set_Image([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Image p0);
        /// <summary>
        /// The Import object is used for importing images into memory.
        /// </summary>
        [DispId(1745027105)]
        ImgX_Import Import
        {
            // Import reads through the format settings below, such as PCDResolution, JPGDCT,
            // JPGSmoothing and PNGGammaRead, so set them before loading.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027105)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Draws the target picture/image or external bitmap on the current screen when requested.
        /// </summary>
        [DispId(1745027104)]
        ImgX_Render Render
        {
            // Render uses AntialiasDisplay and HBITMAPType when drawing.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027104)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This property is a child class of the ImgX Control and provides access to support methods related to miscellaneous operations.
        /// </summary>
        [DispId(1745027103)]
        ImgX_Support Support
        {
            // Support reaches the miscellaneous helper methods of the same native control.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027103)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Images object is useful for applications that utilize multiple images/pictures as opposed to only one Image object.
        /// </summary>
        [DispId(1745027102)]
        ImgX_Images Images
        {
            // Images holds several images, whereas Image holds the single current one.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027102)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Filter object is useful for changing the focus, colors, or more parameters of an image or picture.
        /// </summary>
        [DispId(1745027101)]
        ImgX_Filters Filters
        {
            // Filters and Transforms act on the image currently loaded.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027101)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The Transform object is useful for altering the actual image or picture by rotating, flipping, resizing, or 
        /// straightening the picture/image.
        /// </summary>
        [DispId(1745027100)]
        ImgX_Transforms Transforms
        {
            // Transforms change the image data itself, not just how it is drawn.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027100)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Gets or sets whether to flatten any images/pictures with an Alpha Channel when saving to formats that do not support Alpha Channels.
        /// </summary>
        [DispId(1745027099)]
        bool AlphaAutoFlattenOnSave
        {
            // Used together with AlphaUseBackColor when a save drops the alpha channel.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027099)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027099)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets whether to use the Back Color when flattening alpha blending (removing the alpha channel).
        /// </summary>
        [DispId(1745027098)]
        bool AlphaUseBackColor
        {
            // When true the flattened pixels are blended over BackgroundColor.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027098)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027098)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets another image to serve as the background for this image.
        /// </summary>
        [DispId(1745027097)]
        ImgX_Image BackgroundImage
        {
            // Unlike Image, this setter takes the interface by value, so the caller's reference is
            // never replaced.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027097)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027097)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// BackgroundColor is exposed only as paired get_ and set_ methods, so C# code calls them
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027096)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color get_BackgroundColor();
        /// <summary>
        /// As with set_Image, the ref In/Out parameter lets the native side change the caller's
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027096)]
        void set_BackgroundColor([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Color p0);
        /// <summary>
        /// Returns/sets whether BMPs are saved in RLE compression (8 and 24 bit only).
        /// </summary>
        [DispId(1745027095)]
        bool BMPUseRLECompression
        {
            // Applies only to 8- and 24-bit saves.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027095)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027095)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets the maximum error propagated to neighboring pixels during a Dither operation.
        /// </summary>
        [DispId(1745027094)]
        int DitherErrorMax
        {
            // Larger values spread more error to neighbouring pixels during a dither.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027094)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027094)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets which HBITMAP method to use when converting images to a bitmap.
        /// </summary>
        [DispId(1745027093)]
        ImgX_HBITMAPTypes HBITMAPType
        {
            // Selects the conversion path for bitmaps handed to GDI.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027093)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027093)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Returns/sets whether to save PNG images in interlaced format.
        /// </summary>
        [DispId(1745027092)]
        bool PNGInterlaced
        {
            // Affects saving only; reading handles both layouts.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027092)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027092)]
            [param: In]
            set;
        }
        [DispId(1745027091)]
        bool JPGConcatKey
        {
            // Saved along with the other JPG save settings.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027091)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027091)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets the type of Discrete Cosine Transform (DCT) to use when loading and saving JPG files.
        /// </summary>
        [DispId(1745027090)]
        ImgX_JPGDCT JPGDCT
        {
            // Used on both load and save, so a change also affects later imports.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027090)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027090)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/Sets whether JPG data is to be saved in progressive scan order (True) or baseline scan order (False).
        /// </summary>
        [DispId(1745027089)]
        bool JPGProgressive
        {
            // True writes a progressive scan order and false a baseline one; with
            // FireProgressEvent set, progress fires on each scan.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027089)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027089)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/Sets JPG compression Quality.
        /// </summary>
        [DispId(1745027088)]
        int JPGQuality
        {
            // The quality level used when saving JPGs.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027088)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027088)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets the amount of JPG decompression edge smoothing.
        /// </summary>
        [DispId(1745027087)]
        int JPGSmoothing
        {
            // Affects decompression only.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027087)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027087)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets the read gamma for display of PNG Images.
        /// </summary>
        [DispId(1745027086)]
        double PNGGammaRead
        {
            // The read gamma applies to display, while PNGGammaWrite is what gets stored in saved
            // files.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027086)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027086)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets the gamma saved with PNG Images.
        /// </summary>
        [DispId(1745027085)]
        double PNGGammaWrite
        {
            // Stored in saved PNG files.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027085)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027085)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets the Compression Type to use when TIF files are loaded and saved from a disk.
        /// </summary>
        [DispId(1745027084)]
        ImgX_TIFCompressionTypes TIFCompression
        {
            // Applies to both loading and saving TIF files.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027084)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027084)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Returns/sets the password to use when saving and reading TLA Files.
        /// </summary>
        [DispId(1745027083)]
        string TLAPassword
        {
            // Marshalled as a BSTR both ways; the getter returns the password to any caller
            // holding the interface.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027083)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027083)]
            set;
        }
        /// <summary>
        /// Sets the default Width of Windows Meta File (WMF) Images if the save images are placeable WMF Files.
        /// </summary>
        [DispId(1745027082)]
        int WMFDefaultWidth
        {
            // Width and height apply only when WMFPlaceable is true, or always when
            // WMFForceDefaultDims is set.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027082)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027082)]
            [param: In]
            set;
        }
        /// <summary>
        /// Sets the default Height of Windows Meta File (WMF) Images if the save images are placeable WMF Files.
        /// </summary>
        [DispId(1745027081)]
        int WMFDefaultHeight
        {
            // Paired with WMFDefaultWidth.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027081)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027081)]
            [param: In]
            set;
        }
        /// <summary>
        /// Sets whether to force WMF save to use default dimensions.
        /// </summary>
        [DispId(1745027080)]
        bool WMFForceDefaultDims
        {
            // Overrides the image size on WMF save.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027080)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027080)]
            [param: In]
            set;
        }
        /// <summary>
        /// Get/Set whether the WMF save will be placeable.
        /// </summary>
        [DispId(1745027079)]
        bool WMFPlaceable
        {
            // Governs whether WMFDefaultWidth and WMFDefaultHeight are used.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027079)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027079)]
            [param: In]
            set;
        }
        /// <summary>
        /// Enables/disables saving of embedded string information in jpegs.
        /// </summary>
        [DispId(1745027078)]
        bool JPGFormatTags
        {
            // Turns the embedded text tags in saved JPGs on or off.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027078)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027078)]
            [param: In]
            set;
        }
        [DispId(1745027077)]
        bool UpdateOnFileSave
        {
            // A save-time switch like the format settings around it.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027077)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027077)]
            [param: In]
            set;
        }
        /// <summary>
        /// Indicate the JPG file marker(s) to save to the JPG file.
        /// </summary>
        [DispId(1745027076)]
        ImgX_JPGMarkerTypes JPGMarkersToSave
        {
            // A set of marker kinds to write to the JPG file.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027076)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027076)]
            [param: In]
            set;
        }
        /// <summary>
        /// When true will fire ImgXProgress event during each progressive scan.
        /// </summary>
        [DispId(1745027075)]
        bool FireProgressEvent
        {
            // FireProgressEvent and FireChangedEvent control events raised on the native side;
            // with both false, no progress or change notices reach the caller during loads.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027075)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027075)]
            [param: In]
            set;
        }
        /// <summary>
        /// When true will fire ImgXChanged() event during load operations.
        /// </summary>
        [DispId(1745027074)]
        bool FireChangedEvent
        {
            // Applies during load operations.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027074)]
            [param: In]
            set;
        }
        /// <summary>
        /// Turn on or Turn off Antialiasing during Rendering to the forms DC.
        /// </summary>
        [DispId(1745027073)]
        bool AntialiasDisplay
        {
            // Applies to rendering to the form's DC.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027073)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027073)]
            [param: In]
            set;
        }
        /// <summary>
        /// Returns/sets which resolution/size is to load for Kodak Photo CD files.
        /// </summary>
        [DispId(1745027072)]
        ImgX_PCDResolution PCDResolution
        {
            // Picks which stored resolution is loaded from a Photo CD file.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027072)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027072)]
            [param: In]
            set;
        }
        /// <summary>
        /// Get or set the InternetOptionFlags property to indicate which settings to apply during open of remote images.
        /// </summary>
        [DispId(1745027137)]
        ImgX_InternetOptionFlags InternetOptionFlags
        {
            // These DispIds sit above the block counting down from 1745027119, but the member
            // order, not the DispId value, fixes the slot.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027137)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027137)]
            [param: In]
            set;
        }
        /// <summary>
        /// Get or set whether error dialogs are hidden during open of remote images.
        /// </summary>
        [DispId(1745027136)]
        bool InternetHideErrorDialog
        {
            // When true, failures opening remote images raise no dialog, so callers must handle
            // the error themselves.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027136)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027136)]
            [param: In]
            set;
        }
    }
}
