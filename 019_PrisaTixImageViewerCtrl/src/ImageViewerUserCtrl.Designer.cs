namespace PrisaTix.ImageViewerCtrl
{
    partial class ImageViewerUserCtrl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.leftPanl = new System.Windows.Forms.Panel();
            this.dockPanl = new System.Windows.Forms.Panel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.imageViewerCtrl = new PrisaTix.ImageViewerCtrl.ImageViewerCtrl();
            this.ThumbnailEx = new GdPicture9.ThumbnailEx();
            this.dockPanl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftPanl
            // 
            this.leftPanl.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanl.Location = new System.Drawing.Point(0, 0);
            this.leftPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.leftPanl.Name = "leftPanl";
            this.leftPanl.Size = new System.Drawing.Size(0, 719);
            this.leftPanl.TabIndex = 0;
            this.leftPanl.Visible = false;
            // 
            // dockPanl
            // 
            this.dockPanl.Controls.Add(this.splitContainer);
            this.dockPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanl.Location = new System.Drawing.Point(0, 0);
            this.dockPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dockPanl.Name = "dockPanl";
            this.dockPanl.Size = new System.Drawing.Size(850, 719);
            this.dockPanl.TabIndex = 1;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.imageViewerCtrl);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.ThumbnailEx);
            this.splitContainer.Panel2Collapsed = true;
            this.splitContainer.Size = new System.Drawing.Size(850, 719);
            this.splitContainer.SplitterDistance = 457;
            this.splitContainer.SplitterWidth = 5;
            this.splitContainer.TabIndex = 0;
            // 
            // imageViewerCtrl
            // 
            this.imageViewerCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewerCtrl.Location = new System.Drawing.Point(0, 0);
            this.imageViewerCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imageViewerCtrl.Name = "imageViewerCtrl";
            this.imageViewerCtrl.PageNo = 0;
            this.imageViewerCtrl.Size = new System.Drawing.Size(850, 719);
            this.imageViewerCtrl.TabIndex = 0;
            this.imageViewerCtrl.TotalPageCount = 0;
            this.imageViewerCtrl.MenuItemClickEvent += new PrisaTix.SystemFunctionLib.UserMenuOPEventHanlder(this.imageViewerCtrl_MenuItemClickEvent);
            this.imageViewerCtrl.PageSelectedEndChangedEvent += new PrisaTix.SystemFunctionLib.PageSelectedEndChanged(this.imageViewerCtrl_PageSelectedEndChangedEvent);
            this.imageViewerCtrl.ExecuteMovePageEvent += new PrisaTix.SystemFunctionLib.VoidEventHandler(this.imageViewerCtrl_ExecuteMovePageEvent);
            this.imageViewerCtrl.ZoonChangedEvent += new PrisaTix.SystemFunctionLib.ZoonChanged(this.imageViewerCtrl_ZoonChangedEvent);
            // 
            // ThumbnailEx
            // 
            this.ThumbnailEx.AllowDrop = true;
            this.ThumbnailEx.AllowDropFiles = false;
            this.ThumbnailEx.AllowMoveItems = false;
            this.ThumbnailEx.AutoScroll = true;
            this.ThumbnailEx.BackColor = System.Drawing.SystemColors.Control;
            this.ThumbnailEx.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ThumbnailEx.CheckBoxes = false;
            this.ThumbnailEx.CheckBoxesMarginLeft = 0;
            this.ThumbnailEx.CheckBoxesMarginTop = 0;
            this.ThumbnailEx.DisplayAnnotations = true;
            this.ThumbnailEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ThumbnailEx.HorizontalTextAlignment = GdPicture9.TextAlignment.TextAlignmentCenter;
            this.ThumbnailEx.HotTracking = false;
            this.ThumbnailEx.Location = new System.Drawing.Point(0, 0);
            this.ThumbnailEx.LockGdViewerEvents = false;
            this.ThumbnailEx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ThumbnailEx.MultiSelect = false;
            this.ThumbnailEx.Name = "ThumbnailEx";
            this.ThumbnailEx.OwnDrop = true;
            this.ThumbnailEx.PauseThumbsLoading = false;
            this.ThumbnailEx.PreloadAllItems = true;
            this.ThumbnailEx.RotateExif = true;
            this.ThumbnailEx.SelectedThumbnailBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.ThumbnailEx.ShowText = true;
            this.ThumbnailEx.Size = new System.Drawing.Size(175, 58);
            this.ThumbnailEx.TabIndex = 3;
            this.ThumbnailEx.TextMarginLeft = 0;
            this.ThumbnailEx.TextMarginTop = 0;
            this.ThumbnailEx.ThumbnailBackColor = System.Drawing.Color.Gray;
            this.ThumbnailEx.ThumbnailBorder = true;
            this.ThumbnailEx.ThumbnailSize = new System.Drawing.Size(75, 64);
            this.ThumbnailEx.ThumbnailSpacing = new System.Drawing.Size(0, 0);
            this.ThumbnailEx.VerticalTextAlignment = GdPicture9.TextAlignment.TextAlignmentCenter;
            // 
            // ImageViewerUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dockPanl);
            this.Controls.Add(this.leftPanl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ImageViewerUserCtrl";
            this.Size = new System.Drawing.Size(850, 719);
            this.dockPanl.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel leftPanl;
        private System.Windows.Forms.Panel dockPanl;
        private System.Windows.Forms.SplitContainer splitContainer;
        internal GdPicture9.ThumbnailEx ThumbnailEx;
        private ImageViewerCtrl imageViewerCtrl;
    }
}
