// Stand-in for the vendor imaging SDK's viewer control (GdPicture9.GdViewer): a WinForms control that
// shows an image file, zooms in and out, to an area and by zoom mode, scrolls, pans, magnifies, and lets
// the user draw a selection rectangle whose coordinates it gives in document pixels.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace GdPicture9
{
    public class GdViewer : UserControl
    {
        public delegate void DropFileEventHandler(string File);

        /// <summary>Raised with the path of a file dropped on the viewer (when AllowDropFile is set).</summary>
        public event DropFileEventHandler DropFile;

        private Bitmap m_Page;
        private string m_LastPath = "";
        private double m_Zoom = 1.0;
        private ViewerZoomMode m_ZoomMode = ViewerZoomMode.ZoomMode100;
        private ViewerMouseMode m_MouseMode = ViewerMouseMode.MouseModeDefault;
        private bool m_ScrollBars = true;

        // Selection rectangle in document pixels; empty when there is none.
        private Rectangle m_Rect = Rectangle.Empty;
        private bool m_Dragging;
        private Point m_DragStartDoc;
        private Point m_DragStartScreen;
        private Point m_PanStartScroll;
        private Rectangle m_ZoomBand = Rectangle.Empty;
        private Point m_MagnifierAt;
        private bool m_ShowMagnifier;

        public GdViewer()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            AutoScroll = true;
            ZoomStep = 25;
            RectBorderColor = Color.Red;
            RectBorderSize = 1;
            RectIsEditable = true;
            MagnifierWidth = 160;
            MagnifierHeight = 90;
            MagnifierZoomX = 2f;
            MagnifierZoomY = 2f;
            MouseButtonForMouseMode = MouseButton.MouseButtonLeft;
            DisplayQuality = DisplayQuality.DisplayQualityHighQualityBicubic;
            DocumentAlignment = ViewerDocumentAlignment.DocumentAlignmentCenter;
            DocumentPosition = ViewerDocumentPosition.DocumentPositionCenter;
            Gamma = 1f;
            EnableMouseWheel = true;
        }

        #region Settings

        /// <summary>
        /// These settings are only stored: nothing in this stub reads AnimateGIF,
        /// ContinuousViewMode, EnableMenu, Gamma or the Pdf options. The library's viewer does act
        /// on them, animating GIFs, laying out pages continuously, offering its menu and applying
        /// gamma, so setting them here changes nothing on screen.
        /// </summary>
        public bool AllowDropFile { get; set; }
        public bool AnimateGIF { get; set; }
        public bool AnnotationDropShadow { get; set; }
        public bool ContinuousViewMode { get; set; }
        public DisplayQuality DisplayQuality { get; set; }
        public bool DisplayQualityAuto { get; set; }
        public ViewerDocumentAlignment DocumentAlignment { get; set; }
        public ViewerDocumentPosition DocumentPosition { get; set; }
        public bool EnabledProgressBar { get; set; }
        public bool EnableMenu { get; set; }
        public bool EnableMouseWheel { get; set; }
        public bool ForceScrollBars { get; set; }
        public bool ForceTemporaryModeForImage { get; set; }
        public bool ForceTemporaryModeForPDF { get; set; }
        public float Gamma { get; set; }
        public bool HQAnnotationRendering { get; set; }
        public bool IgnoreDocumentResolution { get; set; }
        public bool KeepDocumentPosition { get; set; }
        /// <summary>While set, the view does not repaint.</summary>
        public bool LockViewer { get; set; }
        public int MagnifierHeight { get; set; }
        public int MagnifierWidth { get; set; }
        public float MagnifierZoomX { get; set; }
        public float MagnifierZoomY { get; set; }
        public MouseButton MouseButtonForMouseMode { get; set; }
        public ViewerMouseWheelMode MouseWheelMode { get; set; }
        public bool OptimizeDrawingSpeed { get; set; }
        public bool PdfDisplayFormField { get; set; }
        public bool PdfEnableFileLinks { get; set; }
        public bool PdfEnableLinks { get; set; }
        public bool PdfShowDialogForPassword { get; set; }
        public Color RectBorderColor { get; set; }
        public int RectBorderSize { get; set; }
        public bool RectIsEditable { get; set; }
        public bool RegionsAreEditable { get; set; }
        public short ScrollLargeChange { get; set; }
        public short ScrollSmallChange { get; set; }
        public bool SilentMode { get; set; }
        public bool ZoomCenterAtMousePosition { get; set; }
        /// <summary>Percent by which ZoomIN and ZoomOUT change the zoom.</summary>
        public int ZoomStep { get; set; }

        public bool ScrollBars
        {
            get { return m_ScrollBars; }
            set
            {
                m_ScrollBars = value;
                UpdateLayout();
            }
        }

        public ViewerMouseMode MouseMode
        {
            get { return m_MouseMode; }
            set
            {
                m_MouseMode = value;
                m_Dragging = false;
                m_ZoomBand = Rectangle.Empty;
                m_ShowMagnifier = false;
                Invalidate();
            }
        }

        /// <summary>Zoom factor (1 = one screen pixel per document pixel). Setting it switches to ZoomModeCustom.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double Zoom
        {
            get { return m_Zoom; }
            set
            {
                if (value <= 0)
                    return;
                m_ZoomMode = ViewerZoomMode.ZoomModeCustom;
                SetZoomKeepingCenter(value);
            }
        }

        public ViewerZoomMode ZoomMode
        {
            get { return m_ZoomMode; }
            set
            {
                m_ZoomMode = value;
                ApplyZoomMode();
                if (m_Page != null && (value == ViewerZoomMode.ZoomModeWidthViewer || value == ViewerZoomMode.ZoomModeWidthViewerOverview))
                    AutoScrollPosition = new Point(0, 0);
            }
        }

        #endregion

        #region Document

        /// <summary>Width in pixels of the page shown (0 without a document).</summary>
        public int PageWidth
        {
            get { return m_Page == null ? 0 : m_Page.Width; }
        }

        /// <summary>Height in pixels of the page shown (0 without a document).</summary>
        public int PageHeight
        {
            get { return m_Page == null ? 0 : m_Page.Height; }
        }

        /// <summary>Shows the first page of an image file.</summary>
        public GdPictureStatus DisplayFromFile(string FilePath)
        {
            if (!File.Exists(FilePath))
                return GdPictureStatus.FileNotFound;
            Bitmap page;
            try
            {
                // Decoding goes through System.Drawing.Bitmap, so only formats that GDI+ can read
                // are shown. Any failure to load is reported as UnknownImageFormat, whereas the
                // library decodes many formats through its own codecs.
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(FilePath)))
                using (Bitmap loaded = new Bitmap(stream))
                    page = PixelOps.ToArgb(loaded);
            }
            catch
            {
                return GdPictureStatus.UnknownImageFormat;
            }
            m_LastPath = FilePath;
            Show(page);
            return GdPictureStatus.OK;
        }

        private void Show(Bitmap page)
        {
            if (m_Page != null)
                m_Page.Dispose();
            m_Page = page;
            m_Rect = Rectangle.Empty;
            if (m_ZoomMode == ViewerZoomMode.ZoomModeCustom)
                UpdateLayout();
            else
                ApplyZoomMode();
            ScrollToDocumentPosition();
            Invalidate();
        }

        /// <summary>Path of the file last shown by DisplayFromFile; kept after CloseDocument.</summary>
        public string GetLastPath()
        {
            return m_LastPath;
        }

        /// <summary>Stops showing the document and frees it.</summary>
        public void CloseDocument()
        {
            if (m_Page != null)
            {
                m_Page.Dispose();
                m_Page = null;
            }
            m_Rect = Rectangle.Empty;
            m_Dragging = false;
            UpdateLayout();
            Invalidate();
        }

        #endregion

        #region Zoom

        public void ZoomIN()
        {
            m_ZoomMode = ViewerZoomMode.ZoomModeCustom;
            SetZoomKeepingCenter(m_Zoom * (1 + ZoomStep / 100.0));
        }

        public void ZoomOUT()
        {
            m_ZoomMode = ViewerZoomMode.ZoomModeCustom;
            SetZoomKeepingCenter(m_Zoom / (1 + ZoomStep / 100.0));
        }

        /// <summary>Zooms so that the given area of the document (in pixels) fills the viewer, and scrolls to it.</summary>
        public void ZoomArea(int Left, int Top, int Width, int Height)
        {
            if (m_Page == null || Width <= 0 || Height <= 0)
                return;
            Size client = ClientSize;
            m_ZoomMode = ViewerZoomMode.ZoomModeCustom;
            m_Zoom = Clamp(Math.Min(client.Width / (double)Width, client.Height / (double)Height));
            UpdateLayout();
            // The area's centre goes to the viewer's centre.
            double centerX = (Left + Width / 2.0) * m_Zoom - client.Width / 2.0;
            double centerY = (Top + Height / 2.0) * m_Zoom - client.Height / 2.0;
            AutoScrollPosition = new Point((int)Math.Max(0, centerX), (int)Math.Max(0, centerY));
            Invalidate();
        }

        private static double Clamp(double zoom)
        {
            return Math.Max(0.01, Math.Min(64.0, zoom));
        }

        private void SetZoomKeepingCenter(double zoom)
        {
            zoom = Clamp(zoom);
            if (m_Page == null)
            {
                m_Zoom = zoom;
                return;
            }
            Size client = ClientSize;
            PointF center = ScreenToDocument(new Point(client.Width / 2, client.Height / 2));
            m_Zoom = zoom;
            UpdateLayout();
            AutoScrollPosition = new Point((int)Math.Max(0, center.X * m_Zoom - client.Width / 2.0), (int)Math.Max(0, center.Y * m_Zoom - client.Height / 2.0));
            Invalidate();
        }

        private void ApplyZoomMode()
        {
            if (m_Page == null)
            {
                UpdateLayout();
                return;
            }
            Size client = ClientSize;
            int width = Math.Max(1, client.Width), height = Math.Max(1, client.Height);
            double fitWidth = width / (double)m_Page.Width;
            double fitHeight = height / (double)m_Page.Height;
            switch (m_ZoomMode)
            {
                case ViewerZoomMode.ZoomMode100:
                    m_Zoom = 1.0;
                    break;
                case ViewerZoomMode.ZoomModeFitToViewer:
                    m_Zoom = Math.Min(fitWidth, fitHeight);
                    break;
                case ViewerZoomMode.ZoomModeWidthViewer:
                case ViewerZoomMode.ZoomModeWidthViewerOverview:
                    // A page taller than the viewer gets a vertical scroll bar, which takes width.
                    if (m_Page.Height * fitWidth > height && m_ScrollBars)
                        fitWidth = Math.Max(1, width - SystemInformation.VerticalScrollBarWidth) / (double)m_Page.Width;
                    m_Zoom = fitWidth;
                    break;
                case ViewerZoomMode.ZoomModeHeightViewer:
                    if (m_Page.Width * fitHeight > width && m_ScrollBars)
                        fitHeight = Math.Max(1, height - SystemInformation.HorizontalScrollBarHeight) / (double)m_Page.Height;
                    m_Zoom = fitHeight;
                    break;
            }
            m_Zoom = Clamp(m_Zoom);
            UpdateLayout();
            Invalidate();
        }

        private void UpdateLayout()
        {
            if (m_Page == null || !m_ScrollBars)
            {
                AutoScrollMinSize = Size.Empty;
                return;
            }
            AutoScrollMinSize = new Size((int)Math.Ceiling(m_Page.Width * m_Zoom), (int)Math.Ceiling(m_Page.Height * m_Zoom));
        }

        private void ScrollToDocumentPosition()
        {
            if (m_Page == null)
                return;
            int maxX = Math.Max(0, (int)(m_Page.Width * m_Zoom) - ClientSize.Width);
            int maxY = Math.Max(0, (int)(m_Page.Height * m_Zoom) - ClientSize.Height);
            int x = maxX / 2, y = maxY / 2;
            string position = DocumentPosition.ToString();
            if (position.Contains("Left"))
                x = 0;
            else if (position.Contains("Right"))
                x = maxX;
            if (position.Contains("Top"))
                y = 0;
            else if (position.Contains("Bottom"))
                y = maxY;
            AutoScrollPosition = new Point(x, y);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (m_ZoomMode != ViewerZoomMode.ZoomModeCustom)
                ApplyZoomMode();
        }

        #endregion

        #region Coordinates

        /// <summary>Top-left of the page on the screen: scrolled when it is larger than the viewer, aligned when smaller.</summary>
        private PointF PageOrigin()
        {
            Size client = ClientSize;
            float width = (float)(m_Page.Width * m_Zoom), height = (float)(m_Page.Height * m_Zoom);
            float x = AutoScrollPosition.X, y = AutoScrollPosition.Y;
            string alignment = DocumentAlignment.ToString();
            if (width < client.Width)
                x = alignment.Contains("Left") ? 0 : alignment.Contains("Right") ? client.Width - width : (client.Width - width) / 2;
            if (height < client.Height)
                y = alignment.Contains("Top") ? 0 : alignment.Contains("Bottom") ? client.Height - height : (client.Height - height) / 2;
            return new PointF(x, y);
        }

        private PointF ScreenToDocument(Point screen)
        {
            if (m_Page == null)
                return PointF.Empty;
            PointF origin = PageOrigin();
            return new PointF((float)((screen.X - origin.X) / m_Zoom), (float)((screen.Y - origin.Y) / m_Zoom));
        }

        private Point ScreenToDocumentClamped(Point screen)
        {
            PointF doc = ScreenToDocument(screen);
            return new Point(Math.Max(0, Math.Min(m_Page.Width, (int)Math.Round(doc.X))), Math.Max(0, Math.Min(m_Page.Height, (int)Math.Round(doc.Y))));
        }

        private RectangleF DocumentToScreen(Rectangle doc)
        {
            PointF origin = PageOrigin();
            return new RectangleF((float)(origin.X + doc.X * m_Zoom), (float)(origin.Y + doc.Y * m_Zoom), (float)(doc.Width * m_Zoom), (float)(doc.Height * m_Zoom));
        }

        #endregion

        #region Selection rectangle

        /// <summary>True while a selection rectangle is drawn.</summary>
        public bool IsRect()
        {
            return m_Page != null && m_Rect.Width > 0 && m_Rect.Height > 0;
        }

        /// <summary>The selection rectangle in document pixels: left, top, width and height.</summary>
        public void GetRectCoordinatesOnDocument(ref int Left, ref int Top, ref int Width, ref int Height)
        {
            Left = m_Rect.Left;
            Top = m_Rect.Top;
            Width = m_Rect.Width;
            Height = m_Rect.Height;
        }

        public void ClearRect()
        {
            m_Rect = Rectangle.Empty;
            Invalidate();
        }

        #endregion

        #region Mouse

        private bool IsModeButton(MouseButtons button)
        {
            switch (MouseButtonForMouseMode)
            {
                case MouseButton.MouseButtonRight:
                    return button == MouseButtons.Right;
                case MouseButton.MouseButtonMiddle:
                    return button == MouseButtons.Middle;
                default:
                    return button == MouseButtons.Left;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (m_Page != null && IsModeButton(e.Button))
            {
                Focus();
                m_Dragging = true;
                m_DragStartScreen = e.Location;
                m_DragStartDoc = ScreenToDocumentClamped(e.Location);
                m_PanStartScroll = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
                switch (m_MouseMode)
                {
                    case ViewerMouseMode.MouseModeAreaSelection:
                        m_Rect = Rectangle.Empty;
                        break;
                    case ViewerMouseMode.MouseModeMagnifier:
                        m_ShowMagnifier = true;
                        m_MagnifierAt = e.Location;
                        break;
                    case ViewerMouseMode.MouseModePan:
                        Cursor = Cursors.Hand;
                        break;
                }
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (m_Dragging && m_Page != null)
            {
                switch (m_MouseMode)
                {
                    case ViewerMouseMode.MouseModeAreaSelection:
                        m_Rect = Normalized(m_DragStartDoc, ScreenToDocumentClamped(e.Location));
                        break;
                    case ViewerMouseMode.MouseModeAreaZooming:
                        m_ZoomBand = Normalized(m_DragStartDoc, ScreenToDocumentClamped(e.Location));
                        break;
                    case ViewerMouseMode.MouseModePan:
                        AutoScrollPosition = new Point(m_PanStartScroll.X - (e.X - m_DragStartScreen.X), m_PanStartScroll.Y - (e.Y - m_DragStartScreen.Y));
                        break;
                    case ViewerMouseMode.MouseModeMagnifier:
                        m_MagnifierAt = e.Location;
                        break;
                }
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (m_Dragging && IsModeButton(e.Button))
            {
                m_Dragging = false;
                switch (m_MouseMode)
                {
                    case ViewerMouseMode.MouseModeAreaSelection:
                        if (m_Page != null)
                            m_Rect = Normalized(m_DragStartDoc, ScreenToDocumentClamped(e.Location));
                        break;
                    case ViewerMouseMode.MouseModeAreaZooming:
                        {
                            Rectangle band = m_ZoomBand;
                            m_ZoomBand = Rectangle.Empty;
                            if (band.Width > 2 && band.Height > 2)
                                ZoomArea(band.X, band.Y, band.Width, band.Height);
                        }
                        break;
                    case ViewerMouseMode.MouseModePan:
                        Cursor = Cursors.Default;
                        break;
                    case ViewerMouseMode.MouseModeMagnifier:
                        m_ShowMagnifier = false;
                        break;
                }
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The wheel zoom keeps the viewer's centre fixed even when ZoomCenterAtMousePosition
            // is set, because nothing here reads that setting; the library's viewer centres the
            // zoom on the mouse when it is set.
            if (EnableMouseWheel && m_Page != null && MouseWheelMode == ViewerMouseWheelMode.MouseWheelModeZoom)
            {
                if (e.Delta > 0)
                    ZoomIN();
                else if (e.Delta < 0)
                    ZoomOUT();
                return;
            }
            if (EnableMouseWheel)
                base.OnMouseWheel(e);
        }

        private static Rectangle Normalized(Point a, Point b)
        {
            return Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            if (AllowDropFile && e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            base.OnDragEnter(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (!AllowDropFile || !e.Data.GetDataPresent(DataFormats.FileDrop))
                return;
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null && files.Length > 0 && DropFile != null)
                DropFile(files[0]);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        #endregion

        #region Painting

        private InterpolationMode Interpolation()
        {
            switch (DisplayQuality)
            {
                case DisplayQuality.DisplayQualityLow:
                    return InterpolationMode.NearestNeighbor;
                case DisplayQuality.DisplayQualityBilinear:
                    return InterpolationMode.Bilinear;
                case DisplayQuality.DisplayQualityBicubic:
                    return InterpolationMode.Bicubic;
                case DisplayQuality.DisplayQualityHighQualityBilinear:
                    return InterpolationMode.HighQualityBilinear;
                case DisplayQuality.DisplayQualityHigh:
                case DisplayQuality.DisplayQualityHighQualityBicubic:
                    return InterpolationMode.HighQualityBicubic;
                default:
                    return InterpolationMode.Default;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (LockViewer)
                return;
            base.OnPaint(e);
            if (m_Page == null)
                return;
            Graphics g = e.Graphics;
            g.InterpolationMode = Interpolation();
            g.PixelOffsetMode = PixelOffsetMode.Half;
            RectangleF page = DocumentToScreen(new Rectangle(0, 0, m_Page.Width, m_Page.Height));
            g.DrawImage(m_Page, page);
            if (IsRect())
            {
                using (Pen pen = new Pen(RectBorderColor, Math.Max(1, RectBorderSize)))
                {
                    RectangleF r = DocumentToScreen(m_Rect);
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                }
            }
            if (!m_ZoomBand.IsEmpty)
            {
                using (Pen pen = new Pen(RectBorderColor, 1) { DashStyle = DashStyle.Dash })
                {
                    RectangleF r = DocumentToScreen(m_ZoomBand);
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                }
            }
            if (m_ShowMagnifier)
                PaintMagnifier(g);
        }

        private void PaintMagnifier(Graphics g)
        {
            int width = Math.Max(10, MagnifierWidth), height = Math.Max(10, MagnifierHeight);
            Rectangle lens = new Rectangle(m_MagnifierAt.X - width / 2, m_MagnifierAt.Y - height / 2, width, height);
            PointF center = ScreenToDocument(m_MagnifierAt);
            double zoomX = m_Zoom * Math.Max(1f, MagnifierZoomX), zoomY = m_Zoom * Math.Max(1f, MagnifierZoomY);
            RectangleF source = new RectangleF((float)(center.X - width / 2.0 / zoomX), (float)(center.Y - height / 2.0 / zoomY), (float)(width / zoomX), (float)(height / zoomY));
            using (SolidBrush back = new SolidBrush(BackColor))
                g.FillRectangle(back, lens);
            g.DrawImage(m_Page, lens, source, GraphicsUnit.Pixel);
            g.DrawRectangle(Pens.Black, lens);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Page != null)
            {
                m_Page.Dispose();
                m_Page = null;
            }
            base.Dispose(disposing);
        }
    }
}
