/*
 * Lets the user drag a rectangle over a zoomed picture of an image file and converts it to image
 * pixel coordinates. Init loads the file into m_Bitmap. The mouse handlers track a drag through
 * m_IsDrawing, m_StartPoint and m_DrawRect, and the Paint handler outlines it in red. btnOK_Click
 * maps m_DrawRect through ToImageRect into the public fields before setting DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrisaTix.ImageEnLib
{
    /// <summary>
    /// 画区域对话框: shows the first page; the rectangle dragged on it is returned in image pixels
    /// (left, top, width, height) when OK is pressed. Nothing dragged gives a zero width and height.
    /// </summary>
    public class DrawZoon_Dlg : Form
    {
        public int left;
        public int top;
        public int width;
        public int height;

        private PictureBox picImage;
        private Button btnOK;
        private Button btnCancel;
        private Bitmap m_Bitmap;
        private Point m_StartPoint;
        private Rectangle m_DrawRect = Rectangle.Empty;
        private bool m_IsDrawing = false;

        public DrawZoon_Dlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 载入要画区域的图像
        /// </summary>
        public void Init(string filePath)
        {
            using (GdPicture9.GdPictureImaging imaging = new GdPicture9.GdPictureImaging())
            {
                int imageID = imaging.CreateGdPictureImageFromFile(filePath);
                // If loading fails, m_Bitmap stays null, the picture box stays empty and MouseDown
                // never starts a drag.
                if (imageID > 0)
                {
                    m_Bitmap = imaging.GetBitmapFromGdPictureImage(imageID);
                    imaging.ReleaseGdPictureImage(imageID);
                }
            }
            this.picImage.Image = m_Bitmap;
        }

        #region 画区域
        private void picImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || m_Bitmap == null)
            {
                return;
            }
            m_IsDrawing = true;
            m_StartPoint = e.Location;
            m_DrawRect = new Rectangle(e.Location, Size.Empty);
        }

        private void picImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_IsDrawing)
            {
                return;
            }
            // Min and Max keep width and height non-negative whichever way the mouse moves, e.g.
            // start (200,150) to (120,90) gives left 120, top 90, width 80, height 60.
            m_DrawRect = Rectangle.FromLTRB(Math.Min(m_StartPoint.X, e.X), Math.Min(m_StartPoint.Y, e.Y),
                Math.Max(m_StartPoint.X, e.X), Math.Max(m_StartPoint.Y, e.Y));
            this.picImage.Invalidate();
        }

        private void picImage_MouseUp(object sender, MouseEventArgs e)
        {
            // The finished rectangle may cover the grey margins around the image. ToImageRect
            // clips it later.
            m_IsDrawing = false;
        }

        private void picImage_Paint(object sender, PaintEventArgs e)
        {
            // A click without a drag leaves a zero-size rectangle, which is neither drawn nor
            // returned by OK.
            if (m_DrawRect.Width > 0 && m_DrawRect.Height > 0)
            {
                using (Pen pen = new Pen(Color.Red, 2))
                {
                    e.Graphics.DrawRectangle(pen, m_DrawRect);
                }
            }
        }

        /// <summary>
        /// The drawn rectangle in image pixels: the picture is shown zoomed and centred.
        /// </summary>
        private Rectangle ToImageRect(Rectangle rect)
        {
            // Matches the Zoom fit, which takes the smaller of the two ratios and centres the
            // image. E.g. a 584x510 client area and a 1168x2040 bitmap give scale 0.25, shown size
            // 292x510, offsetX 146 and offsetY 0, so client x 200 maps to (200-146)/0.25 = 216.
            float scale = Math.Min((float)picImage.ClientSize.Width / m_Bitmap.Width, (float)picImage.ClientSize.Height / m_Bitmap.Height);
            float offsetX = (picImage.ClientSize.Width - m_Bitmap.Width * scale) / 2;
            float offsetY = (picImage.ClientSize.Height - m_Bitmap.Height * scale) / 2;
            Rectangle imageRect = Rectangle.Round(RectangleF.FromLTRB((rect.Left - offsetX) / scale, (rect.Top - offsetY) / scale,
                (rect.Right - offsetX) / scale, (rect.Bottom - offsetY) / scale));
            // Clipping to the bitmap drops parts dragged over the margins. A rectangle wholly
            // outside the image becomes empty, so OK returns width and height 0.
            imageRect.Intersect(new Rectangle(0, 0, m_Bitmap.Width, m_Bitmap.Height));
            return imageRect;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            left = top = width = height = 0;
            if (m_Bitmap != null && m_DrawRect.Width > 0 && m_DrawRect.Height > 0)
            {
                Rectangle imageRect = ToImageRect(m_DrawRect);
                left = imageRect.Left;
                top = imageRect.Top;
                width = imageRect.Width;
                height = imageRect.Height;
            }
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The form owns m_Bitmap, which the picture box also shows, so it is disposed here
            // once.
            if (disposing && m_Bitmap != null)
            {
                m_Bitmap.Dispose();
                m_Bitmap = null;
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.picImage = new PictureBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.picImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.picImage.Location = new Point(8, 8);
            this.picImage.Size = new Size(584, 510);
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picImage.BackColor = Color.Gray;
            this.picImage.Cursor = Cursors.Cross;
            this.picImage.MouseDown += new MouseEventHandler(this.picImage_MouseDown);
            this.picImage.MouseMove += new MouseEventHandler(this.picImage_MouseMove);
            this.picImage.MouseUp += new MouseEventHandler(this.picImage_MouseUp);
            this.picImage.Paint += new PaintEventHandler(this.picImage_Paint);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(428, 528);
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(515, 528);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(600, 560);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "请画出区域";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
