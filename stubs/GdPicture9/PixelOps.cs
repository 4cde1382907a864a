// Part of the stand-in for the vendor imaging SDK "GdPicture9": the pixel work behind GdPictureImaging
// (format conversion, crop, rotation, brightness/contrast/saturation/gamma, bitonal and grey tests,
// JPEG encoding), done over System.Drawing with LockBits so that it behaves the same under Mono.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace GdPicture9
{
    internal static class PixelOps
    {
        /// <summary>Sets the resolution when it is known (libgdiplus refuses 0).</summary>
        public static void SetDpi(Bitmap bitmap, float xDpi, float yDpi)
        {
            if (xDpi > 0 && yDpi > 0)
                bitmap.SetResolution(xDpi, yDpi);
        }

        /// <summary>An independent copy in the same pixel format, palette and resolution.</summary>
        public static Bitmap CopyKeepingFormat(Bitmap source)
        {
            Bitmap copy;
            PixelFormat format = source.PixelFormat;
            if (format == PixelFormat.Format1bppIndexed || format == PixelFormat.Format8bppIndexed
                || format == PixelFormat.Format24bppRgb || format == PixelFormat.Format32bppArgb || format == PixelFormat.Format32bppRgb)
            {
                copy = new Bitmap(source.Width, source.Height, format);
                if ((format & PixelFormat.Indexed) != 0)
                    copy.Palette = source.Palette;
                CopyBits(source, copy, format);
            }
            else
            {
                // Other layouts (4-bit, 16-bit, 48-bit, ...) become 24-bit or 32-bit.
                Bitmap argb = ToArgb(source);
                copy = Image.IsAlphaPixelFormat(format) ? argb : ConvertArgb(argb, PixelFormat.Format24bppRgb, null);
                if (!ReferenceEquals(copy, argb))
                    argb.Dispose();
            }
            PixelOps.SetDpi(copy, source.HorizontalResolution, source.VerticalResolution);
            return copy;
        }

        private static void CopyBits(Bitmap source, Bitmap target, PixelFormat format)
        {
            Rectangle rect = new Rectangle(0, 0, source.Width, source.Height);
            BitmapData from = source.LockBits(rect, ImageLockMode.ReadOnly, format);
            BitmapData to = target.LockBits(rect, ImageLockMode.WriteOnly, format);
            try
            {
                int rowBytes = Math.Min(Math.Abs(from.Stride), Math.Abs(to.Stride));
                byte[] row = new byte[rowBytes];
                for (int y = 0; y < source.Height; y++)
                {
                    Marshal.Copy(from.Scan0 + y * from.Stride, row, 0, rowBytes);
                    Marshal.Copy(row, 0, to.Scan0 + y * to.Stride, rowBytes);
                }
            }
            finally
            {
                source.UnlockBits(from);
                target.UnlockBits(to);
            }
        }

        /// <summary>A 32-bit ARGB copy of any bitmap, pixel for pixel (the resolution does not scale it).</summary>
        public static Bitmap ToArgb(Bitmap source)
        {
            Bitmap argb = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            PixelOps.SetDpi(argb, source.HorizontalResolution, source.VerticalResolution);
            if ((source.PixelFormat & PixelFormat.Indexed) != 0)
            {
                // Indexed pixels are looked up in the palette directly, which is exact for every palette.
                byte[] indexes = ReadIndexes(source);
                Color[] palette = source.Palette.Entries;
                int[] pixels = new int[source.Width * source.Height];
                for (int i = 0; i < pixels.Length; i++)
                    pixels[i] = indexes[i] < palette.Length ? palette[indexes[i]].ToArgb() : unchecked((int)0xFF000000);
                WriteArgb(argb, pixels);
                return argb;
            }
            using (Graphics g = Graphics.FromImage(argb))
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel);
            }
            return argb;
        }

        /// <summary>Palette index of every pixel of a 1-, 4- or 8-bit bitmap, row by row.</summary>
        public static byte[] ReadIndexes(Bitmap source)
        {
            int bits = Image.GetPixelFormatSize(source.PixelFormat);
            int width = source.Width, height = source.Height;
            BitmapData data = source.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, source.PixelFormat);
            byte[] indexes = new byte[width * height];
            try
            {
                byte[] row = new byte[Math.Abs(data.Stride)];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    for (int x = 0; x < width; x++)
                    {
                        byte value;
                        if (bits == 1)
                            value = (byte)((row[x >> 3] >> (7 - (x & 7))) & 1);
                        else if (bits == 4)
                            value = (byte)((x & 1) == 0 ? row[x >> 1] >> 4 : row[x >> 1] & 0x0F);
                        else
                            value = row[x];
                        indexes[y * width + x] = value;
                    }
                }
            }
            finally
            {
                source.UnlockBits(data);
            }
            return indexes;
        }

        public static int[] ReadArgb(Bitmap argb)
        {
            BitmapData data = argb.LockBits(new Rectangle(0, 0, argb.Width, argb.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] pixels = new int[argb.Width * argb.Height];
            try
            {
                for (int y = 0; y < argb.Height; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * argb.Width, argb.Width);
            }
            finally
            {
                argb.UnlockBits(data);
            }
            return pixels;
        }

        public static void WriteArgb(Bitmap argb, int[] pixels)
        {
            BitmapData data = argb.LockBits(new Rectangle(0, 0, argb.Width, argb.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < argb.Height; y++)
                    Marshal.Copy(pixels, y * argb.Width, data.Scan0 + y * data.Stride, argb.Width);
            }
            finally
            {
                argb.UnlockBits(data);
            }
        }

        /// <summary>True for 8-bit palettes whose entries are all grey.</summary>
        public static bool HasGrayPalette(Bitmap bitmap)
        {
            if ((bitmap.PixelFormat & PixelFormat.Indexed) == 0)
                return false;
            return bitmap.Palette.Entries.All(c => c.R == c.G && c.G == c.B);
        }

        /// <summary>
        /// Brings a processed ARGB bitmap back to the kind of format of the original: 1-bit stays 1-bit
        /// (threshold at mid grey), grey 8-bit stays grey 8-bit, alpha stays 32-bit, anything else is 24-bit.
        /// </summary>
        public static Bitmap FromArgb(Bitmap argb, Bitmap like)
        {
            PixelFormat format = like.PixelFormat;
            Bitmap result;
            if (format == PixelFormat.Format1bppIndexed)
                result = ConvertArgb(argb, PixelFormat.Format1bppIndexed, null);
            else if (format == PixelFormat.Format8bppIndexed && HasGrayPalette(like))
                result = ConvertArgb(argb, PixelFormat.Format8bppIndexed, null);
            else if (Image.IsAlphaPixelFormat(format))
                result = ConvertArgb(argb, PixelFormat.Format32bppArgb, null);
            else
                result = ConvertArgb(argb, PixelFormat.Format24bppRgb, null);
            PixelOps.SetDpi(result, like.HorizontalResolution, like.VerticalResolution);
            return result;
        }

        public static int Luminance(int argb)
        {
            int r = (argb >> 16) & 0xFF, g = (argb >> 8) & 0xFF, b = argb & 0xFF;
            return (r * 299 + g * 587 + b * 114 + 500) / 1000;
        }

        /// <summary>
        /// Converts an ARGB bitmap to 1-bit (black below mid grey, palette black/white), 8-bit grey,
        /// 24-bit or 32-bit.
        /// </summary>
        public static Bitmap ConvertArgb(Bitmap argb, PixelFormat format, int? threshold)
        {
            int width = argb.Width, height = argb.Height;
            int[] pixels = ReadArgb(argb);
            Bitmap result = new Bitmap(width, height, format);
            PixelOps.SetDpi(result, argb.HorizontalResolution, argb.VerticalResolution);
            if (format == PixelFormat.Format8bppIndexed)
            {
                ColorPalette palette = result.Palette;
                for (int i = 0; i < 256; i++)
                    palette.Entries[i] = Color.FromArgb(i, i, i);
                result.Palette = palette;
            }
            else if (format == PixelFormat.Format1bppIndexed)
            {
                ColorPalette palette = result.Palette;
                palette.Entries[0] = Color.Black;
                palette.Entries[1] = Color.White;
                result.Palette = palette;
            }
            int limit = threshold ?? 128;
            BitmapData data = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, format);
            try
            {
                byte[] row = new byte[Math.Abs(data.Stride)];
                for (int y = 0; y < height; y++)
                {
                    Array.Clear(row, 0, row.Length);
                    for (int x = 0; x < width; x++)
                    {
                        int p = pixels[y * width + x];
                        switch (format)
                        {
                            case PixelFormat.Format1bppIndexed:
                                if (Luminance(p) >= limit)
                                    row[x >> 3] |= (byte)(0x80 >> (x & 7));
                                break;
                            case PixelFormat.Format8bppIndexed:
                                row[x] = (byte)Luminance(p);
                                break;
                            case PixelFormat.Format24bppRgb:
                                row[x * 3] = (byte)p;
                                row[x * 3 + 1] = (byte)(p >> 8);
                                row[x * 3 + 2] = (byte)(p >> 16);
                                break;
                            default:
                                row[x * 4] = (byte)p;
                                row[x * 4 + 1] = (byte)(p >> 8);
                                row[x * 4 + 2] = (byte)(p >> 16);
                                row[x * 4 + 3] = (byte)(p >> 24);
                                break;
                        }
                    }
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
                }
            }
            finally
            {
                result.UnlockBits(data);
            }
            return result;
        }

        public static Bitmap Crop(Bitmap source, Rectangle area)
        {
            Bitmap argb = ToArgb(source);
            int[] pixels = ReadArgb(argb);
            int[] cropped = new int[area.Width * area.Height];
            for (int y = 0; y < area.Height; y++)
                Array.Copy(pixels, (area.Top + y) * source.Width + area.Left, cropped, y * area.Width, area.Width);
            argb.Dispose();
            using (Bitmap part = new Bitmap(area.Width, area.Height, PixelFormat.Format32bppArgb))
            {
                WriteArgb(part, cropped);
                return FromArgb(part, source);
            }
        }

        /// <summary>Clockwise rotation by any angle; the page grows to the rotated bounds, the corners get backColor.</summary>
        public static Bitmap RotateAngle(Bitmap source, float angle, Color backColor)
        {
            double radians = angle * Math.PI / 180.0;
            double cos = Math.Abs(Math.Cos(radians)), sin = Math.Abs(Math.Sin(radians));
            int width = (int)Math.Round(source.Width * cos + source.Height * sin);
            int height = (int)Math.Round(source.Width * sin + source.Height * cos);
            width = Math.Max(1, width);
            height = Math.Max(1, height);
            using (Bitmap argb = ToArgb(source))
            using (Bitmap rotated = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                PixelOps.SetDpi(rotated, source.HorizontalResolution, source.VerticalResolution);
                using (Graphics g = Graphics.FromImage(rotated))
                {
                    g.Clear(backColor);
                    g.InterpolationMode = source.PixelFormat == PixelFormat.Format1bppIndexed ? InterpolationMode.NearestNeighbor : InterpolationMode.HighQualityBilinear;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.TranslateTransform(width / 2f, height / 2f);
                    g.RotateTransform(angle);
                    g.TranslateTransform(-source.Width / 2f, -source.Height / 2f);
                    g.DrawImage(argb, new Rectangle(0, 0, source.Width, source.Height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel);
                }
                return FromArgb(rotated, source);
            }
        }

        public static Bitmap SetBCSG(Bitmap source, int brightness, int contrast, int saturation, int gamma)
        {
            // One table per channel value for brightness, contrast and gamma; saturation mixes with the luminance.
            double contrastFactor = Math.Pow((100.0 + contrast) / 100.0, 2);
            double gammaExponent = Math.Pow(10.0, -gamma / 100.0);
            byte[] table = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                double v = i + brightness * 2.55;
                v = (v - 127.5) * contrastFactor + 127.5;
                v = Clamp(v);
                v = 255.0 * Math.Pow(v / 255.0, gammaExponent);
                table[i] = (byte)Clamp(v);
            }
            double saturationFactor = 1.0 + saturation / 100.0;
            return MapPixels(source, p =>
            {
                int r = (p >> 16) & 0xFF, g = (p >> 8) & 0xFF, b = p & 0xFF;
                if (saturation != 0)
                {
                    double lum = 0.299 * r + 0.587 * g + 0.114 * b;
                    r = (int)Clamp(lum + (r - lum) * saturationFactor);
                    g = (int)Clamp(lum + (g - lum) * saturationFactor);
                    b = (int)Clamp(lum + (b - lum) * saturationFactor);
                }
                return (p & unchecked((int)0xFF000000)) | (table[r] << 16) | (table[g] << 8) | table[b];
            });
        }

        public static Bitmap Negative(Bitmap source)
        {
            return MapPixels(source, p => p ^ 0x00FFFFFF);
        }

        /// <summary>Each ARGB pixel through the map, back in the kind of format of the source.</summary>
        private static Bitmap MapPixels(Bitmap source, Func<int, int> map)
        {
            using (Bitmap argb = ToArgb(source))
            {
                int[] pixels = ReadArgb(argb);
                for (int i = 0; i < pixels.Length; i++)
                    pixels[i] = map(pixels[i]);
                WriteArgb(argb, pixels);
                return FromArgb(argb, source);
            }
        }

        private static double Clamp(double v)
        {
            return v < 0 ? 0 : (v > 255 ? 255 : Math.Round(v));
        }

        public static bool IsBitonal(Bitmap bitmap)
        {
            if (bitmap.PixelFormat == PixelFormat.Format1bppIndexed)
                return bitmap.Palette.Entries.Take(2).All(c => IsBlackOrWhite(c.ToArgb()));
            using (Bitmap argb = ToArgb(bitmap))
                return ReadArgb(argb).All(IsBlackOrWhite);
        }

        private static bool IsBlackOrWhite(int argb)
        {
            int rgb = argb & 0xFFFFFF;
            return rgb == 0 || rgb == 0xFFFFFF;
        }

        public static bool IsGrayscale(Bitmap bitmap)
        {
            if ((bitmap.PixelFormat & PixelFormat.Indexed) != 0)
            {
                Color[] palette = bitmap.Palette.Entries;
                // Only the entries that pixels use count.
                return ReadIndexes(bitmap).Distinct().All(i => i >= palette.Length || (palette[i].R == palette[i].G && palette[i].G == palette[i].B));
            }
            using (Bitmap argb = ToArgb(bitmap))
            {
                return ReadArgb(argb).All(p => ((p >> 16) & 0xFF) == ((p >> 8) & 0xFF) && ((p >> 8) & 0xFF) == (p & 0xFF));
            }
        }

        /// <summary>Baseline JPEG of the image (as 24-bit colour) at the given quality.</summary>
        public static byte[] EncodeJpeg(Bitmap bitmap, int quality)
        {
            Bitmap rgb = bitmap.PixelFormat == PixelFormat.Format24bppRgb ? bitmap : ToRgb24(bitmap);
            try
            {
                ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                using (MemoryStream stream = new MemoryStream())
                {
                    rgb.Save(stream, codec, parameters);
                    return stream.ToArray();
                }
            }
            finally
            {
                if (!ReferenceEquals(rgb, bitmap))
                    rgb.Dispose();
            }
        }

        public static Bitmap ToRgb24(Bitmap bitmap)
        {
            using (Bitmap argb = ToArgb(bitmap))
            {
                // Transparent parts are laid on white, as on paper.
                int[] pixels = ReadArgb(argb);
                for (int i = 0; i < pixels.Length; i++)
                {
                    int a = (pixels[i] >> 24) & 0xFF;
                    if (a == 255)
                        continue;
                    int r = ((pixels[i] >> 16) & 0xFF) * a / 255 + 255 - a;
                    int g = ((pixels[i] >> 8) & 0xFF) * a / 255 + 255 - a;
                    int b = (pixels[i] & 0xFF) * a / 255 + 255 - a;
                    pixels[i] = unchecked((int)0xFF000000) | (r << 16) | (g << 8) | b;
                }
                WriteArgb(argb, pixels);
                return ConvertArgb(argb, PixelFormat.Format24bppRgb, null);
            }
        }
    }
}
