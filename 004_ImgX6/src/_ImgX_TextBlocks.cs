/*
 * Declares an imported COM collection interface whose items are ImgX_TextBlock objects added under
 * a string key with their text. Items can be removed, the collection can be cleared, and C#
 * foreach can walk it because the interface extends IEnumerable. Every call is forwarded through
 * COM interop to the unmanaged object.
 */
namespace ImgX6 {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType((short)4304)]
    [System.Runtime.InteropServices.Guid("6A9DA6D6-7F6F-4768-AAC0-0F015AE01C9D")]
    public interface _ImgX_TextBlocks : System.Collections.IEnumerable {
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809345)]
        ImgX6.ImgX_TextBlock Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        /// <summary>
        /// IndexKey is marshalled as a VARIANT, so any value compiles here; which kinds of value
        /// the unmanaged side accepts is decided there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809346)]
        void Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object IndexKey);
        
        /// <summary>
        /// Returns a VARIANT, so the caller gets an object whose type it must check before using
        /// it.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809347)]
        object Clear();
        
        /// <summary>
        /// DispId -4 is the standard COM identifier for a collection's enumerator. The
        /// EnumeratorToEnumVariantMarshaler wraps the IEnumVARIANT that comes back as a managed
        /// IEnumerator, which is what foreach over this interface uses. FHidden keeps the member
        /// out of type-library browsing.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
            ", Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        System.Collections.IEnumerator GetEnumerator();
    }
}
