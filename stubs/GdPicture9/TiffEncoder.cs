// Part of the stand-in for the vendor imaging SDK "GdPicture9": the TIFF writer behind
// GdPictureImaging.SaveAsTIFF (uncompressed, LZW, CCITT group 4 and JPEG compression, 1-bit, 8-bit grey
// and 24-bit pages, image tags with an EXIF sub-directory), and the small TIFF/JPEG/BMP header readers used
// when an image file is loaded. Mono's libgdiplus cannot write 1-bit, 8-bit or compressed TIFF: the page is
// written through LibTiff.NET; the EXIF sub-directory, which LibTiff.NET does not write, and the EXIF
// segment of saved JPEG files are written here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using BitMiracle.LibTiff.Classic;

namespace GdPicture9
{
    /// <summary>One TIFF directory entry.</summary>
    internal class TiffEntry
    {
        public int Tag;
        public TagType Type;
        public byte[] Value;

        public TiffEntry(int tag, TagType type, byte[] value)
        {
            Tag = tag;
            Type = type;
            Value = value;
        }

        public static TiffEntry Long(int tag, params long[] values)
        {
            return new TiffEntry(tag, TagType.TagTypeLong, values.SelectMany(v => BitConverter.GetBytes((uint)v)).ToArray());
        }

        public static int TypeSize(TagType type)
        {
            switch (type)
            {
                case TagType.TagTypeShort:
                    return 2;
                case TagType.TagTypeLong:
                case TagType.TagTypeSLONG:
                    return 4;
                case TagType.TagTypeRational:
                case TagType.TagTypeSRational:
                    return 8;
                default:
                    return 1;
            }
        }
    }

    /// <summary>Writes TIFF directories (little endian) into a stream whose start is the TIFF header.</summary>
    internal static class TiffDirectoryWriter
    {
        public const int ExifIfdTag = 0x8769;

        public static void WriteHeader(Stream stream)
        {
            stream.Write(new byte[] { 0x49, 0x49, 42, 0, 0, 0, 0, 0 }, 0, 8);
        }

        /// <summary>Writes one directory and its values at the (even) end of the stream. Returns its offset; nextLinkPosition is where the next directory's offset goes.</summary>
        public static long WriteIfd(Stream stream, List<TiffEntry> entries, out long nextLinkPosition)
        {
            entries = entries.OrderBy(e => e.Tag).ToList();
            Align(stream);
            long ifdOffset = stream.Position;
            long valuesOffset = ifdOffset + 2 + entries.Count * 12 + 4;
            List<byte[]> outOfLine = new List<byte[]>();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((ushort)entries.Count);
            foreach (TiffEntry entry in entries)
            {
                writer.Write((ushort)entry.Tag);
                writer.Write((ushort)entry.Type);
                writer.Write((uint)(entry.Value.Length / TiffEntry.TypeSize(entry.Type)));
                if (entry.Value.Length <= 4)
                {
                    byte[] inline = new byte[4];
                    Array.Copy(entry.Value, inline, entry.Value.Length);
                    writer.Write(inline);
                }
                else
                {
                    writer.Write((uint)valuesOffset);
                    outOfLine.Add(entry.Value);
                    valuesOffset += entry.Value.Length + (entry.Value.Length & 1);
                }
            }
            nextLinkPosition = stream.Position;
            writer.Write((uint)0);
            foreach (byte[] value in outOfLine)
            {
                writer.Write(value);
                if ((value.Length & 1) != 0)
                    writer.Write((byte)0);
            }
            writer.Flush();
            return ifdOffset;
        }

        public static void Patch(Stream stream, long position, long value)
        {
            long end = stream.Position;
            stream.Position = position;
            stream.Write(BitConverter.GetBytes((uint)value), 0, 4);
            stream.Position = end;
        }

        public static void Align(Stream stream)
        {
            if ((stream.Position & 1) != 0)
                stream.WriteByte(0);
        }

        /// <summary>Image tags split into the main directory's and the EXIF sub-directory's (written here first).</summary>
        public static List<TiffEntry> TagEntries(Stream stream, IDictionary<int, KeyValuePair<TagType, byte[]>> tags)
        {
            List<TiffEntry> main = new List<TiffEntry>();
            List<TiffEntry> exif = new List<TiffEntry>();
            if (tags == null)
                return main;
            foreach (KeyValuePair<int, KeyValuePair<TagType, byte[]>> tag in tags)
            {
                if (tag.Value.Value == null || tag.Value.Value.Length == 0 || tag.Value.Value.Length % TiffEntry.TypeSize(tag.Value.Key) != 0)
                    continue;
                TiffEntry entry = new TiffEntry(tag.Key, tag.Value.Key, tag.Value.Value);
                // EXIF-only tags (exposure, dates of capture, colour space, ...) sit in the EXIF directory.
                if (tag.Key >= 0x829A && tag.Key != ExifIfdTag)
                    exif.Add(entry);
                else
                    main.Add(entry);
            }
            if (exif.Count > 0)
            {
                long link;
                long exifOffset = WriteIfd(stream, exif, out link);
                main.Add(TiffEntry.Long(ExifIfdTag, exifOffset));
            }
            return main;
        }
    }

    /// <summary>Writes one page as a TIFF file through LibTiff.NET.</summary>
    internal static class TiffEncoder
    {
        /// <summary>Writes the page with its tags. CCITT4 compression needs a 1-bit image; the other compressions take any image.</summary>
        public static GdPictureStatus Save(Stream stream, Bitmap bitmap, TiffCompression compression, IDictionary<int, KeyValuePair<TagType, byte[]>> tags)
        {
            bool oneBit = bitmap.PixelFormat == PixelFormat.Format1bppIndexed;
            if (compression == TiffCompression.TiffCompressionAUTO)
                compression = oneBit ? TiffCompression.TiffCompressionCCITT4 : TiffCompression.TiffCompressionLZW;
            if (compression == TiffCompression.TiffCompressionCCITT4 && !oneBit)
                return GdPictureStatus.InvalidParameter;

            // The file is assembled in memory so that a failed page leaves no half file behind. The EXIF
            // directory of the tags goes after the 16 bytes that LibTiff.NET writes as its header; LibTiff
            // appends the page behind it.
            MemoryStream buffer = new MemoryStream();
            buffer.Write(new byte[16], 0, 16);
            List<TiffEntry> entries = TiffDirectoryWriter.TagEntries(buffer, tags);
            using (Tiff tif = Tiff.ClientOpen("page", "wl", buffer, new TiffStream()))
            {
                // The main directory's tags are all text tags (LibTiff.NET writes them as ASCII).
                foreach (TiffEntry entry in entries)
                {
                    if (entry.Tag == TiffDirectoryWriter.ExifIfdTag)
                        tif.SetField(TiffTag.EXIFIFD, BitConverter.ToUInt32(entry.Value, 0));
                    else
                        tif.SetField((TiffTag)entry.Tag, Encoding.ASCII.GetString(entry.Value).TrimEnd('\0'));
                }
                WritePage(tif, bitmap, compression);
                tif.WriteDirectory();
            }
            byte[] file = buffer.ToArray();
            stream.Write(file, 0, file.Length);
            stream.Flush();
            return GdPictureStatus.OK;
        }

        /// <summary>CCITT group 4 data of a 1-bit image (for a PDF page): the strip of a one-strip CCITT4 TIFF.</summary>
        public static byte[] EncodeG4(Bitmap bitmap)
        {
            MemoryStream buffer = new MemoryStream();
            using (Tiff tif = Tiff.ClientOpen("page", "wl", buffer, new TiffStream()))
            {
                WritePage(tif, bitmap, TiffCompression.TiffCompressionCCITT4);
                tif.WriteDirectory();
            }
            using (Tiff tif = Tiff.ClientOpen("page", "r", new MemoryStream(buffer.ToArray()), new TiffStream()))
            {
                byte[] data = new byte[tif.RawStripSize(0)];
                tif.ReadRawStrip(0, data, 0, data.Length);
                return data;
            }
        }

        /// <summary>
        /// Sets the page's fields and writes its pixels as one strip: 1-bit pages as 1 bit, grey 8-bit pages as
        /// 8-bit grey, others as 24-bit colour; JPEG pages as colour (YCbCr) at quality 90.
        /// </summary>
        private static void WritePage(Tiff tif, Bitmap bitmap, TiffCompression compression)
        {
            bool oneBit = bitmap.PixelFormat == PixelFormat.Format1bppIndexed;
            bool gray = !oneBit && bitmap.PixelFormat == PixelFormat.Format8bppIndexed && PixelOps.HasGrayPalette(bitmap);
            tif.SetField(TiffTag.SUBFILETYPE, 0);
            tif.SetField(TiffTag.IMAGEWIDTH, bitmap.Width);
            tif.SetField(TiffTag.IMAGELENGTH, bitmap.Height);
            tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
            tif.SetField(TiffTag.ROWSPERSTRIP, bitmap.Height);
            tif.SetField(TiffTag.XRESOLUTION, bitmap.HorizontalResolution);
            tif.SetField(TiffTag.YRESOLUTION, bitmap.VerticalResolution);
            tif.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
            Compression tiffCompression = compression == TiffCompression.TiffCompressionCCITT4 ? Compression.CCITTFAX4
                : compression == TiffCompression.TiffCompressionLZW ? Compression.LZW
                : compression == TiffCompression.TiffCompressionJPEG ? Compression.JPEG : Compression.NONE;
            tif.SetField(TiffTag.COMPRESSION, tiffCompression);
            byte[] raw;
            if (tiffCompression == Compression.JPEG)
            {
                tif.SetField(TiffTag.BITSPERSAMPLE, 8);
                tif.SetField(TiffTag.SAMPLESPERPIXEL, 3);
                tif.SetField(TiffTag.PHOTOMETRIC, Photometric.YCBCR);
                tif.SetField(TiffTag.JPEGCOLORMODE, JpegColorMode.RGB);
                tif.SetField(TiffTag.JPEGQUALITY, 90);
                using (Bitmap rgb = PixelOps.ToRgb24(bitmap))
                    raw = RgbBytes(rgb);
            }
            else if (oneBit)
            {
                // WhiteIsZero: a set bit is black, as CCITT coding has it.
                tif.SetField(TiffTag.BITSPERSAMPLE, 1);
                tif.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                tif.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISWHITE);
                if (tiffCompression == Compression.CCITTFAX4)
                    tif.SetField(TiffTag.GROUP4OPTIONS, 0);
                raw = BlackBits(bitmap);
            }
            else if (gray)
            {
                tif.SetField(TiffTag.BITSPERSAMPLE, 8);
                tif.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                tif.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                Color[] palette = bitmap.Palette.Entries;
                raw = PixelOps.ReadIndexes(bitmap).Select(i => palette[i].R).ToArray();
            }
            else
            {
                tif.SetField(TiffTag.BITSPERSAMPLE, 8);
                tif.SetField(TiffTag.SAMPLESPERPIXEL, 3);
                tif.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
                raw = RgbBytes(bitmap);
            }
            tif.WriteEncodedStrip(0, raw, raw.Length);
        }

        private static byte[] RgbBytes(Bitmap bitmap)
        {
            using (Bitmap argb = PixelOps.ToArgb(bitmap))
            {
                int[] pixels = PixelOps.ReadArgb(argb);
                byte[] raw = new byte[pixels.Length * 3];
                for (int i = 0; i < pixels.Length; i++)
                {
                    raw[i * 3] = (byte)(pixels[i] >> 16);
                    raw[i * 3 + 1] = (byte)(pixels[i] >> 8);
                    raw[i * 3 + 2] = (byte)pixels[i];
                }
                return raw;
            }
        }

        /// <summary>The rows of a 1-bit image with a set bit for each black pixel (the palette says which index is black).</summary>
        private static byte[] BlackBits(Bitmap bitmap)
        {
            byte[] indexes = PixelOps.ReadIndexes(bitmap);
            Color[] palette = bitmap.Palette.Entries;
            bool[] isBlackIndex = new bool[2];
            for (int i = 0; i < 2; i++)
                isBlackIndex[i] = i < palette.Length ? PixelOps.Luminance(palette[i].ToArgb()) < 128 : i == 0;
            int width = bitmap.Width, rowBytes = (width + 7) / 8;
            byte[] raw = new byte[rowBytes * bitmap.Height];
            for (int i = 0; i < indexes.Length; i++)
                if (isBlackIndex[indexes[i] & 1])
                    raw[i / width * rowBytes + ((i % width) >> 3)] |= (byte)(0x80 >> (i % width & 7));
            return raw;
        }
    }

    /// <summary>Reads what loading needs from an image file's header.</summary>
    internal static class ImageFileInfo
    {
        /// <summary>First page of a TIFF: bits per sample, samples per pixel, photometric interpretation and resolution. False if not a TIFF.</summary>
        public static bool ReadTiff(byte[] file, out int bitsPerSample, out int samplesPerPixel, out int photometric, out float xDpi, out float yDpi)
        {
            bitsPerSample = 1;
            samplesPerPixel = 1;
            photometric = 0;
            xDpi = 0;
            yDpi = 0;
            if (file.Length < 8)
                return false;
            bool little = file[0] == 0x49 && file[1] == 0x49;
            bool big = file[0] == 0x4D && file[1] == 0x4D;
            if (!little && !big)
                return false;
            Func<long, int> u16 = p => little ? file[p] | (file[p + 1] << 8) : (file[p] << 8) | file[p + 1];
            Func<long, long> u32 = p => little ? (uint)(file[p] | (file[p + 1] << 8) | (file[p + 2] << 16) | (file[p + 3] << 24))
                                               : (uint)((file[p] << 24) | (file[p + 1] << 16) | (file[p + 2] << 8) | file[p + 3]);
            if (u16(2) != 42)
                return false;
            long ifd = u32(4);
            if (ifd + 2 > file.Length)
                return false;
            int count = u16(ifd);
            int unit = 2;
            for (int i = 0; i < count; i++)
            {
                long entry = ifd + 2 + i * 12;
                if (entry + 12 > file.Length)
                    break;
                int tag = u16(entry);
                int type = u16(entry + 2);
                long valueAt = entry + 8;
                int value = type == 3 ? u16(valueAt) : (int)u32(valueAt);
                switch (tag)
                {
                    case 258:
                        {
                            long n = u32(entry + 4);
                            long at = n > 2 ? u32(valueAt) : valueAt;
                            bitsPerSample = u16(at);
                        }
                        break;
                    case 277:
                        samplesPerPixel = value;
                        break;
                    case 262:
                        photometric = value;
                        break;
                    case 282:
                    case 283:
                        {
                            long at = u32(valueAt);
                            if (at + 8 <= file.Length && u32(at + 4) != 0)
                            {
                                float dpi = (float)u32(at) / u32(at + 4);
                                if (tag == 282)
                                    xDpi = dpi;
                                else
                                    yDpi = dpi;
                            }
                        }
                        break;
                    case 296:
                        unit = value;
                        break;
                }
            }
            if (unit == 3)
            {
                xDpi *= 2.54f;
                yDpi *= 2.54f;
            }
            else if (unit == 1)
            {
                xDpi = 0;
                yDpi = 0;
            }
            return true;
        }

        /// <summary>Resolution from a JPEG's JFIF header or a BMP's header; 0 when the file does not say.</summary>
        public static void ReadDensity(byte[] file, out float xDpi, out float yDpi)
        {
            xDpi = 0;
            yDpi = 0;
            if (file.Length > 18 && file[0] == 0xFF && file[1] == 0xD8 && file[2] == 0xFF && file[3] == 0xE0
                && file[6] == (byte)'J' && file[7] == (byte)'F' && file[8] == (byte)'I' && file[9] == (byte)'F')
            {
                int units = file[13];
                int x = (file[14] << 8) | file[15];
                int y = (file[16] << 8) | file[17];
                if (units == 1)
                {
                    xDpi = x;
                    yDpi = y;
                }
                else if (units == 2)
                {
                    xDpi = x * 2.54f;
                    yDpi = y * 2.54f;
                }
            }
            else if (file.Length > 46 && file[0] == (byte)'B' && file[1] == (byte)'M')
            {
                int x = BitConverter.ToInt32(file, 38);
                int y = BitConverter.ToInt32(file, 42);
                xDpi = (float)Math.Round(x * 0.0254);
                yDpi = (float)Math.Round(y * 0.0254);
            }
        }
    }

    /// <summary>Puts image tags into a JPEG as an EXIF (APP1) segment, after the JFIF header.</summary>
    internal static class ExifWriter
    {
        public static byte[] InsertTags(byte[] jpeg, IDictionary<int, KeyValuePair<TagType, byte[]>> tags)
        {
            if (tags == null || tags.Count == 0)
                return jpeg;
            MemoryStream tiff = new MemoryStream();
            TiffDirectoryWriter.WriteHeader(tiff);
            List<TiffEntry> entries = TiffDirectoryWriter.TagEntries(tiff, tags);
            if (entries.Count == 0)
                return jpeg;
            long link;
            long ifd = TiffDirectoryWriter.WriteIfd(tiff, entries, out link);
            TiffDirectoryWriter.Patch(tiff, 4, ifd);
            byte[] body = new byte[] { (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0 }.Concat(tiff.ToArray()).ToArray();
            if (body.Length + 2 > 65535)
                return jpeg;
            byte[] segment = new byte[] { 0xFF, 0xE1, (byte)((body.Length + 2) >> 8), (byte)(body.Length + 2) }.Concat(body).ToArray();
            int at = 2;
            if (jpeg.Length > 6 && jpeg[2] == 0xFF && jpeg[3] == 0xE0)
                at = 4 + ((jpeg[4] << 8) | jpeg[5]);
            return jpeg.Take(at).Concat(segment).Concat(jpeg.Skip(at)).ToArray();
        }
    }
}
