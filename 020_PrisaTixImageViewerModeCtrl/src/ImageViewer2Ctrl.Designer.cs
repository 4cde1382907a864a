namespace PrisaTix.ImageViewerModeCtrl
{
    partial class ImageViewer2Ctrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.imageViewerBaseCtrl2 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.imageViewerBaseCtrl1 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.SuspendLayout();
            // 
            // imageViewerBaseCtrl2
            // 
            this.imageViewerBaseCtrl2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl2.Location = new System.Drawing.Point(414, 4);
            this.imageViewerBaseCtrl2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl2.Name = "imageViewerBaseCtrl2";
            this.imageViewerBaseCtrl2.Size = new System.Drawing.Size(358, 534);
            this.imageViewerBaseCtrl2.TabIndex = 7;
            // 
            // imageViewerBaseCtrl1
            // 
            this.imageViewerBaseCtrl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl1.Location = new System.Drawing.Point(3, 4);
            this.imageViewerBaseCtrl1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl1.Name = "imageViewerBaseCtrl1";
            this.imageViewerBaseCtrl1.Size = new System.Drawing.Size(358, 534);
            this.imageViewerBaseCtrl1.TabIndex = 6;
            // 
            // ImageViewer2Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imageViewerBaseCtrl2);
            this.Controls.Add(this.imageViewerBaseCtrl1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ImageViewer2Ctrl";
            this.Size = new System.Drawing.Size(794, 541);
            this.Resize += new System.EventHandler(this.ImageViewerDrawCtrl_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private ImageViewerBaseCtrl imageViewerBaseCtrl2;
        private ImageViewerBaseCtrl imageViewerBaseCtrl1;
    }
}
