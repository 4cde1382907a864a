namespace PrisaTix.ScanUISICtrlLib
{
    partial class MulLanForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MulLanForm));
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.englishChk = new System.Windows.Forms.RadioButton();
            this.chtChk = new System.Windows.Forms.RadioButton();
            this.chsChk = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(232, 200);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 9;
            this.cancelBtn.Text = "取消";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(151, 200);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 8;
            this.okBtn.Text = "保存";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // englishChk
            // 
            this.englishChk.AutoSize = true;
            this.englishChk.Location = new System.Drawing.Point(26, 13);
            this.englishChk.Name = "englishChk";
            this.englishChk.Size = new System.Drawing.Size(47, 16);
            this.englishChk.TabIndex = 10;
            this.englishChk.Text = "英語";
            this.englishChk.UseVisualStyleBackColor = true;
            // 
            // chtChk
            // 
            this.chtChk.AutoSize = true;
            this.chtChk.Checked = true;
            this.chtChk.Location = new System.Drawing.Point(26, 54);
            this.chtChk.Name = "chtChk";
            this.chtChk.Size = new System.Drawing.Size(47, 16);
            this.chtChk.TabIndex = 11;
            this.chtChk.TabStop = true;
            this.chtChk.Text = "繁體";
            this.chtChk.UseVisualStyleBackColor = true;
            // 
            // chsChk
            // 
            this.chsChk.AutoSize = true;
            this.chsChk.Location = new System.Drawing.Point(26, 94);
            this.chsChk.Name = "chsChk";
            this.chsChk.Size = new System.Drawing.Size(47, 16);
            this.chsChk.TabIndex = 12;
            this.chsChk.Text = "簡體";
            this.chsChk.UseVisualStyleBackColor = true;
            // 
            // MulLanForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 235);
            this.Controls.Add(this.chsChk);
            this.Controls.Add(this.chtChk);
            this.Controls.Add(this.englishChk);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MulLanForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "多語言設置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.RadioButton englishChk;
        private System.Windows.Forms.RadioButton chtChk;
        private System.Windows.Forms.RadioButton chsChk;
    }
}
