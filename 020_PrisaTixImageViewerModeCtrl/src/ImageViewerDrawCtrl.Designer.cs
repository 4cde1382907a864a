namespace PrisaTix.ImageViewerModeCtrl
{
    partial class ImageViewerDrawCtrl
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.imageViewer1 = new ImageViewer1Ctrl();
            this.imageViewer2 = new ImageViewer2Ctrl();
            this.imageViewer4 = new ImageViewer4Ctrl();
            this.imageViewer8 = new ImageViewer8Ctrl();
            this.SuspendLayout();
            // 
            // imageViewer1
            // 
            this.imageViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer1.Location = new System.Drawing.Point(0, 0);
            this.imageViewer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imageViewer1.Name = "imageViewer1";
            this.imageViewer1.Size = new System.Drawing.Size(794, 541);
            this.imageViewer1.TabIndex = 0;
            this.imageViewer1.Visible = false;
            this.imageViewer1.ExecuteMovePageEvent += new PrisaTix.SystemFunctionLib.VoidEventHandler(this.imageViewer_ExecuteMovePageEvent);
            this.imageViewer1.ZoonChangedEvent += new PrisaTix.SystemFunctionLib.ZoonChanged(this.imageViewer_ZoonChangedEvent);
            this.imageViewer1.PopMenuOCRChangedEvent += new PrisaTix.SystemFunctionLib.PopupMenuOCR(this.imageViewer_PopMenuOCRChangedEvent);
            this.imageViewer1.PageSelectedEndChangedEvent += new PrisaTix.SystemFunctionLib.PageSelectedEndChanged(this.imageViewer_PageSelectedEndChangedEvent);
            // 
            // imageViewer2
            // 
            this.imageViewer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer2.Location = new System.Drawing.Point(0, 0);
            this.imageViewer2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imageViewer2.Name = "imageViewer2";
            this.imageViewer2.Size = new System.Drawing.Size(794, 541);
            this.imageViewer2.TabIndex = 1;
            this.imageViewer2.Visible = false;
            this.imageViewer2.ExecuteMovePageEvent += new PrisaTix.SystemFunctionLib.VoidEventHandler(this.imageViewer_ExecuteMovePageEvent);
            this.imageViewer2.ZoonChangedEvent += new PrisaTix.SystemFunctionLib.ZoonChanged(this.imageViewer_ZoonChangedEvent);
            this.imageViewer2.PopMenuOCRChangedEvent += new PrisaTix.SystemFunctionLib.PopupMenuOCR(this.imageViewer_PopMenuOCRChangedEvent);
            this.imageViewer2.PageSelectedEndChangedEvent += new PrisaTix.SystemFunctionLib.PageSelectedEndChanged(this.imageViewer_PageSelectedEndChangedEvent);
            // 
            // imageViewer4
            // 
            this.imageViewer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer4.Location = new System.Drawing.Point(0, 0);
            this.imageViewer4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imageViewer4.Name = "imageViewer4";
            this.imageViewer4.Size = new System.Drawing.Size(794, 541);
            this.imageViewer4.TabIndex = 2;
            this.imageViewer4.Visible = false;
            this.imageViewer4.ExecuteMovePageEvent += new PrisaTix.SystemFunctionLib.VoidEventHandler(this.imageViewer_ExecuteMovePageEvent);
            this.imageViewer4.ZoonChangedEvent += new PrisaTix.SystemFunctionLib.ZoonChanged(this.imageViewer_ZoonChangedEvent);
            this.imageViewer4.PopMenuOCRChangedEvent += new PrisaTix.SystemFunctionLib.PopupMenuOCR(this.imageViewer_PopMenuOCRChangedEvent);
            this.imageViewer4.PageSelectedEndChangedEvent += new PrisaTix.SystemFunctionLib.PageSelectedEndChanged(this.imageViewer_PageSelectedEndChangedEvent);
            // 
            // imageViewer8
            // 
            this.imageViewer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer8.Location = new System.Drawing.Point(0, 0);
            this.imageViewer8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imageViewer8.Name = "imageViewer8";
            this.imageViewer8.Size = new System.Drawing.Size(794, 541);
            this.imageViewer8.TabIndex = 3;
            this.imageViewer8.Visible = false;
            this.imageViewer8.ExecuteMovePageEvent += new PrisaTix.SystemFunctionLib.VoidEventHandler(this.imageViewer_ExecuteMovePageEvent);
            this.imageViewer8.ZoonChangedEvent += new PrisaTix.SystemFunctionLib.ZoonChanged(this.imageViewer_ZoonChangedEvent);
            this.imageViewer8.PopMenuOCRChangedEvent += new PrisaTix.SystemFunctionLib.PopupMenuOCR(this.imageViewer_PopMenuOCRChangedEvent);
            this.imageViewer8.PageSelectedEndChangedEvent += new PrisaTix.SystemFunctionLib.PageSelectedEndChanged(this.imageViewer_PageSelectedEndChangedEvent);
            // 
            // ImageViewerDrawCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imageViewer1);
            this.Controls.Add(this.imageViewer8);
            this.Controls.Add(this.imageViewer4);
            this.Controls.Add(this.imageViewer2);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ImageViewerDrawCtrl";
            this.Size = new System.Drawing.Size(794, 541);
            this.ResumeLayout(false);

        }

        #endregion

        private ImageViewer1Ctrl imageViewer1;
        private ImageViewer2Ctrl imageViewer2;
        private ImageViewer4Ctrl imageViewer4;
        private ImageViewer8Ctrl imageViewer8;
    }
}
