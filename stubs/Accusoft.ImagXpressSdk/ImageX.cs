// Stand-in for the vendor imaging SDK Accusoft.ImagXpressSdk: ImageX, one image in memory (1 bit,
// 8 bit grey or 24 bit colour), read from and written to files. TIFF goes through LibTiff so that
// 1 bit (CCITT G4) and 8 bit pages keep their depth; JPEG and BMP go through System.Drawing, and a
// JPEG gets its resolution in its JFIF header (JpegInfo).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using BitMiracle.LibTiff.Classic;
using StandIn.Imaging;

namespace Accusoft.ImagXpressSdk
{
    public class ImageX : IDisposable
    {
        private const int TagMake = 271;
        private const int TagModel = 272;
        private const int TagExifDTOrig = 36867;
        private const int TagExifColorSpace = 40961;

        internal int width;
        internal int height;
        internal int bitsPerPixel;
        /// <summary>One byte per pixel (grey; 0 or 255 at 1 bit) or R, G, B at 24 bit.</summary>
        internal byte[] pixels;
        internal float dpiX = 200f;
        internal float dpiY = 200f;
        private readonly ImageXTagCollection tags = new ImageXTagCollection();

        /// <summary>A new image of the size and depth (1, 8 or 24), filled with the colour.</summary>
        public ImageX(ImagXpress imagXpress, int width, int height, int bitsPerPixel, Color color)
        {
            Allocate(width, height, bitsPerPixel);
            for (int i = 0; i < width * height; i++)
            {
                SetPixel(i, color.R, color.G, color.B);
            }
        }

        private ImageX()
        {
        }

        public int Width
        {
            get { return width; }
        }

        public int Height
        {
            get { return height; }
        }

        public int BitsPerPixel
        {
            get { return bitsPerPixel; }
        }

        public ImageXData ImageXData
        {
            get { return new ImageXData(bitsPerPixel); }
        }

        public ImageXTagCollection Tags
        {
            get { return tags; }
        }

        internal int Channels
        {
            get { return bitsPerPixel == 24 ? 3 : 1; }
        }

        internal void Allocate(int w, int h, int bpp)
        {
            width = w;
            height = h;
            bitsPerPixel = bpp;
            pixels = new byte[w * h * (bpp == 24 ? 3 : 1)];
        }

        internal void SetPixel(int i, int r, int g, int b)
        {
            if (bitsPerPixel == 24)
            {
                pixels[i * 3] = (byte)r;
                pixels[i * 3 + 1] = (byte)g;
                pixels[i * 3 + 2] = (byte)b;
                return;
            }
            int gray = (r * 299 + g * 587 + b * 114) / 1000;
            pixels[i] = (byte)(bitsPerPixel == 1 ? (gray < 128 ? 0 : 255) : gray);
        }

        internal void GetPixel(int i, out int r, out int g, out int b)
        {
            if (bitsPerPixel == 24)
            {
                r = pixels[i * 3];
                g = pixels[i * 3 + 1];
                b = pixels[i * 3 + 2];
                return;
            }
            r = g = b = pixels[i];
        }

        public ImageX Copy()
        {
            ImageX copy = new ImageX();
            copy.Allocate(width, height, bitsPerPixel);
            Buffer.BlockCopy(pixels, 0, copy.pixels, 0, pixels.Length);
            copy.dpiX = dpiX;
            copy.dpiY = dpiY;
            copy.tags.AddRange(tags);
            return copy;
        }

        public void Dispose()
        {
            pixels = null;
        }

        #region FromFile

        /// <summary>Reads the first page of an image file.</summary>
        public static ImageX FromFile(ImagXpress imagXpress, string fileName)
        {
            byte[] head = new byte[2];
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                fs.Read(head, 0, 2);
            }
            if ((head[0] == 0x49 && head[1] == 0x49) || (head[0] == 0x4D && head[1] == 0x4D))
            {
                return FromTiff(fileName);
            }
            ImageX image = new ImageX();
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(fileName)))
            using (Bitmap bmp = new Bitmap(ms))
            {
                int bpp = 24;
                if (bmp.PixelFormat == PixelFormat.Format1bppIndexed)
                {
                    bpp = 1;
                }
                else if (bmp.PixelFormat == PixelFormat.Format8bppIndexed)
                {
                    bpp = 8;
                    foreach (Color c in bmp.Palette.Entries)
                    {
                        if (c.R != c.G || c.G != c.B)
                        {
                            bpp = 24;
                            break;
                        }
                    }
                }
                image.Allocate(bmp.Width, bmp.Height, bpp);
                image.dpiX = bmp.HorizontalResolution;
                image.dpiY = bmp.VerticalResolution;
                using (Bitmap argb = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb))
                {
                    using (Graphics g = Graphics.FromImage(argb))
                    {
                        g.Clear(Color.White);
                        g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    }
                    BitmapData data = argb.LockBits(new Rectangle(0, 0, argb.Width, argb.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    byte[] row = new byte[argb.Width * 4];
                    for (int y = 0; y < argb.Height; y++)
                    {
                        Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, row.Length);
                        for (int x = 0; x < argb.Width; x++)
                        {
                            image.SetPixel(y * argb.Width + x, row[x * 4 + 2], row[x * 4 + 1], row[x * 4]);
                        }
                    }
                    argb.UnlockBits(data);
                }
                foreach (PropertyItem item in bmp.PropertyItems)
                {
                    // Only the make, model, original-date and colour-space tags are copied into
                    // Tags here, whereas ImagXpress fills Tags with the tags the file carries.
                    if (item.Id == TagMake || item.Id == TagModel || item.Id == TagExifDTOrig || item.Id == TagExifColorSpace)
                    {
                        image.tags.Add(new ImageXTag(item.Id, item.Value));
                    }
                }
            }
            return image;
        }

        private static ImageX FromTiff(string fileName)
        {
            ImageX image = new ImageX();
            using (Tiff tif = Tiff.Open(fileName, "r"))
            {
                if (tif == null)
                {
                    throw new IOException("Cannot open [" + fileName + "]");
                }
                int w = tif.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
                int h = tif.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
                FieldValue[] v = tif.GetFieldDefaulted(TiffTag.BITSPERSAMPLE);
                int bitsPerSample = v == null ? 1 : v[0].ToInt();
                v = tif.GetFieldDefaulted(TiffTag.SAMPLESPERPIXEL);
                int samples = v == null ? 1 : v[0].ToInt();
                v = tif.GetField(TiffTag.PHOTOMETRIC);
                bool palette = v != null && (Photometric)v[0].ToInt() == Photometric.PALETTE;
                int bpp = samples == 1 && !palette ? (bitsPerSample == 1 ? 1 : 8) : 24;
                image.Allocate(w, h, bpp);
                v = tif.GetField(TiffTag.XRESOLUTION);
                if (v != null)
                {
                    image.dpiX = v[0].ToFloat();
                }
                v = tif.GetField(TiffTag.YRESOLUTION);
                if (v != null)
                {
                    image.dpiY = v[0].ToFloat();
                }
                int[] raster = new int[w * h];
                if (!tif.ReadRGBAImageOriented(w, h, raster, Orientation.TOPLEFT))
                {
                    throw new IOException("Cannot read [" + fileName + "]");
                }
                for (int i = 0; i < raster.Length; i++)
                {
                    image.SetPixel(i, Tiff.GetR(raster[i]), Tiff.GetG(raster[i]), Tiff.GetB(raster[i]));
                }
                AddAsciiTag(image, tif, TiffTag.MAKE, TagMake);
                AddAsciiTag(image, tif, TiffTag.MODEL, TagModel);
                v = tif.GetField(TiffTag.EXIFIFD);
                if (v != null && tif.ReadEXIFDirectory(v[0].ToLong()))
                {
                    AddAsciiTag(image, tif, (TiffTag)TagExifDTOrig, TagExifDTOrig);
                    FieldValue[] cs = tif.GetField((TiffTag)TagExifColorSpace);
                    if (cs != null)
                    {
                        image.tags.Add(new ImageXTag(TagExifColorSpace, BitConverter.GetBytes((ushort)cs[0].ToInt())));
                    }
                }
            }
            return image;
        }

        private static void AddAsciiTag(ImageX image, Tiff tif, TiffTag tag, int number)
        {
            FieldValue[] v = tif.GetField(tag);
            if (v != null)
            {
                image.tags.Add(new ImageXTag(number, System.Text.Encoding.ASCII.GetBytes(v[0].ToString() + "\0")));
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Writes the image in the format of the options. CCITT Group 4 needs a 1 bit image.
        /// </summary>
        public void Save(string fileName, SaveOptions options)
        {
            if (options.Format == ImageXFormat.Tiff)
            {
                SaveTiff(fileName, options.Tiff.Compression);
                return;
            }
            using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                bmp.SetResolution(dpiX > 1 ? dpiX : 200f, dpiY > 1 ? dpiY : 200f);
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                byte[] row = new byte[data.Stride];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        int r, g, b;
                        GetPixel(y * width + x, out r, out g, out b);
                        row[x * 3] = (byte)b;
                        row[x * 3 + 1] = (byte)g;
                        row[x * 3 + 2] = (byte)r;
                    }
                    Marshal.Copy(row, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), data.Stride);
                }
                bmp.UnlockBits(data);
                if (options.Format == ImageXFormat.Bmp)
                {
                    bmp.Save(fileName, ImageFormat.Bmp);
                }
                else
                {
                    JpegInfo.Save(bmp, fileName);
                }
            }
        }

        private void SaveTiff(string fileName, Compression compression)
        {
            if (compression == Compression.CCITTGroup4 && bitsPerPixel != 1)
            {
                throw new ArgumentException("CCITT Group 4 compression needs a 1 bit image");
            }
            string tmpFile = fileName + ".tmp";
            using (Tiff tif = Tiff.Open(tmpFile, "w"))
            {
                if (tif == null)
                {
                    throw new IOException("Cannot create [" + fileName + "]");
                }
                tif.SetField(TiffTag.IMAGEWIDTH, width);
                tif.SetField(TiffTag.IMAGELENGTH, height);
                tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                tif.SetField(TiffTag.ROWSPERSTRIP, height);
                tif.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                tif.SetField(TiffTag.XRESOLUTION, dpiX > 1 ? dpiX : 200f);
                tif.SetField(TiffTag.YRESOLUTION, dpiY > 1 ? dpiY : 200f);
                BitMiracle.LibTiff.Classic.Compression tiffCompression = BitMiracle.LibTiff.Classic.Compression.NONE;
                if (compression == Compression.CCITTGroup4)
                {
                    tiffCompression = BitMiracle.LibTiff.Classic.Compression.CCITTFAX4;
                }
                else if (compression == Compression.LZW)
                {
                    tiffCompression = BitMiracle.LibTiff.Classic.Compression.LZW;
                }
                else if (compression == Compression.Deflate)
                {
                    tiffCompression = BitMiracle.LibTiff.Classic.Compression.ADOBE_DEFLATE;
                }
                tif.SetField(TiffTag.COMPRESSION, tiffCompression);
                if (bitsPerPixel == 1)
                {
                    tif.SetField(TiffTag.BITSPERSAMPLE, 1);
                    tif.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                    tif.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISWHITE);
                    byte[] row = new byte[(width + 7) / 8];
                    for (int y = 0; y < height; y++)
                    {
                        Array.Clear(row, 0, row.Length);
                        for (int x = 0; x < width; x++)
                        {
                            if (pixels[y * width + x] < 128)
                            {
                                row[x >> 3] |= (byte)(0x80 >> (x & 7));
                            }
                        }
                        tif.WriteScanline(row, y);
                    }
                }
                else
                {
                    tif.SetField(TiffTag.BITSPERSAMPLE, 8);
                    tif.SetField(TiffTag.SAMPLESPERPIXEL, Channels);
                    tif.SetField(TiffTag.PHOTOMETRIC, Channels == 3 ? Photometric.RGB : Photometric.MINISBLACK);
                    byte[] row = new byte[width * Channels];
                    for (int y = 0; y < height; y++)
                    {
                        Buffer.BlockCopy(pixels, y * row.Length, row, 0, row.Length);
                        tif.WriteScanline(row, y);
                    }
                }
                foreach (ImageXTag tag in tags)
                {
                    if (tag.TagNumber == TagMake || tag.TagNumber == TagModel)
                    {
                        tif.SetField((TiffTag)tag.TagNumber, System.Text.Encoding.ASCII.GetString(tag.GetTagBytes()).TrimEnd('\0'));
                    }
                }
                tif.WriteDirectory();
            }
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            File.Move(tmpFile, fileName);
        }

        #endregion
    }

    public class ImageXData
    {
        private readonly int bitsPerPixel;

        internal ImageXData(int bitsPerPixel)
        {
            this.bitsPerPixel = bitsPerPixel;
        }

        public int BitsPerPixel
        {
            get { return bitsPerPixel; }
        }
    }

    public class ImageXTag
    {
        private readonly int tagNumber;
        private readonly byte[] value;

        internal ImageXTag(int tagNumber, byte[] value)
        {
            this.tagNumber = tagNumber;
            this.value = value ?? new byte[0];
        }

        public int TagNumber
        {
            get { return tagNumber; }
        }

        public byte[] GetTagBytes()
        {
            return (byte[])value.Clone();
        }

        /// <summary>The value read as little-endian unsigned 16 bit numbers.</summary>
        public ushort[] GetTagUInt16()
        {
            ushort[] result = new ushort[value.Length / 2];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = BitConverter.ToUInt16(value, i * 2);
            }
            return result;
        }
    }

    public class ImageXTagCollection : List<ImageXTag>
    {
    }
}
