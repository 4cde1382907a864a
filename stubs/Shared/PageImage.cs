// Shared by the stand-ins for the THB imaging component, the TiffDLL 5.0 conversion component and the OCR
// SDK's entry points (each links this file): one page of an image file as 32-bit pixels, read and written through System.Drawing,
// and through LibTiff.NET for TIFF (multi-page, CCITT group 4), which Mono's System.Drawing cannot write.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using BitMiracle.LibTiff.Classic;

namespace StandIn.Imaging
{
    internal enum TiffPageCompression
    {
        Group4,
        Lzw,
        Jpeg
    }

    internal class PageImage
    {
        public int Width;
        public int Height;
        /// <summary>ARGB pixels, row by row from the top.</summary>
        public int[] Pixels;
        /// <summary>Bits per pixel of the page as stored in its file (1 for black and white).</summary>
        public int BitsPerPixel;
        public float XResolution;
        public float YResolution;

        public bool IsBilevel { get { return BitsPerPixel == 1; } }

        #region Reading
        public static bool IsTiff(string File)
        {
            byte[] head = new byte[4];
            using (FileStream fs = System.IO.File.OpenRead(File))
            {
                if (fs.Read(head, 0, 4) < 4)
                    return false;
            }
            return (head[0] == 0x49 && head[1] == 0x49 && head[2] == 42) || (head[0] == 0x4D && head[1] == 0x4D && head[3] == 42);
        }

        public static int PageCount(string File)
        {
            if (IsTiff(File))
            {
                using (Tiff tif = OpenTiff(File, "r"))
                {
                    return tif.NumberOfDirectories();
                }
            }
            using (Image img = Image.FromStream(new MemoryStream(System.IO.File.ReadAllBytes(File))))
            {
                try
                {
                    return img.GetFrameCount(FrameDimension.Page);
                }
                catch
                {
                    return 1;
                }
            }
        }

        public static PageImage Read(string File, int PageIndex)
        {
            if (IsTiff(File))
                return ReadTiff(File, PageIndex);

            using (Bitmap img = new Bitmap(new MemoryStream(System.IO.File.ReadAllBytes(File))))
            {
                if (PageIndex > 0)
                    img.SelectActiveFrame(FrameDimension.Page, PageIndex);
                PageImage page = FromBitmap(img);
                page.BitsPerPixel = Image.GetPixelFormatSize(img.PixelFormat);
                return page;
            }
        }

        public static List<PageImage> ReadAll(string File)
        {
            List<PageImage> pages = new List<PageImage>();
            int count = PageCount(File);
            for (int i = 0; i < count; i++)
                pages.Add(Read(File, i));
            return pages;
        }

        private static Tiff OpenTiff(string File, string Mode)
        {
            Tiff tif = Tiff.Open(File, Mode);
            if (tif == null)
                throw new IOException("Cannot open TIFF file " + File);
            return tif;
        }

        private static PageImage ReadTiff(string File, int PageIndex)
        {
            using (Tiff tif = OpenTiff(File, "r"))
            {
                if (!tif.SetDirectory((short)PageIndex))
                    throw new ArgumentOutOfRangeException("PageIndex", "The TIFF file has no page " + PageIndex);
                PageImage page = new PageImage();
                page.Width = tif.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
                page.Height = tif.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
                FieldValue[] bits = tif.GetFieldDefaulted(TiffTag.BITSPERSAMPLE);
                FieldValue[] samples = tif.GetFieldDefaulted(TiffTag.SAMPLESPERPIXEL);
                page.BitsPerPixel = (bits == null ? 1 : bits[0].ToInt()) * (samples == null ? 1 : samples[0].ToInt());
                FieldValue[] xres = tif.GetField(TiffTag.XRESOLUTION);
                FieldValue[] yres = tif.GetField(TiffTag.YRESOLUTION);
                page.XResolution = xres == null ? 0 : xres[0].ToFloat();
                page.YResolution = yres == null ? page.XResolution : yres[0].ToFloat();
                FieldValue[] unit = tif.GetField(TiffTag.RESOLUTIONUNIT);
                if (unit != null && unit[0].ToInt() == (int)ResUnit.CENTIMETER)
                {
                    page.XResolution *= 2.54f;
                    page.YResolution *= 2.54f;
                }

                int[] raster = new int[page.Width * page.Height];
                if (!tif.ReadRGBAImageOriented(page.Width, page.Height, raster, Orientation.TOPLEFT))
                    throw new IOException("Cannot read page " + PageIndex + " of " + File);
                page.Pixels = new int[raster.Length];
                for (int i = 0; i < raster.Length; i++)
                {
                    int p = raster[i];
                    page.Pixels[i] = (Tiff.GetA(p) << 24) | (Tiff.GetR(p) << 16) | (Tiff.GetG(p) << 8) | Tiff.GetB(p);
                }
                return page;
            }
        }
        #endregion

        #region Bitmap exchange
        public static PageImage FromBitmap(Bitmap Source)
        {
            PageImage page = new PageImage();
            page.Width = Source.Width;
            page.Height = Source.Height;
            page.XResolution = Source.HorizontalResolution;
            page.YResolution = Source.VerticalResolution;
            page.BitsPerPixel = 32;
            using (Bitmap argb = new Bitmap(Source.Width, Source.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(argb))
                {
                    g.Clear(Color.White);
                    g.DrawImage(Source, new Rectangle(0, 0, Source.Width, Source.Height));
                }
                BitmapData data = argb.LockBits(new Rectangle(0, 0, argb.Width, argb.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                page.Pixels = new int[page.Width * page.Height];
                for (int y = 0; y < page.Height; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, page.Pixels, y * page.Width, page.Width);
                argb.UnlockBits(data);
            }
            return page;
        }

        public Bitmap ToBitmap()
        {
            Bitmap bmp = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < Height; y++)
                Marshal.Copy(Pixels, y * Width, data.Scan0 + y * data.Stride, Width);
            bmp.UnlockBits(data);
            if (XResolution > 0 && YResolution > 0)
                bmp.SetResolution(XResolution, YResolution);
            return bmp;
        }
        #endregion

        #region Changes
        private static int Luminance(int Pixel)
        {
            int a = (Pixel >> 24) & 0xFF;
            int r = (Pixel >> 16) & 0xFF, g = (Pixel >> 8) & 0xFF, b = Pixel & 0xFF;
            int l = (r * 299 + g * 587 + b * 114) / 1000;
            // Transparent parts count as white paper.
            return (l * a + 255 * (255 - a)) / 255;
        }

        /// <summary>Makes the page black and white, by a middle threshold or by Floyd-Steinberg error diffusion.</summary>
        public void ToBilevel(bool Dither)
        {
            int[] lum = new int[Pixels.Length];
            for (int i = 0; i < Pixels.Length; i++)
                lum[i] = Luminance(Pixels[i]);
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    int i = y * Width + x;
                    int old = lum[i];
                    int now = old < 128 ? 0 : 255;
                    Pixels[i] = now == 0 ? unchecked((int)0xFF000000) : unchecked((int)0xFFFFFFFF);
                    if (!Dither)
                        continue;
                    int err = old - now;
                    if (x + 1 < Width) lum[i + 1] += err * 7 / 16;
                    if (y + 1 < Height)
                    {
                        if (x > 0) lum[i + Width - 1] += err * 3 / 16;
                        lum[i + Width] += err * 5 / 16;
                        if (x + 1 < Width) lum[i + Width + 1] += err / 16;
                    }
                }
            }
            BitsPerPixel = 1;
        }

        /// <summary>Turns a colour page into 8-bit grey, or a grey or bilevel page into colour, keeping what it shows.</summary>
        public void ToDepth(int Bits, bool Dither)
        {
            if (Bits == 1)
            {
                ToBilevel(Dither);
                return;
            }
            if (Bits == 8)
            {
                for (int i = 0; i < Pixels.Length; i++)
                {
                    int l = Luminance(Pixels[i]);
                    Pixels[i] = unchecked((int)0xFF000000) | (l << 16) | (l << 8) | l;
                }
            }
            BitsPerPixel = Bits;
        }

        /// <summary>Turns the page clockwise by 90, 180 or 270 degrees.</summary>
        public void Rotate(int Degrees)
        {
            RotateFlipType type;
            switch (((Degrees % 360) + 360) % 360)
            {
                case 90: type = RotateFlipType.Rotate90FlipNone; break;
                case 180: type = RotateFlipType.Rotate180FlipNone; break;
                case 270: type = RotateFlipType.Rotate270FlipNone; break;
                default: return;
            }
            using (Bitmap bmp = ToBitmap())
            {
                bmp.RotateFlip(type);
                Replace(bmp, Degrees % 180 != 0);
            }
        }

        /// <summary>Resamples the page to the given resolution in dots per inch.</summary>
        public void Resample(float NewXResolution, float NewYResolution)
        {
            float xres = XResolution > 0 ? XResolution : 96, yres = YResolution > 0 ? YResolution : xres;
            int w = Math.Max(1, (int)Math.Round(Width * NewXResolution / xres));
            int h = Math.Max(1, (int)Math.Round(Height * NewYResolution / yres));
            using (Bitmap src = ToBitmap())
            using (Bitmap dst = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(dst))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.DrawImage(src, new Rectangle(0, 0, w, h));
                }
                Replace(dst, false);
            }
            XResolution = NewXResolution;
            YResolution = NewYResolution;
            if (IsBilevel)
                ToBilevel(false);
        }

        private void Replace(Bitmap Source, bool SwapResolution)
        {
            PageImage page = FromBitmap(Source);
            Width = page.Width;
            Height = page.Height;
            Pixels = page.Pixels;
            if (SwapResolution)
            {
                float x = XResolution;
                XResolution = YResolution;
                YResolution = x;
            }
        }
        #endregion

        #region Writing
        /// <summary>Writes JPEG, PNG, BMP or GIF through System.Drawing.</summary>
        public void Save(string File, ImageFormat Format, int JpegQuality)
        {
            using (Bitmap bmp = ToBitmap())
            using (Bitmap rgb = new Bitmap(Width, Height, PixelFormat.Format24bppRgb))
            {
                if (XResolution > 0 && YResolution > 0)
                    rgb.SetResolution(XResolution, YResolution);
                using (Graphics g = Graphics.FromImage(rgb))
                {
                    g.Clear(Color.White);
                    g.DrawImage(bmp, new Rectangle(0, 0, Width, Height));
                }
                // Written through a stream so that the file name goes through Mono's path mapping.
                using (FileStream fs = System.IO.File.Create(File))
                {
                    if (Format.Guid == ImageFormat.Jpeg.Guid)
                    {
                        ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
                        EncoderParameters parameters = new EncoderParameters(1);
                        parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)JpegQuality);
                        rgb.Save(fs, codec, parameters);
                    }
                    else
                    {
                        rgb.Save(fs, Format);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the pages as one TIFF file: bilevel pages 1 bit with CCITT group 4, the others 8-bit grey
        /// or 24-bit colour with the given compression (group 4 falls back to LZW for them).
        /// </summary>
        public static void SaveTiff(string File, IList<PageImage> Pages, TiffPageCompression Compression)
        {
            using (Tiff tif = OpenTiff(File, "w"))
            {
                for (int p = 0; p < Pages.Count; p++)
                {
                    PageImage page = Pages[p];
                    tif.SetField(TiffTag.IMAGEWIDTH, page.Width);
                    tif.SetField(TiffTag.IMAGELENGTH, page.Height);
                    tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                    tif.SetField(TiffTag.ROWSPERSTRIP, page.Height);
                    tif.SetField(TiffTag.XRESOLUTION, page.XResolution > 0 ? page.XResolution : 96f);
                    tif.SetField(TiffTag.YRESOLUTION, page.YResolution > 0 ? page.YResolution : 96f);
                    tif.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                    if (Pages.Count > 1)
                    {
                        tif.SetField(TiffTag.SUBFILETYPE, FileType.PAGE);
                        tif.SetField(TiffTag.PAGENUMBER, p, Pages.Count);
                    }

                    byte[] row;
                    if (page.IsBilevel)
                    {
                        tif.SetField(TiffTag.BITSPERSAMPLE, 1);
                        tif.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                        tif.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISWHITE);
                        tif.SetField(TiffTag.COMPRESSION, Compression == TiffPageCompression.Group4 ? BitMiracle.LibTiff.Classic.Compression.CCITTFAX4 : BitMiracle.LibTiff.Classic.Compression.LZW);
                        row = new byte[(page.Width + 7) / 8];
                    }
                    else
                    {
                        bool grey = page.BitsPerPixel == 8;
                        tif.SetField(TiffTag.BITSPERSAMPLE, 8);
                        tif.SetField(TiffTag.SAMPLESPERPIXEL, grey ? 1 : 3);
                        tif.SetField(TiffTag.PHOTOMETRIC, grey ? Photometric.MINISBLACK : Photometric.RGB);
                        tif.SetField(TiffTag.COMPRESSION, Compression == TiffPageCompression.Jpeg ? BitMiracle.LibTiff.Classic.Compression.JPEG : BitMiracle.LibTiff.Classic.Compression.LZW);
                        row = new byte[page.Width * (grey ? 1 : 3)];
                    }

                    for (int y = 0; y < page.Height; y++)
                    {
                        Array.Clear(row, 0, row.Length);
                        for (int x = 0; x < page.Width; x++)
                        {
                            int px = page.Pixels[y * page.Width + x];
                            if (page.IsBilevel)
                            {
                                if (Luminance(px) < 128)
                                    row[x >> 3] |= (byte)(0x80 >> (x & 7));
                            }
                            else if (page.BitsPerPixel == 8)
                            {
                                row[x] = (byte)Luminance(px);
                            }
                            else
                            {
                                row[x * 3] = (byte)(px >> 16);
                                row[x * 3 + 1] = (byte)(px >> 8);
                                row[x * 3 + 2] = (byte)px;
                            }
                        }
                        tif.WriteScanline(row, y);
                    }
                    tif.WriteDirectory();
                }
            }
        }
        #endregion
    }
}
