/*
 * Hosts the save and review screen: a toolbar across the top, a document list and a tabbed index
 * area with an audit button on the left, and an image viewer on the right, all driven by a
 * DocumentManager. Init must run after construction; it stores the manager, subscribes to its
 * events, reads the industry config and initializes the child controls. Menu requests from the
 * toolbar, image viewer, index area, manager, keyboard and audit button all go to
 * userMenu_MenuItemClickEvent. That dispatcher either calls the manager at once or, for page
 * operations, records the pending operation in WaitPageSelMenuType and lets the viewer collect a
 * page selection, which imageViewer_PageSelectedEndChangedEvent then completes. The manager's
 * change events push the current document into indexShow, imageViewer, docListCtrl and whichever
 * AMS index control IsSimpleAMS selects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using PrisaTix.SystemFunctionLib;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.SaveDocuentUserCtrlLib.Functions;

using PrisaTix.Documentlib;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.ScanUISICtrlLib;
using PrisaTix.DocTypeMC;
using PrisaTix.GDTWControlProfileLib;
using PrisaTix.ToolBarCtrl;
using System.Linq;

namespace PrisaTix.SaveDocuentUserCtrlLib
{
    /// <summary>
    /// 面向组织用户，包括档案管理员和扫描员
    /// </summary>

    public class SaveMainfrmCtrl : UserControl
    {
        IContainer components;
        System.Windows.Forms.Panel topPanl;
        private System.Windows.Forms.Panel toolBarPanl;     //工具栏
        private System.Windows.Forms.SplitContainer splitContainer;    //功能、图像显示控件
        private System.Windows.Forms.Panel docPanl;
        private PrisaTix.IndexShowCtrl.IndexShowUserCtrl indexShow;
        private System.Windows.Forms.Panel indexPanl;
        private System.Windows.Forms.SplitContainer treeViewIndexSplit;    //树结构、索引显示控件
        private System.Windows.Forms.TabControl indexTag;
        private System.Windows.Forms.TabPage metaDataTag;
        private System.Windows.Forms.TabPage docIndexTag;
        private System.Windows.Forms.Panel auditPanl;       //审核面板
        private System.Windows.Forms.Button auditDocBtn;    //审核按钮
        private System.Windows.Forms.Panel indexParentPanl;

        private SaveToolBarUserCtrl saveToolBarUserCtrl; //工具栏控件
        private PrisaTix.ScanUISICtrlLib.DocListCtrl docListCtrl;
        private PrisaTix.ImageViewerCtrl.ImageViewerUserCtrl imageViewer;

        /// <summary>
        /// Both AMS index controls fill the same tab page; Init makes only one of them visible, and
        /// every use below picks between them with IsSimpleAMS.
        /// </summary>
        ScanUISICtrlLib.AMSIndexCtrl amsIndexCtrl;
        ScanUISICtrlLib.AMSIndexCtrl2 amsIndexCtrl2;

        /// <summary>
        /// Taken from the DocumentManager in Init; RefreshConfigFile builds one from the system ini
        /// path only when this is still null.
        /// </summary>
        PrisaTix.ExternalIndustryLib.IndustryConfigDAL industryConfigDAL;
        PrisaTix.Documentlib.DocumentManager documentManager;
        private PrisaTix.DocTypeMC.DocTypeRequest docTypeRequest;

        /// <summary>
        /// Set back to 0 by ResetFunctionEx and by twControl_OnEndTransfers.
        /// </summary>
        int insertReScanCount = 0;//标识插入或者重新扫描的标记位
        /// <summary>
        /// File paths of inserted or rescanned images; ResetFunctionEx deletes each file from disk
        /// and empties the list, and does nothing when the list is null.
        /// </summary>
        List<string> InsertScanImages;//添加的插入或重新扫描的图片

        public Color ImageBackgroundColor = Color.DarkGray;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SaveMainfrmCtrl()
        {
            // Builds the layout and subscribes the designer events; handlers that touch
            // documentManager or industryConfigDAL need Init to have run first.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 40-pixel toolbar panel docks to the top and docPanl fills the rest. docPanl is added
        /// before topPanl, and indexParentPanl before auditPanl, so in WinForms docking the filling
        /// panel takes only the space left by the docked bar. splitContainer keeps Panel1 (doc list
        /// plus index tabs) at a fixed width and gives the image viewer Panel2.
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanl = new System.Windows.Forms.Panel();
            this.toolBarPanl = new System.Windows.Forms.Panel();
            this.saveToolBarUserCtrl = new PrisaTix.ToolBarCtrl.SaveToolBarUserCtrl();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.indexPanl = new System.Windows.Forms.Panel();
            this.imageViewer = new PrisaTix.ImageViewerCtrl.ImageViewerUserCtrl();
            this.docPanl = new System.Windows.Forms.Panel();
            this.treeViewIndexSplit = new System.Windows.Forms.SplitContainer();
            this.docListCtrl = new PrisaTix.ScanUISICtrlLib.DocListCtrl();
            this.indexParentPanl = new System.Windows.Forms.Panel();
            this.indexTag = new System.Windows.Forms.TabControl();
            this.docIndexTag = new System.Windows.Forms.TabPage();
            this.amsIndexCtrl2 = new PrisaTix.ScanUISICtrlLib.AMSIndexCtrl2();
            this.amsIndexCtrl = new PrisaTix.ScanUISICtrlLib.AMSIndexCtrl();
            this.metaDataTag = new System.Windows.Forms.TabPage();
            this.indexShow = new PrisaTix.IndexShowCtrl.IndexShowUserCtrl();
            this.auditPanl = new System.Windows.Forms.Panel();
            this.auditDocBtn = new System.Windows.Forms.Button();
            this.topPanl.SuspendLayout();
            this.toolBarPanl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.indexPanl.SuspendLayout();
            this.docPanl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewIndexSplit)).BeginInit();
            this.treeViewIndexSplit.Panel1.SuspendLayout();
            this.treeViewIndexSplit.Panel2.SuspendLayout();
            this.treeViewIndexSplit.SuspendLayout();
            this.indexParentPanl.SuspendLayout();
            this.indexTag.SuspendLayout();
            this.docIndexTag.SuspendLayout();
            this.metaDataTag.SuspendLayout();
            this.auditPanl.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanl
            // 
            this.topPanl.Controls.Add(this.toolBarPanl);
            this.topPanl.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanl.Location = new System.Drawing.Point(0, 0);
            this.topPanl.Name = "topPanl";
            this.topPanl.Size = new System.Drawing.Size(1050, 40);
            this.topPanl.TabIndex = 1;
            // 
            // toolBarPanl
            // 
            this.toolBarPanl.Controls.Add(this.saveToolBarUserCtrl);
            this.toolBarPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBarPanl.Location = new System.Drawing.Point(0, 0);
            this.toolBarPanl.Name = "toolBarPanl";
            this.toolBarPanl.Size = new System.Drawing.Size(1050, 40);
            this.toolBarPanl.TabIndex = 1;
            // 
            // saveToolBarUserCtrl
            // 
            this.saveToolBarUserCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveToolBarUserCtrl.Location = new System.Drawing.Point(0, 0);
            this.saveToolBarUserCtrl.Name = "saveToolBarUserCtrl";
            this.saveToolBarUserCtrl.Size = new System.Drawing.Size(1050, 40);
            this.saveToolBarUserCtrl.TabIndex = 0;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.indexPanl);
            this.splitContainer.Panel1MinSize = 50;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.imageViewer);
            this.splitContainer.Size = new System.Drawing.Size(1050, 496);
            this.splitContainer.SplitterDistance = 870;
            this.splitContainer.TabIndex = 2;
            // 
            // indexPanl
            // 
            this.indexPanl.Controls.Add(this.treeViewIndexSplit);
            this.indexPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.indexPanl.Location = new System.Drawing.Point(0, 0);
            this.indexPanl.Name = "indexPanl";
            this.indexPanl.Size = new System.Drawing.Size(870, 496);
            this.indexPanl.TabIndex = 3;
            // 
            // imageViewer
            // 
            this.imageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer.Location = new System.Drawing.Point(0, 0);
            this.imageViewer.Name = "imageViewer";
            this.imageViewer.PageNo = 0;
            this.imageViewer.Size = new System.Drawing.Size(176, 496);
            this.imageViewer.TabIndex = 0;
            this.imageViewer.ZoonChangedEvent += new PrisaTix.SystemFunctionLib.ZoonChanged(this.imageViewer_ZoonChangedEvent);
            this.imageViewer.MenuItemClickEvent += new PrisaTix.SystemFunctionLib.UserMenuOPEventHanlder(this.userMenu_MenuItemClickEvent);
            this.imageViewer.PageSelectedEndChangedEvent += new PrisaTix.SystemFunctionLib.PageSelectedEndChanged(this.imageViewer_PageSelectedEndChangedEvent);
            // 
            // docPanl
            // 
            this.docPanl.Controls.Add(this.splitContainer);
            this.docPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docPanl.Location = new System.Drawing.Point(0, 40);
            this.docPanl.Name = "docPanl";
            this.docPanl.Size = new System.Drawing.Size(1050, 496);
            this.docPanl.TabIndex = 3;
            // 
            // treeViewIndexSplit
            // 
            this.treeViewIndexSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewIndexSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.treeViewIndexSplit.Location = new System.Drawing.Point(0, 0);
            this.treeViewIndexSplit.Name = "treeViewIndexSplit";
            // 
            // treeViewIndexSplit.Panel1
            // 
            this.treeViewIndexSplit.Panel1.Controls.Add(this.docListCtrl);
            // 
            // treeViewIndexSplit.Panel2
            // 
            this.treeViewIndexSplit.Panel2.Controls.Add(this.indexParentPanl);
            this.treeViewIndexSplit.Panel2.Controls.Add(this.auditPanl);
            this.treeViewIndexSplit.Size = new System.Drawing.Size(870, 496);
            this.treeViewIndexSplit.SplitterDistance = 340;
            this.treeViewIndexSplit.TabIndex = 1;
            // 
            // docListCtrl
            // 
            this.docListCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docListCtrl.Location = new System.Drawing.Point(0, 0);
            this.docListCtrl.Name = "docListCtrl";
            this.docListCtrl.Size = new System.Drawing.Size(340, 496);
            this.docListCtrl.TabIndex = 1;
            // 
            // indexParentPanl
            // 
            this.indexParentPanl.Controls.Add(this.indexTag);
            this.indexParentPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.indexParentPanl.Location = new System.Drawing.Point(0, 0);
            this.indexParentPanl.Name = "indexParentPanl";
            this.indexParentPanl.Size = new System.Drawing.Size(526, 462);
            this.indexParentPanl.TabIndex = 2;
            // 
            // indexTag
            // 
            this.indexTag.Controls.Add(this.docIndexTag);
            this.indexTag.Controls.Add(this.metaDataTag);
            this.indexTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.indexTag.Location = new System.Drawing.Point(0, 0);
            this.indexTag.Name = "indexTag";
            this.indexTag.SelectedIndex = 0;
            this.indexTag.Size = new System.Drawing.Size(526, 462);
            this.indexTag.TabIndex = 1;
            this.indexTag.SelectedIndexChanged += new System.EventHandler(this.indexTag_SelectedIndexChanged);
            // 
            // docIndexTag
            // 
            this.docIndexTag.Controls.Add(this.amsIndexCtrl2);
            this.docIndexTag.Controls.Add(this.amsIndexCtrl);
            this.docIndexTag.Location = new System.Drawing.Point(4, 22);
            this.docIndexTag.Name = "docIndexTag";
            this.docIndexTag.Padding = new System.Windows.Forms.Padding(3);
            this.docIndexTag.Size = new System.Drawing.Size(518, 436);
            this.docIndexTag.TabIndex = 1;
            this.docIndexTag.Text = "文件级目录";
            this.docIndexTag.UseVisualStyleBackColor = true;
            // 
            // amsIndexCtrl2
            // 
            this.amsIndexCtrl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amsIndexCtrl2.Location = new System.Drawing.Point(3, 3);
            this.amsIndexCtrl2.Name = "amsIndexCtrl2";
            this.amsIndexCtrl2.Size = new System.Drawing.Size(512, 430);
            this.amsIndexCtrl2.TabIndex = 1;
            // 
            // amsIndexCtrl
            // 
            this.amsIndexCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amsIndexCtrl.Location = new System.Drawing.Point(3, 3);
            this.amsIndexCtrl.Name = "amsIndexCtrl";
            this.amsIndexCtrl.Size = new System.Drawing.Size(512, 430);
            this.amsIndexCtrl.TabIndex = 0;
            // 
            // metaDataTag
            // 
            this.metaDataTag.Controls.Add(this.indexShow);
            this.metaDataTag.Location = new System.Drawing.Point(4, 22);
            this.metaDataTag.Name = "metaDataTag";
            this.metaDataTag.Padding = new System.Windows.Forms.Padding(3);
            this.metaDataTag.Size = new System.Drawing.Size(518, 436);
            this.metaDataTag.TabIndex = 0;
            this.metaDataTag.Text = "数字化元数据";
            this.metaDataTag.UseVisualStyleBackColor = true;
            // 
            // indexShow
            // 
            this.indexShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.indexShow.Location = new System.Drawing.Point(3, 3);
            this.indexShow.Name = "indexShow";
            this.indexShow.NeedDrawOcr = false;
            this.indexShow.Size = new System.Drawing.Size(512, 430);
            this.indexShow.TabIndex = 0;
            this.indexShow.MenuItemClickEvent += new PrisaTix.SystemFunctionLib.UserMenuOPEventHanlder(this.userMenu_MenuItemClickEvent);
            this.indexShow.DocTypChangedEvent += new PrisaTix.SystemFunctionLib.DocTypChanged(this.indexShow_DocTypChangedEvent);
            this.indexShow.RefreshDocumentEvent += new PrisaTix.SystemFunctionLib.RefreshDocument(this.RefreshDocumentHandler);
            this.indexShow.StartRefreshFieldValueEvent += new PrisaTix.SystemFunctionLib.VoidEventHandler(this.indexShow_StartRefreshFieldValueEvent);
            this.indexShow.RefreshFieldValueEvent += new PrisaTix.SystemFunctionLib.VoidEventHandler(this.indexShow_RefreshFieldValueEvent);
            // 
            // auditPanl
            // 
            this.auditPanl.Controls.Add(this.auditDocBtn);
            this.auditPanl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.auditPanl.Location = new System.Drawing.Point(0, 462);
            this.auditPanl.Name = "auditPanl";
            this.auditPanl.Size = new System.Drawing.Size(526, 34);
            this.auditPanl.TabIndex = 1;
            // 
            // auditDocBtn
            // 
            this.auditDocBtn.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.auditDocBtn.Location = new System.Drawing.Point(243, 6);
            this.auditDocBtn.Name = "auditDocBtn";
            this.auditDocBtn.Size = new System.Drawing.Size(75, 23);
            this.auditDocBtn.TabIndex = 0;
            this.auditDocBtn.Text = "审核";
            this.auditDocBtn.UseVisualStyleBackColor = true;
            this.auditDocBtn.Click += new System.EventHandler(this.auditDocBtn_Click);
            // 
            // SaveMainfrmCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.docPanl);
            this.Controls.Add(this.topPanl);
            this.Name = "SaveMainfrmCtrl";
            this.Size = new System.Drawing.Size(1050, 536);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Mainfrm_KeyDown);
            this.topPanl.ResumeLayout(false);
            this.toolBarPanl.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.indexPanl.ResumeLayout(false);
            this.docPanl.ResumeLayout(false);
            this.treeViewIndexSplit.Panel1.ResumeLayout(false);
            this.treeViewIndexSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeViewIndexSplit)).EndInit();
            this.treeViewIndexSplit.ResumeLayout(false);
            this.indexParentPanl.ResumeLayout(false);
            this.indexTag.ResumeLayout(false);
            this.docIndexTag.ResumeLayout(false);
            this.metaDataTag.ResumeLayout(false);
            this.auditPanl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="documentManager"></param>
        public void Init(PrisaTix.Documentlib.DocumentManager documentManager)
        {

            // The manager must be stored first, because SystemEventManager and every handler read
            // it.
            this.documentManager = documentManager;
            
            this.docTypeRequest = documentManager.DocTypeRequest;
            this.industryConfigDAL = documentManager.IndustryConfigDAL;

            // Turns the viewer's popup menu on for this screen.
            imageViewer.HidePopMenu =false;
            ShowCaption();
            SystemEventManager();
            // Config is read before the child controls are initialized and before ApplicationType
            // is tested below.
            industryConfigDAL.ReadConfig();
            this.indexShow.Init(documentManager);
            this.docListCtrl.Init(documentManager);
            this.saveToolBarUserCtrl.Init(industryConfigDAL);

            // 登录系统后(包括索引模式和扫描模式),当登录用户没有应用系统的权限或者事应用类型为AP的时候隐藏树形索引区域
            if (industryConfigDAL.ApplicationType == ApplicationType.AP || documentManager.DocTypeRequest.TotalDocType() == 0)
            {
                // For an AP application, or when there are no document types, the template and doc
                // type are cleared and every barcode, page and blank-page split flag and the
                // barcode-delete flag are written as "0".
                industryConfigDAL.WriteCurrentTemplate("");
                industryConfigDAL.WriteCurrentDocTypeGuid("");
                industryConfigDAL.WriteNeedBarcodeSplit("0");
                industryConfigDAL.WriteNeedPageSplit("0");
                industryConfigDAL.WriteSplitPage("0");
                industryConfigDAL.WriteBlackPageSplit("0");
                industryConfigDAL.WriteNeedDeleteBarcode("0");
                // Append scanning is set on the in-memory property and also persisted, so both
                // agree.
                industryConfigDAL.AppendScan = true;
                industryConfigDAL.WriteAppendScan(true);
                // Collapsing Panel1 hides the document list, index tabs and audit button, leaving
                // only the image viewer.
                splitContainer.Panel1Collapsed = true;
            }
            //显示控制页码
            documentManager.ShowCurrentDocument();
            // Exactly one of the two AMS index controls is visible. The refresh handlers below
            // and the menu operations choose the control by IsSimpleAMS.
            amsIndexCtrl.Visible = industryConfigDAL.IsSimpleAMS;
            amsIndexCtrl2.Visible = !industryConfigDAL.IsSimpleAMS;
        }

        /// <summary>
        /// 系统事件管理
        /// </summary>
        private void SystemEventManager()
        {
            // Each call adds these handlers again, so calling Init twice would make every handler
            // run twice. Menu requests raised by the manager go through the same dispatcher as
            // toolbar clicks.
            documentManager.MenuItemClickEvent += new UserMenuOPEventHanlder(documentManager_MenuItemClickEvent);
            documentManager.UploadDocumentProgressEvent+=new UploadDocumentProgress(documentManager_UploadDocumentProgressEvent);
            documentManager.DocTypeChangedEvent += new DocTypChanged(DocTypeChangedEvent);
            documentManager.DocumentChangedEvent += new DocumentChanged(DocumentChangedEvent);
            documentManager.DocPageChangedEvent += new DocPageChanged(DocPageChangedEvent);
            documentManager.CloseImageEvent += new VoidEventHandler(documentManager_CloseImageEvent);

            // Zone OCR is a round trip: indexShow asks the manager to recognise a drawn zone, and
            // the manager's EndDrawOcrEvent returns the text to indexShow through
            // documentManager_EndDrawOcrEvent.
            indexShow.StartDrawOcrEvent += new StartDrawOcr(documentManager.ZoneOcr);
            documentManager.EndDrawOcrEvent += new EndDrawOcr(documentManager_EndDrawOcrEvent);

             indexShow.SetOcrTestEvent += new StartOcrSentenceCheckProcess(documentManager_StartOcrSentenceCheckProcessEvent);

            // A manual page move in the viewer passes the viewer's selected page numbers to the
            // manager.
            imageViewer.ExecuteMovePageEvent += new VoidEventHandler(imageViewer_ExecuteMovePageEvent);
            saveToolBarUserCtrl.MenuItemClickEvent += new UserMenuOPEventHanlder(userMenu_MenuItemClickEvent);

            imageViewer.PopMenuOCRChangedEvent += new PopupMenuOCR(imageViewer_PopMenuOCRChangedEvent);
        }

        private void documentManager_MenuItemClickEvent(MenuOPTypeEnum menuType)
        {
            userMenu_MenuItemClickEvent(menuType);
        }

        /// <summary>
        /// Progress values are shown only while a progress window exists, that is, between the
        /// UploadProcess and UploadProcessEnd menu requests.
        /// </summary>
        private void documentManager_UploadDocumentProgressEvent(int value, string docNo)
        {
            UpdateProgressUI(value, docNo);
        }

        /// <summary>
        /// Ocr结果传递事件
        /// </summary>
        /// <param name="ocrResult"></param>
        private void documentManager_EndDrawOcrEvent(string ocrResult)
        {
            // Passes the recognised text back to the index area that started the zone OCR.
            indexShow.GetOcrResult(ocrResult);
            
        }

        /// <summary>
        /// Ocr逐句核对完成后重绘图形
        /// </summary>
        private void documentManager_StartOcrSentenceCheckProcessEvent()
        {
            // Redraws the viewer's current page of the current document so the checked result is
            // repainted.
            imageViewer.DisplayImagePage(documentManager.CurrentDocument, imageViewer.PageNo);
        }

       //用户手动调整图片范围，用于PageSplit
        private void imageViewer_ExecuteMovePageEvent()
        {
            documentManager.MovePage(imageViewer.GetSelectPageNos());
        }


        /// <summary>
        /// 索引区域中的文档类型发生变化后，要更新到config.ini文件中
        /// </summary>
        /// <param name="docType"></param>
        private void indexShow_DocTypChangedEvent(DocType docType)
        {
            documentManager.UpdateDocTypeToConfig(docType);
        }

        /// <summary>
        /// 保存后，文件所对应的文档类型发生变化，更新索引区域中对应的文档类型
        /// </summary>
        /// <param name="docType"></param>
        private void DocTypeChangedEvent(DocType docType)
        {
            indexShow.ShowDocType(docType);
        }

        /// <summary>
        /// Page operation waiting for a page selection; Empty means none. PrepareSelectPage sets
        /// it, the page-selection handler and ConfirmDeletePage read it, and ResetFunctionEx clears
        /// it.
        /// </summary>
        MenuOPTypeEnum WaitPageSelMenuType = MenuOPTypeEnum.Empty;//等待消息响应操作，按控制权转移消息改为标识符

        #region Functions
        /// <summary>
        /// SetCursor saves the cursor in effect here before it installs an operation cursor.
        /// </summary>
        private Cursor cursorBackup = Cursor.Current;

        private void toolBar_ScanProfileChangedEvent(int type, object value)
        {
        }

        /// <summary>
        /// Raised after a batch AMS save leaves no documents; nothing happens when no one
        /// subscribes.
        /// </summary>
        public event PrisaTix.SystemFunctionLib.VoidEventHandler CloseSaveUI;

        private bool NeedHasOperation()
        {
            // Page operations need a current document with pages: with no documents, a null
            // current document or a document of 0 pages this returns false and the operation is
            // ignored.
            if (documentManager.TotalDocCount == 0 || documentManager.CurrentDocument == null || documentManager.CurrentDocument.PageCount == 0)
                return false;
            return true;
        }

        
        /// <summary>
        /// 菜单点击事件
        /// </summary>
        /// <param name="menuType"></param>
        private void userMenu_MenuItemClickEvent(MenuOPTypeEnum menuType)
        {
            //避免频繁点击鼠标小键盘对菜单操作产生的问题
            Application.DoEvents();
            

            //页面选择具有操作属性
            if (!EventManager.MappingEvent(WaitPageSelMenuType, menuType, industryConfigDAL.ImageEnMode))
            {
                // When the new request does not fit the pending page selection and does not change
                // page mode, only the cursors are reset; WaitPageSelMenuType stays as it was.
                if (!EventManager.IsPageModeChanged(menuType))
                {
                    ResetCursorColorEx();
                }
            }

            // Each case either calls the manager directly, opens a dialog, or arms a page
            // selection; any type without a case goes to the image viewer.
            switch (menuType)
            {
                case MenuOPTypeEnum.New:

                    documentManager.CreateNewDocument();
                    break;

                case MenuOPTypeEnum.Empty:
                    // Empty, which Escape also sends, cancels any pending operation and returns
                    // the viewer to its default mode.
                    ResetFunctionEx();
                    break;

                case MenuOPTypeEnum.Delete:
                    documentManager.DeleteDocument();
                    break;

                case MenuOPTypeEnum.Modify:
                    // The batch-modify dialog reopens after every OK, and each OK applies one
                    // batch update and refreshes the list and current document. The loop ends only
                    // on a non-OK result; for example OK, OK, Cancel applies two updates.
                    bool isDone = false;
                    do
                    {
                        BatchModifyFieldFrm modifyField = new BatchModifyFieldFrm();
                        modifyField.Init();
                        if (modifyField.ShowDialog() == DialogResult.OK)
                        {
                            documentManager.BatchUpdateFields(modifyField.BatchUpdateFieldName, modifyField.BatchUpdateValue);

                            //批量修改后刷新文档列表控件和当前文档
                            docListCtrl.Init(documentManager);
                            documentManager.ShowCurrentDocument();
                        }
                        else
                            isDone = true;
                    } while (!isDone);
                    break;

                case MenuOPTypeEnum.BatchAudit:
                    // The visible AMS control's CollectData runs before the manager audits the
                    // document.
                    if (industryConfigDAL.IsSimpleAMS)
                        amsIndexCtrl.CollectData();
                    else
                        amsIndexCtrl2.CollectData();

                    documentManager.BatchAuditDocument();

                    //审核操作后刷新文档列表控件和当前文档
                    docListCtrl.Init(documentManager);
                    documentManager.ShowCurrentDocument();
                    break;

                case MenuOPTypeEnum.Audit:
                    if (industryConfigDAL.IsSimpleAMS)
                        amsIndexCtrl.CollectData();
                    else
                        amsIndexCtrl2.CollectData();

                    documentManager.AuditDocument();
                    //审核操作后刷新文档列表控件和当前文档
                    docListCtrl.Init(documentManager);
                    documentManager.ShowCurrentDocument();
                    break;
                case MenuOPTypeEnum.Edit:
                    documentManager.EditDocumentBatch();
                    break;

                case MenuOPTypeEnum.Clear:

                    documentManager.ClearDocument();
                    break;

                case MenuOPTypeEnum.Split:
                    // Split only arms the page selection here; the split itself runs in
                    // imageViewer_PageSelectedEndChangedEvent once the user has picked pages.
                    if (NeedHasOperation())
                        PrepareSelectPage(menuType);//页面选择此时不会有菜单类型设置
                    break;

                case MenuOPTypeEnum.Merge:
                    documentManager.MergeDocument();
                    break;

                case MenuOPTypeEnum.Save:
                    documentManager.SaveDocument();
                    break;

                case MenuOPTypeEnum.BatchSave:
                    documentManager.BatchSaveDocument();
                    break;
                case MenuOPTypeEnum.BatchSaveAndDelete:
                    if (industryConfigDAL.IsSimpleAMS)
                        amsIndexCtrl.CollectData();
                    else
                        amsIndexCtrl2.CollectData();

                    // After the batch save the document count is checked again, and the hosting
                    // screen is told to close when it has dropped to 0.
                    documentManager.BatchSaveAMSDocument();
                    if (documentManager.TotalDocCount == 0)
                    {
                        if (CloseSaveUI != null)
                            CloseSaveUI();
                    }
                    break;

                case MenuOPTypeEnum.First:
                    // ChangDocNo takes a 1-based number, so First passes 1 and Last passes
                    // TotalDocCount.
                    documentManager.ChangDocNo(1);
                    break;

                case MenuOPTypeEnum.Back:
                    // CurrentDocIndex is 0-based, so passing it unchanged as a 1-based number
                    // selects the previous document: index 3, shown as 4, moves to 3.
                    documentManager.ChangDocNo(documentManager.CurrentDocIndex);
                    break;

                case MenuOPTypeEnum.Forward:
                    // Example: CurrentDocIndex 3 (shown as document 4) passes 5, the next
                    // document.
                    documentManager.ChangDocNo(documentManager.CurrentDocIndex + 2);//displayer Index from 1 but documentlist index from 0
                    break;

                case MenuOPTypeEnum.Last:
                    documentManager.ChangDocNo(documentManager.TotalDocCount);
                    break;

                case MenuOPTypeEnum.Appoint:
                    // Adding 1 turns the 0-based index into the current document's own 1-based
                    // number, so index 3 passes 4.
                    int targetIndex = documentManager.CurrentDocIndex + 1;
                    documentManager.ChangDocNo(targetIndex);
                    break;

                case MenuOPTypeEnum.FirstPage:

                    //首页按钮在第一页时不可用
                    if (documentManager.CurrentDocument == null || documentManager.CurrentDocument.PageCount == 0 ||
                        CommonCls.CheckIsFirstPage(documentManager.CurrentDocument.PageCount, imageViewer.PageNo, imageViewer.ViewMode))
                    {
                        return;
                    }

                    documentManager.ChangPageNo(1);
                    break;

                case MenuOPTypeEnum.PriorPage:

                    //上一页按钮在首页时不可用
                    if (documentManager.CurrentDocument == null || documentManager.CurrentDocument.PageCount == 0 ||
                        CommonCls.CheckIsPreviousPage(documentManager.CurrentDocument.PageCount, imageViewer.PageNo, imageViewer.ViewMode))
                    {
                        return;
                    }

                    // CalPageNosByViewMode gives the page numbers the view mode currently shows;
                    // the request goes to one before the first of them. If the values are 4, 5 and
                    // 6, page 3 is requested.
                    documentManager.ChangPageNo(CommonCls.CalPageNosByViewMode(documentManager.CurrentDocument.PageCount,
                        imageViewer.PageNo, imageViewer.ViewMode).Values.FirstOrDefault() - 1);
                    break;

                case MenuOPTypeEnum.NextPage:

                    //下一页按钮在尾页时不可用
                    if (documentManager.CurrentDocument == null || documentManager.CurrentDocument.PageCount == 0 ||
                        CommonCls.CheckIsNextPage(documentManager.CurrentDocument.PageCount, imageViewer.PageNo, imageViewer.ViewMode))
                    {
                        return;
                    }

                    // Goes to one after the last page shown; with 4, 5 and 6 on screen, page 7 is
                    // requested.
                    documentManager.ChangPageNo(CommonCls.CalPageNosByViewMode(documentManager.CurrentDocument.PageCount,
                        imageViewer.PageNo, imageViewer.ViewMode).Values.LastOrDefault() + 1);
                    break;

                case MenuOPTypeEnum.LastPage:

                    //尾页按钮在尾页时不可用
                    if (documentManager.CurrentDocument == null || documentManager.CurrentDocument.PageCount == 0 ||
                        CommonCls.CheckIsLastPage(documentManager.CurrentDocument.PageCount, imageViewer.PageNo, imageViewer.ViewMode))
                    {
                        return;
                    }

                    // The last page number equals PageCount, since page numbers here start at 1.
                    documentManager.ChangPageNo(documentManager.CurrentDocument.PageCount);
                    break;

                case MenuOPTypeEnum.AppointPage:

                    if (documentManager.CurrentDocument == null || documentManager.CurrentDocument.PageCount == 0)
                    {
                        return;
                    }

                    // Requests the page number the viewer holds now.
                    documentManager.ChangPageNo(imageViewer.PageNo);

                    break;

                case MenuOPTypeEnum.DeletePage:
                case MenuOPTypeEnum.MovePage:
                case MenuOPTypeEnum.RotateRight:
                case MenuOPTypeEnum.Flip:
                case MenuOPTypeEnum.RotateLeft:
                    // These five operations arm a page selection. DeletePage finishes either
                    // through ConfirmDeletePage or in the page-selection handler when
                    // CheckSinglePageEvent allows it.
                    if (NeedHasOperation())
                    {
                        PrepareSelectPage(menuType);//页面选择此时不会有菜单类型设置
                    }
                    break;
                case MenuOPTypeEnum.ConfirmDeletePage:
                    // Acts only while a DeletePage selection is pending. On success all pending
                    // state is reset; on failure the control keeps waiting for a new DeletePage
                    // selection.
                    if (NeedHasOperation() && WaitPageSelMenuType == MenuOPTypeEnum.DeletePage)
                    {
                        if (documentManager.DeletePage(imageViewer.GetSelectPageNos(), imageViewer.PageNo))
                        {
                            ResetFunctionEx();
                        }
                        else
                        {
                            WaitPageSelMenuType = MenuOPTypeEnum.DeletePage;
                        }
                    }
                    break;
                case MenuOPTypeEnum.DeleteCurrentPage:

                    if (NeedHasOperation())
                    {
                        // Deletes only the page the viewer shows, with no selection step.
                        List<int> selectPageNos = new List<int>();
                        selectPageNos.Add(imageViewer.PageNo);
                        if (documentManager.DeletePage(selectPageNos, imageViewer.PageNo))
                        {
                            ResetFunctionEx();
                        }
                    }
                    break;

                case MenuOPTypeEnum.OCR:

                    if (NeedHasOperation())
                    {
                        // The flag is set before the viewer changes mode; SetCursor for OCR only
                        // backs up the cursor and does not replace it.
                        indexShow.NeedDrawOcr = true;   //设置"手工作业中使用鼠标"标志
                        SetCursor(menuType);
                        imageViewer.ExecuteOp(menuType);
                    }
                    break;

                case MenuOPTypeEnum.PageMove:
                    // Runs only when at least one document is loaded, and passes the current
                    // document.
                    if (documentManager.TotalDocCount > 0)
                        IndexZoomCls.Process(documentManager.CurrentDocument);
                    break;

                case MenuOPTypeEnum.ExitSystem:
                    // Ends the whole application, not just this control.
                    Application.Exit();
                    break;

                case MenuOPTypeEnum.AboutSys:
                    AboutFrm aboutFrm = new AboutFrm();
                    
                    aboutFrm.ShowDialog();
                    break;

                case MenuOPTypeEnum.ChangeLan:
                    // Only a Yes result re-reads the config and refreshes the captions in the
                    // chosen language.
                    if (new MulLanForm().ShowDialog() == DialogResult.Yes)
                    {
                        industryConfigDAL.ReadConfig();
                        ShowCaption();
                    }
                    break;

                case MenuOPTypeEnum.ScanInit:
                    ScanInitSettingFrm scanInitSettingFrm = new ScanInitSettingFrm();
                    scanInitSettingFrm.ShowDialog();
                    break;
                case MenuOPTypeEnum.ScanAdvanceInit:
                    AdvanceScanSettingFrm frm = new AdvanceScanSettingFrm();
                    frm.ShowDialog();
                    break;
                case MenuOPTypeEnum.ModifyPwd:
                    // LoginByURL decides which of the two admin dialogs is shown for the password
                    // change.
                    if (industryConfigDAL.LoginByURL)
                    {
                        SystemAdminUserCtrl.SystemLoginFrm systemLoginFrm = new SystemAdminUserCtrl.SystemLoginFrm();
                        systemLoginFrm.ShowDialog();
                    }
                    else
                    {
                        SystemAdminUserCtrl.Mainfrm Mainfrm = new SystemAdminUserCtrl.Mainfrm();
                        Mainfrm.ShowDialog();
                    }
                    break;
                case MenuOPTypeEnum.UploadProcess:
                    // Opens the progress window; values arrive through the manager's upload
                    // progress event until UploadProcessEnd closes it.
                    StartSaveProgressUI();
                    break;
                case MenuOPTypeEnum.UploadProcessEnd:
                    EndProgressUI();
                    break;
                default:
                    // Scan, which the Space key sends in AMS scan mode, and every other unlisted
                    // type go to the viewer.
                    imageViewer.ExecuteOp(menuType);
                    break;
            }
        }

        /// <summary>
        /// 页面选择完成之后，根据消息类型操作
        /// </summary>
        private void imageViewer_PageSelectedEndChangedEvent()
        {

            
            // Switches on the pending operation, not on anything the viewer sends. Only Split and
            // DeletePage use the selected pages; pending types without a case here, such as
            // MovePage or the rotations, do nothing in this handler.
            switch (WaitPageSelMenuType)
            {
                case MenuOPTypeEnum.Split:
                    // SplitDocument reports success; only then is the pending state cleared,
                    // otherwise Split stays armed so another selection can be made.
                    if (documentManager.SplitDocument(imageViewer.GetSelectPageNos()))
                    {
                        ResetFunctionEx();
                    }
                    break;
                case MenuOPTypeEnum.Merge:
                    documentManager.MergeDocument();
                    break;
                case MenuOPTypeEnum.Save:
                    documentManager.SaveDocument();
                    break;
                case MenuOPTypeEnum.BatchSave:
                    documentManager.BatchSaveDocument();
                    break;
                case MenuOPTypeEnum.First:
                    documentManager.ChangDocNo(1);
                    break;

                case MenuOPTypeEnum.Back:
                    documentManager.ChangDocNo(documentManager.CurrentDocIndex);
                    break;

                case MenuOPTypeEnum.Forward:
                    documentManager.ChangDocNo(documentManager.CurrentDocIndex + 2);//displayer Index from 1 but documentlist index from 0
                    break;

                case MenuOPTypeEnum.Last:
                    documentManager.ChangDocNo(documentManager.TotalDocCount);
                    break;

                case MenuOPTypeEnum.Appoint:
                    int targetIndex = documentManager.CurrentDocIndex + 1;
                    documentManager.ChangDocNo(targetIndex);
                    break;

                case MenuOPTypeEnum.DeletePage:
                    // DeletePage completes here only when CheckSinglePageEvent accepts the pending
                    // type in the current ImageEnMode; otherwise it waits for ConfirmDeletePage.
                    if (EventManager.CheckSinglePageEvent(WaitPageSelMenuType, industryConfigDAL.ImageEnMode))
                    {
                        if (documentManager.DeletePage(imageViewer.GetSelectPageNos(), imageViewer.PageNo))
                        {
                            ResetFunctionEx();
                        }
                    }
                    break;
                case MenuOPTypeEnum.PageMove:
                    if (documentManager.TotalDocCount > 0)
                        IndexZoomCls.Process(documentManager.CurrentDocument);
                    break;

                case MenuOPTypeEnum.ExitSystem:
                    Application.Exit();
                    break;

                case MenuOPTypeEnum.AboutSys:
                    AboutFrm aboutFrm = new AboutFrm();                  
                    aboutFrm.ShowDialog();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 准备进行页面选择
        /// </summary>
        /// <param name="menuType"></param>
        private void PrepareSelectPage(MenuOPTypeEnum menuType)
        {
            // The pending type is recorded before the viewer enters selection mode, so it is
            // already set when the viewer reports the end of the selection.
            WaitPageSelMenuType = menuType;
            SetCursor(menuType);
            imageViewer.ExecuteOp(menuType);
        }

        private void StartSaveProgressUI()
        {
            // The window is created once and reused; its range runs from 1 to the document count,
            // so 5 documents give a range of 1 to 5, with title and message from the config.
            if (progressUI == null)
            {
                progressUI = new ProgressUI();
            }
            progressUI.Init(1, this.documentManager.TotalDocCount, industryConfigDAL.UploadProgressTitle, industryConfigDAL.UploadProgressMsg);
            progressUI.Show();
        }

        private void UpdateProgressUI(int value, string docNo)
        {
            // Updates are dropped while no window exists; Show is called on each update so the
            // window comes back into view.
            if (progressUI != null)
            {
                progressUI.UpdateValue(value, docNo);
                progressUI.Show();
            }
        }

        private void EndProgressUI()
        {
            if (progressUI != null)
            {
                // The field is set to null after closing, so the next upload start creates a new
                // window.
                progressUI.Close();
            }
            progressUI = null;
        }

        /// <summary>
        /// 图像居中，保证缩放之后文件格式区域（text Rectangle）仍然显示在当前图像范围内
        /// PC端存储Page类型为0-based（主要）
        /// 而图像显示函数与索引文件格式存储时（格式内容区域为1-based）所需页码索引而非0-based
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        private void imageViewer_ZoonChangedEvent(int pageNo, int left, int top, int width, int height)
        {
            // Passes the zoomed rectangle to the index area so it can keep its field region in
            // view.
            indexShow.ZoonChangedEvent(pageNo, left, top, width, height);
        }

        /// <summary>
        /// 当OCR弹出菜单交换值之后，立刻把相应的OCR结果输入到情报框中
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="ocrLan"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        void imageViewer_PopMenuOCRChangedEvent(int pageNo, int ocrLan, int left, int top, int width, int height, string fielName)
        {
            // Passes the region, OCR language and field name on to the index area, which fills in
            // the field.
            indexShow.PopMenuOCRChangedEvent(pageNo, ocrLan, left, top, width, height, fielName);
        }

        /// <summary>
        /// 重置按钮上的光标和消息状态
        /// </summary>
        private void ResetFunctionEx()
        {
            // Clears every pending state: OCR drawing flag, insert count, cursor, pending page
            // operation and scan mode. The temporary insert-scan files are then deleted from disk;
            // File.Delete ignores a missing file but throws on other IO errors, which skips the
            // viewer reset.
            indexShow.NeedDrawOcr = false;
            insertReScanCount = 0;
            this.Cursor = Cursors.Default;
            WaitPageSelMenuType = MenuOPTypeEnum.Empty;
            SystemScanMode = 0;

            if (InsertScanImages != null)
            {
                InsertScanImages.ForEach(item => { File.Delete(item); });
                InsertScanImages.Clear();
            }

            imageViewer.ExecuteOp(MenuOPTypeEnum.Empty);
        }


        private void ResetCursorColorEx()
        {
            // A lighter reset than ResetFunctionEx: cursors go back to default but the pending
            // operation is kept.
            this.Cursor = Cursors.Default;
            imageViewer.ResetCursorColorEx();
        }

        void SetCursor(MenuOPTypeEnum menuType)
        {
            // Operations with their own cursor first save the current one and then load a .cur
            // file from the cursor folder; the Cursor constructor throws if that file cannot be
            // read. Other types leave the cursor alone.
            switch (menuType)
            {
                case MenuOPTypeEnum.Empty:
                    break;
                case MenuOPTypeEnum.Delete:
                    break;
                case MenuOPTypeEnum.Modify:
                    break;
                case MenuOPTypeEnum.Audit:
                    break;
                case MenuOPTypeEnum.Clear:
                    break;
                case MenuOPTypeEnum.Edit:
                    break;
                case MenuOPTypeEnum.Split:
                    cursorBackup = Cursor.Current;
                    this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "split.cur"));
                    break;
                case MenuOPTypeEnum.Merge:
                    break;
                case MenuOPTypeEnum.Save:
                    break;
                case MenuOPTypeEnum.BatchSave:
                    break;
                case MenuOPTypeEnum.First:
                    break;
                case MenuOPTypeEnum.Back:
                    break;
                case MenuOPTypeEnum.Forward:
                    break;
                case MenuOPTypeEnum.Last:
                    break;
                case MenuOPTypeEnum.Appoint:
                    break;
                case MenuOPTypeEnum.InsertScan:
                    cursorBackup = Cursor.Current;
                    this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "insert.cur"));
                    break;
                case MenuOPTypeEnum.ReScan:
                    cursorBackup = Cursor.Current;
                    this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "rescan.cur"));
                    break;
                case MenuOPTypeEnum.RotateRight:
                    cursorBackup = Cursor.Current;
                    this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "rotateright.cur"));
                    break;
                case MenuOPTypeEnum.Flip:
                    cursorBackup = Cursor.Current;
                    this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "flip.cur"));
                    break;
                case MenuOPTypeEnum.RotateLeft:
                    cursorBackup = Cursor.Current;
                    this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "rotateleft.cur"));
                    break;
                case MenuOPTypeEnum.DeletePage:
                    cursorBackup = Cursor.Current;
                    this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "delete.cur"));
                    break;
                case MenuOPTypeEnum.MovePage:
                    cursorBackup = Cursor.Current;
                    this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "move.cur"));
                    break;
                case MenuOPTypeEnum.OCR:
                    // OCR only saves the cursor, so the viewer's own OCR mode decides what the
                    // pointer looks like.
                    cursorBackup = Cursor.Current;
                    break;
                default:
                    break;
            }
        }

        #endregion

        private void Mainfrm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void Mainfrm_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key is checked separately. F5 refreshes the index area, Space starts a scan
            // only in AMS scan mode, and Escape cancels the pending operation.
            if (e.KeyCode == Keys.F5)
            {
                indexShow.RefreshDocument();
            }
            if ((industryConfigDAL.IsAMSScan)&&e.KeyCode == Keys.Space) 
            {
                userMenu_MenuItemClickEvent(MenuOPTypeEnum.Scan);
            }
            if (e.KeyCode == Keys.Escape)
            {
                userMenu_MenuItemClickEvent(MenuOPTypeEnum.Empty);
            }
        }

        /// <summary>
        /// 调整索引区域和图像窗口区域大小
        /// </summary>
        private void UIResize()
        {
                // Tab 0 is the document-level index tab, since it was added first; it gets an
                // 800-pixel left pane and the other tab 690. The list pane stays at 340 either
                // way.
                if (indexTag.SelectedIndex == 0)
                {
                    splitContainer.SplitterDistance = 800;
                    treeViewIndexSplit.SplitterDistance = 340;
                }
                else
                {
                    splitContainer.SplitterDistance = 690;
                    treeViewIndexSplit.SplitterDistance = 340;
                }
        }

        private void indexTag_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 显示对应语言的控件名
        /// </summary>
        void ShowCaption()
        {
            // Refreshes the captions of the index area and the viewer; also called again after the
            // language changes.
            this.indexShow.ShowCaption();//支持不同语言
            this.imageViewer.ShowCaption();
        }

        /// <summary>
        /// This copies document info into whichever AMS index control Init made visible. StartRefresh does
        /// the reverse before the refresh begins.
        /// </summary>
        private void indexShow_RefreshFieldValueEvent()
        {
            // The two tests exclude each other, so exactly one control copies the document info
            // into its UI.
            if (industryConfigDAL.IsSimpleAMS)
            {
                this.amsIndexCtrl.SynsDocInfoToUIEx();
            }
            if (!industryConfigDAL.IsSimpleAMS)
            {
                this.amsIndexCtrl2.SynsDocInfoToUIEx();
            }
        }
        private void indexShow_StartRefreshFieldValueEvent()
        {
                // Before a refresh starts, the values in the visible AMS control are written back
                // into the document info.
                if (industryConfigDAL.IsSimpleAMS)
                {
                    this.amsIndexCtrl.SynsUIToDocInfoEx();
                }
                if (!industryConfigDAL.IsSimpleAMS)
                {
                    this.amsIndexCtrl2.SynsUIToDocInfoEx();
                }
        }

        private void auditDocBtn_Click(object sender, EventArgs e)
        {
            // The audit button follows exactly the same path as the Audit menu request.
            userMenu_MenuItemClickEvent(MenuOPTypeEnum.Audit);
        }
        #region handle event

        /// <summary>
        /// 关闭采集ui
        /// </summary>
        private void documentManager_CloseImageEvent()
        {
            // Clears the image from the viewer when the manager asks for it.
            imageViewer.CloseImage();
        }

        private void RefreshDocumentHandler()
        {
            // An F5 or index-area refresh reloads the looked-up document through the manager.
            documentManager.RefreshLookupDocument();
        }

        /// <summary>
        /// 索引区域webbrowser显示当前选定文档
        /// 图像窗口区域显示当前文档的第一（注：最多显示6页，显示3页或者9页未算入）
        /// 没有选定文档则在索引区域无内容显示，在图像窗口区域显示industryConfigDAL.DisplayString指定的字符串
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="totalCount"></param>
        /// <param name="docNo"></param>
        private void DocumentChangedEvent(PrisaTix.XmlDocTypeExternal.XmlTypeDocument doc, int totalCount, int docNo)
        {
            // doc may be null; it is still passed to the index area, viewer and list, but DocIndex
            // is set only on a non-null document.
            indexShow.ShowDocument(doc, totalCount, docNo);
            imageViewer.DisplayImageDoc(doc);
            if (doc != null)
                doc.DocIndex = docNo;
            docListCtrl.ShowDocument(doc, totalCount, docNo);

            if (industryConfigDAL.IsAMSScan)
            {
                if (industryConfigDAL.IsSimpleAMS)
                {
                    this.amsIndexCtrl.CollectData();
                    // In AMS scan mode the visible control's CollectData runs before the control
                    // is re-initialized with the new document.
                    this.amsIndexCtrl.Init(industryConfigDAL, doc);
                }
                else
                {
                    this.amsIndexCtrl2.CollectData();
                    this.amsIndexCtrl2.Init(industryConfigDAL, doc);
                }
            }
        }

        /// <summary>
        /// 当检索到需要查看的条件文档或者当前操作的页面只有一页的时候显示图像
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="pageNo"></param>
        private void DocPageChangedEvent(PrisaTix.XmlDocTypeExternal.XmlTypeDocument doc, int pageNo)
        {
            imageViewer.DisplayImagePage(doc, pageNo);
            // pageNo is 1-based while Pages is 0-based, so page 3 sets Pages[2].PageIndex to 2;
            // doc must be non-null and pageNo at least 1.
            if (doc.Pages[pageNo - 1] != null)
                doc.Pages[pageNo - 1].PageIndex = pageNo - 1;//pageIndex zero-based,affect alias
        }

        /// <summary>
        /// Scan mode for the end of a transfer: 1 inserts the scanned images, and ResetFunctionEx
        /// sets it back to 0.
        /// </summary>
        int SystemScanMode = 0;

        /// <summary>
        /// 完成扫描任务，打开子窗口
        /// 修改content width及highth主要目的是防止被工作区遮挡后最大化显示
        /// 跨窗口消息传递实现：FormClosing事件
        /// </summary>
        private void twControl_OnEndTransfers()
        {
            try
            {
                // In mode 1 the images go in at the first selected page; with no selection nothing
                // is inserted. The finally block always resets, and that reset deletes the
                // InsertScanImages files, so the insert must happen before it.
                switch (SystemScanMode)
                {
                    case 1:
                        if (this.imageViewer.GetSelectPageNos().Count <= 0)
                            break;
                        int pageNo = imageViewer.GetSelectPageNos()[0];
                        documentManager.BatchInsertPage(InsertScanImages, pageNo, 0);
                        break;
                }
                insertReScanCount = 0;
            }
            finally
            {
                ResetFunctionEx();
            }
        }

        /// <summary>
        /// Created by StartSaveProgressUI and set back to null by EndProgressUI.
        /// </summary>
        ProgressUI progressUI;
        #endregion

        /// <summary>
        /// 更新配置文件
        /// </summary>
        private void RefreshConfigFile()
        {
            // Builds a config reader from the system ini path only when none exists, then re-reads
            // the config either way.
            if (industryConfigDAL == null)
            {
                industryConfigDAL = new IndustryConfigDAL(CommonPath.GetSystemConfigIni());
            }
            industryConfigDAL.ReadConfig();
        }
    }
}
