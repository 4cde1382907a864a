// Stands in for the THB imaging component: THBImageEdit (load a frame of an image file, tell and change its
// colour depth, save it as TIFF or JPEG) and the enums its callers pass. Work is done over System.Drawing
// and LibTiff.NET. The License value is kept as given; this stand-in has no unlock of its own.
using System;
using System.Drawing.Imaging;
using System.IO;
using StandIn.Imaging;

namespace THB
{
    public enum thbImgFormat
    {
        Image_All = 0,
        Image_BMP = 1,
        Image_JPEG = 2,
        Image_TIF = 3,
        Image_PNG = 4,
        Image_GIF = 5
    }

    /// <summary>Values are the bit counts.</summary>
    public enum thbBitsPerPixel
    {
        bpp1 = 1,
        bpp4 = 4,
        bpp8 = 8,
        bpp16 = 16,
        bpp24 = 24,
        bpp32 = 32
    }

    public enum thbTIFFCompression
    {
        ImgTIFFCompressionNone = 0,
        ImgTIFFCompressionLZW = 1,
        ImgTIFFCompressionCCITT4 = 2,
        ImgTIFFCompressionJPEG = 3
    }

    public enum thbDither
    {
        ditNone = 0,
        ditErrorDiffusion_FloydSteinberg = 1
    }

    public class thbFileFormatSettings
    {
        private thbTIFFCompression mobjTIFFCompression = thbTIFFCompression.ImgTIFFCompressionLZW;

        /// <summary>Compression used when a picture is saved as TIFF.</summary>
        public thbTIFFCompression TIFFCompression
        {
            get { return mobjTIFFCompression; }
            set { mobjTIFFCompression = value; }
        }
    }

    public class thbColor
    {
        private readonly THBImageEdit mobjOwner;

        internal thbColor(THBImageEdit Owner)
        {
            mobjOwner = Owner;
        }

        /// <summary>Changes the colour depth of the loaded picture; Dither applies when reducing to black and white.</summary>
        public void ConvertToBPP(thbBitsPerPixel BitsPerPixel, thbDither Dither, bool Optimize)
        {
            mobjOwner.LoadedPage().ToDepth((int)BitsPerPixel, Dither != thbDither.ditNone);
        }
    }

    public class THBImageEdit : IDisposable
    {
        private string mstrLicense = "";
        private bool mbDrawQualityHigh;
        private bool mbCacheOn;
        private int miFrameIndex;
        private PageImage mobjPage;
        private readonly thbFileFormatSettings mobjFileFormatSettings = new thbFileFormatSettings();
        private readonly thbColor mobjColor;

        public THBImageEdit()
        {
            mobjColor = new thbColor(this);
        }

        public string License
        {
            get { return mstrLicense; }
            set { mstrLicense = value; }
        }

        public thbFileFormatSettings FileFormatSettings
        {
            get { return mobjFileFormatSettings; }
        }

        public thbColor Color
        {
            get { return mobjColor; }
        }

        public void SetDrawQualityHigh(bool Value)
        {
            mbDrawQualityHigh = Value;
        }

        public void SetCacheOn(bool Value)
        {
            mbCacheOn = Value;
        }

        /// <summary>Number of pages in the file; throws when the file is missing or not a picture.</summary>
        public int GetFrameCount(string FileName)
        {
            if (!File.Exists(FileName))
                throw new FileNotFoundException("Could not find file '" + FileName + "'.", FileName);
            return PageImage.PageCount(FileName);
        }

        /// <summary>Zero-based page that the next LoadPictureFromFile reads.</summary>
        public void SetFrameIndex(int Index)
        {
            miFrameIndex = Index;
        }

        public void LoadPictureFromFile(string FileName, thbImgFormat Format)
        {
            if (!File.Exists(FileName))
                throw new FileNotFoundException("Could not find file '" + FileName + "'.", FileName);
            mobjPage = PageImage.Read(FileName, miFrameIndex);
        }

        public thbBitsPerPixel GetBitsPerPixel()
        {
            int bits = LoadedPage().BitsPerPixel;
            if (bits <= 1) return thbBitsPerPixel.bpp1;
            if (bits <= 4) return thbBitsPerPixel.bpp4;
            if (bits <= 8) return thbBitsPerPixel.bpp8;
            if (bits <= 16) return thbBitsPerPixel.bpp16;
            if (bits <= 24) return thbBitsPerPixel.bpp24;
            return thbBitsPerPixel.bpp32;
        }

        public void SavePictureToFile(string FileName, thbImgFormat Format)
        {
            PageImage page = LoadedPage();
            switch (Format)
            {
                case thbImgFormat.Image_TIF:
                    TiffPageCompression compression = TiffPageCompression.Lzw;
                    if (mobjFileFormatSettings.TIFFCompression == thbTIFFCompression.ImgTIFFCompressionCCITT4)
                        compression = TiffPageCompression.Group4;
                    else if (mobjFileFormatSettings.TIFFCompression == thbTIFFCompression.ImgTIFFCompressionJPEG)
                        compression = TiffPageCompression.Jpeg;
                    PageImage.SaveTiff(FileName, new[] { page }, compression);
                    break;
                case thbImgFormat.Image_JPEG:
                    page.Save(FileName, ImageFormat.Jpeg, 90);
                    break;
                case thbImgFormat.Image_BMP:
                    page.Save(FileName, ImageFormat.Bmp, 0);
                    break;
                case thbImgFormat.Image_PNG:
                    page.Save(FileName, ImageFormat.Png, 0);
                    break;
                case thbImgFormat.Image_GIF:
                    page.Save(FileName, ImageFormat.Gif, 0);
                    break;
                default:
                    throw new ArgumentException("No file format named to save to.", "Format");
            }
        }

        /// <summary>Drops the loaded picture.</summary>
        public void Clear()
        {
            mobjPage = null;
            miFrameIndex = 0;
        }

        public void Dispose()
        {
            Clear();
        }

        internal PageImage LoadedPage()
        {
            if (mobjPage == null)
                throw new InvalidOperationException("No picture is loaded.");
            return mobjPage;
        }
    }
}
