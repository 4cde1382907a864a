/*
 * Declares a COM interface for reading and writing page-grouping settings held by an unmanaged
 * object: a grouping rule, a delimiter flag, a page count and a barcode type and value. Each
 * property is forwarded to the COM object in declaration order, and CopyFrom takes another object
 * of the same interface.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID the runtime asks the COM object for when it is cast to this
    /// type, so changing it breaks that cast.
    /// </summary>
    [Guid("A0002013-0000-48FF-9197-57B7554849BA"), TypeLibType((short) 0x10c0)]
    [ComImport]
    public interface IImageGroupingParams
    {
        [DispId(1)]
        PagesGroupingEnum GroupingRule { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][param: In]set; }

        [DispId(2)]
        bool DeleteDelimiters { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][param: In]set; }

        [DispId(3)]
        int PagesCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][param: In]set; }

        [DispId(4)]
        BarcodeTypeEnum BarcodeType { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)][param: In]set; }

        /// <summary>
        /// The string crosses to unmanaged code as a BSTR in both directions.
        /// </summary>
        [DispId(5)]
        string BarcodeValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)][return: MarshalAs(UnmanagedType.BStr)]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)][param: MarshalAs(UnmanagedType.BStr), In]set; }

        [DispId(50), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([MarshalAs(UnmanagedType.Interface), In] IImageGroupingParams From);
    }
}
