/*
 * Declares the dual COM interface for colors addressed by an int index. get_Color and set_Color
 * form one indexed property under a single DispId. Add, Remove, Simple and Rainbow are separate
 * methods, each with its own DispId.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C4656F3B-ABAA-407A-B9F3-895CFD9EFF4A"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _ImgX_GradientColors
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color get_Color([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68020002)]
        void set_Color([In] int Index, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color p1);
        /// <summary>
        /// Color goes by reference, so the COM side may replace the caller's object. Percent is a
        /// double with no default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color, [In] double Percent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        void Remove([In] int Index);
        /// <summary>
        /// Both colors go by reference, and Rainbow below takes no arguments at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        void Simple([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color1, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color Color2);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        void Rainbow();
    }
}
