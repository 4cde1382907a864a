/*
 * Declares a COM interface of processing settings: a rotation value, mirror and invert flags, an
 * integer garbage size, and texture and local-skew flags. CopyFrom takes another instance of the
 * same interface. Each call goes to the COM object through its vtable in declaration order.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("A0002045-0000-48FF-9197-57B7554849BA"), ComImport, TypeLibType((short) 0x10c0)]
    public interface IImageProcessingParams
    {
        [DispId(1)]
        RotationTypeEnum RotationType { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        [DispId(2)]
        bool MirrorHorizontal { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        [DispId(3)]
        bool Invert { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        /// <summary>
        /// There is no range check here, so zero or negative values reach the COM object unchanged.
        /// </summary>
        [DispId(4)]
        int GarbageSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        [DispId(5)]
        bool RemoveTexture { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)][param: In]set; }

        [DispId(6)]
        bool ProhibitCorrectLocalSkew { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)][param: In]set; }

        /// <summary>
        /// Member order matters, because moving CopyFrom or any property changes the vtable slots
        /// that the unmanaged object expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In] IImageProcessingParams From);
    }
}
