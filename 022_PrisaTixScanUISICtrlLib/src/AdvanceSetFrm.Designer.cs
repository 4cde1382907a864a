namespace PrisaTix.ScanUISICtrlLib
{
    partial class AdvanceSetFrm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvanceSetFrm));
            this.serverAddressLbl = new System.Windows.Forms.Label();
            this.serverAddressTxt = new System.Windows.Forms.TextBox();
            this.portTxt = new System.Windows.Forms.TextBox();
            this.userNameLb = new System.Windows.Forms.Label();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.defUserNameTxt = new System.Windows.Forms.TextBox();
            this.defUserNameLbl = new System.Windows.Forms.Label();
            this.defPwdTxt = new System.Windows.Forms.TextBox();
            this.defPwdLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // serverAddressLbl
            // 
            this.serverAddressLbl.AutoSize = true;
            this.serverAddressLbl.Location = new System.Drawing.Point(50, 41);
            this.serverAddressLbl.Name = "serverAddressLbl";
            this.serverAddressLbl.Size = new System.Drawing.Size(71, 12);
            this.serverAddressLbl.TabIndex = 0;
            this.serverAddressLbl.Text = "服务器地址:";
            // 
            // serverAddressTxt
            // 
            this.serverAddressTxt.Location = new System.Drawing.Point(117, 38);
            this.serverAddressTxt.Name = "serverAddressTxt";
            this.serverAddressTxt.Size = new System.Drawing.Size(185, 21);
            this.serverAddressTxt.TabIndex = 1;
            this.serverAddressTxt.Text = "localhost:80";
            // 
            // portTxt
            // 
            this.portTxt.Location = new System.Drawing.Point(107, 147);
            this.portTxt.Name = "portTxt";
            this.portTxt.Size = new System.Drawing.Size(185, 21);
            this.portTxt.TabIndex = 3;
            this.portTxt.Text = "80";
            this.portTxt.Visible = false;
            // 
            // userNameLb
            // 
            this.userNameLb.AutoSize = true;
            this.userNameLb.Location = new System.Drawing.Point(76, 150);
            this.userNameLb.Name = "userNameLb";
            this.userNameLb.Size = new System.Drawing.Size(35, 12);
            this.userNameLb.TabIndex = 2;
            this.userNameLb.Text = "端口:";
            this.userNameLb.Visible = false;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(204, 145);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 7;
            this.cancelBtn.Text = "取消";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(73, 145);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 6;
            this.okBtn.Text = "确定";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // defUserNameTxt
            // 
            this.defUserNameTxt.Location = new System.Drawing.Point(117, 65);
            this.defUserNameTxt.Name = "defUserNameTxt";
            this.defUserNameTxt.Size = new System.Drawing.Size(185, 21);
            this.defUserNameTxt.TabIndex = 9;
            this.defUserNameTxt.Text = "administrator";
            // 
            // defUserNameLbl
            // 
            this.defUserNameLbl.AutoSize = true;
            this.defUserNameLbl.Location = new System.Drawing.Point(50, 68);
            this.defUserNameLbl.Name = "defUserNameLbl";
            this.defUserNameLbl.Size = new System.Drawing.Size(71, 12);
            this.defUserNameLbl.TabIndex = 8;
            this.defUserNameLbl.Text = "默认用户名:";
            // 
            // defPwdTxt
            // 
            this.defPwdTxt.Location = new System.Drawing.Point(117, 92);
            this.defPwdTxt.Name = "defPwdTxt";
            this.defPwdTxt.PasswordChar = '*';
            this.defPwdTxt.Size = new System.Drawing.Size(185, 21);
            this.defPwdTxt.TabIndex = 11;
            this.defPwdTxt.Text = "admin123";
            // 
            // defPwdLbl
            // 
            this.defPwdLbl.AutoSize = true;
            this.defPwdLbl.Location = new System.Drawing.Point(62, 95);
            this.defPwdLbl.Name = "defPwdLbl";
            this.defPwdLbl.Size = new System.Drawing.Size(59, 12);
            this.defPwdLbl.TabIndex = 10;
            this.defPwdLbl.Text = "默认密码:";
            // 
            // AdvanceSetFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 178);
            this.Controls.Add(this.defPwdTxt);
            this.Controls.Add(this.defPwdLbl);
            this.Controls.Add(this.defUserNameTxt);
            this.Controls.Add(this.defUserNameLbl);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.portTxt);
            this.Controls.Add(this.userNameLb);
            this.Controls.Add(this.serverAddressTxt);
            this.Controls.Add(this.serverAddressLbl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvanceSetFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label serverAddressLbl;
        private System.Windows.Forms.TextBox serverAddressTxt;
        private System.Windows.Forms.TextBox portTxt;
        private System.Windows.Forms.Label userNameLb;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;

        private PrisaTix.ExternalIndustryLib.IndustryConfigDAL industryConfigDAL;
        private System.Windows.Forms.TextBox defUserNameTxt;
        private System.Windows.Forms.Label defUserNameLbl;
        private System.Windows.Forms.TextBox defPwdTxt;
        private System.Windows.Forms.Label defPwdLbl;
    }
}
