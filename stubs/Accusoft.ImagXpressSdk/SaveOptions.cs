// Stand-in for the vendor imaging SDK Accusoft.ImagXpressSdk: save options (format and TIFF
// compression).
namespace Accusoft.ImagXpressSdk
{
    public class SaveOptions
    {
        private readonly TiffOptions tiff = new TiffOptions();

        public ImageXFormat Format { get; set; }

        public TiffOptions Tiff
        {
            get { return tiff; }
        }
    }

    public class TiffOptions
    {
        public Compression Compression { get; set; }
    }
}
