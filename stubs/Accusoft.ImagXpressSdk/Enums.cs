// Stand-in for the vendor imaging SDK Accusoft.ImagXpressSdk: the enums that 018 ImageEn names.
namespace Accusoft.ImagXpressSdk
{
    public enum ImageXFormat
    {
        Unknown = 0,
        Bmp = 1,
        Jpeg = 3,
        Tiff = 7,
    }

    public enum Compression
    {
        NoCompression = 0,
        CCITTGroup4 = 3,
        LZW = 5,
        Deflate = 6,
    }

    /// <summary>Flow: the merged image is laid at the top left of the area and cut at its edges.</summary>
    public enum MergeSize
    {
        Flow = 0,
    }

    /// <summary>Normal: merged pixels replace the pixels below them.</summary>
    public enum MergeStyle
    {
        Normal = 0,
    }
}
