/*
 * Hosts a document-scanning workspace as a COM-visible user control: a DocumentManager holds the
 * documents and the shared configuration, and the child controls display them and raise commands.
 * Every command, whatever its source, ends in userMenu_MenuItemClickEvent. That method either acts
 * at once or parks the command in WaitPageSelMenuType and puts the viewer into page selection,
 * which a Pop command or the viewer's selection-end event later finishes. A scan runs
 * PrepareScanOrImport to pick the first target path, then DoProcessMemoryAsFileData once per
 * delivered page, then twControl_OnEndTransfers to commit inserted pages and reset. InitEx builds
 * the manager and wires the events, so it must follow InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using PrisaTix.Documentlib;
using PrisaTix.DocTypeMC;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.ScanUISICtrlLib;
using PrisaTix.SystemAdminUserCtrl;
using PrisaTix.SystemScanUserCtrlLib.Functions;
using PrisaTix.UIXMlLib;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.XmlDocTypeExternal.DocTypeExternal;

namespace PrisaTix.SystemScanUserCtrlLib
{
    /// <summary>
    /// 单票据扫描界面主窗体
    /// </summary>
    [Guid("324FF55A-DB43-471A-859A-5ED1DAAC1AAF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(ISysteScanEvent))]
    [ComVisible(true)]
    public partial class MainfrmCtrl : UserControl, ISysteScanMethod
    {
        #region attribute
        /// <summary>
        /// Path of one image file, used only when IsRescamSI is set. ImportScanEvent imports that
        /// file instead of acquiring from the scanner and then deletes it, so each path serves a
        /// single import.
        /// </summary>
        public string imageFilePath = "";
        /// <summary>
        /// Path of a document XML, used only when IsRescamSI is set. ImportScanEvent takes its
        /// document type as the default. The first delivered page copies its field contents into
        /// the current document, and the file is then deleted.
        /// </summary>
        public string xmlFilePath = "";
        /// <summary>
        /// Switches ImportScanEvent and DoProcessMemoryAsFileData into the path that reuses
        /// imageFilePath and xmlFilePath. When it is false, both paths are ignored even if the
        /// files exist.
        /// </summary>
        public bool IsRescamSI;
        /// <summary>
        /// Save progress window. StartSaveProgressUI creates it on demand and EndProgressUI drops
        /// it. UpdateProgressUI does nothing while it is null, so progress reported outside a
        /// start/end pair is ignored.
        /// </summary>
        private ProgressUI progressUI;
        /// <summary>
        /// Configuration object taken from documentManager in InitEx and shared with it. Most
        /// handlers dereference it without a check, so they depend on InitEx having run.
        /// RefreshConfigFile and the save-settings commands reread it in place.
        /// </summary>
        private IndustryConfigDAL industryConfigDAL;
        private DocumentManager documentManager;
        /// <summary>
        /// Document type catalogue taken from documentManager. It is used to count types, to pick
        /// the current one, and to look types up by English name when a split rule or the rescan
        /// XML names one.
        /// </summary>
        private DocTypeRequest docTypeRequest;
        /// <summary>
        /// Local copy of the scan mode, one of the three constants below; its default 0 is
        /// ScanModeScan. InsertScan and ReScan set it, and ResetFunctionEx returns it to
        /// ScanModeScan. PrepareScanOrImport copies it into twControl before each scan, so this
        /// field, not twControl's copy, decides the next run.
        /// </summary>
        private int SystemScanMode;
        /// <summary>
        /// Kept as a field only so that defaultValueFrm_ReadDefaultValueEvent can reach the open
        /// form and refresh it after reading the device.
        /// </summary>
        private SystemAdminUserCtrl.Mainfrm defaultValueFrm;
        /// <summary>
        /// Same role for the AMS scan-setting form. InitEx and the ScanInitSettingAMS command each
        /// create a new instance before showing it.
        /// </summary>
        private ScanInitSettingAMSFrm scanInitSettingAMSFrm;
        /// <summary>
        /// Number of pages received in the current insert or rescan run. For insert it offsets the
        /// next target file name past the selected page; for rescan it indexes the selected page
        /// list. OnEndTransfers and ResetFunctionEx set it back to 0.
        /// </summary>
        private int insertReScanCount;
        /// <summary>
        /// Image files gathered during an insert scan, created lazily on the first inserted page.
        /// They are inserted in one BatchInsertPage call when transfers end; ResetFunctionEx then
        /// deletes each listed file and empties the list.
        /// </summary>
        private List<string> InsertScanImages;
        /// <summary>
        /// Raised after the AMS scan-setting dialog closes from the ScanInitSettingAMS command, so
        /// a host can refresh the name it shows.
        /// </summary>
        public event ChangeSystemName ChangeSystemNameEvent;

        /// <summary>
        /// Scan mode values shared with twControl.SystemScanMode. 0 appends to or starts documents,
        /// 1 inserts new pages at a selected page, and 2 replaces selected pages.
        /// </summary>
        private const int ScanModeScan = 0;
        private const int ScanModeInsert = 1;
        private const int ScanModeReScan = 2;
        #endregion

        /// <summary>
        /// Builds the child controls first, then runs InitEx, which reads the configuration and may
        /// show modal setup dialogs. ShowDebug shows nothing until industryConfigDAL exists, so of
        /// the three markers only "3" can appear, and only when IsMsgDebug is set.
        /// </summary>
        public MainfrmCtrl()
        {
            ShowDebug("1");
            InitializeComponent();
            ShowDebug("2");
            InitEx();
            ShowDebug("3");
        }

        #region public method

        /// <summary>
        /// Runs a scan and then a save through the same dispatcher a menu click uses. The save is
        /// issued as soon as the scan call returns.
        /// </summary>
        public void StartScan()
        {
            userMenu_MenuItemClickEvent(MenuOPTypeEnum.StartScan);
            userMenu_MenuItemClickEvent(MenuOPTypeEnum.SaveDocument);
        }

        /// <summary>
        /// 初始化程序
        /// </summary>
        public void Init()
        {
            // Reapplies menu visibility from the configuration. With the menu shown, the top
            // panel's height is the menu height plus the toolbar height, e.g. the designer's 26 +
            // 36 = 62; otherwise it is just the toolbar's 36.
            if (industryConfigDAL.IsShowMenu)
            {
                userMenu.Visible = true;
                topPanl.Height = userMenu.Height + toolBar.Height;
            }
            else
            {
                topPanl.Height = toolBar.Height;
                userMenu.Visible = false;
            }
        }

        /// <summary>
        /// 初始化程序
        /// </summary>
        public void InitEx()
        {
            // A new DocumentManager is created here. Its DocTypeRequest and IndustryConfigDAL are
            // then shared with this control, so a change made through either reference is seen by
            // both.
            documentManager = new DocumentManager();

            docTypeRequest = documentManager.DocTypeRequest;
            industryConfigDAL = documentManager.IndustryConfigDAL;
            // With CloseAfterSave set, the output path is cleared at start-up. This is the mode in
            // which closing hands GetOutputFileList to SaveCloseEvent.
            if (industryConfigDAL.CloseAfterSave)
            {
                ClearOutputPath();            
            }

            // The index panel is switched off in memory when no document type exists or the
            // application runs offline. No Write call is made for it here; ResetUI repeats the
            // same check after each configuration reread.
            if (documentManager.DocTypeRequest.TotalDocType() == 0
               || industryConfigDAL.ApplicationType == ApplicationType.OfflineSystem)
            {
                industryConfigDAL.ShowIndex = false;
            }

            // Without an index panel, the viewer's pop-up menu is hidden as well.
            if (!industryConfigDAL.ShowIndex)
            {
                imageViewer.HidePopMenu = true;
            }

            // When InitScan is false, a setup dialog is shown before anything else. The plain
            // dialog leads to ResetUI only on OK. The AMS dialog is bound to the manager; its
            // default-value event is removed before being added so exactly one subscription
            // remains, and the configuration is reread whatever the dialog returns.
            if (industryConfigDAL.InitScan == false)
            {
                if (!industryConfigDAL.IsAMSScan)
                {
                    ScanInitSettingFrm scanInitSettingFrm = new ScanInitSettingFrm();
                    if (scanInitSettingFrm.ShowDialog() == DialogResult.OK)
                    {
                        ResetUI();
                    }
                }
                else
                {
                    scanInitSettingAMSFrm = new ScanInitSettingAMSFrm();
                    scanInitSettingAMSFrm.Init(documentManager);
                    scanInitSettingAMSFrm.ReadDefaultValueEvent -= new VoidEventHandler(scanInitSettingAMSFrm_ReadDefaultValueEvent);
                    scanInitSettingAMSFrm.ReadDefaultValueEvent += new VoidEventHandler(scanInitSettingAMSFrm_ReadDefaultValueEvent);
                    scanInitSettingAMSFrm.ShowDialog();
                    industryConfigDAL.ReadConfig();
                }
            }
            // Documents are initialised only after the setup dialogs and the configuration reread,
            // so any settings those dialogs changed are already in place.
            documentManager.InitDocuments2();

            // In AMS mode, the user also picks a scan type in a modal dialog bound to the manager.
            if (industryConfigDAL.IsAMSScan)
            {
                ScanTypeFrm scanTypeFrm = new ScanTypeFrm();
                scanTypeFrm.Init(documentManager);
                scanTypeFrm.ShowDialog();
            }

            // Each pane of the index/tree split collapses when its part is switched off. InitEx
            // only collapses or shows panes here and never reopens one; ResetUI does both.
            if (!industryConfigDAL.ShowIndex)
            {
                treeViewIndexSplit.Panel1Collapsed = true;
            }
            else
            {
                indexShow.Visible = true;
            }
            if (!industryConfigDAL.ShowTree)
            {
                treeViewIndexSplit.Panel2Collapsed = true;
            }
            else
            {
                treeShowUserCtrl.Visible = true;
            }
            // Restores the splitter position that SaveUIMode stored.
            treeViewIndexSplit.SplitterDistance = industryConfigDAL.IndexTreeSplitSize;

            // Event wiring happens before any child's Init call below, so an event these handlers
            // cover is already handled if it fires while the children initialise.
            SystemEventManager();

            // With at least one document type, the type at CurrentDocTypeIndex is written to the
            // configuration before the children read it in their Init calls.
            if (docTypeRequest.TotalDocType() >= 1)
            {
                documentManager.UpdateDocTypeToConfig(docTypeRequest.DMSDocType.ItemByIndex(docTypeRequest.CurrentDocTypeIndex));
            }

            // Children are initialised with the shared manager or configuration. The tree's Init
            // comes later, and only when the tree is shown.
            twControl.Init(documentManager);
            indexShow.Init(documentManager);
            toolBar.Init(industryConfigDAL);
            userMenu.Init(industryConfigDAL);

            // Offline or without document types, the template and document type are written empty,
            // every split flag is written "0", and append scanning is forced on both in memory and
            // in the file.
            if ( industryConfigDAL.ApplicationType == ApplicationType.OfflineSystem
                || documentManager.DocTypeRequest.TotalDocType() == 0)
            {
                industryConfigDAL.WriteCurrentTemplate("");
                industryConfigDAL.WriteCurrentDocTypeGuid("");
                industryConfigDAL.WriteNeedBarcodeSplit("0");
                industryConfigDAL.WriteNeedPageSplit("0");
                industryConfigDAL.WriteSplitPage("0");
                industryConfigDAL.WriteBlackPageSplit("0");
                industryConfigDAL.WriteNeedDeleteBarcode("0");
                industryConfigDAL.AppendScan = true;
                industryConfigDAL.WriteAppendScan(true);
                // The whole left pane collapses when both index and tree are off, leaving only the
                // viewer.
                if (!industryConfigDAL.ShowIndex && !industryConfigDAL.ShowTree)
                {
                    splitContainer.Panel1Collapsed = true;
                }
            }
            else
            {
                if (!industryConfigDAL.ShowIndex && !industryConfigDAL.ShowTree)
                {
                    splitContainer.Panel1Collapsed = true;
                }
            }
            // The current document is displayed only after the children are initialised, so any
            // display events the manager raises find them ready.
            documentManager.InitDocDisplay();

            // Tree handlers elsewhere check ShowTree and IsInit, because the tree is initialised
            // only here and only when it is shown.
            if (industryConfigDAL.ShowTree)
            {
                treeShowUserCtrl.Init(documentManager);
            }

            // Captions are loaded once all children exist.
            ShowCaption();

            if (industryConfigDAL.IsShowMenu)
            {
                userMenu.Visible = true;
                topPanl.Height = userMenu.Height + toolBar.Height;
            }
            else
            {
                topPanl.Height = toolBar.Height;
                userMenu.Visible = false;
            }
            // With CheckScanDriver set, the default scanner source is opened at start-up. A
            // session is opened only if that succeeds.
            if (industryConfigDAL.CheckScanDriver)
            {
                if (twControl.OpenDefaultSource() == true)
                {
                    twControl.OpenSession();
                }
            }
        }

        /// <summary>
        /// Rereads the configuration after the setup dialog and rebuilds the layout. Unlike InitEx,
        /// it sets every pane's collapsed state and visibility explicitly in both directions, so a
        /// pane switched off earlier can come back.
        /// </summary>
        private void ResetUI()
        {
            industryConfigDAL.ReadConfig();
            if (documentManager.DocTypeRequest.TotalDocType() == 0
               || industryConfigDAL.ApplicationType == ApplicationType.OfflineSystem)
            {
                industryConfigDAL.ShowIndex = false;
            }

            if (!industryConfigDAL.ShowIndex)
            {
                imageViewer.HidePopMenu = true;
            }

            if (industryConfigDAL.IsShowMenu)
            {
                userMenu.Visible = true;
                topPanl.Height = userMenu.Height + toolBar.Height;
            }
            else
            {
                topPanl.Height = toolBar.Height;
                userMenu.Visible = false;
            }
            // Example: with ShowIndex true and ShowTree false, the upper split pane opens with the
            // index, the lower pane collapses, and the left pane of the main split stays open.
            if (!industryConfigDAL.ShowIndex)
            {
                treeViewIndexSplit.Panel1Collapsed = true;
                indexShow.Visible = false;
            }
            else
            {
                treeViewIndexSplit.Panel1Collapsed = false; 
                indexShow.Visible = true;
            }
            if (!industryConfigDAL.ShowTree)
            {
                treeViewIndexSplit.Panel2Collapsed = true;
                treeShowUserCtrl.Visible = false;
            }
            else
            {
                treeViewIndexSplit.Panel2Collapsed = false;
                treeShowUserCtrl.Visible = true;
            }
            // The same offline or no-type defaults as in InitEx are written again after each
            // configuration reread.
            if  (industryConfigDAL.ApplicationType == ApplicationType.OfflineSystem
                || documentManager.DocTypeRequest.TotalDocType() == 0)
            {
                industryConfigDAL.WriteCurrentTemplate("");
                industryConfigDAL.WriteCurrentDocTypeGuid("");
                industryConfigDAL.WriteNeedBarcodeSplit("0");
                industryConfigDAL.WriteNeedPageSplit("0");
                industryConfigDAL.WriteSplitPage("0");
                industryConfigDAL.WriteBlackPageSplit("0");
                industryConfigDAL.WriteNeedDeleteBarcode("0");
                industryConfigDAL.AppendScan = true;
                industryConfigDAL.WriteAppendScan(true);
                if (!industryConfigDAL.ShowIndex && !industryConfigDAL.ShowTree)
                {
                    splitContainer.Panel1Collapsed = true;
                }
                else
                {
                    splitContainer.Panel1Collapsed = false;
                }
            }
            else
            {
                if (!industryConfigDAL.ShowIndex && !industryConfigDAL.ShowTree)
                {
                    splitContainer.Panel1Collapsed = true;
                }
                else
                {
                    splitContainer.Panel1Collapsed = false;
                }
            }
        }

        /// <summary>
        /// Saves the index/tree splitter position both to the file and to the in-memory value that
        /// InitEx reads. The null check makes this a no-op before InitEx has set the configuration.
        /// </summary>
        public void SaveUIMode()
        {
            if (industryConfigDAL != null)
            {
                industryConfigDAL.WriteIndexTreeSplitSize(treeViewIndexSplit.SplitterDistance.ToString());
                industryConfigDAL.IndexTreeSplitSize = treeViewIndexSplit.SplitterDistance;
            }
        }
        #endregion


        #region private  event

        /// <summary>
        /// Connects manager events to the handlers below and links child controls to each other
        /// through this control. It runs once per InitEx call.
        /// </summary>
        private void SystemEventManager()
        {
            documentManager.CloseEvent += new VoidEventHandler(documentManager_CloseEvent);

            documentManager.MenuItemClickEvent += new UserMenuOPEventHanlder(documentManager_MenuItemClickEvent);

            documentManager.UploadDocumentProgressEvent += new UploadDocumentProgress(documentManager_UploadDocumentProgressEvent);

            documentManager.SaveDocPopUI += new VoidEventHandler(documentManager_SaveDocPopUI);
            
            documentManager.DocTypeChangedEvent += new DocTypChanged(DocTypeChangedEvent);

            documentManager.DocumentChangedEvent += new DocumentChanged(DocumentChangedEvent);

            documentManager.DocPageChangedEvent += new DocPageChanged(DocPageChangedEvent);

            documentManager.CloseImageEvent += new VoidEventHandler(documentManager_CloseImageEvent);

            documentManager.RefreshComCode += new VoidEventHandler(documentManager_RefreshComCode);

            // The scanner control reports each delivered page here. DoProcessMemoryAsFileData
            // decides whether the page is appended, collected for insertion, swapped in, or starts
            // a new document.
            twControl.DoProcessMemoryAsFileData += new TwainScanEventHandler(DoProcessMemoryAsFileData);

            // Zone OCR is a round trip: the index panel calls the manager directly, and the
            // manager's EndDrawOcrEvent returns the text to the index panel through
            // documentManager_EndDrawOcrEvent.
            indexShow.StartDrawOcrEvent += new StartDrawOcr(documentManager.ZoneOcr);

            documentManager.EndDrawOcrEvent += new EndDrawOcr(documentManager_EndDrawOcrEvent);

            imageViewer.ExecuteMovePageEvent += new VoidEventHandler(imageViewer_ExecuteMovePageEvent);

            imageViewer.PopMenuOCRChangedEvent += new PopupMenuOCR(imageViewer_PopMenuOCRChangedEvent);

            indexShow.UpdateFieldValueEvent += new VoidEventHandler(indexShow_UpdateFieldValueEvent);

            indexShow.FieldNameSelectorEvent += new IndexShowCtrl.FieldNameSelector(indexShow_FieldNameSelectorEvent);
        }

        /// <summary>
        /// Shows debug message boxes only when the configuration exists and IsMsgDebug is on.
        /// </summary>
        private void ShowDebug(string debugStr)
        {
            if (industryConfigDAL != null && industryConfigDAL.IsMsgDebug)
            {
                MessageBox.Show(debugStr);
            }
        }

        /// <summary>
        /// The tree reports 1-based document IDs while CurrentDocIndex is 0-based, so each
        /// conversion subtracts 1. The handler first sets manager or viewer state from the tree's
        /// properties, then passes the same command to the main dispatcher, which does the real
        /// work. Nothing happens when the tree is off.
        /// </summary>
        private void treeShowUserCtrl_MenuItemClickEvent(MenuOPTypeEnum menuType)
        {
            if (!industryConfigDAL.ShowTree)
            {
                return;
            }
            switch (menuType)
            {
                case MenuOPTypeEnum.StepSkip:
                    {
                        // Example: DocId 3 makes the index 2, and the dispatcher's StepSkip then
                        // calls ChangDocNo(2 + 1), which shows the document picked in the tree.
                        documentManager.CurrentDocIndex = treeShowUserCtrl.DocId - 1;
                        break;
                    }
                case MenuOPTypeEnum.CurrentPage:
                    {
                        // The document is switched only when the tree points at a different one,
                        // so moving within a document changes only the page. The dispatcher then
                        // calls ChangPageNo with this page number.
                        if (treeShowUserCtrl.DocId != documentManager.CurrentDocIndex + 1)
                        {
                            documentManager.CurrentDocIndex = treeShowUserCtrl.DocId - 1;
                            documentManager.ChangDocNo(treeShowUserCtrl.DocId);
                        }
                        imageViewer.PageNo = treeShowUserCtrl.PageId;
                        break;
                    }
                // Editing and deleting a document act on the selected tree node, read from
                // SelectId rather than DocId.
                case MenuOPTypeEnum.EditDocumnetIndex:
                case MenuOPTypeEnum.DeleteDocument:
                    {
                        documentManager.CurrentDocIndex = treeShowUserCtrl.SelectId - 1;
                        break;
                    }
                // Page commands from the tree first point the viewer at the tree's page, because
                // the dispatcher reads imageViewer.PageNo. PageDelete, for example, deletes
                // exactly that page.
                case MenuOPTypeEnum.PageCopy:
                case MenuOPTypeEnum.PageClip:
                case MenuOPTypeEnum.PageDelete:
                case MenuOPTypeEnum.ComCodeChange:
                    {
                        imageViewer.PageNo = treeShowUserCtrl.PageId;
                        break;
                    }
            }
            userMenu_MenuItemClickEvent(menuType);
        }

        /// <summary>
        /// Zooms the viewer to a field's image area when the index panel selects a field. A field
        /// without a setting, or with no area, leaves the view unchanged.
        /// </summary>
        private void indexShow_FieldNameSelectorEvent(Field docTypeField)
        {
            if (docTypeField != null && docTypeField.FieldSetting != null)
            {
                if (docTypeField.FieldSetting.ImageArea.Count > 0)
                {
                    imageViewer.AutoZoom(docTypeField.FieldSetting);
                }
            } 
        }

        /// <summary>
        /// After an index value changes, the tree refreshes its document info so its node text
        /// matches the index panel.
        /// </summary>
        void indexShow_UpdateFieldValueEvent()
        {
            if (treeShowUserCtrl != null)
            {
                treeShowUserCtrl.UpdateDocumentInfo();
            }
        }

        /// <summary>
        /// 您保存成功之后，是否关闭当前窗口
        /// </summary>
        private void documentManager_CloseEvent()
        {
            // Reached when the manager asks to close after saving. The splitter position is saved
            // first. With CloseAfterSave, the host receives the '|'-joined output file list
            // through SaveCloseEvent; otherwise CloseEvent is raised with no confirmation, unlike
            // the Close menu command.
            SaveUIMode();
            if (industryConfigDAL.CloseAfterSave)
            {
                if (SaveCloseEvent != null)
                {
                    SaveCloseEvent(GetOutputFileList());
                }
            }
            else
            {
                if (CloseEvent != null)
                {
                    CloseEvent();
                }
            }
        }

        /// <summary>
        /// Commands raised by the manager go through the same dispatcher as menu clicks.
        /// </summary>
        private void documentManager_MenuItemClickEvent(MenuOPTypeEnum menuType)
        {
            userMenu_MenuItemClickEvent(menuType);
        }

        /// <summary>
        /// Upload progress is forwarded to the progress window, which ignores it unless a save
        /// progress run has started.
        /// </summary>
        void documentManager_UploadDocumentProgressEvent(int value, string docNo)
        {
            UpdateProgressUI(value, docNo);
        }

        /// <summary>
        /// Company codes in the tree are refreshed only when both the tree and page types are
        /// shown.
        /// </summary>
        void documentManager_RefreshComCode()
        {
            if (industryConfigDAL.ShowTree && industryConfigDAL.ShowPageType)
            {
                treeShowUserCtrl.RefreshComCode(documentManager.CurrentDocument);
            }
        }

        /// <summary>
        /// 弹出保存文档界面
        /// </summary>
        private void documentManager_SaveDocPopUI()
        {

            // The save dialog works on a separate manager filled with the same document objects.
            // Afterwards, the main list is replaced by the dialog manager's list and current
            // index, so documents the dialog removed or reordered are reflected, and the current
            // document is shown again. Nothing happens when there are no documents.
            if (documentManager.TotalDocCount > 0)
            {
                DocumentManager saveDocumentManager = new DocumentManager();
                documentManager.DocumentLst.ForEach(item => saveDocumentManager.DocumentLst.Add(item));
                saveDocumentManager.CurrentDocIndex = documentManager.CurrentDocIndex;

                SaveDocumentSI.SaveDocumentFrm saveDocument;
                // AMS mode uses its own save form and other modes use the common one. Each is
                // modal and is disposed right after it closes.
                if (industryConfigDAL.IsAMSScan)
                {
                    saveDocument = new SaveDocumentSI.SaveDocumentFrm();
                    saveDocument.Init(saveDocumentManager);
                    saveDocument.ShowDialog();
                    saveDocument.Dispose();
                    saveDocument = null;
                }
                else
                {
                    SaveDocumentSI.CommonSaveDocumentFrm commonSaveDocument = new SaveDocumentSI.CommonSaveDocumentFrm();
                    commonSaveDocument.Init(saveDocumentManager);
                    commonSaveDocument.ShowDialog();
                    commonSaveDocument.Dispose();
                    commonSaveDocument = null;
                }
                documentManager.DocumentLst.Clear();
                saveDocumentManager.DocumentLst.ForEach(item => documentManager.DocumentLst.Add(item));
                documentManager.CurrentDocIndex = saveDocumentManager.CurrentDocIndex;
                saveDocumentManager = null;
                documentManager.ShowCurrentDocument();
            }
        }

        /// <summary>
        /// Returns zone OCR text to the index panel.
        /// </summary>
        private void documentManager_EndDrawOcrEvent(string ocrResult)
        {
            indexShow.GetOcrResult(ocrResult);
        }

        /// <summary>
        /// 关闭当前影像
        /// </summary>
        private void documentManager_CloseImageEvent()
        {
            // Closes the image in the viewer when the manager asks.
            imageViewer.CloseImage();
        }

        private void Mainfrm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Space starts a scan only when EnableSpaceKey is set. Escape sends Null, which through
        /// ResetFunctionEx cancels any pending page-selection command and any insert or rescan
        /// mode.
        /// </summary>
        private void Mainfrm_KeyDown(object sender, KeyEventArgs e)
        {
            if (industryConfigDAL.EnableSpaceKey && e.KeyCode == Keys.Space)
            {
                userMenu_MenuItemClickEvent(MenuOPTypeEnum.StartScan);
            }

            if (e.KeyCode == Keys.Escape)
            {
                userMenu_MenuItemClickEvent(MenuOPTypeEnum.Null);
            }            
        }

        /// <summary>
        /// Public entry point that asks the index panel to refresh its document.
        /// </summary>
        public void RefreshDocument()
        {
            indexShow.RefreshDocument();
        }

        /// <summary>
        /// Public entry point; the manager clears its output path.
        /// </summary>
        public void ClearOutputPath()
        {
            documentManager.ClearOutputPath();
        }
        /// <summary>
        /// Returns the configured save path, not the list of files written.
        /// </summary>
        public string GetOutputPath()
        {
            return industryConfigDAL.SavePath;
        }

        /// <summary>
        /// Joins the manager's output files with '|': two files a.pdf and b.pdf give "a.pdf|b.pdf".
        /// A null or empty list gives "".
        /// </summary>
        public string GetOutputFileList()
        {
            string[] list = documentManager.GetOutputFileList();
            if (list != null && list.Length > 0)
            {
                return string.Join("|", list);
            }
            return "";
        }

        /// <summary>
        /// Reloads the caption text in every child. The tree is skipped when hidden, because it is
        /// never initialised in that case. Called at start-up and after a language change.
        /// </summary>
        private void ShowCaption()
        {
            userMenu.ShowCaption();
            toolBar.ShowCaption();
            quickToolBarUserCtrl.ShowCaption();
            indexShow.ShowCaption();
            imageViewer.ShowCaption();

            if (industryConfigDAL.ShowTree)
            {
                treeShowUserCtrl.ShowCaption();
            }
        }

        /// <summary>
        /// Hosts this control inside a foreign window passed as an int handle. The container
        /// handle, this control's handle and its Dock setting go to the host manager, and its
        /// UpdateLayout result is returned. Reading Handle creates the window handle if it does not
        /// exist yet. Any exception yields false.
        /// </summary>
        public bool AppendToContainerControl(int containerHandle)
        {
            bool flag = false;

            try
            {
                PritaRa.CrossPlatformControlHostManager controlHostManager = new PritaRa.CrossPlatformControlHostManager();
                controlHostManager.ContainerHandle = new IntPtr(containerHandle);
                controlHostManager.ControlHandle = this.Handle;
                controlHostManager.Dock = this.Dock;
                flag = controlHostManager.UpdateLayout();
            }
            catch { }
            return flag;
        }

        #endregion private event


        /// <summary>
        /// Raised to ask the host to close when output files are not being returned.
        /// </summary>
        public event CloseEventHandler CloseEvent;

        /// <summary>
        /// Raised instead of CloseEvent when CloseAfterSave is set; its argument is the '|'-joined
        /// output file list.
        /// </summary>
        public event SaveCloseEventHandler SaveCloseEvent;

        #region 事件定义

        /// <summary>
        /// 当前页变化之后刷新影像显示和树形节点
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="pageNo"></param>
        private void DocPageChangedEvent(XmlTypeDocument doc, int pageNo)
        {
            // The page number is capped at the page count before display, then raised to at least
            // 1 for the tree. With 3 pages, page 5 shows page 3; page 0 passes 0 to the viewer and
            // uses page 1 for the tree. An empty document passes 0 to the viewer, the count check
            // prevents reading Pages[0], and the tree gets a null page.
            quickToolBarUserCtrl.RefreshDocumentNo(documentManager.TotalDocCount, documentManager.CurrentDocIndex);
            if (doc.Pages.Count <= pageNo)
            {
                pageNo = doc.Pages.Count;
            }
            imageViewer.DisplayImagePage(doc, pageNo);
            if (pageNo <= 0)
            {
                pageNo = 1;
            }
            if (doc.Pages.Count == 0 || doc.Pages[pageNo - 1] == null)
            {
                if (industryConfigDAL.ShowTree && treeShowUserCtrl.IsInit)
                {
                    treeShowUserCtrl.CurrentPageIndexChanged(null, doc);
                }
                return;
            }
            // Stores the page's 0-based index on the page before the tree uses it.
            doc.Pages[pageNo - 1].PageIndex = pageNo - 1;
            if (industryConfigDAL.ShowTree && treeShowUserCtrl.IsInit)
            {
                treeShowUserCtrl.CurrentPageIndexChanged(doc.Pages[pageNo - 1], doc);
            }
        }

        /// <summary>
        /// When the viewer asks to move pages, the manager moves the pages currently selected in
        /// the viewer.
        /// </summary>
        private void imageViewer_ExecuteMovePageEvent()
        {
            documentManager.MovePage(imageViewer.GetSelectPageNos());
        }

        /// <summary>
        /// 根据当前选择的影像去检索已存在的文档，并显示在界面之中
        /// </summary>
        private void RefreshDocumentHandler()
        {
            // Called from the index panel; the manager looks up existing documents that match.
            documentManager.RefreshLookupDocument();
        }

        /// <summary>
        /// 单票据界面选中某张单票据之后该用户控件需要更新相应的index数据。调用本地DLL里面的代码去刷新信息
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="totalCount"></param>
        /// <param name="docNo"></param>
        private void DocumentChangedEvent(XmlTypeDocument doc, int totalCount, int docNo)
        {
            // Refreshes the counter, index panel and viewer with the new document even when doc is
            // null. The document's DocIndex is set to docNo only when the document exists, and the
            // tree updates only once it is initialised.
            quickToolBarUserCtrl.RefreshDocumentNo(totalCount, docNo);
            indexShow.ShowDocument(doc, totalCount, docNo);
            imageViewer.DisplayImageDoc(doc);
            if (doc != null)
            {
                doc.DocIndex = docNo;
            }
            if (industryConfigDAL.ShowTree && treeShowUserCtrl.IsInit)
            {
                treeShowUserCtrl.CurrentDocIndexChanged(doc, documentManager.DocumentLst);
            }
        }
        #endregion

        #region 环境变量
        /// <summary>
        /// SetCursor stores the cursor in effect here before swapping in an operation cursor.
        /// </summary>
        private Cursor cursorBackup = Cursor.Current;
        #endregion


        #region 2.5 扫描进度条UI
        /// <summary>
        /// 开启进度条UI的控制
        /// </summary>
        private void StartSaveProgressUI()
        {
            // Builds the window once and reuses it. Each start sets its range from 1 to the
            // document count at that moment and its two texts from UI resource keys.
            if (progressUI == null)
            {
                progressUI = new ProgressUI();
            }
            progressUI.Init(1, documentManager.TotalDocCount, UIReadIO.ReadValue("40001_00043"), UIReadIO.ReadValue("40001_00042"));
            progressUI.Show();
        }

        /// <summary>
        /// Updates the bar with a value and document number, and calls Show again each time.
        /// </summary>
        private void UpdateProgressUI(int value, string docNo)
        {
            if (progressUI != null)
            {
                progressUI.UpdateValue(value, docNo);
                progressUI.Show();
            }
        }

        /// <summary>
        /// 结束进度条UI的控制
        /// </summary>
        private void EndProgressUI()
        {
            // Closes and discards the window so the next start builds a new one.
            if (progressUI != null)
            {
                progressUI.Close();
            }
            progressUI = null;
        }
        #endregion 扫描进度条UI

        

        #region 3.3 菜单外部使用
        /// <summary>
        /// 在没有选择需要处理的影像中，不能使用插入、重新扫描和拆分功能
        /// </summary>
        private bool NeedHasOperation()
        {
            // Returns false when there is no document, no current document, or a current document
            // without pages. The null check comes before PageCount, so an absent document is never
            // dereferenced. Insert, rescan, split, page edits and image processing all require
            // this to be true.
            if (documentManager.TotalDocCount == 0 || documentManager.CurrentDocument == null ||
                    documentManager.CurrentDocument.PageCount == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 选择某个页面之后再进行相关的删除、插入、拆分 重新扫描
        /// </summary>
        private MenuOPTypeEnum WaitPageSelMenuType = MenuOPTypeEnum.Null;
        public Color ImageBackgroundColor = Color.DarkGray;
        /// <summary>
        /// Central dispatcher for commands from the menu, toolbars, tree, index panel, viewer,
        /// manager and keyboard. A command either acts at once or, through PrepareSelectPage, waits
        /// for the user to pick pages; the waiting type stays in WaitPageSelMenuType until
        /// ResetFunctionEx clears it. The method is public, so a host can send any MenuOPTypeEnum
        /// value.
        /// </summary>
        public void userMenu_MenuItemClickEvent(MenuOPTypeEnum menuType)
        {
            // Any window messages already queued are processed before the command runs.
            System.Windows.Forms.Application.DoEvents();
           
            // The cursor is reset unless EventManager reports that the new command belongs to the
            // pending one or only changes page mode. Without this, a pending operation's cursor
            // would remain after an unrelated command.
            if (!EventManager.MappingEvent(WaitPageSelMenuType, menuType, industryConfigDAL.ImageEnMode)
                && !EventManager.IsPageModeChanged(menuType))
            {
                ResetCursorColorEx();
            }
            switch (menuType)
            {
                // Null cancels everything pending: the selection command, insert or rescan mode,
                // and any collected insert files.
                case MenuOPTypeEnum.Null:
                    {
                        ResetFunctionEx();
                        break;
                    }
                case MenuOPTypeEnum.StartScan:
                    {
                        StartScanEvent();
                        break;
                    }
                case MenuOPTypeEnum.StopScan:
                    {
                        StopScanEvent();
                        break;
                    }
                case MenuOPTypeEnum.EditScanProfile:
                    {
                        EditScanProfileEvent();
                        break;
                    }
                // Sets only twControl's mode; PrepareScanOrImport overwrites it from
                // SystemScanMode before the next scan.
                case MenuOPTypeEnum.AppendScan:
                    {
                        twControl.SystemScanMode = ScanModeScan;
                        break;
                    }
                // Insert scanning needs a document with pages. The viewer enters selection mode
                // and both mode copies become insert. The pages themselves arrive only when a scan
                // is started afterwards, placed at the first selected page.
                case MenuOPTypeEnum.InsertScan:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        PrepareSelectPage(menuType);
                        twControl.SystemScanMode = ScanModeInsert;
                        SystemScanMode = ScanModeInsert;
                        break;
                    }
                // Rescan works the same way, except that each delivered page replaces the next
                // selected page in order.
                case MenuOPTypeEnum.ReScan:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        PrepareSelectPage(menuType);
                        twControl.SystemScanMode = ScanModeReScan;
                        SystemScanMode = ScanModeReScan;
                        break;
                    }
                // ImportScan 0 marks device acquisition before the user picks a scanner source.
                case MenuOPTypeEnum.SelectSource:
                    {
                        twControl.ImportScan = 0;
                        twControl.UserSelectSource();
                        break;
                    }
                // ImportScan 1 is set before ImportScanEvent runs; that method also handles the
                // rescan-from-file path.
                case MenuOPTypeEnum.ImportScan:
                    {
                        twControl.ImportScan = 1;
                        ShowDebug("Start Import");
                        ImportScanEvent();
                        ShowDebug("End Import");
                        break;
                    }
                // The document commands below are delegated to the manager.
                case MenuOPTypeEnum.NewDocument:
                    {
                        documentManager.CreateNewDocument();
                        break;
                    }
                case MenuOPTypeEnum.DeleteDocument:
                    {
                        if (!documentManager.DeleteDocument())
                        {
                            break;
                        }
                        break;
                    }
                case MenuOPTypeEnum.EditDocumnetIndex:
                    {
                        // A menu click leaves the focus in the field being typed: its value is taken first.
                        indexShow.CollectData();
                        documentManager.EditDocumentBatch();
                        break;
                    }
                case MenuOPTypeEnum.ClearDocument:
                    {
                        documentManager.ClearDocument();
                        break;
                    }
                // Splitting only starts page selection here. The split itself runs in
                // imageViewer_PageSelectedEndChangedEvent with the selected pages.
                case MenuOPTypeEnum.SplitDocument:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        PrepareSelectPage(menuType);
                        break;
                    }
                case MenuOPTypeEnum.MergeDocument:
                    {
                        // Merging runs at once, without a page selection.
                        documentManager.MergeDocument();
                        break;
                    }
                case MenuOPTypeEnum.SaveDocument:
                    {
                        documentManager.SaveDocument();
                        break;
                    }
                case MenuOPTypeEnum.BatchSaveDocument:
                    {
                        documentManager.BatchSaveDocument();
                        break;
                    }
                // Opening the history needs both browser support and login by URL. The client
                // application receives the user name and login token as two quoted arguments and
                // runs without waiting.
                case MenuOPTypeEnum.LookupHistoryDocument:
                    {
                        if (!industryConfigDAL.SupportBroswer || !industryConfigDAL.LoginByURL)
                        {
                            break;
                        }
                        RunExe(X86X64.GetClientApplicationPath(),
                            string.Format("{0} {1}", QuoteArgument(industryConfigDAL.UserName), QuoteArgument(industryConfigDAL.LoginToken)), false, false);                        
                        break;
                    }
                // ChangDocNo takes a 1-based number while CurrentDocIndex is 0-based, so the
                // current document's number is CurrentDocIndex + 1.
                case MenuOPTypeEnum.FirstDocument:
                    {
                        documentManager.ChangDocNo(1);
                        break;
                    }
                case MenuOPTypeEnum.PreviousDocument:
                    {
                        // At index 0 the first document is already showing. Otherwise, passing the
                        // 0-based index as the number goes back one: index 2 (document 3) asks for
                        // document 2.
                        if (documentManager.CurrentDocIndex == 0)
                        {
                            break;
                        }
                        documentManager.ChangDocNo(documentManager.CurrentDocIndex);
                        break;
                    }
                case MenuOPTypeEnum.NextDocument:
                    {
                        // Index 2 (document 3) asks for document 4. At the last document this
                        // passes TotalDocCount + 1, and the manager decides what to do with it.
                        documentManager.ChangDocNo(documentManager.CurrentDocIndex + 2);
                        break;
                    }
                case MenuOPTypeEnum.LastDocument:
                    {
                        documentManager.ChangDocNo(documentManager.TotalDocCount);
                        break;
                    }
                // Reselects the current document by number. The tree sets CurrentDocIndex first,
                // which turns this into a jump.
                case MenuOPTypeEnum.StepSkip:
                    {
                        int tmpCurrentDocNo = documentManager.CurrentDocIndex + 1;
                        documentManager.ChangDocNo(tmpCurrentDocNo);
                        break;
                    }
                // Page navigation depends on the viewer's mode, which may show several pages at
                // once. CommonCls decides from the page count, current page and view mode whether
                // the move is possible; a missing or empty document stops it.
                case MenuOPTypeEnum.FirstPage:
                    {
                        if (documentManager.CurrentDocument == null || 
                            documentManager.CurrentDocument.PageCount == 0 ||
                            CommonCls.CheckIsFirstPage(documentManager.CurrentDocument.PageCount, 
                                imageViewer.PageNo, imageViewer.ViewMode))
                        {
                            break;
                        }
                        documentManager.ChangPageNo(1);
                        break;
                    }
                case MenuOPTypeEnum.PreviousPage:
                    {
                        if (documentManager.CurrentDocument == null ||
                            documentManager.CurrentDocument.PageCount == 0 ||
                            CommonCls.CheckIsPreviousPage(documentManager.CurrentDocument.PageCount,
                                imageViewer.PageNo, imageViewer.ViewMode))
                        {
                            break;
                        }
                        // Goes to the page before the first displayed one: if the displayed page
                        // numbers are 3 and 4, this asks for page 2.
                        documentManager.ChangPageNo(CommonCls.CalPageNosByViewMode(documentManager.CurrentDocument.PageCount, 
                            imageViewer.PageNo, imageViewer.ViewMode).Values.FirstOrDefault() - 1);
                        break;
                    }
                case MenuOPTypeEnum.NextPage:
                    {
                        if (documentManager.CurrentDocument == null ||
                            documentManager.CurrentDocument.PageCount == 0 ||
                            CommonCls.CheckIsNextPage(documentManager.CurrentDocument.PageCount,
                                imageViewer.PageNo, imageViewer.ViewMode))
                        {
                            break;
                        }
                        // Goes to the page after the last displayed one: displayed pages 3 and 4
                        // give page 5.
                        documentManager.ChangPageNo(CommonCls.CalPageNosByViewMode(documentManager.CurrentDocument.PageCount,
                            imageViewer.PageNo, imageViewer.ViewMode).Values.LastOrDefault() + 1);
                        break;
                    }
                case MenuOPTypeEnum.LastPage:
                    {
                        if (documentManager.CurrentDocument == null ||
                            documentManager.CurrentDocument.PageCount == 0 ||
                            CommonCls.CheckIsLastPage(documentManager.CurrentDocument.PageCount,
                                imageViewer.PageNo, imageViewer.ViewMode))
                        {
                            break;
                        }
                        documentManager.ChangPageNo(documentManager.CurrentDocument.PageCount);
                        break;
                    }
                case MenuOPTypeEnum.CurrentPage:
                    {
                        if (documentManager.CurrentDocument == null ||
                            documentManager.CurrentDocument.PageCount == 0)
                        {
                            break;
                        }
                        // Requests the viewer's page again through the manager, so the
                        // page-changed event refreshes the counter, viewer and tree.
                        documentManager.ChangPageNo(imageViewer.PageNo);
                        break;
                    }
                // All rotations follow one pattern. ImageEnMode 2 applies to the pages the viewer
                // displays and mode 3 to every page of the document. Otherwise a single-page view
                // uses the displayed page, while a multi-page view waits for a page selection that
                // Pop finishes. A failed PageProcess leaves the state as it is; a successful one
                // resets.
                case MenuOPTypeEnum.RotationAnticlockWise90:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 2)
                        {
                            if (!documentManager.PageProcess(imageViewer.GetDisplayPageNo(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 3)
                        {
                            if (!documentManager.PageProcess(documentManager.CurrentDocument.GetPageNoList(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        if (imageViewer.ViewMode == (int)PageNoViewModeTypic.Single)
                        {
                            if (!documentManager.PageProcess(imageViewer.GetDisplayPageNo(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        PrepareSelectPage(menuType);
                        break;
                    }
                
                // Same pattern as the anticlockwise rotation.
                case MenuOPTypeEnum.RotationClockWise90:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 2)
                        {
                            if (!documentManager.PageProcess(imageViewer.GetDisplayPageNo(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 3)
                        {
                            if (!documentManager.PageProcess(documentManager.CurrentDocument.GetPageNoList(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        if (imageViewer.ViewMode == (int)PageNoViewModeTypic.Single)
                        {
                            if (!documentManager.PageProcess(imageViewer.GetDisplayPageNo(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        PrepareSelectPage(menuType);
                        break;
                    }
                
                // Same pattern, for flipping.
                case MenuOPTypeEnum.RotationFlip:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 2)
                        {
                            if (!documentManager.PageProcess(imageViewer.GetDisplayPageNo(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 3)
                        {
                            if (!documentManager.PageProcess(documentManager.CurrentDocument.GetPageNoList(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        if (imageViewer.ViewMode == (int)PageNoViewModeTypic.Single)
                        {
                            if (!documentManager.PageProcess(imageViewer.GetDisplayPageNo(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        PrepareSelectPage(menuType);
                        break;
                    }
                
                // Same pattern, with DeletePage in place of PageProcess. In selection mode the
                // deletion runs from Pop or from the viewer's selection-end event.
                case MenuOPTypeEnum.DeletePage:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 2)
                        {
                            if (!documentManager.DeletePage(imageViewer.GetDisplayPageNo(), imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 3)
                        {
                            if (!documentManager.DeletePage(documentManager.CurrentDocument.GetPageNoList(), imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        if (imageViewer.ViewMode == (int)PageNoViewModeTypic.Single)
                        {
                            if (!documentManager.DeletePage(imageViewer.GetDisplayPageNo(), imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        PrepareSelectPage(menuType);
                        break;
                    }
                // Deletes only the viewer's current page, which the tree handler has set from the
                // tree's page beforehand.
                case MenuOPTypeEnum.PageDelete:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        List<int> pageNos = new List<int>();
                        pageNos.Add(imageViewer.PageNo);
                        if (!documentManager.DeletePage(pageNos, imageViewer.PageNo))
                        {
                            break;
                        }
                        ResetFunctionEx();
                        break;
                    }
                // Needs the tree, because the new code and the page come from its ComCode and
                // SelectId.
                case MenuOPTypeEnum.ComCodeChange:
                    {
                        if (!industryConfigDAL.ShowTree || !NeedHasOperation())
                        {
                            break;
                        }
                        documentManager.EditComCode(treeShowUserCtrl.ComCode, treeShowUserCtrl.SelectId);
                        break;
                    }
                // Starts page selection with the move cursor.
                case MenuOPTypeEnum.PageInsert:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        PrepareSelectPage(menuType);
                        break;
                    }
                case MenuOPTypeEnum.PageClip:
                    {
                        // Source and target come from the tree's properties. Document IDs are
                        // 1-based and become 0-based indexes; page IDs pass through unchanged.
                        if (!industryConfigDAL.ShowTree || documentManager.CurrentDocument == null) break;
                        documentManager.CropPage(treeShowUserCtrl.SourceDocId - 1, treeShowUserCtrl.TargetDocId - 1, 
                            treeShowUserCtrl.SourcePageId, treeShowUserCtrl.TargetPageId);
                        break;
                    }
                case MenuOPTypeEnum.PageCopy:
                    {
                        // Uses the same source and target conversion as clipping.
                        if (!industryConfigDAL.ShowTree || documentManager.CurrentDocument == null) break;
                        documentManager.CopyPage(treeShowUserCtrl.SourceDocId - 1, treeShowUserCtrl.TargetDocId - 1,
                            treeShowUserCtrl.SourcePageId, treeShowUserCtrl.TargetPageId);
                        break;
                    }
                // Pop runs the pending command on the pages selected in the viewer. On success
                // ResetFunctionEx ends selection mode. On failure, with nothing selected, or after
                // a cancelled confirmation, the pending type stays, so the user can change the
                // selection and confirm again.
                case MenuOPTypeEnum.Pop:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        if (WaitPageSelMenuType == MenuOPTypeEnum.DeletePage)
                        {
                            if(!documentManager.DeletePage(imageViewer.GetSelectPageNos(), imageViewer.PageNo))
                            {
                                WaitPageSelMenuType = MenuOPTypeEnum.DeletePage;
                                break;
                            }
                            ResetFunctionEx();
                        }
                        else if (WaitPageSelMenuType == MenuOPTypeEnum.RotationAnticlockWise90
                            || WaitPageSelMenuType == MenuOPTypeEnum.RotationClockWise90
                            || WaitPageSelMenuType == MenuOPTypeEnum.RotationFlip)
                        {
                            if (!documentManager.PageProcess(imageViewer.GetSelectPageNos(), WaitPageSelMenuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                        }
                        else if ( WaitPageSelMenuType == MenuOPTypeEnum.BackgroundRemove
                             || WaitPageSelMenuType == MenuOPTypeEnum.ImageEnhancement
                             || WaitPageSelMenuType == MenuOPTypeEnum.RemoveImageBorder)
                        {
                            // In ImageEnMode 1 the viewer applies the enhancement itself. An
                            // OK/Cancel question is asked per operation unless
                            // NoNeedConfirmImageEn is set, and the viewer is handed the Pop
                            // command rather than the pending type. Other modes go through the
                            // manager.
                            if (industryConfigDAL.ImageEnMode == 1)
                            {
                                // With nothing selected, the pending command stays in place.
                                if (imageViewer.GetSelectPageNos().Count <= 0) break;

                                if (!industryConfigDAL.NoNeedConfirmImageEn)
                                {
                                    if (WaitPageSelMenuType == MenuOPTypeEnum.RemoveImageBorder)
                                    {
                                        if (MessageBox.Show(string.Format(UIReadIO.ReadValue("40001_00002")),
                                            UIReadIO.ReadValue("40001_00005"), MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question) == DialogResult.Cancel)
                                        {
                                            break;
                                        }
                                    }

                                    if (WaitPageSelMenuType == MenuOPTypeEnum.ImageEnhancement)
                                    {
                                        if (MessageBox.Show(string.Format(UIReadIO.ReadValue("40001_00004")),
                                            UIReadIO.ReadValue("40001_00005"), MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question) == DialogResult.Cancel)
                                        {
                                            break;
                                        }
                                    }

                                    if (WaitPageSelMenuType == MenuOPTypeEnum.BackgroundRemove)
                                    {
                                        if (MessageBox.Show(string.Format(UIReadIO.ReadValue("40001_00003")),
                                            UIReadIO.ReadValue("40001_00005"), MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question) == DialogResult.Cancel)
                                        {
                                            break;
                                        }
                                    }
                                }

                                imageViewer.ExecuteOp(menuType);

                                ResetFunctionEx();
                            }
                            else
                            {
                                if (!documentManager.PageProcess(imageViewer.GetSelectPageNos(), WaitPageSelMenuType, imageViewer.PageNo))
                                {
                                    break;
                                }
                                ResetFunctionEx();
                            }
                        }
                        else if (WaitPageSelMenuType == MenuOPTypeEnum.Negative
                            || WaitPageSelMenuType == MenuOPTypeEnum.Adjust
                            || WaitPageSelMenuType == MenuOPTypeEnum.BlackWhite
                            || WaitPageSelMenuType == MenuOPTypeEnum.BatchRotationClockWise90
                            || WaitPageSelMenuType == MenuOPTypeEnum.BatchImageRemoveImageBorder)
                        {
                            if (!documentManager.PageProcess(imageViewer.GetSelectPageNos(), WaitPageSelMenuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                        }
                        else if (WaitPageSelMenuType == MenuOPTypeEnum.PageGeometryCorrection)
                        {
                            break;
                        }
                        break;
                    }
                // Turns on NeedDrawOcr in the index panel before the viewer runs the command;
                // ResetFunctionEx turns it off again. For this type, SetCursor only records the
                // current cursor.
                case MenuOPTypeEnum.IndexZoomON:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        indexShow.NeedDrawOcr = true;
                        SetCursor(menuType);
                        imageViewer.ExecuteOp(menuType);
                        break;
                    }
                case MenuOPTypeEnum.IndexZoomOFF:
                    {
                        // Without documents the method returns at once; otherwise the current
                        // document is passed to IndexZoomCls.
                        if (documentManager.TotalDocCount <= 0) return;
                        IndexZoomCls.Process(documentManager.CurrentDocument);
                        break;
                    }
                // Rereads the settings, hands the same configuration object to the viewer and the
                // manager, and only then lets the viewer apply the command.
                case MenuOPTypeEnum.SaveSettingConfig:
                case MenuOPTypeEnum.SaveImageSettingConfig:
                case MenuOPTypeEnum.SaveOcrSettingConfig:
                case MenuOPTypeEnum.SaveViewSettingConfig:
                        {
                         
                            industryConfigDAL.ReadConfig();
                            imageViewer.industryConfigDAL = industryConfigDAL;
                            documentManager.IndustryConfigDAL = industryConfigDAL;

                            imageViewer.ExecuteOp(menuType);
                            break;
                        }
                // Creates a new AMS setup form each time and keeps it in the field so its
                // default-value request can be answered. Afterwards the host receives
                // ChangeSystemNameEvent, and the tree's root name is updated when the tree is
                // shown.
                case MenuOPTypeEnum.ScanInitSettingAMS:
                        {
                            scanInitSettingAMSFrm = new ScanInitSettingAMSFrm();
                            scanInitSettingAMSFrm.Init(documentManager);
                            scanInitSettingAMSFrm.ReadDefaultValueEvent -= new VoidEventHandler(scanInitSettingAMSFrm_ReadDefaultValueEvent);
                            scanInitSettingAMSFrm.ReadDefaultValueEvent += new VoidEventHandler(scanInitSettingAMSFrm_ReadDefaultValueEvent);
                            scanInitSettingAMSFrm.ShowDialog();
                            if (ChangeSystemNameEvent != null)
                            {
                                ChangeSystemNameEvent();
                            }
                            if (!industryConfigDAL.ShowTree)
                            {
                                break;
                            }
                            treeShowUserCtrl.UpdateRootName();
                            break;
                        }
                case MenuOPTypeEnum.SetDefaultValue:
                        {
                            // With URL login outside AMS mode, only the login dialog appears.
                            // Otherwise the set-default-value flag is written and the admin form
                            // opens, with its default-value requests answered by reading the
                            // device.
                            if (industryConfigDAL.LoginByURL && !industryConfigDAL.IsAMSScan)
                            {
                                SystemLoginFrm systemLoginFrm = new SystemLoginFrm();
                                systemLoginFrm.ShowDialog();
                                break;
                            }
                            industryConfigDAL.WriteIsSetDefaultValue(true);
                            industryConfigDAL.IsSetDefaultValue = true;
                            defaultValueFrm = new SystemAdminUserCtrl.Mainfrm();
                            defaultValueFrm.ReadDefaultValueEvent += new VoidEventHandler(defaultValueFrm_ReadDefaultValueEvent);
                            defaultValueFrm.ShowDialog();
                            break;
                        }
                case MenuOPTypeEnum.ScannerSetup:
                        {
                            // Opens the scanner driver's setup dialog.
                            twControl.ShowSetupDialogSourceEx();
                            break;
                        }
                case MenuOPTypeEnum.ScanInitSetting:
                        {
                            // On OK, the layout is rebuilt from the saved settings.
                            ScanInitSettingFrm scanInitSettingFrm = new ScanInitSettingFrm();
                            if (scanInitSettingFrm.ShowDialog() == DialogResult.OK)
                            {
                                ResetUI();
                            }
                            break;
                        }
                case MenuOPTypeEnum.AdvancedScan:
                        {
                            // AdvancedScan and NormalScan store "0" or "1" and rebuild the toolbar
                            // and menu for the chosen mode.
                            industryConfigDAL.NormalScan = false;
                            industryConfigDAL.WriteNormalScan("0");
                            toolBar.InitEx(industryConfigDAL);
                            userMenu.Init(industryConfigDAL);
                            break;
                        }
                case MenuOPTypeEnum.NormalScan:
                        {
                            industryConfigDAL.NormalScan = true;
                            industryConfigDAL.WriteNormalScan("1");
                            toolBar.InitEx(industryConfigDAL);
                            userMenu.Init(industryConfigDAL);
                            break;
                        }
                case MenuOPTypeEnum.UpdateLicense:
                        {
                            // The external program runs visibly and blocks the UI until it exits;
                            // the manager then reloads the licence.
                            RunExe(CommonPath.GetSystemRegFile(),"", true, false);
                            documentManager.RefreshLicense();
                            break;
                        }
                case MenuOPTypeEnum.SystemAdmin:
                        {
                            RunExe(CommonPath.GetSystemAdminFile(), "", true, false);
                            documentManager.RefreshLicense();
                            break;
                        }
                case MenuOPTypeEnum.MultiLanguage:
                        {
                            // On Yes, the configuration is reread and every caption is reloaded in
                            // the new language.
                            MulLanForm mulLanForm = new MulLanForm();
                            if (mulLanForm.ShowDialog() == DialogResult.Yes)
                            {
                                industryConfigDAL.ReadConfig();
                                ShowCaption();
                            }
                            break;
                        }
                case MenuOPTypeEnum.ShowAboutBox:
                        {
                            AboutFrm aboutFrm = new AboutFrm();
                            aboutFrm.ShowDialog();
                            break;
                        }
                case MenuOPTypeEnum.UserManual:
                {
                    // Opens the manual with its associated program, only when the resolved file
                    // exists.
                    if(File.Exists(CommonPath.GetUserManual(industryConfigDAL.UserManual)))
                    {
                        System.Diagnostics.Process.Start(CommonPath.GetUserManual(industryConfigDAL.UserManual));
                    }
                    break;
                }
                case MenuOPTypeEnum.StartSaveProgressUI:
                        {
                            StartSaveProgressUI();
                            break;
                        }
                case MenuOPTypeEnum.EndSaveProgressUI:
                        {
                            EndProgressUI();
                            break;
                        }
                case MenuOPTypeEnum.ChangeOrgCode:
                        {
                            OrgCodeFrm orgCodeFrm = new OrgCodeFrm();
                            orgCodeFrm.Init(documentManager);
                            orgCodeFrm.ShowDialog();
                            break;
                        }
                // Runs only when the host subscribes to CloseEvent. After the splitter position is
                // saved, CloseAfterSave sends the output file list through SaveCloseEvent without
                // asking; otherwise the user confirms with Yes/No before CloseEvent is raised.
                case MenuOPTypeEnum.Close:
                    if (CloseEvent != null)
                    {
                        SaveUIMode();
                        if (industryConfigDAL.CloseAfterSave)
                        {
                            if (SaveCloseEvent != null)
                            {
                                SaveCloseEvent(GetOutputFileList());
                            }
                        }
                        else
                        {
                            if (MessageBox.Show(UIReadIO.ReadValue("40001_00053"),
                                        UIReadIO.ReadValue("00001_00298"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                CloseEvent();
                            }
                        }                      
                    }
                    break;
                // Image cleanup follows the rotation pattern for modes 2 and 3. In mode 1, a
                // multi-page view waits for a selection confirmed through Pop. A single-page view,
                // or any other mode, lets the viewer run the command directly.
                case MenuOPTypeEnum.BackgroundRemove:
                case MenuOPTypeEnum.ImageEnhancement:
                case MenuOPTypeEnum.RemoveImageBorder:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 2)
                        {
                            if (!documentManager.PageProcess(imageViewer.GetDisplayPageNo(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 3)
                        {
                            if (!documentManager.PageProcess(documentManager.CurrentDocument.GetPageNoList(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 1
                            && imageViewer.ViewMode != (int)PageNoViewModeTypic.Single)
                        {
                            PrepareSelectPage(menuType);
                            break;
                        }
                        imageViewer.ExecuteOp(menuType);
                        break;
                    }
                // Uses the same mode handling as image cleanup.
                case MenuOPTypeEnum.Negative:
                case MenuOPTypeEnum.Adjust:
                case MenuOPTypeEnum.BlackWhite:
                case MenuOPTypeEnum.BatchRotationClockWise90:
                case MenuOPTypeEnum.BatchImageRemoveImageBorder:
                    {
                        if (!NeedHasOperation())
                        {
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 2)
                        {
                            if (!documentManager.PageProcess(imageViewer.GetDisplayPageNo(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 3)
                        {
                            if (!documentManager.PageProcess(documentManager.CurrentDocument.GetPageNoList(), menuType, imageViewer.PageNo))
                            {
                                break;
                            }
                            ResetFunctionEx();
                            break;
                        }
                        if (industryConfigDAL.ImageEnMode == 1
                            && imageViewer.ViewMode != (int)PageNoViewModeTypic.Single)
                        {
                            PrepareSelectPage(menuType);
                            break;
                        }
                        // The viewer has no negative and no command for every page: the document
                        // manager does them, on the shown page or on all pages of the document.
                        if (menuType == MenuOPTypeEnum.Negative || menuType == MenuOPTypeEnum.BatchRotationClockWise90
                            || menuType == MenuOPTypeEnum.BatchImageRemoveImageBorder)
                        {
                            if (documentManager.PageProcess(menuType == MenuOPTypeEnum.Negative ? imageViewer.GetDisplayPageNo()
                                : documentManager.CurrentDocument.GetPageNoList(), menuType, imageViewer.PageNo))
                            {
                                ResetFunctionEx();
                            }
                            break;
                        }
                        // Adjust and BlackWhite reach this point and are run by the viewer.
                        imageViewer.ExecuteOp(menuType);
                        break;
                    }
                case MenuOPTypeEnum.ResetView:
                {
                    imageViewer.ExecuteOp(menuType);
                    break;
                }
                // Any other command is handed to the viewer.
                default:
                    {
                        imageViewer.ExecuteOp(menuType);
                        break;
                    }
            }
            
        }

        /// <summary>
        /// Fills the admin form's defaults from the scanner, only when device information could be
        /// read.
        /// </summary>
        private void defaultValueFrm_ReadDefaultValueEvent()
        {
            if (ReadDeviceInfo())
            {
                defaultValueFrm.RefreshDefaultValue();
            }
        }

        private void scanInitSettingAMSFrm_ReadDefaultValueEvent()
        {
            if (ReadDeviceInfo())
            {
                scanInitSettingAMSFrm.RefreshDefaultValue();
            }
        }

        /// <summary>
        /// Returns true only when the scanner session opens (or, if that fails, the user picks a
        /// source) and SetDeviceInfo then succeeds. Example: the session fails, the user picks a
        /// source, and SetDeviceInfo fails, giving false.
        /// </summary>
        private bool ReadDeviceInfo()
        {
            bool flag = false;
            if (twControl.OpenSession() == true)
            {
                flag = true;
            }
            else if (twControl.UserSelectSource() == true)
            {
                flag = true;
            }
            if (flag)
            {
                if (twControl.SetDeviceInfo() == true)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Called when the viewer finishes a selection; it acts on the pending command rather than
        /// on a new one.
        /// </summary>
        private void imageViewer_PageSelectedEndChangedEvent()
        {
            switch (WaitPageSelMenuType)
            {
                case (MenuOPTypeEnum.SplitDocument):
                    {
                        // Splits the document at the selected pages. Selection mode ends only if
                        // the split succeeds.
                        if (documentManager.SplitDocument(imageViewer.GetSelectPageNos()))
                        {
                            ResetFunctionEx();
                        }
                        break;
                    }
                case (MenuOPTypeEnum.MergeDocument):
                    {
                        documentManager.MergeDocument();
                        break;
                    }
                case MenuOPTypeEnum.SaveDocument:
                    {
                        documentManager.SaveDocument();
                        break;
                    }
                case MenuOPTypeEnum.BatchSaveDocument:
                    {
                        documentManager.BatchSaveDocument();
                        break;
                    }
                case MenuOPTypeEnum.FirstDocument:
                    {
                        documentManager.ChangDocNo(1);
                        break;
                    }
                case MenuOPTypeEnum.PreviousDocument:
                    {
                        documentManager.ChangDocNo(documentManager.CurrentDocIndex);
                        break;
                    }
                case MenuOPTypeEnum.NextDocument:
                    {
                        documentManager.ChangDocNo(documentManager.CurrentDocIndex + 2);
                        break;
                    }
                case MenuOPTypeEnum.LastDocument:
                    {
                        documentManager.ChangDocNo(documentManager.TotalDocCount);
                        break;
                    }
                case MenuOPTypeEnum.StepSkip:
                    {
                        int tmpCurrentDocNo = documentManager.CurrentDocIndex + 1;
                        documentManager.ChangDocNo(tmpCurrentDocNo);
                        break;
                    }
                case MenuOPTypeEnum.DeletePage:
                    {
                        // Deletion runs only if EventManager allows a single-page event for the
                        // current mode. After a successful delete, selection mode stays while
                        // pages remain so more can be picked; it ends only when the document
                        // becomes empty.
                        if (EventManager.CheckSinglePageEvent(WaitPageSelMenuType, industryConfigDAL.ImageEnMode)
                            && documentManager.DeletePage(imageViewer.GetSelectPageNos(), imageViewer.PageNo))
                        {
                            if (documentManager.CurrentDocument != null && documentManager.CurrentDocument.PageCount > 0)                        
                            {
                                return;
                            }
                            ResetFunctionEx();
                        }
                        break;
                    }
                case MenuOPTypeEnum.IndexZoomOFF:
                    {
                        if (documentManager.TotalDocCount <= 0) return;
                        IndexZoomCls.Process(documentManager.CurrentDocument);
                        break;
                    }
                case MenuOPTypeEnum.Close:
                    if (CloseEvent != null)
                    {
                        SaveUIMode();
                        if (industryConfigDAL.CloseAfterSave)
                        {
                            if (SaveCloseEvent != null)
                            {
                                SaveCloseEvent(GetOutputFileList());
                            }
                        }
                        else
                        {
                            if (MessageBox.Show(UIReadIO.ReadValue("40001_00053"),
                                    UIReadIO.ReadValue("00001_00298"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                CloseEvent();
                            }
                        }                      
                    }
                    break;
                case MenuOPTypeEnum.ShowAboutBox:
                    {
                        AboutFrm aboutFrm = new AboutFrm();
                        aboutFrm.ShowDialog();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// 将影响处理事件进行缓存，根据选择的影像进行处理影响
        /// </summary>
        /// <param name="menuType"></param>
        private void PrepareSelectPage(MenuOPTypeEnum menuType)
        {
            // The pending type is stored before the viewer switches mode, so any selection event
            // the viewer raises, even during ExecuteOp, already sees it.
            WaitPageSelMenuType = menuType;
            SetCursor(menuType);
            imageViewer.ExecuteOp(menuType);
        }

        /// <summary>
        /// Quotes one command-line argument so the standard Windows parser reads it back unchanged.
        /// Backslashes before a quote are doubled and the quote is escaped; trailing backslashes
        /// are doubled so they do not escape the closing quote. Examples: a"b gives "a\"b", C:\dir\
        /// gives "C:\dir\\", and null or empty gives "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "\"\"";
            }
            string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }

        /// <summary>
        /// Starts a program directly, not through the shell, with CreateNoWindow set; WindowStyle
        /// follows Hidden. Waiting blocks the calling UI thread until the program exits. A failure
        /// to start is swallowed, so callers cannot tell whether the program ran.
        /// </summary>
        private void RunExe(string Path, string Arguments, bool WaitForExit, bool Hidden)
        {
            System.Diagnostics.ProcessStartInfo si = null;  //初始化ProcessStartInfo
            System.Diagnostics.Process p = null;
            try
            {

                si = new System.Diagnostics.ProcessStartInfo( Path);
                si.Arguments = Arguments; //参数
                if (Hidden)
                {
                    si.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;// 后台
                }
                else
                {
                    si.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                }

                p = new System.Diagnostics.Process();
                si.CreateNoWindow = true;

                si.UseShellExecute = false;
                p.StartInfo = si;
                p.Start();
                if (WaitForExit)
                {
                    p.WaitForExit();
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion 菜单外部使用

        #region 扫描影像回调事件
        /// <summary>
        /// Called once the scanner finishes. In insert mode, all collected images are now added at
        /// the first selected page in one call; scan and rescan have already stored each page as it
        /// arrived. The finally block always resets, which also deletes the collected files.
        /// </summary>
        private void twControl_OnEndTransfers()
        {
            try
            {
                switch (this.SystemScanMode)
                {
                    case ScanModeInsert:
                        if (imageViewer.GetSelectPageNos().Count <= 0)
                        {
                            break;
                        }
                        int insertIndex = imageViewer.GetSelectPageNos()[0];
                        documentManager.BatchInsertPage(InsertScanImages, insertIndex, 0);
                        break;
                    case ScanModeScan:
                        break;
                    case ScanModeReScan:
                        break;
                    default:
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
        /// Import path. For a rescan with an XML file, that file's document type becomes the
        /// default and is shown first. After preparation, the single given file is imported and
        /// deleted right after the import call; without it, acquisition starts with argument 1.
        /// Tree redraw is suspended around this only when IsRefreshTree is false.
        /// </summary>
        private void ImportScanEvent()
        {
            try
            {
                ShowDebug("Start ImportScanEvent");
                if (IsRescamSI && xmlFilePath != null && xmlFilePath.Length > 0 && File.Exists(xmlFilePath))
                {
                    XmlTypeDocument tagetDoc = new XmlTypeDocument();
                    tagetDoc.LoadXML(xmlFilePath);
                    // Looks the type up in the catalogue by its English name and marks it as the
                    // default.
                    docTypeRequest.DMSDocType.DocTypeName(tagetDoc.DocType.Name.NameEng).IsDefault = true;
                    DocTypeChangedEvent(docTypeRequest.DMSDocType.DocTypeName(tagetDoc.DocType.Name.NameEng));
                }
                // A failed preparation returns without importing; the finally block still runs.
                if (!PrepareScanOrImport())
                {
                    ShowDebug("Fail to ImportScanEvent");
                    return;
                }
                if (!industryConfigDAL.IsRefreshTree)
                {
                    treeShowUserCtrl.BeginUpdateTree();
                }

                ShowDebug(" Start this.twControl.StartMemoryAcquisition(1);");
                if (IsRescamSI && imageFilePath != null && imageFilePath.Length > 0 && File.Exists(imageFilePath))
                {
                    List<string> files = new List<string>();
                    files.Add(imageFilePath);
                    twControl.StartImportFiles(1, files);
                    if (File.Exists(imageFilePath))
                    {
                        File.Delete(imageFilePath);
                    }
                }
                else
                {
                    twControl.StartMemoryAcquisition(1);
                }
                ShowDebug(" End this.twControl.StartMemoryAcquisition(1);");
            }
            finally
            {
                if (industryConfigDAL.IsRefreshTree == false)
                {
                    treeShowUserCtrl.EndUpdateTree();
                }
            }
        }

        /// <summary>
        /// Device scan. Tree redraw is suspended around preparation and acquisition when
        /// IsRefreshTree is false, and a failed preparation returns before acquisition starts.
        /// </summary>
        private void StartScanEvent()
        {
            try
            {
                if (industryConfigDAL.IsRefreshTree == false)
                {
                    treeShowUserCtrl.BeginUpdateTree();
                }
                if (!PrepareScanOrImport())
                {
                    return;
                }
                twControl.StartMemoryAcquisition(0);
            }
            finally
            {
                if (industryConfigDAL.IsRefreshTree == false)
                {
                    treeShowUserCtrl.EndUpdateTree();
                }
            }
        }

        private void StopScanEvent()
        {
            twControl.StopScan();
        }

        /// <summary>
        /// Rereads the configuration, forcing append mode when offline or without document types;
        /// any error there is ignored. It then sets the first target image path on twControl for
        /// the current mode. Returns false, so no scan starts, when a mode needs a selected page
        /// and none is selected, or when no current document exists.
        /// </summary>
        private bool PrepareScanOrImport()
        {
            try
            {
                RefreshConfigFile();
                if ( this.industryConfigDAL.ApplicationType == ApplicationType.OfflineSystem
                    || this.documentManager.DocTypeRequest.TotalDocType() == 0)
                {
                    this.industryConfigDAL.AppendScan = true;
                    this.industryConfigDAL.WriteAppendScan(true);
                }
            }
            catch
            {
            }

            twControl.SystemScanMode = SystemScanMode;
            int currentPageNo = 1;
            switch (SystemScanMode)
            {
                case ScanModeScan:
                    twControl.SystemScanMode = SystemScanMode;
                    // Append mode continues the current document at the next page (4 pages give
                    // page 5), creating a document when none exists. Otherwise every scan starts a
                    // new document at page 1.
                    if (industryConfigDAL.AppendScan)
                    {
                        if (documentManager.TotalDocCount <= 0)
                        {
                            documentManager.CreateNewDocument();
                            currentPageNo = 1;
                        }
                        else
                        {
                            currentPageNo = documentManager.CurrentDocument.PageCount + 1;
                        }
                    }
                    else
                    {
                        documentManager.CreateNewDocument();
                        currentPageNo = 1;
                    }
                    // If no current document exists even after creation, the scan does not start.
                    if (documentManager.CurrentDocument == null) return false;
                    twControl.TransferFile = CommonPath.GetImagePagePath(documentManager.CurrentDocument.DocLocation, currentPageNo, industryConfigDAL.PageLen, industryConfigDAL.GetScanImageFormat());
                    break;
                case ScanModeInsert:
                    twControl.SystemScanMode = SystemScanMode;
                    // Insert and rescan start from the first selected page, each with its own path
                    // variant.
                    if (imageViewer.GetSelectPageNos().Count <= 0)
                    {
                        return false;
                    }
                    currentPageNo = imageViewer.GetSelectPageNos()[0];
                    if (documentManager.CurrentDocument == null) return false;
                    twControl.TransferFile = CommonPath.GetImagePagePathForINS(documentManager.CurrentDocument.DocLocation, currentPageNo, industryConfigDAL.PageLen, industryConfigDAL.GetScanImageFormat());
                    break;
                case ScanModeReScan:
                    twControl.SystemScanMode = SystemScanMode;
                    if (imageViewer.GetSelectPageNos().Count <= 0)
                    {
                        return false;
                    }
                    currentPageNo = imageViewer.GetSelectPageNos()[0];
                    if (documentManager.CurrentDocument == null) return false;
                    twControl.TransferFile = CommonPath.GetImagePagePathForRES(documentManager.CurrentDocument.DocLocation, currentPageNo, industryConfigDAL.PageLen, industryConfigDAL.GetScanImageFormat());
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Creates the configuration from the system INI file when none exists, then rereads it.
        /// </summary>
        private void RefreshConfigFile()
        {
            if (this.industryConfigDAL == null)
            {
                this.industryConfigDAL = new IndustryConfigDAL(CommonPath.GetSystemConfigIni());
            }
            this.industryConfigDAL.ReadConfig();
        }

        private void EditScanProfileEvent()
        {
            twControl.TwainProfileSet();
        }
        #endregion

        #region 软件内部调用

        private void toolBar_ScanProfileChangedEvent(int type, object value)
        {

        }


        /// <summary>
        /// Passes viewer zoom changes to the index panel, with the page and rectangle.
        /// </summary>
        private void imageViewer_ZoonChangedEvent(int pageNo, int left, int top, int width, int height)
        {
            indexShow.ZoonChangedEvent(pageNo, left, top, width, height);
        }

        /// <summary>
        /// Passes OCR requests from the viewer's pop-up menu to the index panel, with language,
        /// rectangle and field name.
        /// </summary>
        private void imageViewer_PopMenuOCRChangedEvent(int pageNo, int ocrLan, int left, int top, int width, int height, string fielName)
        {
            indexShow.PopMenuOCRChangedEvent(pageNo, ocrLan, left, top, width, height, fielName);
        }
        #endregion

        /// <summary>
        /// 采集影像文件，将文件插入到当前扫描文档中，并同步xml相关条码信息
        /// </summary>
        /// <param name="imageFile"></param>
        /// <param name="documentInfoXml"></param>
        /// <param name="isSplitDocument"></param>
        private void DoProcessMemoryAsFileData(string imageFile, string documentInfoXml, int isSplitDocument)
        {
            // Called by the scanner for each delivered page. isSplitDocument values 0, 3 and 4 put
            // the page into the current document according to the scan mode. Other values start a
            // new document: 2 discards the image, and -1 keeps the new document only if it gets
            // indexed and a split rule fires, merging it back otherwise. After each page,
            // twControl's TransferFile names where the next page will go.
            try
            {
                bool isValidDocument = false;
                // A page may arrive before any document exists, so one is created first.
                if (documentManager.TotalDocCount == 0)
                {
                    documentManager.CreateNewDocument();
                }
                // On the first page of a rescan with an XML file, field contents are copied by
                // position from that file into the current document. The XML is then deleted, and
                // the document info is written and shown.
                if (documentManager.CurrentDocument.PageCount == 0 && IsRescamSI
                    && xmlFilePath != null && xmlFilePath.Length > 0 && File.Exists(xmlFilePath))
                {
                    XmlTypeDocument tagetDoc = new XmlTypeDocument();
                    tagetDoc.LoadXML(xmlFilePath);
                    for (int j = 0; j < documentManager.CurrentDocument.Fields.Count; j++)
                    {
                        documentManager.CurrentDocument.Fields.ItemByIndex(j).Content = tagetDoc.Fields.ItemByIndex(j).Content;
                    }
                    if (File.Exists(xmlFilePath))
                    {
                        File.Delete(xmlFilePath);
                    }
                    documentManager.CurrentDocument.OutPutToXml(CommonPath.GetDocumentInfoPath(documentManager.CurrentDocument.DocLocation));
                    indexShow.ShowDocument(documentManager.CurrentDocument, documentManager.TotalDocCount, documentManager.CurrentDocIndex);
                }

                // Values 0, 3 and 4 all add the page to the current document.
                switch (isSplitDocument)
                {
                    case 0:
                    case 3:
                    case 4:     // 作为新的一页添加到当前文档后面
                        {
                            int insertIndex = 0;
                            switch (this.SystemScanMode)
                            {
                                // Scan mode appends the page and points the next transfer past the
                                // new last page: after the 5th page, the next file is for page 6.
                                case ScanModeScan:
                                    documentManager.AddPage(imageFile);
                                    twControl.TransferFile = CommonPath.GetImagePagePath(documentManager.CurrentDocument.DocLocation,
                                        documentManager.CurrentDocument.PageCount + 1, industryConfigDAL.PageLen,
                                        industryConfigDAL.GetScanImageFormat());
                                    break;
                                // Insert mode only gathers files; the insertion happens when
                                // transfers end. With first selected page 3, the following names
                                // are for 4, then 5, so the files stay in sequence.
                                case ScanModeInsert:
                                    if (imageViewer.GetSelectPageNos().Count <= 0)
                                    {
                                        break;
                                    }
                                    if (InsertScanImages == null)
                                    {
                                        InsertScanImages = new List<string>();
                                        InsertScanImages.Clear();
                                    }
                                    InsertScanImages.Add(imageFile);
                                    insertIndex = imageViewer.GetSelectPageNos()[0];

                                    insertReScanCount++;
                                    twControl.TransferFile = CommonPath.GetImagePagePathForINS(documentManager.CurrentDocument.DocLocation,
                                        insertIndex + insertReScanCount, industryConfigDAL.PageLen,
                                        industryConfigDAL.GetScanImageFormat());
                                    break;
                                case ScanModeReScan:
                                    // Rescan replaces the selected pages in order. With selection
                                    // [2, 5], the first page replaces 2 and the next target
                                    // becomes 5; the second replaces 5; any further page is
                                    // ignored because the count has reached the selection size.
                                    if (imageViewer.GetSelectPageNos().Count <= insertReScanCount)
                                    {
                                        break;
                                    }
                                    int updateIndex = imageViewer.GetSelectPageNos()[insertReScanCount];
                                    documentManager.UpdatePage(imageFile, updateIndex);
                                    insertReScanCount++;
                                    if (imageViewer.GetSelectPageNos().Count > insertReScanCount)
                                    {
                                        updateIndex = imageViewer.GetSelectPageNos()[insertReScanCount];
                                        twControl.TransferFile = CommonPath.GetImagePagePathForRES(documentManager.CurrentDocument.DocLocation,
                                                updateIndex, industryConfigDAL.PageLen, industryConfigDAL.GetScanImageFormat());
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // The return skips the final TransferFile assignment, since each mode
                            // above set its own; the finally block still refreshes the tree.
                            return;
                        }
                    // Any other split value starts a new document for this page.
                    default:
                        {
                            documentManager.CreateNewDocument();
                            // Value 2 deletes the image, so the new document gets no page from it;
                            // other values add the page.
                            if (isSplitDocument == 2)
                            {
                                File.Delete(imageFile);
                            }
                            else
                            {
                                documentManager.AddPage(imageFile);
                            }
                            // A barcode XML from the scanner, when present, fills the index.
                            // Failing that, and except for value 2, automatic indexing is tried.
                            if (File.Exists(documentInfoXml))
                            {
                                isValidDocument = documentManager.SynsBarcodeXmlToDcument(documentInfoXml);
                            }
                            if (!isValidDocument && isSplitDocument != 2)
                            {
                                isValidDocument = documentManager.AutoIndexDocument();
                            }
                            // With value -1, a page that could not be indexed is merged into the
                            // previous document and the scan continues there.
                            if (!isValidDocument && isSplitDocument == -1)
                            {
                                documentManager.MergeDocument();
                                twControl.TransferFile = CommonPath.GetImagePagePath(documentManager.CurrentDocument.DocLocation,
                                documentManager.CurrentDocument.PageCount + 1, industryConfigDAL.PageLen,
                                industryConfigDAL.GetScanImageFormat());
                                return;
                            }
                            // A valid document is matched against existing ones, with splitting
                            // allowed only for the duration of this call.
                            if (isValidDocument)
                            {
                                documentManager.isAllowSplitDoc = true;
                                documentManager.RefreshLookupDocument();
                                documentManager.isAllowSplitDoc = false;
                            }

                            bool isDocTypeChanged = false;
                            // For value -1, document-type split rules are checked in order, and
                            // the first one whose conditions match changes the document's type.
                            if (isValidDocument && isSplitDocument == -1
                                    && documentManager.CurrentDocument.DocType.IsDocTypeSplitRuleBase
                                        && documentManager.CurrentDocument.DocType.DocTypeSplitRules.Count > 0)
                            {
                                isDocTypeChanged = false;
                                DocType tmpDocType = documentManager.CurrentDocument.DocType;

                                DocTypeSplitRules docTypeSplitRules = tmpDocType.DocTypeSplitRules;
                                DocTypeSplitRule docTypeSplitRule = null;

                                for (int i = 0; i < docTypeSplitRules.Count; i++)
                                {
                                    docTypeSplitRule = docTypeSplitRules.ItemByIndex(i);
                                    if (CheckIndexRule(docTypeSplitRule.IndexConditionRules,
                                                documentManager.CurrentDocument))
                                    {
                                        isDocTypeChanged = true;
                                        break;
                                    }
                                }

                                // Applies the matched rule's DocTypeName, carrying index values
                                // forward when the current type requests it.
                                if (isDocTypeChanged)
                                {
                                    ChangeDocTypeName(documentManager.CurrentDocument, docTypeSplitRule.DocTypeName,
                                            documentManager.CurrentDocument.DocType.IsCarryForwardIndex);
                                }
                            }

                            // If no type change applied, a page split rule with conditions can
                            // still make this page start a new document.
                            if (isValidDocument && !isDocTypeChanged && isSplitDocument == -1
                                    && documentManager.CurrentDocument.DocType.IsIndexSplitPage
                                        && documentManager.CurrentDocument.DocType.PageSplitRule.Count > 0)
                            {
                                DocType tmpDocType = documentManager.CurrentDocument.DocType;

                                IndexConditionRules indexConditionRules = tmpDocType.PageSplitRule.IndexConditionRules;

                                isDocTypeChanged = CheckIndexRule(indexConditionRules, documentManager.CurrentDocument);
                            }

                            // When neither rule fired, the new document is merged back and the
                            // scan continues in it.
                            if (!isDocTypeChanged && isSplitDocument == -1)
                            {
                                documentManager.MergeDocument();
                                twControl.TransferFile = CommonPath.GetImagePagePath(documentManager.CurrentDocument.DocLocation,
                                documentManager.CurrentDocument.PageCount + 1, industryConfigDAL.PageLen,
                                industryConfigDAL.GetScanImageFormat());
                                return;
                            }

                            // A kept document is written to its info XML and shown in the index
                            // panel.
                            documentManager.CurrentDocument.OutPutToXml(CommonPath.GetDocumentInfoPath(documentManager.CurrentDocument.DocLocation));
                            indexShow.ShowDocument(documentManager.CurrentDocument,
                                    documentManager.TotalDocCount, documentManager.CurrentDocIndex);

                            break;
                        }
                }
            }
            finally
            {
                // The tree refreshes after every page, including after the early returns.
                if (treeShowUserCtrl != null)
                {
                    treeShowUserCtrl.UpdateDocumentInfo();
                }
            }
            // After a new document is kept, the next page goes to the page after its last one: a
            // one-page document gives page 2, or page 1 when value 2 discarded the image.
            twControl.TransferFile = CommonPath.GetImagePagePath(documentManager.CurrentDocument.DocLocation,
                documentManager.CurrentDocument.PageCount + 1, industryConfigDAL.PageLen,
                industryConfigDAL.GetScanImageFormat());
        }

        /// <summary>
        /// Every AND-related rule must match, and if any OR-related rules exist, at least one of
        /// them must match too. Example: AND rule A matches, OR rule B fails and OR rule C matches,
        /// giving true. A null or empty rule set gives false; fields are looked up by name.
        /// </summary>
        private bool CheckIndexRule(IndexConditionRules indexConditionRules, XmlTypeDocument docInfo)
        {
            bool isSuccess = false;
            if (indexConditionRules == null || indexConditionRules.Count <= 0) return isSuccess;

            isSuccess = true;
            List<IndexConditionRule> tmpIndexConditionRules = indexConditionRules.ItemsByAndRelation();
            for (int j = 0; j < tmpIndexConditionRules.Count; j++)
            {
                IndexConditionRule indexConditionRule = tmpIndexConditionRules[j];

                if (!IsMatchIndexRule(indexConditionRule, docInfo.Fields.Item(indexConditionRule.FieldName)))
                {
                    isSuccess = false;
                    return isSuccess;
                }
            }

            // OR rules are evaluated only after every AND rule has matched.
            tmpIndexConditionRules = indexConditionRules.ItemsByOrRelation();

            if (tmpIndexConditionRules.Count > 0)
            {
                isSuccess = false;
            }
            for (int j = 0; j < tmpIndexConditionRules.Count; j++)
            {
                IndexConditionRule indexConditionRule = tmpIndexConditionRules[j];
                if (IsMatchIndexRule(indexConditionRule, docInfo.Fields.Item(indexConditionRule.FieldName)))
                {
                    isSuccess = true;
                    return isSuccess;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// A field with empty content never matches. OptionValue holds alternatives separated by
        /// '|', and any one of them is enough: content 150 with GreaterThan "200|100" fails on 200
        /// and matches on 100. Text checks ignore case. Ordering checks apply only to number and
        /// date fields, and any conversion error ends in false.
        /// </summary>
        private bool IsMatchIndexRule(IndexConditionRule indexConditionRule, Field field)
        {
            bool isSuccess = false;
            if (field == null || field.Content == null || field.Content.ToString().Length <= 0) return isSuccess;

            List<string> tmpValues = new List<string>();
            tmpValues.AddRange(indexConditionRule.OptionValue.Split('|'));
            try
            {
                switch (indexConditionRule.Condition)
                {
                    case FieldCondition.Contain:
                        foreach (string value in tmpValues)
                        {
                            // Contain compares upper-cased copies, so case is ignored.
                            isSuccess = field.Content.ToString().ToUpper().Contains(value.ToUpper());
                            if (isSuccess)
                            {
                                return isSuccess;
                            }
                        }
                        break;
                    case FieldCondition.Equal:
                        foreach (string value in tmpValues)
                        {
                            isSuccess = field.Content.ToString().Equals(value, StringComparison.OrdinalIgnoreCase);
                            if (isSuccess)
                            {
                                return isSuccess;
                            }
                        }
                        break;
                    case FieldCondition.StartWith:
                        foreach (string value in tmpValues)
                        {
                            isSuccess = field.Content.ToString().StartsWith(value, StringComparison.OrdinalIgnoreCase);
                            if (isSuccess)
                            {
                                return isSuccess;
                            }
                        }
                        break;
                    case FieldCondition.EndWith:
                        foreach (string value in tmpValues)
                        {
                            isSuccess = field.Content.ToString().EndsWith(value, StringComparison.OrdinalIgnoreCase);
                            if (isSuccess)
                            {
                                return isSuccess;
                            }
                        }
                        break;
                    case FieldCondition.GreaterThan:
                        if (field.FieldType != (int)IndexTypeEnum.DateIndex
                            && field.FieldType != (int)IndexTypeEnum.NumberIndex)
                        {
                            isSuccess = false;
                        }
                        else
                        {
                            foreach (string value in tmpValues)
                            {
                                if (field.FieldType == (int)IndexTypeEnum.NumberIndex)
                                {
                                    // Number contents are parsed as Int32. Decimals or
                                    // out-of-range values throw and end in the catch.
                                    isSuccess = Convert.ToInt32(field.Content.ToString()) > Convert.ToInt32(value);
                                    if (isSuccess)
                                    {
                                        return isSuccess;
                                    }
                                }
                                if (field.FieldType == (int)IndexTypeEnum.DateIndex)
                                {
                                    isSuccess = Convert.ToDateTime(field.Content.ToString()) > Convert.ToDateTime(value);
                                    if (isSuccess)
                                    {
                                        return isSuccess;
                                    }
                                }
                            }
                        }
                        break;
                    case FieldCondition.LessThan:
                        if (field.FieldType != (int)IndexTypeEnum.DateIndex
                            && field.FieldType != (int)IndexTypeEnum.NumberIndex)
                        {
                            isSuccess = false;
                        }
                        else
                        {
                            foreach (string value in tmpValues)
                            {
                                if (field.FieldType == (int)IndexTypeEnum.NumberIndex)
                                {
                                    isSuccess = Convert.ToInt32(field.Content.ToString()) < Convert.ToInt32(value);
                                    if (isSuccess)
                                    {
                                        return isSuccess;
                                    }
                                }
                                if (field.FieldType == (int)IndexTypeEnum.DateIndex)
                                {
                                    isSuccess = Convert.ToDateTime(field.Content.ToString()) < Convert.ToDateTime(value);
                                    if (isSuccess)
                                    {
                                        return isSuccess;
                                    }
                                }
                            }
                        }
                        break;
                    case FieldCondition.EqualOrGreater:
                        if (field.FieldType != (int)IndexTypeEnum.DateIndex
                            && field.FieldType != (int)IndexTypeEnum.NumberIndex)
                        {
                            isSuccess = false;
                        }
                        else
                        {
                            foreach (string value in tmpValues)
                            {
                                if (field.FieldType == (int)IndexTypeEnum.NumberIndex)
                                {
                                    isSuccess = Convert.ToInt32(field.Content.ToString()) >= Convert.ToInt32(value);
                                    if (isSuccess)
                                    {
                                        return isSuccess;
                                    }
                                }
                                if (field.FieldType == (int)IndexTypeEnum.DateIndex)
                                {
                                    isSuccess = Convert.ToDateTime(field.Content.ToString()) >= Convert.ToDateTime(value);
                                    if (isSuccess)
                                    {
                                        return isSuccess;
                                    }
                                }
                            }
                        }
                        break;
                    case FieldCondition.EqualOrLess:
                        if (field.FieldType != (int)IndexTypeEnum.DateIndex
                            && field.FieldType != (int)IndexTypeEnum.NumberIndex)
                        {
                            isSuccess = false;
                        }
                        else
                        {
                            foreach (string value in tmpValues)
                            {
                                if (field.FieldType == (int)IndexTypeEnum.NumberIndex)
                                {
                                    isSuccess = Convert.ToInt32(field.Content.ToString()) <= Convert.ToInt32(value);
                                    if (isSuccess)
                                    {
                                        return isSuccess;
                                    }
                                }
                                if (field.FieldType == (int)IndexTypeEnum.DateIndex)
                                {
                                    isSuccess = Convert.ToDateTime(field.Content.ToString()) <= Convert.ToDateTime(value);
                                    if (isSuccess)
                                    {
                                        return isSuccess;
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch { }
            return isSuccess;
        }

        /// <summary>
        /// Replaces a document's type with another looked up by English name; a same or unknown
        /// name leaves it unchanged. The catalogue type is cloned so the catalogue entry itself is
        /// not modified. With carry-forward, fields the new type shares by name keep the old
        /// document's contents: an InvoiceNo field keeps its value, while fields new to the type
        /// take the catalogue's contents.
        /// </summary>
        private void ChangeDocTypeName(XmlTypeDocument docInfo, string docTypeName, bool isCarryForward)
        {
            if (docInfo.DocType.Name.NameEng == docTypeName) return;

            DocType tmpDocType = this.docTypeRequest.DMSDocType.DocTypeName(docTypeName);
            if (tmpDocType == null) return;

            DocType newDocType = new DocType();
            newDocType.Clone(tmpDocType);

            if (!isCarryForward)
            {
                docInfo.DocType.Clone(newDocType);
                return;
            }

            for (int i = 0; i < newDocType.Fields.Count; i++)
            {
                string fieldName = newDocType.Fields.ItemByIndex(i).FieldName;
                if (docInfo.Fields.Item(fieldName) != null)
                {
                    newDocType.Fields.ItemByIndex(i).Content = docInfo.Fields.Item(fieldName).Content;
                }
            }

            docInfo.DocType.Clone(newDocType);
        }

        /// <summary>
        /// 用户手工切换了单据类型
        /// </summary>
        /// <param name="docType"></param>
        private void indexShow_DocTypChangedEvent(DocType docType)
        {
            // A type picked by the user in the index panel is written to the configuration and
            // copied into the scanner's document type for later scans.
            documentManager.UpdateDocTypeToConfig(docType);
            twControl.ScanDocType.Clone(docType);
        }

        private void DocTypeChangedEvent(DocType docType)
        {
            // Shows type changes from the manager in the index panel.
            indexShow.ShowDocType(docType);
        }
        #region 代码拆分
        /// <summary>
        /// Returns to plain scanning: OCR drawing off, counter zeroed, default cursor, no pending
        /// command, both mode copies at ScanModeScan, collected insert files deleted from disk and
        /// the list emptied, and the viewer sent Null. File.Delete does not throw for a missing
        /// file.
        /// </summary>
        private void ResetFunctionEx()
        {
            indexShow.NeedDrawOcr = false;
            insertReScanCount = 0;
            this.Cursor = Cursors.Default;
            this.WaitPageSelMenuType = MenuOPTypeEnum.Null;
            twControl.SystemScanMode = ScanModeScan;
            SystemScanMode = ScanModeScan;
            if (InsertScanImages != null)
            {
                InsertScanImages.ForEach(item => File.Delete(item));
                InsertScanImages.Clear();
            }
            imageViewer.ExecuteOp(MenuOPTypeEnum.Null);
        }

        /// <summary>
        /// Restores the default cursors here and in the viewer without cancelling the pending
        /// command.
        /// </summary>
        private void ResetCursorColorEx()
        {
            this.Cursor = Cursors.Default;
            imageViewer.ResetCursorColorEx();
        }


        /// <summary>
        /// Each selection command that has its own cursor saves the current cursor and loads a .cur
        /// file from the cursor folder. IndexZoomON only saves the cursor, and other commands leave
        /// it unchanged. A missing file makes the Cursor constructor throw.
        /// </summary>
        private void SetCursor(MenuOPTypeEnum menuType)
        {
            switch (menuType)
            {
                case MenuOPTypeEnum.InsertScan:
                    {
                        cursorBackup = Cursor.Current;
                        this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "insert.cur"));
                        break;
                    }
                case (MenuOPTypeEnum.ReScan):
                    {
                        cursorBackup = Cursor.Current;
                        this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "rescan.cur"));
                        break;
                    }
                case (MenuOPTypeEnum.SplitDocument):
                    {
                        cursorBackup = Cursor.Current;
                        this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "split.cur"));
                        break;
                    }
                case (MenuOPTypeEnum.RotationClockWise90):
                    {
                        cursorBackup = Cursor.Current;
                        this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "rotateright.cur"));
                        break;
                    }
                case (MenuOPTypeEnum.RotationFlip):
                    {
                        cursorBackup = Cursor.Current;
                        this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "flip.cur"));
                        break;
                    }
                case (MenuOPTypeEnum.RotationAnticlockWise90):
                    {
                        cursorBackup = Cursor.Current;
                        this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "rotateleft.cur"));
                        break;
                    }
                case (MenuOPTypeEnum.DeletePage):
                    {
                        cursorBackup = Cursor.Current;
                        this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "delete.cur"));
                        break;
                    }
                case (MenuOPTypeEnum.PageInsert):
                    {
                        cursorBackup = Cursor.Current;
                        this.Cursor = new Cursor(Path.Combine(CommonPath.GetCursorPath(), "move.cur"));
                        break;
                    }
                case (MenuOPTypeEnum.IndexZoomON):
                    {
                        cursorBackup = Cursor.Current;
                        break;
                    }
            }
        }
        #endregion
    }
}
