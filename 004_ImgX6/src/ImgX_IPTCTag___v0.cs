using System.Runtime.InteropServices;

namespace ImgX6
{
    /// <summary>
    /// Hidden interface for a single IPTC tag; ID, Description, Index and Section are read-only, so
    /// only Text can be edited.
    /// </summary>
    [ComImport]
    [Guid("83B96AD4-1AB9-4BFA-9A9A-1F5AC7545278")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ImgX_IPTCTag___v0
    {
        [DispId(1745027075)]
        ImgX_IPTCTagIDs ID { [DispId(1745027075)] get; }

        /// <summary>
        /// Text is passed both ways as a BSTR and is the only writable member.
        /// </summary>
        [DispId(1745027074)]
        string Text
        {
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027074)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027073)]
        string Description { [DispId(1745027073)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Index separates repeated tags that share one ID, matching the Index argument of the IPTC
        /// indexer.
        /// </summary>
        [DispId(1745027072)]
        int Index { [DispId(1745027072)] get; }

        [DispId(1745027076)]
        int Section { [DispId(1745027076)] get; }
    }
}
