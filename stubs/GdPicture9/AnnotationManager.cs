// Stand-in for the vendor imaging SDK's annotation manager (GdPicture9.AnnotationManager and its rubber
// stamp annotation): stamps are placed on an image in inches and burnt into its pixels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace GdPicture9
{
    /// <summary>A rubber stamp: text in a (rounded) frame, placed in inches on the page.</summary>
    public class AnnotationRubberStamp
    {
        public AnnotationRubberStamp(Color StampColor, float Left, float Top, float Width, float Height, string Text)
        {
            this.StampColor = StampColor;
            this.ForeColor = StampColor;
            this.Left = Left;
            this.Top = Top;
            this.Width = Width;
            this.Height = Height;
            this.Text = Text ?? "";
            BorderWidth = 0.05f;
            FontStyle = FontStyle.Bold;
            FontName = FontFamily.GenericSansSerif.Name;
        }

        public Color StampColor { get; set; }
        public Color ForeColor { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public string Text { get; set; }
        /// <summary>Frame width in inches; 0 draws no frame.</summary>
        public float BorderWidth { get; set; }
        /// <summary>Degrees, counter-clockwise about the stamp's centre.</summary>
        public float Rotation { get; set; }
        public FontStyle FontStyle { get; set; }
        internal string FontName { get; set; }

        /// <summary>Draws the stamp on a page graphics whose units are pixels at the given resolution.</summary>
        internal void Draw(Graphics g, float xDpi, float yDpi)
        {
            RectangleF box = new RectangleF(Left * xDpi, Top * yDpi, Width * xDpi, Height * yDpi);
            if (box.Width <= 0 || box.Height <= 0)
                return;
            GraphicsState state = g.Save();
            g.TranslateTransform(box.X + box.Width / 2, box.Y + box.Height / 2);
            g.RotateTransform(-Rotation);
            RectangleF local = new RectangleF(-box.Width / 2, -box.Height / 2, box.Width, box.Height);
            if (BorderWidth > 0)
            {
                using (Pen pen = new Pen(StampColor, BorderWidth * xDpi))
                    g.DrawRectangle(pen, local.X, local.Y, local.Width, local.Height);
            }
            if (Text.Length > 0)
            {
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    // The largest font whose text fits the stamp.
                    float size = local.Height * 0.6f;
                    Font font = new Font(FontName, Math.Max(1f, size), FontStyle, GraphicsUnit.Pixel);
                    SizeF measured = g.MeasureString(Text, font);
                    float fit = Math.Min(local.Width * 0.9f / Math.Max(1f, measured.Width), local.Height * 0.9f / Math.Max(1f, measured.Height));
                    if (fit < 1f)
                    {
                        font.Dispose();
                        font = new Font(FontName, Math.Max(1f, size * fit), FontStyle, GraphicsUnit.Pixel);
                    }
                    g.DrawString(Text, font, brush, local, format);
                    font.Dispose();
                }
            }
            g.Restore(state);
        }
    }

    public class AnnotationManager
    {
        private int m_ImageID;
        private readonly List<AnnotationRubberStamp> m_Annotations = new List<AnnotationRubberStamp>();
        private GdPictureStatus m_LastStatus = GdPictureStatus.OK;

        /// <summary>Works on an image of GdPictureImaging, by its id. Annotations already added are dropped.</summary>
        public GdPictureStatus InitFromGdPictureImage(int ImageID)
        {
            m_Annotations.Clear();
            if (ImageStore.Get(ImageID) == null)
            {
                m_ImageID = 0;
                return m_LastStatus = GdPictureStatus.InvalidImageID;
            }
            m_ImageID = ImageID;
            return m_LastStatus = GdPictureStatus.OK;
        }

        /// <summary>Adds a rubber stamp; position and size are in inches on the page. Null without an image.</summary>
        public AnnotationRubberStamp AddRubberStampAnnot(Color StampColor, float Left, float Top, float Width, float Height, string Text)
        {
            if (m_ImageID == 0)
            {
                m_LastStatus = GdPictureStatus.WrongState;
                return null;
            }
            AnnotationRubberStamp stamp = new AnnotationRubberStamp(StampColor, Left, Top, Width, Height, Text);
            m_Annotations.Add(stamp);
            m_LastStatus = GdPictureStatus.OK;
            return stamp;
        }

        /// <summary>Draws every annotation into the image's pixels (in its own pixel format) and removes them as annotations.</summary>
        public GdPictureStatus BurnAnnotationsToPage(bool WithoutPrintableFlag)
        {
            GdImage image = ImageStore.Get(m_ImageID);
            if (image == null)
                return m_LastStatus = GdPictureStatus.InvalidImageID;
            Bitmap page = image.Bitmap;
            using (Bitmap argb = PixelOps.ToArgb(page))
            {
                using (Graphics g = Graphics.FromImage(argb))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.TextRenderingHint = page.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed ? TextRenderingHint.SingleBitPerPixelGridFit : TextRenderingHint.AntiAlias;
                    foreach (AnnotationRubberStamp stamp in m_Annotations)
                        stamp.Draw(g, page.HorizontalResolution, page.VerticalResolution);
                }
                ImageStore.Replace(image, PixelOps.FromArgb(argb, page));
            }
            m_Annotations.Clear();
            return m_LastStatus = GdPictureStatus.OK;
        }
    }
}
