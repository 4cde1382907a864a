/*
 * Declares a COM interface exposing two nested settings objects, an IImageGroupingParams and an
 * IImageLoadingParams. Each is read or replaced as a COM interface pointer rather than as managed
 * data.
 */
namespace FCEngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("A0002047-0000-48FF-9197-57B7554849BA"), ComImport, TypeLibType((short) 0x10c0)]
    public interface IImageImportParams
    {
        [DispId(1)]
        IImageGroupingParams ImageGroupingParams { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][param: MarshalAs(UnmanagedType.Interface), In]set; }
        [DispId(2)]
        IImageLoadingParams ImageLoadingParams { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.Interface)]set; }
    }
}
