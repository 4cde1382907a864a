using System;
using System.Runtime.InteropServices;

namespace ImgX6
{
    [ComImport]
    [Guid("1978CBC6-E774-423D-AE8C-7937B15A609B")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ImgX_IPTC___v0 : System.Collections.IEnumerable
    {
        [DispId(1610809346)]
        bool ContainsIPTC();

        /// <summary>
        /// DispId 0 makes this the default member. Index picks among several tags sharing one ID
        /// and defaults to the first, 0.
        /// </summary>
        [DispId(0)]
        ImgX_IPTCTag this[[In] ImgX_IPTCTagIDs ID, [In] int Index = 0] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DispId -4 is the standard COM enumerator slot; the custom marshaler turns the returned
        /// IEnumVARIANT into a .NET IEnumerator so foreach works.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(1745027072)]
        int Count { [DispId(1745027072)] get; }

        [DispId(1610809348)]
        void PopulateStandardTags([In] bool RemoveUnusedTags = false);

        [DispId(1610809352)]
        ImgX_IPTCTagIDs ConvertDescriptionToID([In, MarshalAs(UnmanagedType.BStr)] string Tag);

        /// <summary>
        /// Section defaults to 2 and Index to 0. The bool result reports whether the tag was added.
        /// </summary>
        [DispId(1610809359)]
        bool Add([In] ImgX_IPTCTagIDs ID, [In] int Index = 0, [In] int Section = 2, [In, MarshalAs(UnmanagedType.BStr)] string Description = "");

        /// <summary>
        /// The tag is passed by reference, so the caller's variable may be changed by the call.
        /// </summary>
        [DispId(1610809360)]
        bool Remove([In, MarshalAs(UnmanagedType.Interface), Out] ref ImgX_IPTCTag Tag);

        [DispId(1610809361)]
        void Clear();

        /// <summary>
        /// Read and written under one DispId, so the getter and setter are a single COM property.
        /// </summary>
        [DispId(1745027081)]
        bool SaveIPTCChanges { [DispId(1745027081)] get; [DispId(1745027081)] [param: In] set; }
    }
}
