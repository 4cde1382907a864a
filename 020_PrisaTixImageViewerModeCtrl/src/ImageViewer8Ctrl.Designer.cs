namespace PrisaTix.ImageViewerModeCtrl
{
    using PrisaTix.ImageViewerModeCtrl;

    partial class ImageViewer8Ctrl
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
        

        private void InitializeComponent()
        {
            this.imageViewerBaseCtrl8 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.imageViewerBaseCtrl7 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.imageViewerBaseCtrl6 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.imageViewerBaseCtrl5 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.imageViewerBaseCtrl4 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.imageViewerBaseCtrl3 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.imageViewerBaseCtrl2 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.imageViewerBaseCtrl1 = new PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl();
            this.SuspendLayout();
            // 
            // imageViewerBaseCtrl8
            // 
            this.imageViewerBaseCtrl8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl8.Location = new System.Drawing.Point(604, 284);
            this.imageViewerBaseCtrl8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl8.Name = "imageViewerBaseCtrl8";
            this.imageViewerBaseCtrl8.Size = new System.Drawing.Size(164, 249);
            this.imageViewerBaseCtrl8.TabIndex = 7;
            // 
            // imageViewerBaseCtrl7
            // 
            this.imageViewerBaseCtrl7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl7.Location = new System.Drawing.Point(416, 284);
            this.imageViewerBaseCtrl7.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl7.Name = "imageViewerBaseCtrl7";
            this.imageViewerBaseCtrl7.Size = new System.Drawing.Size(164, 249);
            this.imageViewerBaseCtrl7.TabIndex = 6;
            // 
            // imageViewerBaseCtrl6
            // 
            this.imageViewerBaseCtrl6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl6.Location = new System.Drawing.Point(220, 284);
            this.imageViewerBaseCtrl6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl6.Name = "imageViewerBaseCtrl6";
            this.imageViewerBaseCtrl6.Size = new System.Drawing.Size(164, 249);
            this.imageViewerBaseCtrl6.TabIndex = 5;
            // 
            // imageViewerBaseCtrl5
            // 
            this.imageViewerBaseCtrl5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl5.Location = new System.Drawing.Point(21, 284);
            this.imageViewerBaseCtrl5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl5.Name = "imageViewerBaseCtrl5";
            this.imageViewerBaseCtrl5.Size = new System.Drawing.Size(164, 249);
            this.imageViewerBaseCtrl5.TabIndex = 4;
            // 
            // imageViewerBaseCtrl4
            // 
            this.imageViewerBaseCtrl4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl4.Location = new System.Drawing.Point(604, 16);
            this.imageViewerBaseCtrl4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl4.Name = "imageViewerBaseCtrl4";
            this.imageViewerBaseCtrl4.Size = new System.Drawing.Size(164, 249);
            this.imageViewerBaseCtrl4.TabIndex = 3;
            // 
            // imageViewerBaseCtrl3
            // 
            this.imageViewerBaseCtrl3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl3.Location = new System.Drawing.Point(416, 16);
            this.imageViewerBaseCtrl3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl3.Name = "imageViewerBaseCtrl3";
            this.imageViewerBaseCtrl3.Size = new System.Drawing.Size(164, 249);
            this.imageViewerBaseCtrl3.TabIndex = 2;
            // 
            // imageViewerBaseCtrl2
            // 
            this.imageViewerBaseCtrl2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl2.Location = new System.Drawing.Point(220, 16);
            this.imageViewerBaseCtrl2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl2.Name = "imageViewerBaseCtrl2";
            this.imageViewerBaseCtrl2.Size = new System.Drawing.Size(164, 249);
            this.imageViewerBaseCtrl2.TabIndex = 1;
            // 
            // imageViewerBaseCtrl1
            // 
            this.imageViewerBaseCtrl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerBaseCtrl1.Location = new System.Drawing.Point(21, 16);
            this.imageViewerBaseCtrl1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewerBaseCtrl1.Name = "imageViewerBaseCtrl1";
            this.imageViewerBaseCtrl1.Size = new System.Drawing.Size(164, 249);
            this.imageViewerBaseCtrl1.TabIndex = 0;
            // 
            // ImageViewer8Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imageViewerBaseCtrl8);
            this.Controls.Add(this.imageViewerBaseCtrl7);
            this.Controls.Add(this.imageViewerBaseCtrl6);
            this.Controls.Add(this.imageViewerBaseCtrl5);
            this.Controls.Add(this.imageViewerBaseCtrl4);
            this.Controls.Add(this.imageViewerBaseCtrl3);
            this.Controls.Add(this.imageViewerBaseCtrl2);
            this.Controls.Add(this.imageViewerBaseCtrl1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ImageViewer8Ctrl";
            this.Size = new System.Drawing.Size(794, 541);
            this.Resize += new System.EventHandler(this.ImageViewerDrawCtrl_Resize);
            this.ResumeLayout(false);

        }

        private PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl imageViewerBaseCtrl1;
        private PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl imageViewerBaseCtrl2;
        private PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl imageViewerBaseCtrl3;
        private PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl imageViewerBaseCtrl4;
        private PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl imageViewerBaseCtrl5;
        private PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl imageViewerBaseCtrl6;
        private PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl imageViewerBaseCtrl7;
        private PrisaTix.ImageViewerModeCtrl.ImageViewerBaseCtrl imageViewerBaseCtrl8;
    }
}
