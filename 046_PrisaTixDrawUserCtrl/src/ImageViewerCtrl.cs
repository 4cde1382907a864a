/*
 * Decodes image files into an in-memory list of page bitmaps and draws the current page scaled to
 * fit the canvas. Over the page it outlines every field of selDocType that has an area on that
 * page. The mouse handlers track a drag in canvas coordinates, and on release ToImageRect converts
 * it to image pixels through the same fit rectangle that painting uses, so the saved area matches
 * what was drawn. ShowPage is the single place where the current page changes: it resets any drag,
 * updates the buttons and label, and tells the host. ZoonType picks which stored area, barcode or
 * auto zoom, is both read for painting and written on release.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using PrisaTix.XmlDocTypeExternal;
using PrisaTix.XmlDocTypeExternal.FieldExternal;

namespace PrisaTix.DrawUserCtrl
{
    /// <summary>
    /// 区域绘制浏览控件: shows the pages of a list of image files (every frame of a multi-page
    /// TIFF is a page, numbered from 1 over all files), the areas of the doc type's fields on the
    /// page shown, and lets the user drag a new area for the field chosen with
    /// ImageViewerCtrl_FieldNameSelector. An area is written in image pixels as
    /// "Left,Top,Width,Height" into the field's page area of the page (the auto zoom area for
    /// ZoonType 0 and 2, the barcode area for 1) and into its Content, and FieldValueChangedEvent
    /// tells the field list.
    /// </summary>
    public class ImageViewerCtrl : UserControl
    {
        #region 事件
        /// <summary>
        /// Raised by SetFieldArea after the new area has been stored in the field and in its
        /// Content.
        /// </summary>
        public event FieldValueChanged FieldValueChangedEvent;
        /// <summary>
        /// Raised by ShowPage, and only for page numbers above 0. Clearing the pages or loading
        /// files with no readable page raises nothing.
        /// </summary>
        public event PageNoChanged PageNoChangedEvent;
        #endregion

        #region 成员
        /// <summary>
        /// 区域类型: 0 auto zoom area, 1 barcode area, 2 template area
        /// </summary>
        public int ZoonType;
        /// <summary>
        /// 当前索引类型: its fields' areas are drawn and changed
        /// </summary>
        public DocType selDocType;

        /// <summary>
        /// Owned by this control. CloseImage and Dispose dispose each bitmap, and the page shown is
        /// pageImages[pageNo - 1].
        /// </summary>
        private List<Bitmap> pageImages = new List<Bitmap>();
        private int pageNo = 0;
        /// <summary>
        /// While this is null, MouseDown starts no drag. The field it holds is outlined in red and
        /// every other field in blue.
        /// </summary>
        private Field docTypeField;
        //绘制中的区域（控件坐标）
        private bool isDrawing = false;
        /// <summary>
        /// The corner where the drag began, in canvas coordinates. MouseMove and MouseUp span the
        /// rectangle from here to the pointer.
        /// </summary>
        private Point drawStart;
        private Rectangle drawRect = Rectangle.Empty;
        #endregion

        public ImageViewerCtrl()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 当前页码, from 1; 0 when nothing is shown
        /// </summary>
        public int PageNo
        {
            get { return pageNo; }
        }

        public int TotalPageCount
        {
            get { return pageImages.Count; }
        }
        #endregion

        #region public
        /// <summary>
        /// 显示文件: every page of the files, starting at page 1. Files that cannot be read are
        /// left out.
        /// </summary>
        public void DisplayImage(List<string> imageFilePaths)
        {
            // The previous pages are disposed before the new files are read, so the two sets are
            // never held at once.
            CloseImage();
            if (imageFilePaths != null)
            {
                foreach (string file in imageFilePaths)
                {
                    LoadPages(file);
                }
            }
            // With no readable page, ShowPage(0) shows "0/0", disables both buttons and raises no
            // event.
            ShowPage(pageImages.Count > 0 ? 1 : 0);
        }

        /// <summary>
        /// 关闭图像: an area still being dragged is dropped, the pages are released.
        /// </summary>
        public void CloseImage()
        {
            isDrawing = false;
            drawRect = Rectangle.Empty;
            foreach (Bitmap bitmap in pageImages)
            {
                bitmap.Dispose();
            }
            pageImages.Clear();
            pageNo = 0;
            RefreshPageInfo();
            zoonCanvas.Invalidate();
        }

        /// <summary>
        /// 选中字段: the next area drawn goes to this field
        /// </summary>
        public void ImageViewerCtrl_FieldNameSelector(Field docTypeField)
        {
            // Only the choice and the colours change. A null field stops new drags, and the
            // repaint shows the new red outline.
            this.docTypeField = docTypeField;
            zoonCanvas.Invalidate();
        }
        #endregion

        #region 页面
        private void LoadPages(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return;
            }
            try
            {
                // FileShare.ReadWrite lets the file be opened even if another process still has it
                // open for writing.
                using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (Image image = Image.FromStream(stream))
                {
                    int frameCount = 1;
                    try
                    {
                        // Formats without page frames may throw here. They are then treated as a
                        // single page.
                        frameCount = image.GetFrameCount(FrameDimension.Page);
                    }
                    catch (Exception)
                    {
                        frameCount = 1;
                    }
                    for (int i = 0; i < frameCount; i++)
                    {
                        if (frameCount > 1)
                        {
                            image.SelectActiveFrame(FrameDimension.Page, i);
                        }
                        // Copied so the file is not held open.
                        Bitmap page = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
                        using (Graphics g = Graphics.FromImage(page))
                        {
                            g.Clear(Color.White);
                            g.DrawImage(image, 0, 0, image.Width, image.Height);
                        }
                        pageImages.Add(page);
                    }
                }
            }
            catch (Exception)
            {
                // An unreadable file shows no page.
            }
        }

        private void ShowPage(int newPageNo)
        {
            pageNo = newPageNo;
            // Changing page drops any drag in progress, because its rectangle belonged to the old
            // page.
            isDrawing = false;
            drawRect = Rectangle.Empty;
            RefreshPageInfo();
            zoonCanvas.Invalidate();
            if (pageNo > 0 && PageNoChangedEvent != null)
            {
                PageNoChangedEvent(pageNo);
            }
        }

        private void RefreshPageInfo()
        {
            // Example: page 1 of 3 shows "1/3" with previous disabled and next enabled. With no
            // pages both buttons are disabled, since 0 > 1 and 0 < 0 are both false.
            pageNoLbl.Text = string.Format("{0}/{1}", pageNo, pageImages.Count);
            previousPageBtn.Enabled = pageNo > 1;
            nextPageBtn.Enabled = pageNo < pageImages.Count;
        }

        private void previousPageBtn_Click(object sender, EventArgs e)
        {
            if (pageNo > 1)
            {
                ShowPage(pageNo - 1);
            }
        }

        private void nextPageBtn_Click(object sender, EventArgs e)
        {
            if (pageNo < pageImages.Count)
            {
                ShowPage(pageNo + 1);
            }
        }
        #endregion

        #region 坐标
        /// <summary>
        /// Where the page is drawn in the canvas: fitted whole, centred.
        /// </summary>
        private RectangleF GetImageBounds()
        {
            if (pageNo <= 0 || pageNo > pageImages.Count)
            {
                return RectangleF.Empty;
            }
            Bitmap page = pageImages[pageNo - 1];
            Size client = zoonCanvas.ClientSize;
            if (client.Width <= 0 || client.Height <= 0)
            {
                return RectangleF.Empty;
            }
            // Example: a 400x300 canvas and an 800x1200 page give a scale of min(0.5, 0.25) =
            // 0.25, so the image is 200x300 placed at (100, 0).
            float scale = Math.Min((float)client.Width / page.Width, (float)client.Height / page.Height);
            float width = page.Width * scale;
            float height = page.Height * scale;
            return new RectangleF((client.Width - width) / 2f, (client.Height - height) / 2f, width, height);
        }

        private float GetScale()
        {
            RectangleF bounds = GetImageBounds();
            if (bounds.IsEmpty)
            {
                return 0f;
            }
            // The fit keeps the aspect ratio, so the width ratio equals the scale. A result of 0
            // means no page is shown, which ToImageRect checks.
            return bounds.Width / pageImages[pageNo - 1].Width;
        }

        /// <summary>
        /// A rectangle of the canvas in image pixels, clipped to the page.
        /// </summary>
        private Rectangle ToImageRect(Rectangle canvasRect)
        {
            RectangleF bounds = GetImageBounds();
            float scale = GetScale();
            if (scale <= 0f)
            {
                return Rectangle.Empty;
            }
            Bitmap page = pageImages[pageNo - 1];
            // Example from the bounds above: canvas rectangle (150, 50, 50, 25) gives left
            // (150-100)/0.25 = 200, top 200, right 400 and bottom 300, that is 200,200,200,100 in
            // image pixels.
            int left = (int)Math.Round((canvasRect.Left - bounds.Left) / scale);
            int top = (int)Math.Round((canvasRect.Top - bounds.Top) / scale);
            int right = (int)Math.Round((canvasRect.Right - bounds.Left) / scale);
            int bottom = (int)Math.Round((canvasRect.Bottom - bounds.Top) / scale);
            Rectangle rect = Rectangle.FromLTRB(left, top, right, bottom);
            // Intersect clips a drag that reaches past the page. A drag that lies wholly outside
            // the page becomes empty, and MouseUp then ignores it.
            rect.Intersect(new Rectangle(0, 0, page.Width, page.Height));
            return rect;
        }

        private RectangleF ToCanvasRect(Rectangle imageRect)
        {
            RectangleF bounds = GetImageBounds();
            float scale = GetScale();
            // The reverse of ToImageRect for drawing stored areas. With no page shown the scale is
            // 0, and every rectangle collapses to the bounds' corner.
            return new RectangleF(bounds.Left + imageRect.Left * scale, bounds.Top + imageRect.Top * scale,
                imageRect.Width * scale, imageRect.Height * scale);
        }

        /// <summary>
        /// The area of a field on the page shown, read as PageArea.CalZoomArea reads it.
        /// </summary>
        private bool GetFieldArea(Field field, out Rectangle imageRect)
        {
            imageRect = Rectangle.Empty;
            if (field == null || field.FieldSetting == null)
            {
                return false;
            }
            // pageNo counts pages over all loaded files, so the same number must be used when
            // SetFieldArea stores the area.
            PageArea pageArea = field.FieldSetting.ImageArea.Item(pageNo);
            if (pageArea == null)
            {
                return false;
            }
            // The chosen area string goes into a new PageArea's AutoZoomArea, and CalZoomArea is
            // relied on to fill Left, Top, Width and Height. A false result draws nothing for that
            // field.
            PageArea area = new PageArea();
            // The barcode area is read for ZoonType 1 and the auto zoom area otherwise, the same
            // choice SetFieldArea makes when saving.
            area.AutoZoomArea = ZoonType == 1 ? pageArea.BarcodeArea : pageArea.AutoZoomArea;
            if (!area.CalZoomArea())
            {
                return false;
            }
            imageRect = new Rectangle(area.Left, area.Top, area.Width, area.Height);
            return true;
        }
        #endregion

        #region 绘制
        private void zoonCanvas_Paint(object sender, PaintEventArgs e)
        {
            RectangleF bounds = GetImageBounds();
            if (bounds.IsEmpty)
            {
                return;
            }
            // Painted in order: the page, then the field areas, then the drag rectangle, so the
            // drag always stays on top.
            e.Graphics.DrawImage(pageImages[pageNo - 1], bounds);
            if (selDocType != null)
            {
                for (int i = 0; i < selDocType.Fields.Count; i++)
                {
                    Field field = selDocType.Fields.ItemByIndex(i);
                    Rectangle imageRect;
                    if (!GetFieldArea(field, out imageRect))
                    {
                        continue;
                    }
                    RectangleF rect = ToCanvasRect(imageRect);
                    Color color = field == docTypeField ? Color.Red : Color.Blue;
                    using (Pen pen = new Pen(color, 2f))
                    {
                        e.Graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                    using (Brush brush = new SolidBrush(color))
                    {
                        // The field name sits just above its rectangle. It is clamped at 0 so a
                        // rectangle at the top edge keeps its label inside the canvas.
                        e.Graphics.DrawString(field.FieldName, Font, brush, rect.X, Math.Max(0f, rect.Y - Font.Height));
                    }
                }
            }
            // drawRect is already in canvas coordinates, so it needs no conversion.
            if (isDrawing && !drawRect.IsEmpty)
            {
                using (Pen pen = new Pen(Color.Red, 1f))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    e.Graphics.DrawRectangle(pen, drawRect);
                }
            }
        }

        private void zoonCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            // An area is drawn only for a chosen field on a shown page.
            if (e.Button != MouseButtons.Left || docTypeField == null || GetImageBounds().IsEmpty)
            {
                return;
            }
            isDrawing = true;
            drawStart = e.Location;
            drawRect = new Rectangle(e.Location, Size.Empty);
        }

        private void zoonCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isDrawing)
            {
                return;
            }
            // Min and Max keep the width and height positive, whichever direction the pointer
            // moves from drawStart.
            drawRect = Rectangle.FromLTRB(Math.Min(drawStart.X, e.X), Math.Min(drawStart.Y, e.Y),
                Math.Max(drawStart.X, e.X), Math.Max(drawStart.Y, e.Y));
            zoonCanvas.Invalidate();
        }

        private void zoonCanvas_MouseUp(object sender, MouseEventArgs e)
        {
            if (!isDrawing)
            {
                return;
            }
            isDrawing = false;
            drawRect = Rectangle.FromLTRB(Math.Min(drawStart.X, e.X), Math.Min(drawStart.Y, e.Y),
                Math.Max(drawStart.X, e.X), Math.Max(drawStart.Y, e.Y));
            // Converted before drawRect is cleared. The repaint then removes the dashed rectangle.
            Rectangle imageRect = ToImageRect(drawRect);
            drawRect = Rectangle.Empty;
            zoonCanvas.Invalidate();
            // A click without a drag draws no area.
            if (imageRect.Width <= 0 || imageRect.Height <= 0)
            {
                return;
            }
            SetFieldArea(docTypeField, imageRect);
        }

        /// <summary>
        /// 保存区域 of the field for the page shown
        /// </summary>
        private void SetFieldArea(Field field, Rectangle imageRect)
        {
            // Example: image rectangle 200,200,200,100 is saved as "200,200,200,100" for the page
            // shown.
            string area = string.Format("{0},{1},{2},{3}", imageRect.Left, imageRect.Top, imageRect.Width, imageRect.Height);
            if (ZoonType == 1)
            {
                field.FieldSetting.ImageArea.AddPageBarcodeArea(pageNo, area);
            }
            else
            {
                field.FieldSetting.ImageArea.AddPageAutoZoom(pageNo, area);
            }
            // The same string goes into Content, so the field list can show the new area once it
            // handles FieldValueChangedEvent.
            field.Content = area;
            if (FieldValueChangedEvent != null)
            {
                FieldValueChangedEvent(field);
            }
        }
        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel topPanl;
        private System.Windows.Forms.Button previousPageBtn;
        private System.Windows.Forms.Label pageNoLbl;
        private System.Windows.Forms.Button nextPageBtn;
        private ZoonCanvas zoonCanvas;

        /// <summary>
        /// Besides the designer's components, the page bitmaps are disposed here, since pageImages
        /// owns them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Bitmap bitmap in pageImages)
                {
                    bitmap.Dispose();
                }
                pageImages.Clear();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the page buttons at the top and the canvas over the rest. A Resize handler
        /// repaints the canvas so the fit is recalculated.
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanl = new System.Windows.Forms.Panel();
            this.previousPageBtn = new System.Windows.Forms.Button();
            this.pageNoLbl = new System.Windows.Forms.Label();
            this.nextPageBtn = new System.Windows.Forms.Button();
            this.zoonCanvas = new ZoonCanvas();
            this.topPanl.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanl
            // 
            this.topPanl.Controls.Add(this.nextPageBtn);
            this.topPanl.Controls.Add(this.pageNoLbl);
            this.topPanl.Controls.Add(this.previousPageBtn);
            this.topPanl.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanl.Name = "topPanl";
            this.topPanl.Size = new System.Drawing.Size(557, 30);
            this.topPanl.TabIndex = 0;
            // 
            // previousPageBtn
            // 
            this.previousPageBtn.Location = new System.Drawing.Point(3, 3);
            this.previousPageBtn.Name = "previousPageBtn";
            this.previousPageBtn.Size = new System.Drawing.Size(30, 24);
            this.previousPageBtn.TabIndex = 0;
            this.previousPageBtn.Text = "<";
            this.previousPageBtn.Click += new System.EventHandler(this.previousPageBtn_Click);
            // 
            // pageNoLbl
            // 
            this.pageNoLbl.Location = new System.Drawing.Point(36, 8);
            this.pageNoLbl.Name = "pageNoLbl";
            this.pageNoLbl.Size = new System.Drawing.Size(60, 16);
            this.pageNoLbl.TabIndex = 1;
            this.pageNoLbl.Text = "0/0";
            this.pageNoLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nextPageBtn
            // 
            this.nextPageBtn.Location = new System.Drawing.Point(99, 3);
            this.nextPageBtn.Name = "nextPageBtn";
            this.nextPageBtn.Size = new System.Drawing.Size(30, 24);
            this.nextPageBtn.TabIndex = 2;
            this.nextPageBtn.Text = ">";
            this.nextPageBtn.Click += new System.EventHandler(this.nextPageBtn_Click);
            // 
            // zoonCanvas
            // 
            this.zoonCanvas.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.zoonCanvas.Cursor = System.Windows.Forms.Cursors.Cross;
            this.zoonCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoonCanvas.Name = "zoonCanvas";
            this.zoonCanvas.TabIndex = 1;
            this.zoonCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.zoonCanvas_Paint);
            this.zoonCanvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.zoonCanvas_MouseDown);
            this.zoonCanvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.zoonCanvas_MouseMove);
            this.zoonCanvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.zoonCanvas_MouseUp);
            this.zoonCanvas.Resize += new System.EventHandler(delegate (object sender, EventArgs e) { this.zoonCanvas.Invalidate(); });
            // 
            // ImageViewerCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zoonCanvas);
            this.Controls.Add(this.topPanl);
            this.Name = "ImageViewerCtrl";
            this.Size = new System.Drawing.Size(557, 447);
            this.topPanl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 绘图面板 (double buffered, so dragging an area does not flicker)
        /// </summary>
        private class ZoonCanvas : Panel
        {
            public ZoonCanvas()
            {
                this.DoubleBuffered = true;
                // ResizeRedraw repaints the whole panel on every resize, because GetImageBounds
                // recentres and rescales the page.
                this.ResizeRedraw = true;
            }
        }
    }
}
