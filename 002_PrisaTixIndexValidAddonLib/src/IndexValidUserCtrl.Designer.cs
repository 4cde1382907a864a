using System.Drawing;
namespace PrisaTix.IndexValidAddonLib
{
    partial class IndexValidUserCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndexValidUserCtrl));
            this.totalPageCountLbl = new System.Windows.Forms.Label();
            this.passBtn = new System.Windows.Forms.PictureBox();
            this.noPassBtn = new System.Windows.Forms.PictureBox();
            this.refreshBtn = new System.Windows.Forms.PictureBox();
            this.pageMatchLbl = new System.Windows.Forms.Label();
            this.exceptionPanl = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.exceptionLst = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.passBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noPassBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refreshBtn)).BeginInit();
            this.exceptionPanl.SuspendLayout();
            this.SuspendLayout();
            // 
            // totalPageCountLbl
            // 
            this.totalPageCountLbl.AutoSize = true;
            this.totalPageCountLbl.BackColor = System.Drawing.Color.Transparent;
            this.totalPageCountLbl.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalPageCountLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.totalPageCountLbl.Location = new System.Drawing.Point(96, 69);
            this.totalPageCountLbl.Name = "totalPageCountLbl";
            this.totalPageCountLbl.Size = new System.Drawing.Size(116, 26);
            this.totalPageCountLbl.TabIndex = 4;
            this.totalPageCountLbl.Text = "Total Page 0";
            this.totalPageCountLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.totalPageCountLbl.Visible = false;
            // 
            // passBtn
            // 
            this.passBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("passBtn.BackgroundImage")));
            this.passBtn.Location = new System.Drawing.Point(6, 48);
            this.passBtn.Name = "passBtn";
            this.passBtn.Size = new System.Drawing.Size(44, 47);
            this.passBtn.TabIndex = 5;
            this.passBtn.TabStop = false;
            this.passBtn.Visible = false;
            // 
            // noPassBtn
            // 
            this.noPassBtn.BackColor = System.Drawing.SystemColors.Control;
            this.noPassBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("noPassBtn.BackgroundImage")));
            this.noPassBtn.Location = new System.Drawing.Point(6, 48);
            this.noPassBtn.Name = "noPassBtn";
            this.noPassBtn.Size = new System.Drawing.Size(44, 47);
            this.noPassBtn.TabIndex = 6;
            this.noPassBtn.TabStop = false;
            this.noPassBtn.Visible = false;
            // 
            // refreshBtn
            // 
            this.refreshBtn.BackColor = System.Drawing.SystemColors.Control;
            this.refreshBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("refreshBtn.BackgroundImage")));
            this.refreshBtn.Location = new System.Drawing.Point(252, 55);
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.Size = new System.Drawing.Size(44, 40);
            this.refreshBtn.TabIndex = 7;
            this.refreshBtn.TabStop = false;
            this.refreshBtn.Click += new System.EventHandler(this.refreshBtn_Click);
            // 
            // pageMatchLbl
            // 
            this.pageMatchLbl.AutoSize = true;
            this.pageMatchLbl.BackColor = System.Drawing.Color.Transparent;
            this.pageMatchLbl.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageMatchLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.pageMatchLbl.Location = new System.Drawing.Point(5, 98);
            this.pageMatchLbl.Name = "pageMatchLbl";
            this.pageMatchLbl.Size = new System.Drawing.Size(90, 19);
            this.pageMatchLbl.TabIndex = 8;
            this.pageMatchLbl.Text = "Page Match";
            this.pageMatchLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pageMatchLbl.Visible = false;
            // 
            // exceptionPanl
            // 
            this.exceptionPanl.Controls.Add(this.label1);
            this.exceptionPanl.Controls.Add(this.exceptionLst);
            this.exceptionPanl.Location = new System.Drawing.Point(6, 3);
            this.exceptionPanl.Name = "exceptionPanl";
            this.exceptionPanl.Size = new System.Drawing.Size(308, 35);
            this.exceptionPanl.TabIndex = 9;
            this.exceptionPanl.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(208, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 26);
            this.label1.TabIndex = 10;
            this.label1.Text = "Exception";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // exceptionLst
            // 
            this.exceptionLst.FormattingEnabled = true;
            this.exceptionLst.Location = new System.Drawing.Point(3, 7);
            this.exceptionLst.Name = "exceptionLst";
            this.exceptionLst.Size = new System.Drawing.Size(203, 20);
            this.exceptionLst.TabIndex = 0;
            this.exceptionLst.SelectedIndexChanged += new System.EventHandler(this.exceptionLst_SelectedIndexChanged);
            // 
            // IndexValidUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.exceptionPanl);
            this.Controls.Add(this.pageMatchLbl);
            this.Controls.Add(this.refreshBtn);
            this.Controls.Add(this.totalPageCountLbl);
            this.Controls.Add(this.passBtn);
            this.Controls.Add(this.noPassBtn);
            this.Name = "IndexValidUserCtrl";
            this.Size = new System.Drawing.Size(314, 129);
            ((System.ComponentModel.ISupportInitialize)(this.passBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noPassBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refreshBtn)).EndInit();
            this.exceptionPanl.ResumeLayout(false);
            this.exceptionPanl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox passBtn;
        private System.Windows.Forms.PictureBox noPassBtn;
        private System.Windows.Forms.PictureBox refreshBtn;
        private System.Windows.Forms.Label totalPageCountLbl;
        private System.Windows.Forms.Label pageMatchLbl;
        private System.Windows.Forms.Panel exceptionPanl;
        private System.Windows.Forms.ComboBox exceptionLst;
        private System.Windows.Forms.Label label1;
    }
}
