/*
 * Hosts the main scanning control in a maximized window and turns keyboard shortcuts, the mouse
 * wheel and control events into menu operations on that control. The constructor reads its own
 * IndustryConfigDAL, which decides the key mapping (the HK version, and whether Space or Enter are
 * enabled) and the window title. When the control reports a save-and-close, the first one or two
 * output files are copied to imageFilePath and xmlFilePath. If IsRescanSI is set, an import is
 * started once the form is first shown. Closing the form saves the UI mode and exits the
 * application.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PrisaTix.SystemScanUserCtrlLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.UIXMlLib;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.WinformScanCtrlLib
{
	public class WebScanFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Read once in the constructor and again on each system-name change; the key handlers and
		/// ProcessDialogKey depend on it being set.
		/// </summary>
		private IndustryConfigDAL industryConfigDAL;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private MainfrmCtrl mainfrmCtrl;
		/// <summary>
		/// Set by the login form before Show; ReScanSI copies both paths into the control and the
		/// save-close handler uses them as copy targets.
		/// </summary>
		public string imageFilePath = "";
		public string xmlFilePath = "";

        public WebScanFrm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
			// The event wiring, configuration read and title must come after InitializeComponent,
			// because mainfrmCtrl does not exist before it.
			this.MouseWheel+=new MouseEventHandler(WebScanFrm_MouseWheel);
			this.mainfrmCtrl.CloseEvent +=new CloseEventHandler(mainfrmCtrl_CloseEvent);
			this.mainfrmCtrl.SaveCloseEvent+=new SaveCloseEventHandler(mainfrmCtrl_SaveCloseEvent);
			this.mainfrmCtrl.ChangeSystemNameEvent+=new ChangeSystemName(mainfrmCtrl_ChangeSystemNameEvent);
			industryConfigDAL = new IndustryConfigDAL();
			industryConfigDAL.ReadConfig();
			Text = industryConfigDAL.FolderName + "-" + industryConfigDAL.ApplicationName;
			this.mainfrmCtrl.Init();
        }
		/// <summary>
		/// A positive delta, from the wheel rolling up, goes to the previous page; a negative or
		/// zero delta goes to the next page.
		/// </summary>
		private void WebScanFrm_MouseWheel(object sender, MouseEventArgs e)
		{
			if (e.Delta>0)
				mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_PREPAGE);
			else
				mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_NEXTPAGE);
		}
		private void mainfrmCtrl_CloseEvent()
		{
			Close();
		}
		/// <summary>
		/// outFileList holds the output file paths separated by '|'. For example, "a.tif|a.xml"
		/// copies a.tif to imageFilePath and a.xml to xmlFilePath, overwriting existing files.
		/// </summary>
		private void mainfrmCtrl_SaveCloseEvent(string outFileList)
		{
			try
			{
				string[] outFileListArr = outFileList.Split('|');
				// A copy is skipped when its target path is empty, and the second copy needs a
				// second entry in the list.
				if (outFileListArr.Length>=1&&imageFilePath!=""&&imageFilePath.Length>0)
				{
					System.IO.File.Copy(outFileListArr[0],imageFilePath,true);
				}
				if (outFileListArr.Length>=2&&xmlFilePath!=""&&xmlFilePath.Length>0)
				{
					System.IO.File.Copy(outFileListArr[1],xmlFilePath,true);
				}
			}
			catch (Exception ex)
			{
				// If a copy fails, the error is shown and the form stays open, so the user can try
				// again; the form closes only when both copies succeed.
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Close();
		
		}
		/// <summary>
		/// Re-reads the configuration and rebuilds the title as FolderName-ApplicationName,
		/// creating the configuration object if it is missing.
		/// </summary>
		private void mainfrmCtrl_ChangeSystemNameEvent()
		{
			if (industryConfigDAL==null)
			{
				industryConfigDAL = new IndustryConfigDAL();
			}
			industryConfigDAL.ReadConfig();
			Text = industryConfigDAL.FolderName + "-" + industryConfigDAL.ApplicationName;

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
		/// <summary>
		/// Saving the UI mode comes before Application.Exit, which also ends the hidden login form
		/// and the message loop.
		/// </summary>
		private void WebScanFrm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.mainfrmCtrl.SaveUIMode();
			Application.Exit();
		}

        /// <summary>
        /// KeyPreview is on, so this sees keys before the child controls. The checks run in order
        /// and the first match returns: F5, the scan keys, Enter, Esc, Ctrl+N, then the switch.
        /// KeyCode has no modifier bits, so Ctrl+Enter matches Return as well.
        /// </summary>
        private void WebScanFrm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                mainfrmCtrl.RefreshDocument();
                return;
            }
            // F6 starts a scan only in the HK version, and it does so whether or not the Space key
            // is enabled.
            if (industryConfigDAL.IsHKVersion && e.KeyCode == Keys.F6)
            {
                mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_STARTSCAN);
                return;
            }

            // When the Space key is enabled, the HK version uses F7 to start a scan and the other
            // version uses Space.
            if (industryConfigDAL.EnableSpaceKey)
            {
                if (industryConfigDAL.IsHKVersion)
                {
                    if (e.KeyCode == Keys.F7)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_STARTSCAN);
                        return;
                    }
                }
                else
                {
                    if (e.KeyCode == Keys.Space)
                    {
                        if ((e.KeyCode == Keys.Space))
                        {
                            mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_STARTSCAN);
                            return;
                        }
                    }
                }
            }

            // Enter adds a document type in the HK version and opens index input otherwise;
            // ProcessDialogKey lets Return reach this handler.
            if (industryConfigDAL.EnableEnterKey)
            {
                if (industryConfigDAL.IsHKVersion)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_ADDDOCTYPE);
                        return;
                    }
                }
                else
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_INPUTINDEX);
                        return;
                    }
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_EXIT);
                return;
            }
            if (e.Control&&e.KeyCode==Keys.N)
            {
                mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_ADDDOCTYPE);
                return;
            }
            // Most letter and arrow keys act only when Ctrl is held; for example, Ctrl+S saves,
            // while a plain S does nothing here.
            switch (e.KeyCode)
            {
                case Keys.D:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_REMOVEIMAGE);
                    }
                    break;
                // Delete, Home, PageUp, PageDown and End act without Ctrl.
                case Keys.Delete:
                    mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_DELDOCTYPE);
                    break;
                case Keys.S:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_SAVE);
                    }
                    break;
                case Keys.G:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_QUERYINFO);
                    }
                    break;
                case Keys.Left:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_ROTATECLOCKWISE);
                    }
                    break;
                case Keys.Right:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_ROTATECOUNTERCLOCKWISE);
                    }
                    break;
                case Keys.Home:
                    mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_FIRSTPAGE);
                    break;
                // Keys.Prior and Keys.Next are PageUp and PageDown.
                case Keys.Prior:
                    mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_PREPAGE);
                    break;
                case Keys.Next:
                    mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_NEXTPAGE);
                    break;
                case Keys.End:
                    mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_LASTPAGE);
                    break;
                case Keys.I:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_INSERTIMAGE);
                    }
                    break;
                case Keys.O:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_RELOCATEIMAGE);
                    }
                    break;
                case Keys.W:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_INSERTFLAG);
                    }
                    break;
                case Keys.H:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_PRINT);
                    }
                    break;
                case Keys.B:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_PRINTSET);
                    }
                    break;
                case Keys.Z:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_UNDO);
                    }
                    break;
                case Keys.M:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_RECOVER);
                    }
                    break;
                case Keys.A:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_SELECTALL);
                    }
                    break;
                case Keys.NumPad1:
                if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_ROTATEIMAGE);
                    }
                    break;
                case Keys.NumPad2:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_ROTATEIMAGEB);
                    }
                    break;
                case Keys.NumPad4:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_ROTATEIMAGEL);
                    }
                    break;
                case Keys.NumPad8:
                    if (e.Control)
                    {
                        mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_ROTATEIMAGER);
                    }
                    break;
                
            }
        }
        /// <summary>
        /// Returning false leaves a key to normal key-down processing instead of consuming it as
        /// dialog navigation.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // With Enter enabled, Return, Left and Right are kept from the dialog handling so that
            // KeyDown can map them; other keys go to the base handler.
            if (this.industryConfigDAL.EnableEnterKey)
            {
                if (this.industryConfigDAL.IsHKVersion)
                {
                    switch (keyData)
                    {
                        case Keys.Return:
                        case Keys.Left:
                        case Keys.Right:
                            return false;
                    }
                    return base.ProcessDialogKey(keyData);
                }
                switch (keyData)
                {
                    case Keys.Return:
                    case Keys.Left:
                    case Keys.Right:
                        return false;
                }
                return base.ProcessDialogKey(keyData);
            }
            // With Enter disabled, no key gets dialog handling at this level.
            return false;
        }

        /// <summary>
        /// Shown fires after the first display, so a re-scan import starts with the window already
        /// visible.
        /// </summary>
        private void WebScanFrm_Shown(object sender, EventArgs e)
        {
            if (industryConfigDAL.IsRescanSI)
            {
                ReScanSI();
            }
        }
        /// <summary>
        /// Public entry points that run the same menu operations as the shortcuts.
        /// </summary>
        public void StartScan()
        {
            mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_STARTSCAN);
        }
        public void ImportScan()
        {
            mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_IMPORTSCAN);
        }
		 /// <summary>
		 /// The paths and flag must be set on the control before the import operation that reads
		 /// them.
		 /// </summary>
		 public void ReScanSI()
        {
			mainfrmCtrl.imageFilePath = imageFilePath;
			mainfrmCtrl.xmlFilePath = xmlFilePath;
			mainfrmCtrl.IsRescamSI = industryConfigDAL.IsRescanSI;
            mainfrmCtrl.userMenu_MenuItemClickEvent(MenuOPTypeEnum.MENUOP_IMPORTSCAN);
        }
		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebScanFrm));
			this.mainfrmCtrl = new PrisaTix.SystemScanUserCtrlLib.MainfrmCtrl();

            this.SuspendLayout();
			// 
			// mainfrmCtrl
			// 
			this.mainfrmCtrl.Cursor = System.Windows.Forms.Cursors.Default;
			this.mainfrmCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainfrmCtrl.Location = new System.Drawing.Point(0, 0);
			this.mainfrmCtrl.Name = "mainfrmCtrl";
			this.mainfrmCtrl.Size = new System.Drawing.Size(788, 475);
			this.mainfrmCtrl.TabIndex = 0;
			//
			// WebScanFrm
			//
			this.Font = new System.Drawing.Font("Arial",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(788, 475);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                           this.mainfrmCtrl});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
            this.Name = "WebScanFrm";
            this.Text = "SOLNORIA Web Scan";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WebScanFrm_FormClosed);
            this.Shown += new System.EventHandler(this.WebScanFrm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WebScanFrm_KeyDown);
            this.ResumeLayout(false);
        }
		#endregion
    }
}
