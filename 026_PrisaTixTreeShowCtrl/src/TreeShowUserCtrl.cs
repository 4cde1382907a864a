/*
 * Wraps a docked document-type tree and connects it to a DocumentManager. Init reads the industry
 * configuration, pushes its flags and root folder into the tree, loads the document list and
 * selects the current document. After that, the host forwards document and page changes into the
 * tree. Tree clicks come back as node selections or numbered operations. The handlers first copy
 * the relevant IDs, and for some operations the copy/crop IDs or ComCode, into public properties.
 * Then they raise MenuItemClickEvent, so subscribers should read those properties inside their
 * handler.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PrisaTix.SystemFunctionLib;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.DrawUserCtrl;
using PrisaTix.Documentlib;
using PrisaTix.DocTypeMC;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.TreeShowCtrl
{
    public partial class TreeShowUserCtrl : UserControl
    {
        /// <summary>
        /// Set only by Init. Only CurrentDocIndexChanged and CurrentPageIndexChanged check it, and
        /// both do nothing until Init has run.
        /// </summary>
        public bool IsInit { get; set; }

        public TreeShowUserCtrl ()
        {
            InitializeComponent ();
        }

        public void BeginUpdateTree ()
        {
            docTypeTreeCtrl.BeginUpdateTree ();
        }

        public void EndUpdateTree ()
        {
            docTypeTreeCtrl.EndUpdateTree ();
        }

        /// <summary>
        /// ReadConfig runs before any setting is read, so the tree flags and the root folder name
        /// reflect the current configuration. The tree is then given the whole document list before
        /// the current document is selected within that list.
        /// </summary>
        public void Init (DocumentManager documentManager)
        {
            IsInit = true;
            this.documentManager = documentManager;
            this.docTypeRequest = this.documentManager.DocTypeRequest;
            this.industryConfigDAL = documentManager.IndustryConfigDAL;
            this.industryConfigDAL.ReadConfig ();
            this.docTypeTreeCtrl.IsEnableManualBatchRule = this.industryConfigDAL.ManualInputBatch;
            this.docTypeTreeCtrl.IsEnableBarcodeNamingRule = this.industryConfigDAL.EnableFieldRule;
            this.docTypeTreeCtrl.IsAMSScan = this.industryConfigDAL.IsAMSScan;
            this.docTypeTreeCtrl.InitRootPath (industryConfigDAL.FolderName, industryConfigDAL.ShowPageType);
            this.docTypeTreeCtrl.InitDocuments (documentManager.DocumentLst);
            this.docTypeTreeCtrl.CurrentDocIndexChanged (documentManager.CurrentDocument, documentManager.DocumentLst);
        }

        /// <summary>
        /// Rereads the configuration on every call, so a changed FolderName shows without a new
        /// Init. It depends on Init having already assigned industryConfigDAL.
        /// </summary>
        public void UpdateRootName ()
        {
            this.industryConfigDAL.ReadConfig ();
            docTypeTreeCtrl.UpdateRootName (industryConfigDAL.FolderName);

        }

        public void UpdateDocumentInfo ()
        {
            docTypeTreeCtrl.UpdateDocumentInfo ();
        }

        public void CurrentDocIndexChanged (XmlTypeDocument objDoc, List<XmlTypeDocument> documentLst)
        {
            if (!IsInit)
            {
                return;
            }
            docTypeTreeCtrl.CurrentDocIndexChanged (objDoc, documentLst);
        }

        public void RefreshComCode (XmlTypeDocument objDoc)
        {
            docTypeTreeCtrl.RefreshComCode (objDoc);
        }

        public void CurrentPageIndexChanged (Page page, XmlTypeDocument objDoc)
        {
            if (!IsInit)
            {
                return;
            }
            docTypeTreeCtrl.CurrentPageIndexChanged (page, objDoc);
        }

        public void ShowCaption ()
        {
            docTypeTreeCtrl.ShowCaption ();
        }

        /// <summary>
        /// Both are overwritten on every node selection, whatever the node type.
        /// </summary>
        public int DocId { get; set; }
        public int PageId { get; set; }
        /// <summary>
        /// 右键文档或者页Did
        /// </summary>
        public int SelectId { get; set; }
        /// <summary>
        /// A snapshot taken from the tree only when operation 2 (copy) or 3 (crop) fires. Between
        /// such operations these values are left as they were.
        /// </summary>
        public int SourceDocId { get; set; }
        public int SourcePageId { get; set; }
        public int TargetDocId { get; set; }
        public int TargetPageId { get; set; }

        private void GetCopyCropId ()
        {
            SourceDocId = docTypeTreeCtrl.SourceDocId;
            SourcePageId = docTypeTreeCtrl.SourcePageId;
            TargetDocId = docTypeTreeCtrl.TargetDocId;
            TargetPageId = docTypeTreeCtrl.TargetPageId;
        }

        /// <summary>
        /// Node type 0 is a document and type 1 is a page. For example, a call with (1, 5, 12)
        /// gives DocId 5, PageId 12 and SelectId 12, then raises EDITPAGE. Any other node type
        /// updates only DocId and PageId and raises nothing.
        /// </summary>
        void docTypeTreeCtrl_SelectNodeEvent (int nodeType, int docId, int pageId)
        {
            DocId = docId;
            PageId = pageId;
            switch (nodeType)
            {
                case 0:
                    SelectId = docId;
                    if (MenuItemClickEvent != null)
                    {
                        MenuItemClickEvent (MenuOPTypeEnum.EDITDOCUMENT);
                    }
                    break;
                case 1:
                    SelectId = pageId;
                    if (MenuItemClickEvent != null)
                    {
                        MenuItemClickEvent (MenuOPTypeEnum.EDITPAGE);
                    }
                    break;
            }
        }

        /// <summary>
        /// Refreshed from the tree only for operation 5, just before Syslogo is raised.
        /// </summary>
        public string ComCode { get; set; }
        /// <summary>
        /// SelectId is set first for every opType, including values outside 0–5, which raise no
        /// event. The mapping is 0 sort, 1 insert, 2 copy, 3 crop, 4 virtual file and 5 Syslogo.
        /// </summary>
        void docTypeTreeCtrl_ExecuteOPEvent (int opType, int Id)
        {
            SelectId = Id;
            switch (opType)
            {
                case 0:
                    if (MenuItemClickEvent != null)
                    {
                        MenuItemClickEvent (MenuOPTypeEnum.SORTDOCUMNET);
                    }
                    break;
                case 1:
                    if (MenuItemClickEvent != null)
                    {
                        MenuItemClickEvent (MenuOPTypeEnum.INSERTDOC);
                    }
                    break;
                case 2:
                    GetCopyCropId ();
                    if (MenuItemClickEvent != null)
                    {
                        MenuItemClickEvent (MenuOPTypeEnum.COPY);
                    }
                    break;
                case 3:
                    GetCopyCropId ();
                    if (MenuItemClickEvent != null)
                    {
                        MenuItemClickEvent (MenuOPTypeEnum.CROP);
                    }
                    break;
                case 4:
                    if (MenuItemClickEvent != null)
                    {
                        MenuItemClickEvent (MenuOPTypeEnum.VIRTUALFILE);
                    }
                    break;
                case 5:
                    ComCode = docTypeTreeCtrl.ComCode;
                    if (MenuItemClickEvent != null)
                    {
                        MenuItemClickEvent (MenuOPTypeEnum.Syslogo);
                    }
                    break;
            }
        }

        /// <summary>
        /// Raised synchronously from the tree handlers after the related properties are filled.
        /// Each raise is guarded by a null check, so with no subscriber the click only updates
        /// properties.
        /// </summary>
        public event UserMenuOPEventHanlder MenuItemClickEvent;

        /// <summary>
        /// All three are assigned by Init from the manager passed in.
        /// </summary>
        private DocumentManager documentManager;
        private DocTypeRequest docTypeRequest;
        private IndustryConfigDAL industryConfigDAL;
    }
}
