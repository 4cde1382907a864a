/*
 * Declares an imported COM interface of image distortion operations carried out by an unmanaged
 * object, plus a BackgroundColor property exposed as a get and set method pair. Every operation
 * ends with an optional UndoText string. Most take numeric amounts, radii or periods, with
 * optional int OffsetX and OffsetY that default to 0. Operations that need a style take it as an
 * ImgX enum, except Wow, which takes a plain int. Calls bind to vtable slots in declaration order,
 * as for any imported interface without an InterfaceType attribute.
 */
namespace ImgX6 {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("3F9AF015-2F2C-4F76-A4E8-CE1FD2A932C3")]
    [System.Runtime.InteropServices.TypeLibType((short)4304)]
    public interface _ImgX_Transforms {
        /// <summary>
        /// Together with set_BackgroundColor, this forms a property pair. SpecialName and the
        /// shared DispId tie the two methods to one COM property, which C# callers see as two
        /// explicit methods. The getter returns an ImgX_Color interface.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(1745027073)]
        ImgX6.ImgX_Color get_BackgroundColor();
        
        /// <summary>
        /// The new colour is passed as an In/Out ref interface pointer. The caller therefore needs
        /// a variable, not a call expression, and that variable may hold a different object
        /// afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(1745027073)]
        void set_BackgroundColor([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ImgX6.ImgX_Color p0);
        
        /// <summary>
        /// Takes only the optional UndoText, so Process() compiles with no arguments and sends the
        /// UndoText default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809347)]
        void Process([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// MaxRadius and MaxAngleOffset are required doubles. A call such as Spin(40.0, 90.0) sends
        /// OffsetX 0, OffsetY 0 and the UndoText default, all values baked into the caller when it
        /// is compiled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809348)]
        void Spin([System.Runtime.InteropServices.InAttribute()] double MaxRadius, [System.Runtime.InteropServices.InAttribute()] double MaxAngleOffset, [System.Runtime.InteropServices.InAttribute()] int OffsetX = 0, [System.Runtime.InteropServices.InAttribute()] int OffsetY = 0, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// Adds a required double Periods after the two values Spin takes. The optional offsets and
        /// UndoText follow in the same order and with the same defaults.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809349)]
        void SpinWave([System.Runtime.InteropServices.InAttribute()] double MaxRadius, [System.Runtime.InteropServices.InAttribute()] double MaxAngleOffset, [System.Runtime.InteropServices.InAttribute()] double Periods, [System.Runtime.InteropServices.InAttribute()] int OffsetX = 0, [System.Runtime.InteropServices.InAttribute()] int OffsetY = 0, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// Takes a single required double MaxRadius, followed by the usual optional offsets and
        /// UndoText.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809350)]
        void Lens([System.Runtime.InteropServices.InAttribute()] double MaxRadius, [System.Runtime.InteropServices.InAttribute()] int OffsetX = 0, [System.Runtime.InteropServices.InAttribute()] int OffsetY = 0, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// Has Spin's shape, with a double Amount in place of MaxAngleOffset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809351)]
        void Pinch([System.Runtime.InteropServices.InAttribute()] double MaxRadius, [System.Runtime.InteropServices.InAttribute()] double Amount, [System.Runtime.InteropServices.InAttribute()] int OffsetX = 0, [System.Runtime.InteropServices.InAttribute()] int OffsetY = 0, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// Takes only a required double Amount and the optional UndoText; it has no offset
        /// parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809352)]
        void Random([System.Runtime.InteropServices.InAttribute()] double Amount, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// Style is typed as ImgX_TransformDirection, so only values of that enum, or explicit
        /// casts to it, compile. Both Offset1 and Offset2 are required ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809353)]
        void LineSlice([System.Runtime.InteropServices.InAttribute()] ImgX6.ImgX_TransformDirection Style, [System.Runtime.InteropServices.InAttribute()] int Offset1, [System.Runtime.InteropServices.InAttribute()] int Offset2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// Shares LineSlice's direction enum. MaxOffset here is an int, whereas Wave takes a
        /// double, so a fractional value must be cast, and the cast truncates toward zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809354)]
        void ZigZag([System.Runtime.InteropServices.InAttribute()] ImgX6.ImgX_TransformDirection Style, [System.Runtime.InteropServices.InAttribute()] int MaxOffset, [System.Runtime.InteropServices.InAttribute()] double Periods, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// Style is typed as ImgX_WaveTransformStyles. MaxOffset and Periods are both required
        /// doubles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809355)]
        void Wave([System.Runtime.InteropServices.InAttribute()] ImgX6.ImgX_WaveTransformStyles Style, [System.Runtime.InteropServices.InAttribute()] double MaxOffset, [System.Runtime.InteropServices.InAttribute()] double Periods, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// Unlike Spin, Lens and Pinch, this method takes MaxRadius and Amount as ints. A caller
        /// holding 12.5 must cast it, and (int)12.5 sends 12. DampenStyle is typed as
        /// ImgX_RippleTransformStyles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809356)]
        void Ripple([System.Runtime.InteropServices.InAttribute()] ImgX6.ImgX_RippleTransformStyles DampenStyle, [System.Runtime.InteropServices.InAttribute()] int MaxRadius, [System.Runtime.InteropServices.InAttribute()] int Amount, [System.Runtime.InteropServices.InAttribute()] double Periods, [System.Runtime.InteropServices.InAttribute()] int OffsetX = 0, [System.Runtime.InteropServices.InAttribute()] int OffsetY = 0, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// Only Style is required. OffsetX and OffsetY default to 0 as they do elsewhere, so
        /// Offset(style) sends 0 for both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809357)]
        void Offset([System.Runtime.InteropServices.InAttribute()] ImgX6.ImgX_OffsetTransformStyles Style, [System.Runtime.InteropServices.InAttribute()] int OffsetX = 0, [System.Runtime.InteropServices.InAttribute()] int OffsetY = 0, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// Style is a plain int rather than an enum, so the compiler accepts any int value here and
        /// the range is enforced, if at all, by the unmanaged side. MaxRadius is a required int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809358)]
        void Wow([System.Runtime.InteropServices.InAttribute()] int Style, [System.Runtime.InteropServices.InAttribute()] int MaxRadius, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// SizeX and SizeY default to 3 when omitted. Supplying only SizeY requires a named
        /// argument, because SizeX comes first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809359)]
        void Marble([System.Runtime.InteropServices.InAttribute()] double Amount, [System.Runtime.InteropServices.InAttribute()] double SizeX = 3, [System.Runtime.InteropServices.InAttribute()] double SizeY = 3, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// Has exactly the same parameter list and defaults as Marble.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809360)]
        void Perlin([System.Runtime.InteropServices.InAttribute()] double Amount, [System.Runtime.InteropServices.InAttribute()] double SizeX = 3, [System.Runtime.InteropServices.InAttribute()] double SizeY = 3, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// BumpMapImage is an In/Out ref interface pointer. The caller's variable may refer to a
        /// different ImgX_Image after the call, and a property or call expression cannot be passed
        /// directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809361)]
        void BumpMap([System.Runtime.InteropServices.InAttribute()] double Amount, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ImgX6.ImgX_Image BumpMapImage, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
        
        /// <summary>
        /// Takes only the optional UndoText. Any other input this operation uses cannot come
        /// through this signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809362)]
        void Custom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UndoText = "");
    }
}
