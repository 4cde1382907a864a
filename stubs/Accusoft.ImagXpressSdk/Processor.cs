// Stand-in for the vendor imaging SDK Accusoft.ImagXpressSdk: Processor, which edits its Image
// inside the area set by SetArea (merge another image in, turn it to grey).
using System;
using System.Drawing;

namespace Accusoft.ImagXpressSdk
{
    public class Processor : IDisposable
    {
        private RectangleF area = RectangleF.Empty;

        public Processor(ImagXpress imagXpress, ImageX image)
        {
            Image = image;
        }

        public ImageX Image { get; set; }

        /// <summary>The area that later operations work in; an empty area means the whole image.</summary>
        public void SetArea(RectangleF area)
        {
            this.area = area;
        }

        /// <summary>
        /// Lays mergeImage at the top left of the area (Flow: cut at the area's edges) over Image.
        /// With transparent set, merge pixels of the transparent colour leave Image as it is.
        /// Other pixels are mixed in at highPercent (100: replace).
        /// </summary>
        public void Merge(ref ImageX mergeImage, MergeSize mergeSize, MergeStyle mergeStyle, bool transparent, Color transparentColor, int highPercent, int lowPercent)
        {
            Rectangle target = Rectangle.Round(area.IsEmpty ? new RectangleF(0, 0, Image.Width, Image.Height) : area);
            target.Intersect(new Rectangle(0, 0, Image.Width, Image.Height));
            int w = Math.Min(target.Width, mergeImage.Width);
            int h = Math.Min(target.Height, mergeImage.Height);
            double mix = Math.Max(0, Math.Min(100, highPercent)) / 100.0;
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int mr, mg, mb;
                    mergeImage.GetPixel(y * mergeImage.Width + x, out mr, out mg, out mb);
                    if (transparent && mr == transparentColor.R && mg == transparentColor.G && mb == transparentColor.B)
                    {
                        continue;
                    }
                    int i = (target.Top + y) * Image.Width + target.Left + x;
                    int r, g, b;
                    Image.GetPixel(i, out r, out g, out b);
                    Image.SetPixel(i, (int)Math.Round(r + (mr - r) * mix), (int)Math.Round(g + (mg - g) * mix), (int)Math.Round(b + (mb - b) * mix));
                }
            }
        }

        /// <summary>Turns Image into an 8 bit grey image.</summary>
        public void ApplyGrayscaleTransform(int redWeight, int greenWeight)
        {
            if (Image.BitsPerPixel == 8)
            {
                return;
            }
            ImageX source = Image.Copy();
            Image.Allocate(source.Width, source.Height, 8);
            for (int i = 0; i < source.Width * source.Height; i++)
            {
                int r, g, b;
                source.GetPixel(i, out r, out g, out b);
                Image.SetPixel(i, r, g, b);
            }
        }

        public void Dispose()
        {
        }
    }
}
