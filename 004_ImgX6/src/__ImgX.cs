/*
 * Declares two dispatch-only COM interfaces and four managed delegates. __ImgX carries
 * notifications: a progress percentage with a description, URL byte counts, change notices, a
 * per-point coordinate callback, and a per-page loaded image. __ImgX_Channels carries a single
 * request that hands back an ImgX reference. Several of these methods take Cancel, coordinates or
 * an image by ref, so a value written by whoever implements the method travels back to the caller.
 * The delegates mirror the signatures of CurrentImageChanged, Changed, CustomTransform and
 * GetImgX, so a matching managed method can be bound to each.
 */
namespace ImgX6 {
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceIsIDispatch means calls go through IDispatch by DispId rather than through vtable
    /// slots. Member order here does not matter, but each DispId value must stay as declared.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    [System.Runtime.InteropServices.Guid("F9C47489-6FB2-49D3-9305-1F58337E3067")]
    public interface __ImgX {
        /// <summary>
        /// Cancel is an In/Out ref bool. Setting it inside the implementation hands the new value
        /// back to the unmanaged caller when the method returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Progress([System.Runtime.InteropServices.In()] int Percent, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Description, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool Cancel);
        
        /// <summary>
        /// Reports two int byte counts and uses the same ref Cancel mechanism as Progress.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProgressURL(
                    [System.Runtime.InteropServices.In()] int BytesRead, 
                    [System.Runtime.InteropServices.In()] int TotalBytes, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool Cancel);
        
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Changed();
        
        /// <summary>
        /// Takes no arguments, as Changed does, so it delivers nothing beyond the fact that the
        /// call was made.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CurrentImageChanged();
        
        /// <summary>
        /// CurrentX and CurrentY arrive by value. FromX and FromY are In/Out doubles, so the values
        /// the implementation assigns to them are what the caller reads back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CustomTransform(
                    [System.Runtime.InteropServices.In()] double CurrentX, 
                    [System.Runtime.InteropServices.In()] double CurrentY, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref double FromX, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref double FromY);
        
        /// <summary>
        /// Image is an In/Out ref interface pointer. The implementation may therefore replace the
        /// image it was given, and it can also set Cancel.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadedImage(
                        [System.Runtime.InteropServices.In()] int Page, 
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ImgX6.ImgX_Image Image, 
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref bool Cancel);
    }
    
    /// <summary>
    /// Is a separate dispatch-only interface with its own Guid and a single member.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    [System.Runtime.InteropServices.Guid("35415B96-56EE-4F2F-95D0-6095A46B1AC5")]
    public interface __ImgX_Channels {
        /// <summary>
        /// ImgX is passed as an In/Out ref interface, so assigning it inside the implementation
        /// hands an ImgX reference back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetImgX([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ImgX6.ImgX ImgX);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of anything exported to COM. They exist only for
    /// managed code binding handlers, and each delegate's parameters must stay identical to the
    /// interface method it mirrors.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __ImgX_CurrentImageChangedEventHandler();
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __ImgX_ChangedEventHandler();
    /// <summary>
    /// Repeats CustomTransform's in and ref parameters exactly, so a handler writes FromX and FromY
    /// the same way an implementation of the interface method would.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __ImgX_CustomTransformEventHandler(
                [System.Runtime.InteropServices.In()] double CurrentX, 
                [System.Runtime.InteropServices.In()] double CurrentY, 
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref double FromX, 
                [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref double FromY);
    /// <summary>
    /// Mirrors __ImgX_Channels.GetImgX, including its In/Out ref ImgX parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void __ImgX_Channels_GetImgXEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ImgX6.ImgX ImgX);
}
