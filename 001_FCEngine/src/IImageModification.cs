/*
 * Declares a COM interface with two settings passed to an unmanaged object: a clip region given as
 * an IRegion interface pointer and a double stretch ratio, read and written through dispatch IDs 1
 * and 2.
 */
namespace FCEngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x10c0), Guid("A0002059-0000-48FF-9197-57B7554849BA")]
    public interface IImageModification
    {
        [DispId(1)]
        IRegion ClipRegion { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)]set; }

        [DispId(2)]
        double StretchRatio { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][param: In]set; }
    }
}
