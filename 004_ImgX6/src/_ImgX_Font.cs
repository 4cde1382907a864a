/*
 * Declares the dual COM interface exposing BackColor as a get method and a set method.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("857FDEA2-7910-4347-9E49-256F07A2ACE1")]
    public interface _ImgX_Font
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6802000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImgX_Color get_BackColor();
        /// <summary>
        /// The setter shares the getter's DispId, as a COM property put does. It takes the color by
        /// reference, so C# callers call set_BackColor(ref c) directly instead of using property
        /// syntax.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6802000a)]
        void set_BackColor([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color p0);
    }
}
