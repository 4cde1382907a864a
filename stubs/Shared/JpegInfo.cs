// Shared by the stand-ins for the imaging SDKs GdPicture9 and Accusoft.ImagXpressSdk and by 040 ImgEnCom
// (each links this file): the frame header and the JFIF resolution of a JPEG, and a JPEG file written
// with its resolution, which Mono's JPEG encoder does not write.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace StandIn.Imaging
{
    internal static class JpegInfo
    {
        /// <summary>Writes the bitmap as a JPEG file that carries the bitmap's resolution.</summary>
        public static void Save(Bitmap bitmap, string fileName)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Jpeg);
                File.WriteAllBytes(fileName, SetDensity(stream.ToArray(), bitmap.HorizontalResolution, bitmap.VerticalResolution));
            }
        }

        /// <summary>Components and the first component's sampling factors from a JPEG's frame header.</summary>
        public static void ReadFrame(byte[] jpeg, out int components, out int hSampling, out int vSampling)
        {
            components = 3;
            hSampling = 2;
            vSampling = 2;
            int p = 2;
            while (p + 4 < jpeg.Length)
            {
                if (jpeg[p] != 0xFF)
                    return;
                int marker = jpeg[p + 1];
                int length = (jpeg[p + 2] << 8) | jpeg[p + 3];
                if (marker >= 0xC0 && marker <= 0xC2)
                {
                    components = jpeg[p + 9];
                    hSampling = jpeg[p + 11] >> 4;
                    vSampling = jpeg[p + 11] & 0x0F;
                    return;
                }
                p += 2 + length;
            }
        }

        /// <summary>Sets (or adds) the JFIF header so the JPEG carries its resolution in dots per inch.</summary>
        public static byte[] SetDensity(byte[] jpeg, float xDpi, float yDpi)
        {
            int x = Math.Max(1, Math.Min(65535, (int)Math.Round(xDpi)));
            int y = Math.Max(1, Math.Min(65535, (int)Math.Round(yDpi)));
            if (jpeg.Length > 18 && jpeg[2] == 0xFF && jpeg[3] == 0xE0 && jpeg[6] == (byte)'J' && jpeg[7] == (byte)'F')
            {
                byte[] copy = (byte[])jpeg.Clone();
                copy[13] = 1;
                copy[14] = (byte)(x >> 8);
                copy[15] = (byte)x;
                copy[16] = (byte)(y >> 8);
                copy[17] = (byte)y;
                return copy;
            }
            byte[] app0 = { 0xFF, 0xE0, 0, 16, (byte)'J', (byte)'F', (byte)'I', (byte)'F', 0, 1, 1, 1, (byte)(x >> 8), (byte)x, (byte)(y >> 8), (byte)y, 0, 0 };
            return jpeg.Take(2).Concat(app0).Concat(jpeg.Skip(2)).ToArray();
        }
    }
}
