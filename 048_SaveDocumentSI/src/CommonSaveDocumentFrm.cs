/*
 * Hosts the save step for a DocumentManager. Init subscribes the form to the manager's events and
 * initializes the toolbar and the document list, then asks the manager to show its current
 * document; that document comes back through DocumentChangedEvent to the viewer and the list. The
 * toolbar's OUTPUT_FILE command copies the list's ticks back and calls BatchSaveAMSDocument, then
 * either closes the window or rebuilds the list. During a save, the manager asks through its own
 * MenuItemClickEvent to open or close a ProgressUI, and UploadDocumentProgressEvent advances it.
 * Closing the form also closes any progress window still open.
 */
using System;
using System.Windows.Forms;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.ScanUISICtrlLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.UIXMlLib;
using PrisaTix.XmlDocTypeExternal;

namespace SaveDocumentSI
{
    /// <summary>
    /// 通用保存窗口: the list of the batch's documents (each ticked to be saved), the pages of the
    /// document chosen, and the save toolbar with the output formats. Saving writes the ticked
    /// documents to the save folder; the window closes when none is left.
    /// </summary>
    public class CommonSaveDocumentFrm : Form
    {
        private DocumentManager documentManager;
        private IndustryConfigDAL industryConfigDAL;
        /// <summary>
        /// Non-null only between StartSaveProgressUI and EndSaveProgressUI, or until the form
        /// closes; progress updates arriving outside that span are dropped.
        /// </summary>
        private ProgressUI progressUI;

        public CommonSaveDocumentFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化: must run before the window is shown
        /// </summary>
        public void Init(DocumentManager documentManager)
        {
            // The manager is dereferenced on the next line, so a null argument throws.
            this.documentManager = documentManager;
            this.industryConfigDAL = documentManager.IndustryConfigDAL;
            ShowCaption();
            this.imageViewer.HidePopMenu = true;
            SystemEventManager();
            this.commonSaveToolBarUserCtrl.Init(industryConfigDAL);
            this.commonDocListCtrl.Init(documentManager);
            // The handlers are attached before this call, so the first DocumentChangedEvent it
            // causes already reaches the viewer and the list.
            documentManager.ShowCurrentDocument();
        }

        /// <summary>
        /// 控件文本显示
        /// </summary>
        public void ShowCaption()
        {
            // Only a non-empty text from the language file replaces the designer title "保存".
            string text = UIReadIO.ReadValue("40001_00043");
            if (text != null && text.Length > 0)
            {
                this.Text = text;
            }
            this.commonSaveToolBarUserCtrl.ShowCaption();
            this.commonDocListCtrl.ShowCaption();
            this.imageViewer.ShowCaption();
        }

        #region 事件
        private void SystemEventManager()
        {
            // Through this event the manager asks the form to open and close the progress window
            // around a save.
            documentManager.MenuItemClickEvent += new UserMenuOPEventHanlder(documentManager_MenuItemClickEvent);
            documentManager.UploadDocumentProgressEvent += new UploadDocumentProgress(documentManager_UploadDocumentProgressEvent);
            documentManager.DocumentChangedEvent += new DocumentChanged(documentManager_DocumentChangedEvent);
            documentManager.DocPageChangedEvent += new DocPageChanged(documentManager_DocPageChangedEvent);
            documentManager.CloseImageEvent += new VoidEventHandler(documentManager_CloseImageEvent);
        }

        /// <summary>
        /// 保存工具栏命令
        /// </summary>
        private void commonSaveToolBarUserCtrl_MenuItemClickEvent(MenuOPTypeEnum menuType)
        {
            switch (menuType)
            {
                case MenuOPTypeEnum.OUTPUT_FILE:
                    {
                        // The ticks of the list choose the documents; the toolbar has already
                        // written the save folder and formats.
                        commonDocListCtrl.CollectData();
                        documentManager.BatchSaveAMSDocument();
                        // When TotalDocCount is 0 after the save, the window closes; otherwise the
                        // list is rebuilt from what the manager now holds.
                        if (documentManager.TotalDocCount == 0)
                        {
                            this.Close();
                            break;
                        }
                        commonDocListCtrl.Init(documentManager);
                        break;
                    }
            }
        }

        /// <summary>
        /// 保存进度
        /// </summary>
        private void documentManager_MenuItemClickEvent(MenuOPTypeEnum menuType)
        {
            switch (menuType)
            {
                case MenuOPTypeEnum.StartSaveProgressUI:
                    {
                        if (progressUI == null)
                        {
                            // A window left from an earlier start is re-initialized and reused
                            // rather than a second one being opened.
                            progressUI = new ProgressUI();
                        }
                        // Progress is set up from 1 to the document count read when the save
                        // starts; for example, 5 documents give 1 to 5.
                        progressUI.Init(1, documentManager.TotalDocCount, industryConfigDAL.UploadProgressTitle, industryConfigDAL.UploadProgressMsg);
                        progressUI.Show();
                        break;
                    }
                case MenuOPTypeEnum.EndSaveProgressUI:
                    {
                        if (progressUI != null)
                        {
                            progressUI.Close();
                        }
                        // Cleared even when it was already null, so a later StartSaveProgressUI
                        // creates a new window.
                        progressUI = null;
                        break;
                    }
            }
        }

        private void documentManager_UploadDocumentProgressEvent(int value, string docNo)
        {
            if (progressUI != null)
            {
                progressUI.UpdateValue(value, docNo);
            }
        }

        private void documentManager_DocumentChangedEvent(XmlTypeDocument doc, int totalCount, int docNo)
        {
            // The viewer is called for a null document too; only the list is skipped.
            imageViewer.DisplayImageDoc(doc);
            // No document (an empty batch) has no row to choose.
            if (doc != null)
            {
                commonDocListCtrl.ShowDocument(doc, totalCount, docNo);
            }
        }

        private void documentManager_DocPageChangedEvent(XmlTypeDocument doc, int pageNo)
        {
            imageViewer.DisplayImagePage(doc, pageNo);
        }

        private void documentManager_CloseImageEvent()
        {
            imageViewer.CloseImage();
        }

        private void CommonSaveDocumentFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (progressUI != null)
            {
                // Covers the form closing before EndSaveProgressUI arrives, so no progress window
                // is left open.
                progressUI.Close();
                progressUI = null;
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PrisaTix.ToolBarCtrl.CommonSaveToolBarUserCtrl commonSaveToolBarUserCtrl;
        private System.Windows.Forms.SplitContainer splitContainer;
        private PrisaTix.ScanUISICtrlLib.CommonDocListCtrl commonDocListCtrl;
        private PrisaTix.ImageViewerCtrl.ImageViewerUserCtrl imageViewer;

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

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.commonSaveToolBarUserCtrl = new PrisaTix.ToolBarCtrl.CommonSaveToolBarUserCtrl();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.commonDocListCtrl = new PrisaTix.ScanUISICtrlLib.CommonDocListCtrl();
            this.imageViewer = new PrisaTix.ImageViewerCtrl.ImageViewerUserCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // commonSaveToolBarUserCtrl
            // 
            this.commonSaveToolBarUserCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.commonSaveToolBarUserCtrl.Location = new System.Drawing.Point(0, 0);
            this.commonSaveToolBarUserCtrl.Name = "commonSaveToolBarUserCtrl";
            this.commonSaveToolBarUserCtrl.Size = new System.Drawing.Size(1050, 40);
            this.commonSaveToolBarUserCtrl.TabIndex = 0;
            this.commonSaveToolBarUserCtrl.MenuItemClickEvent += new PrisaTix.SystemFunctionLib.UserMenuOPEventHanlder(this.commonSaveToolBarUserCtrl_MenuItemClickEvent);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 40);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.commonDocListCtrl);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.imageViewer);
            this.splitContainer.Size = new System.Drawing.Size(1050, 496);
            this.splitContainer.SplitterDistance = 340;
            this.splitContainer.TabIndex = 1;
            // 
            // commonDocListCtrl
            // 
            this.commonDocListCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commonDocListCtrl.Location = new System.Drawing.Point(0, 0);
            this.commonDocListCtrl.Name = "commonDocListCtrl";
            this.commonDocListCtrl.Size = new System.Drawing.Size(340, 496);
            this.commonDocListCtrl.TabIndex = 0;
            // 
            // imageViewer
            // 
            this.imageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer.Location = new System.Drawing.Point(0, 0);
            this.imageViewer.Name = "imageViewer";
            this.imageViewer.PageNo = 0;
            this.imageViewer.Size = new System.Drawing.Size(706, 496);
            this.imageViewer.TabIndex = 0;
            // 
            // CommonSaveDocumentFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1050, 536);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.commonSaveToolBarUserCtrl);
            this.Name = "CommonSaveDocumentFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保存";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CommonSaveDocumentFrm_FormClosed);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
