namespace PrisaTix.ScanUISICtrlLib
{
    partial class BatchModifyFieldFrm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Label metaDataLbl;
        private System.Windows.Forms.ComboBox metaDataList;
        private System.Windows.Forms.TextBox metaDataValueTxt;
        private System.Windows.Forms.Label metaDataValueLbl;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchModifyFieldFrm));
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.metaDataLbl = new System.Windows.Forms.Label();
            this.metaDataList = new System.Windows.Forms.ComboBox();
            this.metaDataValueTxt = new System.Windows.Forms.TextBox();
            this.metaDataValueLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(210, 177);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 9;
            this.cancelBtn.Text = "退出";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(121, 177);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 8;
            this.okBtn.Text = "保存";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // metaDataLbl
            // 
            this.metaDataLbl.AutoSize = true;
            this.metaDataLbl.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metaDataLbl.Location = new System.Drawing.Point(12, 31);
            this.metaDataLbl.Name = "metaDataLbl";
            this.metaDataLbl.Size = new System.Drawing.Size(56, 14);
            this.metaDataLbl.TabIndex = 10;
            this.metaDataLbl.Text = "元数据:";
            // 
            // metaDataList
            // 
            this.metaDataList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.metaDataList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metaDataList.FormattingEnabled = true;
            this.metaDataList.Location = new System.Drawing.Point(86, 28);
            this.metaDataList.Name = "metaDataList";
            this.metaDataList.Size = new System.Drawing.Size(296, 22);
            this.metaDataList.TabIndex = 11;
            this.metaDataList.SelectedIndexChanged += new System.EventHandler(this.metaDataList_SelectedIndexChanged);
            // 
            // metaDataValueTxt
            // 
            this.metaDataValueTxt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metaDataValueTxt.Location = new System.Drawing.Point(86, 66);
            this.metaDataValueTxt.Multiline = true;
            this.metaDataValueTxt.Name = "metaDataValueTxt";
            this.metaDataValueTxt.Size = new System.Drawing.Size(296, 94);
            this.metaDataValueTxt.TabIndex = 12;
            // 
            // metaDataValueLbl
            // 
            this.metaDataValueLbl.AutoSize = true;
            this.metaDataValueLbl.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metaDataValueLbl.Location = new System.Drawing.Point(36, 69);
            this.metaDataValueLbl.Name = "metaDataValueLbl";
            this.metaDataValueLbl.Size = new System.Drawing.Size(28, 14);
            this.metaDataValueLbl.TabIndex = 13;
            this.metaDataValueLbl.Text = "值:";
            // 
            // BatchModifyFieldFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 212);
            this.Controls.Add(this.metaDataValueLbl);
            this.Controls.Add(this.metaDataValueTxt);
            this.Controls.Add(this.metaDataList);
            this.Controls.Add(this.metaDataLbl);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchModifyFieldFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量修改元数据";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
