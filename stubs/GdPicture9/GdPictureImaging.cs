// Stand-in for the vendor imaging SDK's imaging object (GdPicture9.GdPictureImaging): images held by
// integer id, their size, resolution and pixel format, crop, rotate, brightness/contrast/saturation/
// gamma, tags, and saving as TIFF, JPEG, BMP and PDF. The pixel work is done over System.Drawing; TIFF
// files are written through LibTiff.NET (TiffEncoder) and PDF files by PdfEncoder, because Mono's
// libgdiplus writes neither 1-bit nor compressed TIFF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using StandIn.Imaging;

namespace GdPicture9
{
    /// <summary>One image held by the imaging SDK.</summary>
    internal class GdImage
    {
        public Bitmap Bitmap;
        /// <summary>Tags by number: type and raw value bytes (little endian, as in a TIFF).</summary>
        public SortedDictionary<int, KeyValuePair<TagType, byte[]>> Tags = new SortedDictionary<int, KeyValuePair<TagType, byte[]>>();
    }

    /// <summary>Images of every imaging object, by id. Ids are shared, as the annotation manager takes an id only.</summary>
    internal static class ImageStore
    {
        private static readonly Dictionary<int, GdImage> s_Images = new Dictionary<int, GdImage>();
        private static int s_NextId;

        public static int Add(GdImage image)
        {
            lock (s_Images)
            {
                int id = ++s_NextId;
                s_Images[id] = image;
                return id;
            }
        }

        public static GdImage Get(int id)
        {
            lock (s_Images)
            {
                GdImage image;
                return s_Images.TryGetValue(id, out image) ? image : null;
            }
        }

        public static bool Remove(int id)
        {
            GdImage image;
            lock (s_Images)
            {
                if (!s_Images.TryGetValue(id, out image))
                    return false;
                s_Images.Remove(id);
            }
            image.Bitmap.Dispose();
            return true;
        }

        /// <summary>Puts a new bitmap in place of the image's one, keeping its resolution.</summary>
        public static void Replace(GdImage image, Bitmap bitmap)
        {
            PixelOps.SetDpi(bitmap, image.Bitmap.HorizontalResolution, image.Bitmap.VerticalResolution);
            Bitmap old = image.Bitmap;
            image.Bitmap = bitmap;
            if (!ReferenceEquals(old, bitmap))
                old.Dispose();
        }
    }

    public partial class GdPictureImaging : IDisposable
    {
        private readonly List<int> m_OwnImages = new List<int>();
        private GdPictureStatus m_LastStatus = GdPictureStatus.OK;

        public GdPictureImaging()
        {
        }

        #region Images by id

        /// <summary>Loads the first page of an image file. Returns the new image id, or 0 when the file cannot be read.</summary>
        public int CreateGdPictureImageFromFile(string FilePath)
        {
            try
            {
                if (!File.Exists(FilePath))
                {
                    m_LastStatus = GdPictureStatus.FileNotFound;
                    return 0;
                }
                GdImage image = new GdImage();
                byte[] file = File.ReadAllBytes(FilePath);
                // Decoded from memory, so the file is not held and may be overwritten by a later save.
                using (MemoryStream stream = new MemoryStream(file))
                using (Image loaded = Image.FromStream(stream))
                {
                    image.Bitmap = PixelOps.CopyKeepingFormat((Bitmap)loaded);
                    ReadTags(loaded, image);
                }
                KeepFileFormat(image, file);
                return AddOwn(image);
            }
            catch
            {
                m_LastStatus = GdPictureStatus.UnknownImageFormat;
                return 0;
            }
        }

        /// <summary>
        /// libgdiplus decodes every TIFF and grey JPEG to colour and reads no resolution from JPEG or BMP:
        /// the file's own bit depth and resolution are taken from its header (96 dpi when it names none).
        /// </summary>
        private static void KeepFileFormat(GdImage image, byte[] file)
        {
            int bitsPerSample, samplesPerPixel, photometric;
            float xDpi, yDpi;
            if (ImageFileInfo.ReadTiff(file, out bitsPerSample, out samplesPerPixel, out photometric, out xDpi, out yDpi))
            {
                Bitmap bitmap = image.Bitmap;
                PixelFormat format = PixelFormat.Undefined;
                if (samplesPerPixel == 1 && bitsPerSample == 1 && bitmap.PixelFormat != PixelFormat.Format1bppIndexed)
                    format = PixelFormat.Format1bppIndexed;
                else if (samplesPerPixel == 1 && bitsPerSample == 8 && photometric <= 1 && !(bitmap.PixelFormat == PixelFormat.Format8bppIndexed && PixelOps.HasGrayPalette(bitmap)))
                    format = PixelFormat.Format8bppIndexed;
                if (format != PixelFormat.Undefined)
                {
                    using (Bitmap argb = PixelOps.ToArgb(bitmap))
                        ImageStore.Replace(image, PixelOps.ConvertArgb(argb, format, null));
                }
            }
            else
            {
                ImageFileInfo.ReadDensity(file, out xDpi, out yDpi);
                // A one-component JPEG is a grey page, which libgdiplus hands over as 24-bit colour.
                int components, hSampling, vSampling;
                if (file.Length > 4 && file[0] == 0xFF && file[1] == 0xD8 && image.Bitmap.PixelFormat != PixelFormat.Format8bppIndexed)
                {
                    JpegInfo.ReadFrame(file, out components, out hSampling, out vSampling);
                    if (components == 1)
                    {
                        using (Bitmap argb = PixelOps.ToArgb(image.Bitmap))
                            ImageStore.Replace(image, PixelOps.ConvertArgb(argb, PixelFormat.Format8bppIndexed, null));
                    }
                }
            }
            if (xDpi <= 0 || yDpi <= 0)
            {
                xDpi = image.Bitmap.HorizontalResolution;
                yDpi = image.Bitmap.VerticalResolution;
            }
            if (xDpi <= 0 || yDpi <= 0)
            {
                xDpi = 96;
                yDpi = 96;
            }
            PixelOps.SetDpi(image.Bitmap, xDpi, yDpi);
        }

        /// <summary>Copies an image into a new one (pixels, resolution and tags). Returns 0 for an unknown id.</summary>
        public int CreateClonedGdPictureImage(int ImageID)
        {
            GdImage source = ImageStore.Get(ImageID);
            if (source == null)
            {
                m_LastStatus = GdPictureStatus.InvalidImageID;
                return 0;
            }
            GdImage image = new GdImage();
            image.Bitmap = PixelOps.CopyKeepingFormat(source.Bitmap);
            foreach (KeyValuePair<int, KeyValuePair<TagType, byte[]>> tag in source.Tags)
                image.Tags[tag.Key] = new KeyValuePair<TagType, byte[]>(tag.Value.Key, (byte[])tag.Value.Value.Clone());
            return AddOwn(image);
        }

        /// <summary>Frees an image.</summary>
        public GdPictureStatus ReleaseGdPictureImage(int ImageID)
        {
            lock (m_OwnImages)
            {
                m_OwnImages.Remove(ImageID);
            }
            return SetStatus(ImageStore.Remove(ImageID) ? GdPictureStatus.OK : GdPictureStatus.InvalidImageID);
        }

        private int AddOwn(GdImage image)
        {
            int id = ImageStore.Add(image);
            lock (m_OwnImages)
            {
                m_OwnImages.Add(id);
            }
            m_LastStatus = GdPictureStatus.OK;
            return id;
        }

        /// <summary>Status of the last call that returned no status.</summary>
        public GdPictureStatus GetStat()
        {
            return m_LastStatus;
        }

        private GdPictureStatus SetStatus(GdPictureStatus status)
        {
            m_LastStatus = status;
            return status;
        }

        private GdImage Find(int ImageID)
        {
            GdImage image = ImageStore.Get(ImageID);
            m_LastStatus = image == null ? GdPictureStatus.InvalidImageID : GdPictureStatus.OK;
            return image;
        }

        #endregion

        #region Image properties

        public int GetWidth(int ImageID)
        {
            GdImage image = Find(ImageID);
            return image == null ? 0 : image.Bitmap.Width;
        }

        public int GetHeight(int ImageID)
        {
            GdImage image = Find(ImageID);
            return image == null ? 0 : image.Bitmap.Height;
        }

        public float GetHorizontalResolution(int ImageID)
        {
            GdImage image = Find(ImageID);
            return image == null ? 0 : image.Bitmap.HorizontalResolution;
        }

        public float GetVerticalResolution(int ImageID)
        {
            GdImage image = Find(ImageID);
            return image == null ? 0 : image.Bitmap.VerticalResolution;
        }

        public PixelFormat GetPixelFormat(int ImageID)
        {
            GdImage image = Find(ImageID);
            return image == null ? PixelFormat.Undefined : image.Bitmap.PixelFormat;
        }

        /// <summary>True when every pixel is pure black or pure white (always so for a 1-bit black and white image).</summary>
        public bool IsBitonal(int ImageID)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return false;
            return PixelOps.IsBitonal(image.Bitmap);
        }

        /// <summary>True when every pixel has equal red, green and blue.</summary>
        public bool IsGrayscale(int ImageID)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return false;
            return PixelOps.IsGrayscale(image.Bitmap);
        }

        /// <summary>A copy of the image as a bitmap of the same pixel format.</summary>
        public Bitmap GetBitmapFromGdPictureImage(int ImageID)
        {
            GdImage image = Find(ImageID);
            return image == null ? null : PixelOps.CopyKeepingFormat(image.Bitmap);
        }

        #endregion

        #region Image processing

        /// <summary>Keeps the given pixel rectangle of the image. The rectangle must lie within the image.</summary>
        public GdPictureStatus Crop(int ImageID, int Left, int Top, int Width, int Height)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return GdPictureStatus.InvalidImageID;
            if (Left < 0 || Top < 0 || Width <= 0 || Height <= 0 || Left + Width > image.Bitmap.Width || Top + Height > image.Bitmap.Height)
                return SetStatus(GdPictureStatus.InvalidParameter);
            ImageStore.Replace(image, PixelOps.Crop(image.Bitmap, new Rectangle(Left, Top, Width, Height)));
            return SetStatus(GdPictureStatus.OK);
        }

        /// <summary>Rotates and/or flips the image by quarter turns.</summary>
        public GdPictureStatus Rotate(int ImageID, RotateFlipType RotateFlipType)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return GdPictureStatus.InvalidImageID;
            float xDpi = image.Bitmap.HorizontalResolution;
            float yDpi = image.Bitmap.VerticalResolution;
            Bitmap argb = PixelOps.ToArgb(image.Bitmap);
            argb.RotateFlip(RotateFlipType);
            Bitmap result = PixelOps.FromArgb(argb, image.Bitmap);
            argb.Dispose();
            ImageStore.Replace(image, result);
            // A quarter turn swaps the two resolutions along with the axes.
            if (RotateFlipType == RotateFlipType.Rotate90FlipNone || RotateFlipType == RotateFlipType.Rotate270FlipNone
                || RotateFlipType == RotateFlipType.Rotate90FlipX || RotateFlipType == RotateFlipType.Rotate90FlipY)
                PixelOps.SetDpi(image.Bitmap, yDpi, xDpi);
            return SetStatus(GdPictureStatus.OK);
        }

        /// <summary>Rotates the image clockwise by any angle on a white background; the page grows to hold the rotated image.</summary>
        public GdPictureStatus RotateAngle(int ImageID, float Angle)
        {
            return RotateAngleBackColor(ImageID, Angle, Color.White);
        }

        /// <summary>Rotates the image clockwise by any angle; the uncovered corners get BackColor.</summary>
        public GdPictureStatus RotateAngleBackColor(int ImageID, float Angle, Color BackColor)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return GdPictureStatus.InvalidImageID;
            ImageStore.Replace(image, PixelOps.RotateAngle(image.Bitmap, Angle, BackColor));
            return SetStatus(GdPictureStatus.OK);
        }

        /// <summary>
        /// Brightness, contrast, saturation and gamma, each from -100 to 100 (0 leaves the image as it is).
        /// </summary>
        public GdPictureStatus SetBCSG(int ImageID, int Brightness, int Contrast, int Saturation, int Gamma)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return GdPictureStatus.InvalidImageID;
            if (Math.Abs(Brightness) > 100 || Math.Abs(Contrast) > 100 || Math.Abs(Saturation) > 100 || Math.Abs(Gamma) > 100)
                return SetStatus(GdPictureStatus.InvalidParameter);
            ImageStore.Replace(image, PixelOps.SetBCSG(image.Bitmap, Brightness, Contrast, Saturation, Gamma));
            return SetStatus(GdPictureStatus.OK);
        }

        /// <summary>Inverts the colours of the image; its format and resolution stay.</summary>
        public GdPictureStatus FxNegative(int ImageID)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return GdPictureStatus.InvalidImageID;
            ImageStore.Replace(image, PixelOps.Negative(image.Bitmap));
            return SetStatus(GdPictureStatus.OK);
        }

        #endregion

        #region Tags

        /// <summary>Sets a tag to raw bytes of the given type. A null value removes the tag.</summary>
        public GdPictureStatus TagSetValueBytes(int ImageID, Tags TagID, TagType TagType, byte[] Value)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return GdPictureStatus.InvalidImageID;
            if (Value == null)
                image.Tags.Remove((int)TagID);
            else
                image.Tags[(int)TagID] = new KeyValuePair<TagType, byte[]>(TagType, (byte[])Value.Clone());
            return SetStatus(GdPictureStatus.OK);
        }

        /// <summary>Sets a tag from text: ASCII as is, numeric types from space- or comma-separated numbers.</summary>
        public GdPictureStatus TagSetValueString(int ImageID, Tags TagID, TagType TagType, string Value)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return GdPictureStatus.InvalidImageID;
            byte[] bytes;
            try
            {
                bytes = TagBytesFromString(TagType, Value ?? "");
            }
            catch (FormatException)
            {
                return SetStatus(GdPictureStatus.InvalidParameter);
            }
            image.Tags[(int)TagID] = new KeyValuePair<TagType, byte[]>(TagType, bytes);
            return SetStatus(GdPictureStatus.OK);
        }

        private static byte[] TagBytesFromString(TagType TagType, string Value)
        {
            if (TagType == TagType.TagTypeASCII)
                return System.Text.Encoding.ASCII.GetBytes(Value + "\0");
            string[] parts = Value.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<byte> bytes = new List<byte>();
            foreach (string part in parts)
            {
                switch (TagType)
                {
                    case TagType.TagTypeByte:
                    case TagType.TagTypeUndefined:
                        bytes.Add(byte.Parse(part));
                        break;
                    case TagType.TagTypeShort:
                        bytes.AddRange(BitConverter.GetBytes(ushort.Parse(part)));
                        break;
                    case TagType.TagTypeLong:
                        bytes.AddRange(BitConverter.GetBytes(uint.Parse(part)));
                        break;
                    case TagType.TagTypeSLONG:
                        bytes.AddRange(BitConverter.GetBytes(int.Parse(part)));
                        break;
                    default:
                        {
                            // Rationals as "numerator/denominator".
                            string[] fraction = part.Split('/');
                            bytes.AddRange(BitConverter.GetBytes(int.Parse(fraction[0])));
                            bytes.AddRange(BitConverter.GetBytes(fraction.Length > 1 ? int.Parse(fraction[1]) : 1));
                        }
                        break;
                }
            }
            return bytes.ToArray();
        }

        private static void ReadTags(Image loaded, GdImage image)
        {
            try
            {
                foreach (PropertyItem item in loaded.PropertyItems)
                {
                    if (item.Value == null || !Enum.IsDefined(typeof(TagType), (int)item.Type))
                        continue;
                    if (!Enum.IsDefined(typeof(Tags), item.Id))
                        continue;
                    image.Tags[item.Id] = new KeyValuePair<TagType, byte[]>((TagType)item.Type, item.Value);
                }
            }
            catch
            {
                // Metadata the decoder cannot list is simply not carried.
            }
        }

        #endregion

        #region Saving

        /// <summary>Saves the image as a single-page TIFF with the given compression (CCITT4 needs a 1-bit image).</summary>
        public GdPictureStatus SaveAsTIFF(int ImageID, string FilePath, TiffCompression Compression)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return GdPictureStatus.InvalidImageID;
            try
            {
                using (FileStream stream = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
                {
                    return SetStatus(TiffEncoder.Save(stream, image.Bitmap, Compression, image.Tags));
                }
            }
            catch (IOException)
            {
                return SetStatus(GdPictureStatus.AccessDenied);
            }
            catch (UnauthorizedAccessException)
            {
                return SetStatus(GdPictureStatus.AccessDenied);
            }
        }

        /// <summary>Saves the image as a JPEG of the given quality (1 to 100).</summary>
        public GdPictureStatus SaveAsJPEG(int ImageID, string FilePath, int Quality)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return GdPictureStatus.InvalidImageID;
            if (Quality < 1 || Quality > 100)
                return SetStatus(GdPictureStatus.InvalidParameter);
            try
            {
                byte[] jpeg = PixelOps.EncodeJpeg(image.Bitmap, Quality);
                jpeg = JpegInfo.SetDensity(jpeg, image.Bitmap.HorizontalResolution, image.Bitmap.VerticalResolution);
                jpeg = ExifWriter.InsertTags(jpeg, image.Tags);
                File.WriteAllBytes(FilePath, jpeg);
                return SetStatus(GdPictureStatus.OK);
            }
            catch (IOException)
            {
                return SetStatus(GdPictureStatus.AccessDenied);
            }
            catch (UnauthorizedAccessException)
            {
                return SetStatus(GdPictureStatus.AccessDenied);
            }
        }

        /// <summary>Saves the image as a Windows bitmap in its own pixel format.</summary>
        public GdPictureStatus SaveAsBMP(int ImageID, string FilePath)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return GdPictureStatus.InvalidImageID;
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    image.Bitmap.Save(stream, ImageFormat.Bmp);
                    byte[] bmp = stream.ToArray();
                    // The header's resolution, in pixels per metre.
                    Array.Copy(BitConverter.GetBytes((int)Math.Round(image.Bitmap.HorizontalResolution / 0.0254)), 0, bmp, 38, 4);
                    Array.Copy(BitConverter.GetBytes((int)Math.Round(image.Bitmap.VerticalResolution / 0.0254)), 0, bmp, 42, 4);
                    File.WriteAllBytes(FilePath, bmp);
                }
                return SetStatus(GdPictureStatus.OK);
            }
            catch (IOException)
            {
                return SetStatus(GdPictureStatus.AccessDenied);
            }
            catch (UnauthorizedAccessException)
            {
                return SetStatus(GdPictureStatus.AccessDenied);
            }
        }

        /// <summary>
        /// Saves the image as a one-page PDF whose page has the image's size at its resolution. PDFA asks
        /// for PDF/A-1b identification (version 1.4, XMP metadata and an sRGB output intent); the texts go
        /// into the document information.
        /// </summary>
        public GdPictureStatus SaveAsPDF(int ImageID, string FilePath, bool PDFA, string Title, string Author, string Subject, string Keywords, string Creator)
        {
            GdImage image = Find(ImageID);
            if (image == null)
                return GdPictureStatus.InvalidImageID;
            try
            {
                using (FileStream stream = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
                {
                    PdfEncoder.Write(stream, image.Bitmap, PDFA, Title, Author, Subject, Keywords, Creator);
                }
                return SetStatus(GdPictureStatus.OK);
            }
            catch (IOException)
            {
                return SetStatus(GdPictureStatus.AccessDenied);
            }
            catch (UnauthorizedAccessException)
            {
                return SetStatus(GdPictureStatus.AccessDenied);
            }
        }

        #endregion

        /// <summary>Closes the scanner session and frees the images that this object created and did not release.</summary>
        public void Dispose()
        {
            TwainCloseSession();
            int[] ids;
            lock (m_OwnImages)
            {
                ids = m_OwnImages.ToArray();
                m_OwnImages.Clear();
            }
            foreach (int id in ids)
                ImageStore.Remove(id);
        }
    }
}
