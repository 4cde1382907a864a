using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using PrisaTix.DocTypeMC;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.Documentlib
{
    /// <summary>
    /// 文档管理: the scanned batch. Every document is a folder under the scan folder of the
    /// settings (ScanPath) holding its document info xml (CommonPath.GetDocumentInfoPath) and its
    /// page images named by page number (CommonPath.GetImagePagePath), so the batch on disk always
    /// reads back in the order shown. The windows change the batch only through this class and
    /// redraw themselves from its events.
    /// </summary>
    public partial class DocumentManager
    {
        #region 私有成员
        private IndustryConfigDAL industryConfigDAL;
        private DocTypeRequest docTypeRequest;
        private List<XmlTypeDocument> documentLst;
        private int currentDocIndex;
        #endregion

        /// <summary>
        /// 允许拆分文档: set by the scanning window only while it looks up a document that a
        /// barcode or an index rule has just split off.
        /// </summary>
        public bool isAllowSplitDoc = false;

        #region 事件
        /// <summary>
        /// 保存完成后关闭扫描窗口 (raised after a save that emptied the batch, when CloseAfterSave is set)
        /// </summary>
        public event VoidEventHandler CloseEvent;

        /// <summary>
        /// 请求窗口执行的命令 (the save progress window: StartSaveProgressUI, EndSaveProgressUI)
        /// </summary>
        public event UserMenuOPEventHanlder MenuItemClickEvent;

        /// <summary>
        /// 保存进度: documents done and the name of the document just saved
        /// </summary>
        public event UploadDocumentProgress UploadDocumentProgressEvent;

        /// <summary>
        /// 弹出保存窗口: when a window subscribes, saving from it opens that window instead
        /// </summary>
        public event VoidEventHandler SaveDocPopUI;

        /// <summary>
        /// 文档类型改变: after a save, the type of the document now shown
        /// </summary>
        public event DocTypChanged DocTypeChangedEvent;

        /// <summary>
        /// 当前文档改变: the document, the document count and its zero-based position
        /// </summary>
        public event DocumentChanged DocumentChangedEvent;

        /// <summary>
        /// 当前页改变: the document and the one-based page number
        /// </summary>
        public event DocPageChanged DocPageChangedEvent;

        /// <summary>
        /// 关闭影像: the batch has no document left to show
        /// </summary>
        public event VoidEventHandler CloseImageEvent;

        /// <summary>
        /// 页类型编码改变
        /// </summary>
        public event VoidEventHandler RefreshComCode;

        /// <summary>
        /// 区域识别结束: the recognized text
        /// </summary>
        public event EndDrawOcr EndDrawOcrEvent;
        #endregion

        /// <summary>
        /// Reads the system config ini and the doc-type xml of the program. The batch stays empty
        /// until InitDocuments2 reads it from the scan folder.
        /// </summary>
        public DocumentManager()
        {
            industryConfigDAL = new IndustryConfigDAL();
            industryConfigDAL.ReadConfig();
            docTypeRequest = new DocTypeRequest();
            docTypeRequest.LoadRequestXml();
            documentLst = new List<XmlTypeDocument>();
            currentDocIndex = 0;
        }

        #region 属性
        public IndustryConfigDAL IndustryConfigDAL
        {
            get { return industryConfigDAL; }
            set { industryConfigDAL = value; }
        }

        public DocTypeRequest DocTypeRequest
        {
            get { return docTypeRequest; }
        }

        /// <summary>
        /// 文档列表, in the order shown
        /// </summary>
        public List<XmlTypeDocument> DocumentLst
        {
            get { return documentLst; }
        }

        /// <summary>
        /// 当前文档序号, zero-based
        /// </summary>
        public int CurrentDocIndex
        {
            get { return currentDocIndex; }
            set { currentDocIndex = value; }
        }

        /// <summary>
        /// 当前文档: null when CurrentDocIndex points outside the list
        /// </summary>
        public XmlTypeDocument CurrentDocument
        {
            get
            {
                if (currentDocIndex < 0 || currentDocIndex >= documentLst.Count)
                {
                    return null;
                }
                return documentLst[currentDocIndex];
            }
        }

        /// <summary>
        /// 文档总数
        /// </summary>
        public int TotalDocCount
        {
            get { return documentLst.Count; }
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 读取扫描目录中的文档: every folder of the scan folder that holds a document info xml is
        /// a document, its page images are the files named by page number. Folders are read in
        /// name order, which is the order they were made in; the last document becomes current.
        /// </summary>
        public void InitDocuments2()
        {
            documentLst.Clear();
            currentDocIndex = 0;
            string scanPath = GetScanPath();
            if (!Directory.Exists(scanPath))
            {
                return;
            }
            string[] folders = Directory.GetDirectories(scanPath);
            Array.Sort(folders, StringComparer.Ordinal);
            foreach (string folder in folders)
            {
                if (!File.Exists(CommonPath.GetDocumentInfoPath(folder)))
                {
                    continue;
                }
                XmlTypeDocument doc = new XmlTypeDocument();
                doc.LoadXML(CommonPath.GetDocumentInfoPath(folder));
                doc.DocLocation = folder;
                doc.IsLoad = true;
                foreach (string file in GetPageFiles(folder))
                {
                    Page page = new Page(doc);
                    page.ImagePath = file;
                    page.PageIndex = doc.PageCount;
                    doc.Pages.Add(page);
                }
                doc.CurrentPageIndex = 0;
                doc.DocIndex = documentLst.Count;
                documentLst.Add(doc);
            }
            if (documentLst.Count > 0)
            {
                currentDocIndex = documentLst.Count - 1;
            }
        }

        /// <summary>
        /// 显示初始文档
        /// </summary>
        public void InitDocDisplay()
        {
            ShowCurrentDocument();
        }
        #endregion

        #region 文档操作
        /// <summary>
        /// 新建文档 at the end of the batch, of the current doc type of the settings, and shows it.
        /// </summary>
        public void CreateNewDocument()
        {
            XmlTypeDocument doc = NewDocument();
            documentLst.Add(doc);
            currentDocIndex = documentLst.Count - 1;
            doc.DocIndex = currentDocIndex;
            ShowCurrentDocument();
        }

        /// <summary>
        /// 删除当前文档 with its folder. Returns false when the batch has no current document.
        /// </summary>
        public bool DeleteDocument()
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null)
            {
                return false;
            }
            DeleteDocumentFolder(doc);
            documentLst.RemoveAt(currentDocIndex);
            if (currentDocIndex >= documentLst.Count)
            {
                currentDocIndex = documentLst.Count - 1;
            }
            if (currentDocIndex < 0)
            {
                currentDocIndex = 0;
            }
            ShowCurrentDocument();
            return true;
        }

        /// <summary>
        /// 清空批次: every document and its folder
        /// </summary>
        public void ClearDocument()
        {
            foreach (XmlTypeDocument doc in documentLst)
            {
                DeleteDocumentFolder(doc);
            }
            documentLst.Clear();
            currentDocIndex = 0;
            ShowCurrentDocument();
        }

        /// <summary>
        /// 合并文档: the pages of the current document go to the end of the document before it,
        /// and the current document is removed. The first document has nothing to merge into.
        /// </summary>
        public void MergeDocument()
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || currentDocIndex == 0)
            {
                return;
            }
            XmlTypeDocument targetDoc = documentLst[currentDocIndex - 1];
            foreach (Page page in doc.Pages.ToList())
            {
                Page newPage = new Page(targetDoc);
                newPage.ImagePath = MoveFileToDocument(page.ImagePath, targetDoc, targetDoc.PageCount + 1, true);
                newPage.PageIndex = targetDoc.PageCount;
                targetDoc.Pages.Add(newPage);
            }
            DeleteDocumentFolder(doc);
            documentLst.RemoveAt(currentDocIndex);
            currentDocIndex--;
            targetDoc.CurrentPageIndex = targetDoc.PageCount > 0 ? targetDoc.PageCount - 1 : 0;
            SaveDocumentInfo(targetDoc);
            ShowCurrentDocument();
        }

        /// <summary>
        /// 拆分文档: the first selected page and every page after it go to a new document placed
        /// after the current one, which becomes current. Fails when nothing is selected or the
        /// first page is selected (there would be nothing left before it).
        /// </summary>
        public bool SplitDocument(List<int> pageNos)
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null || pageNos == null || pageNos.Count == 0)
            {
                return false;
            }
            int splitPageNo = pageNos.Min();
            if (splitPageNo <= 1 || splitPageNo > doc.PageCount)
            {
                return false;
            }
            XmlTypeDocument newDoc = NewDocument(Path.GetFileName(doc.DocLocation));
            List<Page> movePages = doc.Pages.GetRange(splitPageNo - 1, doc.PageCount - splitPageNo + 1);
            foreach (Page page in movePages)
            {
                Page newPage = new Page(newDoc);
                newPage.ImagePath = MoveFileToDocument(page.ImagePath, newDoc, newDoc.PageCount + 1, true);
                newPage.PageIndex = newDoc.PageCount;
                newDoc.Pages.Add(newPage);
                doc.Pages.Remove(page);
            }
            doc.CurrentPageIndex = doc.PageCount - 1;
            SaveDocumentInfo(doc);
            documentLst.Insert(currentDocIndex + 1, newDoc);
            currentDocIndex++;
            ShowCurrentDocument();
            return true;
        }

        /// <summary>
        /// 编辑文档: writes the index of the current document, as the index panel left it, to its
        /// document info xml and shows it again.
        /// </summary>
        public void EditDocumentBatch()
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null)
            {
                return;
            }
            SaveDocumentInfo(doc);
            ShowCurrentDocument();
        }

        /// <summary>
        /// 跳转到文档: docNo is one-based; a number outside the batch is ignored. The index of the
        /// document left is written first.
        /// </summary>
        public void ChangDocNo(int docNo)
        {
            if (docNo < 1 || docNo > documentLst.Count)
            {
                return;
            }
            if (CurrentDocument != null)
            {
                SaveDocumentInfo(CurrentDocument);
            }
            currentDocIndex = docNo - 1;
            ShowCurrentDocument();
        }

        /// <summary>
        /// 显示当前文档 and its current page; with no document the viewer is closed.
        /// </summary>
        public void ShowCurrentDocument()
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null)
            {
                // An emptied batch is announced too, so the index panel, tree and counter clear.
                if (DocumentChangedEvent != null)
                {
                    DocumentChangedEvent(null, documentLst.Count, currentDocIndex);
                }
                if (CloseImageEvent != null)
                {
                    CloseImageEvent();
                }
                return;
            }
            doc.DocIndex = currentDocIndex;
            if (DocumentChangedEvent != null)
            {
                DocumentChangedEvent(doc, documentLst.Count, currentDocIndex);
            }
            if (doc.PageCount > 0)
            {
                if (doc.CurrentPageIndex < 0 || doc.CurrentPageIndex >= doc.PageCount)
                {
                    doc.CurrentPageIndex = 0;
                }
                RaiseDocPageChanged(doc, doc.CurrentPageIndex + 1);
            }
        }

        /// <summary>
        /// 刷新检索文档: the current document, as indexing or a lookup has just changed it, is
        /// written and shown again.
        /// </summary>
        public void RefreshLookupDocument()
        {
            XmlTypeDocument doc = CurrentDocument;
            if (doc == null)
            {
                return;
            }
            SaveDocumentInfo(doc);
            ShowCurrentDocument();
        }

        /// <summary>
        /// 批量修改字段: the field gets the value in every document that has it
        /// </summary>
        public void BatchUpdateFields(string fieldName, string value)
        {
            foreach (XmlTypeDocument doc in documentLst)
            {
                Field field = doc.Fields.Item(fieldName);
                if (field == null)
                {
                    continue;
                }
                field.Content = value;
                SaveDocumentInfo(doc);
            }
        }

        /// <summary>
        /// 保存文档类型到配置: the type becomes the default of the doc-type list and the current
        /// type of the settings, which new documents take.
        /// </summary>
        public void UpdateDocTypeToConfig(DocType docType)
        {
            if (docType == null)
            {
                return;
            }
            for (int i = 0; i < docTypeRequest.TotalDocType(); i++)
            {
                DocType item = docTypeRequest.DMSDocType.ItemByIndex(i);
                item.IsDefault = item.GUID == docType.GUID;
            }
            industryConfigDAL.WriteCurrentDocTypeGuid(docType.GUID);
        }
        #endregion

        #region 内部方法
        private string GetScanPath()
        {
            return industryConfigDAL.ScanPath;
        }

        /// <summary>
        /// The doc type a new document starts with: the current type of the settings, else the
        /// default of the doc-type list, else an empty type.
        /// </summary>
        private DocType GetCurrentDocType()
        {
            DocType docType = null;
            if (docTypeRequest.TotalDocType() > 0)
            {
                if (!string.IsNullOrEmpty(industryConfigDAL.CurrentDocTypeGuid))
                {
                    docType = docTypeRequest.DMSDocType.Item(industryConfigDAL.CurrentDocTypeGuid);
                }
                if (docType == null)
                {
                    docType = docTypeRequest.DMSDocType.ItemByIndex(docTypeRequest.CurrentDocTypeIndex);
                }
            }
            DocType newDocType = new DocType();
            if (docType != null)
            {
                newDocType.Clone(docType);
            }
            return newDocType;
        }

        /// <summary>
        /// A new document with its own folder under the scan folder and its document info xml. The
        /// folder is named by the time it is made, so folders sort in the order made; a document
        /// split off another is named after it (name_001), so it sorts right behind it.
        /// </summary>
        private XmlTypeDocument NewDocument()
        {
            return NewDocument(null);
        }

        private XmlTypeDocument NewDocument(string afterFolderName)
        {
            XmlTypeDocument doc = new XmlTypeDocument(GetCurrentDocType());
            string scanPath = GetScanPath();
            CommonPath.ensurePathExist(scanPath);
            string name = afterFolderName ?? DateTime.Now.ToString("yyyyMMddHHmmssfff");
            string folder = afterFolderName == null ? Path.Combine(scanPath, name) : null;
            int seq = 1;
            while (folder == null || Directory.Exists(folder))
            {
                folder = Path.Combine(scanPath, name + "_" + seq.ToString("000"));
                seq++;
            }
            Directory.CreateDirectory(folder);
            doc.DocLocation = folder;
            doc.IsLoad = true;
            SaveDocumentInfo(doc);
            return doc;
        }

        /// <summary>
        /// 写文档信息xml
        /// </summary>
        private void SaveDocumentInfo(XmlTypeDocument doc)
        {
            if (doc == null || string.IsNullOrEmpty(doc.DocLocation) || !Directory.Exists(doc.DocLocation))
            {
                return;
            }
            doc.OutPutToXml(CommonPath.GetDocumentInfoPath(doc.DocLocation));
        }

        private void DeleteDocumentFolder(XmlTypeDocument doc)
        {
            if (!string.IsNullOrEmpty(doc.DocLocation) && Directory.Exists(doc.DocLocation))
            {
                Directory.Delete(doc.DocLocation, true);
            }
        }

        private void RaiseDocPageChanged(XmlTypeDocument doc, int pageNo)
        {
            if (DocPageChangedEvent != null)
            {
                DocPageChangedEvent(doc, pageNo);
            }
        }

        private void RaiseMenuItemClick(MenuOPTypeEnum menuType)
        {
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(menuType);
            }
        }
        #endregion
    }
}
