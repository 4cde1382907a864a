/*
 * Declares a COM interface of image settings: a rotation value, a set of boolean flags and two
 * integer resolutions. Every get and set is forwarded to the COM object through its vtable in
 * declaration order, and each member also carries a dispatch ID for late-bound callers. A block of
 * flags is marked hidden in the type library. CopyFrom takes another instance of the same
 * interface.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means the runtime wraps an unmanaged object behind this type, and no managed body
    /// exists. Member order sets the vtable slots, with each property's get and set taking adjacent
    /// slots, so reordering members misroutes every later call.
    /// </summary>
    [Guid("A0002012-0000-48FF-9197-57B7554849BA"), TypeLibType((short) 0x10c0), ComImport]
    public interface IImageLoadingParams
    {
        /// <summary>
        /// The enum is marshalled as its underlying integer value.
        /// </summary>
        [DispId(1)]
        RotationTypeEnum ImageRotation { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][param: In]set; }

        [DispId(2)]
        bool MirrorImage { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][param: In]set; }

        [DispId(3)]
        bool InvertImage { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][param: In]set; }

        [DispId(4)]
        bool DiscardImageColor { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        [DispId(5)]
        bool RemoveGarbage { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        [DispId(6)]
        bool AutocorrectResolution { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        [DispId(8)]
        bool CorrectSkewByBlackSquares { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        [DispId(9)]
        bool CorrectSkewByBlackSeparators { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)][param: In]set; }

        [DispId(10)]
        bool CorrectSkewByText { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)][param: In]set; }

        /// <summary>
        /// The declaration does not link this flag to XResolutionToOverwrite and
        /// YResolutionToOverwrite. Each one is a separate call, so setting all three takes three
        /// calls.
        /// </summary>
        [DispId(13)]
        bool OverwriteResolution { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(13)][param: In]set; }

        /// <summary>
        /// There is no range check on the managed side, so zero, negative or very large values are
        /// passed to the COM object unchanged.
        /// </summary>
        [DispId(14)]
        int XResolutionToOverwrite { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(14)][param: In]set; }

        [DispId(15)]
        int YResolutionToOverwrite { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(15)][param: In]set; }

        /// <summary>
        /// FHidden hides this property and the next four from type-library browsers, but they stay
        /// callable both by vtable and by dispatch ID.
        /// </summary>
        [DispId(0x2d)]
        bool OverwriteResolutionCompatableMode { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x2d)]get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x2d)][param: In]set; }

        [DispId(0x2e)]
        bool ConvertToGray { [DispId(0x2e), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]get; [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)][param: In]set; }

        [DispId(0x2f)]
        bool CompressColorComponents { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x2f)]get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x2f)][param: In]set; }

        [DispId(0x30)]
        bool UseFastBinarization { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x30)]get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x30), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        [DispId(0x31)]
        bool TreatImageAsPhoto { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x31), TypeLibFunc(TypeLibFuncFlags.FHidden)]get; [DispId(0x31), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        /// <summary>
        /// Dispatch ID 50 is set apart from the property IDs. The grouping and processing
        /// interfaces also use 50 for their own CopyFrom, each taking its own interface type.
        /// </summary>
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] IImageLoadingParams From);
        /// <summary>
        /// This property is also hidden. It must stay after CopyFrom even though its dispatch ID
        /// follows the hidden block, because moving it would shift the vtable slots.
        /// </summary>
        [DispId(0x33)]
        bool UseVersion9Binarization { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x33), MethodImpl(MethodImplOptions.InternalCall)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33), TypeLibFunc(TypeLibFuncFlags.FHidden)][param: In]set; }
    }
}
