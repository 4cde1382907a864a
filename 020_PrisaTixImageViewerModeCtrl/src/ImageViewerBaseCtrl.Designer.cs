using System;
namespace PrisaTix.ImageViewerModeCtrl
{
    
    
    public partial class ImageViewerBaseCtrl
    {
        
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
      
        #region 组件设计器生成的代码
        
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.imageViewer = new GdPicture9.GdViewer();
            this.pageNolbl = new System.Windows.Forms.Label();
            this.dockPanl = new System.Windows.Forms.Panel();
            this.ocrMenu = new System.Windows.Forms.ContextMenu();
            this.dockPanl.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageViewer
            // 
            this.imageViewer.AccessibleDescription = "toolStripSeparator100";
            this.imageViewer.AllowDrop = true;
            this.imageViewer.AllowDropFile = false;
            this.imageViewer.AnimateGIF = false;
            this.imageViewer.AnnotationDropShadow = false;
            this.imageViewer.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.imageViewer.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.imageViewer.BackColor = System.Drawing.Color.SteelBlue;
            this.imageViewer.BackgroundImage = null;
            this.imageViewer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.imageViewer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.imageViewer.ContinuousViewMode = true;
            this.imageViewer.Cursor = System.Windows.Forms.Cursors.Default;
            this.imageViewer.DisplayQuality = GdPicture9.DisplayQuality.DisplayQualityHighQualityBicubic;
            this.imageViewer.DisplayQualityAuto = false;
            this.imageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer.DocumentAlignment = GdPicture9.ViewerDocumentAlignment.DocumentAlignmentTopRight;
            this.imageViewer.DocumentPosition = GdPicture9.ViewerDocumentPosition.DocumentPositionTopRight;
            this.imageViewer.EnabledProgressBar = true;
            this.imageViewer.EnableMenu = false;
            this.imageViewer.EnableMouseWheel = false;
            this.imageViewer.ForceScrollBars = false;
            this.imageViewer.ForceTemporaryModeForImage = false;
            this.imageViewer.ForceTemporaryModeForPDF = false;
            this.imageViewer.ForeColor = System.Drawing.Color.Red;
            this.imageViewer.Gamma = 1F;
            this.imageViewer.HQAnnotationRendering = true;
            this.imageViewer.IgnoreDocumentResolution = false;
            this.imageViewer.KeepDocumentPosition = false;
            this.imageViewer.Location = new System.Drawing.Point(0, 0);
            this.imageViewer.LockViewer = false;
            this.imageViewer.MagnifierHeight = 90;
            this.imageViewer.MagnifierWidth = 160;
            this.imageViewer.MagnifierZoomX = 2F;
            this.imageViewer.MagnifierZoomY = 2F;
            this.imageViewer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imageViewer.MouseButtonForMouseMode = GdPicture9.MouseButton.MouseButtonLeft;
            this.imageViewer.MouseMode = GdPicture9.ViewerMouseMode.MouseModeDefault;
            this.imageViewer.MouseWheelMode = GdPicture9.ViewerMouseWheelMode.MouseWheelModeZoom;
            this.imageViewer.Name = "imageViewer";
            this.imageViewer.OptimizeDrawingSpeed = false;
            this.imageViewer.PdfDisplayFormField = true;
            this.imageViewer.PdfEnableFileLinks = true;
            this.imageViewer.PdfEnableLinks = true;
            this.imageViewer.PdfShowDialogForPassword = true;
            this.imageViewer.RectBorderColor = System.Drawing.Color.Red;
            this.imageViewer.RectBorderSize = 1;
            this.imageViewer.RectIsEditable = true;
            this.imageViewer.RegionsAreEditable = true;
            this.imageViewer.ScrollBars = true;
            this.imageViewer.ScrollLargeChange = ((short)(50));
            this.imageViewer.ScrollSmallChange = ((short)(1));
            this.imageViewer.SilentMode = true;
            this.imageViewer.Size = new System.Drawing.Size(831, 606);
            this.imageViewer.TabIndex = 4;
            this.imageViewer.Zoom = 0.001D;
            this.imageViewer.ZoomCenterAtMousePosition = true;
            this.imageViewer.ZoomMode = GdPicture9.ViewerZoomMode.ZoomModeFitToViewer;
            this.imageViewer.ZoomStep = 15;
            this.imageViewer.DropFile += new GdPicture9.GdViewer.DropFileEventHandler(this.imageViewer_DropFile);
            this.imageViewer.DragEnter += new System.Windows.Forms.DragEventHandler(this.imageViewer_DragEnter);
            this.imageViewer.DragOver += new System.Windows.Forms.DragEventHandler(this.imageViewer_DragOver);
            this.imageViewer.DragLeave += new System.EventHandler(this.imageViewer_DragLeave);
            this.imageViewer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imageViewer_MouseDown);
            this.imageViewer.MouseEnter += new System.EventHandler(this.imageViewer_MouseEnter);
            this.imageViewer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imageViewer_MouseMove);
            this.imageViewer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imageViewer_MouseUp);
            // 
            // pageNolbl
            // 
            this.pageNolbl.BackColor = System.Drawing.Color.Blue;
            this.pageNolbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pageNolbl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pageNolbl.ForeColor = System.Drawing.Color.White;
            this.pageNolbl.Location = new System.Drawing.Point(0, 0);
            this.pageNolbl.Name = "pageNolbl";
            this.pageNolbl.Size = new System.Drawing.Size(831, 22);
            this.pageNolbl.TabIndex = 5;
            this.pageNolbl.Text = "1";
            this.pageNolbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dockPanl
            // 
            this.dockPanl.Controls.Add(this.imageViewer);
            this.dockPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanl.Location = new System.Drawing.Point(0, 22);
            this.dockPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dockPanl.Name = "dockPanl";
            this.dockPanl.Size = new System.Drawing.Size(831, 606);
            this.dockPanl.TabIndex = 6;
            // 
            // ImageViewerBaseCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dockPanl);
            this.Controls.Add(this.pageNolbl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ImageViewerBaseCtrl";
            this.Size = new System.Drawing.Size(831, 628);
            this.dockPanl.ResumeLayout(false);
            this.ResumeLayout(false);
          
        }
        #endregion

        internal GdPicture9.GdViewer imageViewer;
        private System.Windows.Forms.Label pageNolbl;
        private System.Windows.Forms.Panel dockPanl;
        private System.Windows.Forms.ContextMenu ocrMenu;
    }
}
