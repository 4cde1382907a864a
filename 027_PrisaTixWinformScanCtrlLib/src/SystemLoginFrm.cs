/*
 * Implements the login dialog that opens the scanning window, either through a button-driven flow
 * or through the silent SystemLogin call. Both flows end in SystemLoginEx. When LoginByURL is set,
 * it passes the typed credentials to the external login API, reloads the configuration and reads
 * the login result from it. On success it stores the user name and token, loads the document-type
 * request and copies the current document type into the configuration. Unless it was called
 * silently, it then hides itself and shows WebScanFrm with the two file paths.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PrisaTix.DocTypeMC;
using PrisaTix.Documentlib;
 
using PrisaTix.UIXMlLib;
using PrisaTix.ExternalIndustryLib;


namespace PrisaTix.WinformScanCtrlLib
{
	public class SystemLoginFrm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label userLbl;
		private System.Windows.Forms.Label passwordLbl;
		private System.Windows.Forms.TextBox userNameTxt;
		private System.Windows.Forms.TextBox userPwdTxt;
		private System.Windows.Forms.Button loginBtn;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.PictureBox logoPicture;
		/// <summary>
		/// These three objects are shared by the login methods and are created both by Init, on
		/// Load, and by SystemLogin, so SystemLogin also works on a form that was never shown.
		/// </summary>
		private DocTypeRequest docTypeRequest;
		private IndustryConfigDAL industryConfigDAL;
		private DocumentManager documentManager;
		/// <summary>
		/// Target paths that SystemLoginEx hands on to the WebScanFrm it opens; an empty string
		/// means that output is not copied there.
		/// </summary>
		public string imageFilePath="";
		public string xmlFilePath="";
		
        public SystemLoginFrm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
			// Enter presses the login button and Esc presses the cancel button, so keyboard users
			// get the same validation path as a click.
			this.AcceptButton = loginBtn;
			this.CancelButton = cancelBtn;
        }
		/// <summary>
		/// Called from the Load handler after the captions are set; it rebuilds the document
		/// manager and takes its request and configuration objects.
		/// </summary>
		public void Init() 
		{
			this.AcceptButton = loginBtn;
			this.CancelButton = cancelBtn;

			documentManager = new DocumentManager();
			docTypeRequest = documentManager.DocTypeRequest;
			industryConfigDAL = documentManager.IndustryConfigDAL;
		 }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemLoginFrm));
			this.userLbl = new System.Windows.Forms.Label();
			this.passwordLbl = new System.Windows.Forms.Label();
			this.userNameTxt = new System.Windows.Forms.TextBox();
			this.userPwdTxt = new System.Windows.Forms.TextBox();
			this.loginBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.logoPicture = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.logoPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// userLbl
			// 
			this.userLbl.Location = new System.Drawing.Point(51, 78);
			this.userLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.userLbl.Name = "userLbl";
			this.userLbl.Size = new System.Drawing.Size(102, 17);
			this.userLbl.TabIndex = 0;
			this.userLbl.Text = "用户名:";
			this.userLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// passwordLbl
			// 
			this.passwordLbl.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.passwordLbl.Location = new System.Drawing.Point(45, 106);
			this.passwordLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.passwordLbl.Name = "passwordLbl";
			this.passwordLbl.Size = new System.Drawing.Size(108, 15);
			this.passwordLbl.TabIndex = 1;
			this.passwordLbl.Text = "密码:";
			this.passwordLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// userNameTxt
			// 
			this.userNameTxt.Location = new System.Drawing.Point(154, 78);
			this.userNameTxt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.userNameTxt.Name = "userNameTxt";
			this.userNameTxt.Size = new System.Drawing.Size(235, 21);
			this.userNameTxt.TabIndex = 2;
			// 
			// userPwdTxt
			// 
			this.userPwdTxt.Location = new System.Drawing.Point(154, 104);
			this.userPwdTxt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.userPwdTxt.Name = "userPwdTxt";
			this.userPwdTxt.PasswordChar = '*';
			this.userPwdTxt.Size = new System.Drawing.Size(235, 21);
			this.userPwdTxt.TabIndex = 3;
			// 
			// loginBtn
			// 
			this.loginBtn.Location = new System.Drawing.Point(140, 159);
			this.loginBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.loginBtn.Name = "loginBtn";
			this.loginBtn.Size = new System.Drawing.Size(88, 22);
			this.loginBtn.TabIndex = 4;
			this.loginBtn.Text = "登录";
			this.loginBtn.UseVisualStyleBackColor = true;
			this.loginBtn.Click += new System.EventHandler(this.loginBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(265, 159);
			this.cancelBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(88, 22);
			this.cancelBtn.TabIndex = 5;
			this.cancelBtn.Text = "取消";
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// logoPicture
			// 
			this.logoPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("logoPicture.BackgroundImage")));
			this.logoPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.logoPicture.Dock = System.Windows.Forms.DockStyle.Top;
			this.logoPicture.Location = new System.Drawing.Point(0, 0);
			this.logoPicture.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.logoPicture.Name = "logoPicture";
			this.logoPicture.Size = new System.Drawing.Size(473, 42);
			this.logoPicture.TabIndex = 6;
			this.logoPicture.TabStop = false;
			// 
			// SystemLoginFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(473, 218);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.logoPicture,
																		  this.cancelBtn,
																		  this.loginBtn,
																		  this.userPwdTxt,
																		  this.userNameTxt,
																		  this.passwordLbl,
																		  this.userLbl});
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SystemLoginFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "系统登录";
			this.Load += new System.EventHandler(this.SystemLoginFrm_Load);
			((System.ComponentModel.ISupportInitialize)(this.logoPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Returns false only when the silent login fails; every other combination of flags returns
		/// true, even if no login was attempted.
		/// </summary>
		public bool SystemLogin()
		{
			documentManager = new DocumentManager();
			docTypeRequest = documentManager.DocTypeRequest;
			industryConfigDAL = documentManager.IndustryConfigDAL;

			// With local search, document-type sync and URL login all on, the stored default
			// credentials are put into the text boxes and logged in with noShow 1, so no window
			// opens.
			if( industryConfigDAL.IsLocalSearchLorleRo && industryConfigDAL.IsSynsDocType && industryConfigDAL.LoginByURL )
			{
				userNameTxt.Text=industryConfigDAL.DefUserName;
				userPwdTxt.Text=industryConfigDAL.DefPassword;
				bool bSucc = this.SystemLoginEx(1);				
				if (!bSucc)
				{
					return false;
				}
			}
			// After a successful silent login with sync on, this block still runs and loads the
			// request XML, because SystemLoginEx returned early before doing so.
			if( industryConfigDAL.IsLocalSearchLorleRo && industryConfigDAL.LoginByURL )
			{
				industryConfigDAL.WriteUserName(industryConfigDAL.DefUserName);
				if (!industryConfigDAL.IsSynsDocType)
					industryConfigDAL.WriteLoginToken(industryConfigDAL.DefPassword);
				docTypeRequest.LoadRequestXml();
				documentManager.UpdateDocTypeToConfig(docTypeRequest.DMSDocType.ItemByIndex(docTypeRequest.CurrentDocTypeIndex));
				return true;
			}
		    return true;
		}

		/// <summary>
		/// noShow 1 means return before opening the scan window; 0, used by the login button, opens
		/// it on success.
		/// </summary>
		private bool SystemLoginEx(int noShow)
		{
			if (industryConfigDAL.LoginByURL)
			{
				// The last argument tells the API whether to sync document types: 1 when
				// IsSynsDocType is set, otherwise 0.
				ExternalAPILib.ExternalAPICls.SystemLogin(userNameTxt.Text.Trim(),userPwdTxt.Text.Trim(),CommonPath.GetSystemConfigIni(),CommonPath.GetDocTypeXml(),(industryConfigDAL.IsSynsDocType?(short)1:(short)0));
			}
			// The configuration is re-read after the API call, and the login result is then taken
			// from it.
			industryConfigDAL.ReadConfig();
			string result = industryConfigDAL.LoginResult;
			if (industryConfigDAL.LoginByURL)
			{
				if (result==null || result.Length<=0)
				{

					MessageBox.Show(UIReadIO.ReadValue("CORE_000677"),UIReadIO.ReadValue("CORE_000674"));
					return false;
				}
			}
 			// The result text is parsed even when URL login is off, in which case it is never
 			// checked for success.
 			LoginResult loginResult = new LoginResult();
			loginResult.LoadResultXml(result);
			if (industryConfigDAL.LoginByURL)
			{
				if(loginResult.IsSucc())
				{
					industryConfigDAL.WriteUserName(userNameTxt.Text.Trim());
					industryConfigDAL.WriteLoginToken(loginResult.Token);
					if( industryConfigDAL.IsLocalSearchLorleRo && industryConfigDAL.LoginByURL )
					{
						industryConfigDAL.WriteDefUserName(userNameTxt.Text.Trim());
						industryConfigDAL.WriteDefPassword(userPwdTxt.Text.Trim());
					}
					// A silent call returns here after storing the credentials, without loading
					// the document type; SystemLogin does that afterwards.
					if (noShow==1)
					{
						return true;
					}
				}
				else
				{
					MessageBox.Show(UIReadIO.ReadValue("CORE_000676")+loginResult.GetErrorInfo(),UIReadIO.ReadValue("CORE_000674"));
					return false;
				}
			}	
			docTypeRequest.LoadRequestXml();
			documentManager.UpdateDocTypeToConfig(docTypeRequest.DMSDocType.ItemByIndex(docTypeRequest.CurrentDocTypeIndex));
			if (noShow==1&& industryConfigDAL.IsLocalSearchLorleRo && industryConfigDAL.IsSynsDocType && industryConfigDAL.LoginByURL)
			{
				return true;
			}
			// The login form is only hidden, not closed; the scan form ends the application when
			// it closes.
			this.Hide();
			WebScanFrm frm= new WebScanFrm();
			frm.imageFilePath =this.imageFilePath ;
			frm.xmlFilePath = this.xmlFilePath;
			frm.Show();
			return true;
		}
		

		/// <summary>
		/// Both fields must contain text after trimming; for example, a password of three spaces is
		/// rejected with a message.
		/// </summary>
		private bool CheckLoginInfo()
		{
			if (userNameTxt.Text.Trim().Length<=0 || userPwdTxt.Text.Trim().Length<=0)
			{			
				MessageBox.Show(UIReadIO.ReadValue("CORE_000675"));			
				return false;
			}
			return true;
		}
		
		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void loginBtn_Click(object sender, System.EventArgs e)
		{
				if (!CheckLoginInfo()) return;
				this.SystemLoginEx(0);
		}

		private void SystemLoginFrm_Load(object sender, System.EventArgs e)
		{
			ShowCaption();
			this.Init();
		}
		public void ShowCaption()
		{
			this.Text = UIReadIO.ReadValue("CORE_000673");
			userLbl.Text = UIReadIO.ReadValue("CORE_000671");
			passwordLbl.Text = UIReadIO.ReadValue("CORE_000672");
			loginBtn.Text = UIReadIO.ReadValue("CORE_000674");
			cancelBtn.Text = UIReadIO.ReadValue("00013_00007");

		}
	}
}
