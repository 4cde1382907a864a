/*
 * Lists the documents held by a DocumentManager as grid rows (sequence number, the 档号 field, page
 * count, audit flag) and, when the user moves to a row, fills in missing metadata for that
 * document and asks the manager to show it. Init rebuilds all rows while preventDocumentEvent
 * makes the RowEnter handler return early, so filling the grid does not change the current
 * document. ShowDocument selects a row from outside and fills metadata for the given document. The
 * row handler fills metadata, refreshes that row's cells, then sets CurrentDocIndex and shows the
 * document. A document's XML file is rewritten only when a metadata field was actually filled in.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PrisaTix.Documentlib;

using PrisaTix.ExternalIndustryLib;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.ExternalComRegLib;
using GdPicture9;
using System.Linq;

namespace PrisaTix.ScanUISICtrlLib
{
    /// <summary>
    /// 文档目录列表使用的用户控件.
    /// </summary>
    public partial class DocListCtrl : UserControl
    {

        #region 私有字段

        /// <summary>
        /// 当前显示的文档管理对象.
        /// </summary>
        private DocumentManager documentManager;
        /// <summary>
        /// 是否阻止文档事件.
        /// </summary>
        private bool preventDocumentEvent;

        #endregion

        /// <summary>
        /// 初始化文档目录列表.
        /// </summary>
        public DocListCtrl()
        {
            InitializeComponent();
        }

        #region 公共方法

        /// <summary>
        /// 初始化文档列表
        /// </summary>
        /// <param name="documentManager">
        /// 当前文档管理对象.
        /// </param>
        public void Init(DocumentManager documentManager)
        {
            try
            {
                // Clearing and adding rows can raise RowEnter; the flag stops the handler
                // reacting, and the finally block resets it even on the early return or an
                // exception.
                preventDocumentEvent = true;

                this.documentManager = documentManager;
                docListGrid.Rows.Clear();
                if (documentManager == null || documentManager.DocumentLst == null)
                {
                    return;
                }

                if (documentManager.DocumentLst.Count > 0)
                {
                    // Rows are added in one call; the count check is needed because adding zero
                    // rows throws.
                    docListGrid.Rows.Add(documentManager.DocumentLst.Count);
                }
                // With AllowUserToAddRows off there is no extra new-row, so the grid row count
                // equals DocumentLst.Count and each row index maps to the same list index.
                for (Int32 i = 0; i < docListGrid.Rows.Count; i++)
                {
                    XmlTypeDocument doc = documentManager.DocumentLst[i];
                    // The sequence number is one-based, so row 0 shows 1.
                    docListGrid.Rows[i].Cells[SeqNo.Name].Value = i + 1;
                    // If the document has no 档号 field, the cell stays empty.
                    if (doc.Fields.Item("档号") != null)
                    {
                        docListGrid.Rows[i].Cells[DocNo.Name].Value = doc.Fields.Item("档号").Content;
                    }
                    docListGrid.Rows[i].Cells[PageCount.Name].Value = doc.PageCount;
                    docListGrid.Rows[i].Cells[IsAudit.Name].Value = doc.IsAudit;
                }
            }
            finally
            {
                preventDocumentEvent = false;
            }
        }

        /// <summary>
        /// 获取文档相关信息.
        /// </summary>
        /// <param name="doc">
        /// 文档对象.
        /// </param>
        private void GetDocumentInfo(XmlTypeDocument doc)
        {
            // At least one page is required because the first and last page images are read below.
            if (doc == null || doc.Pages == null || doc.PageCount <= 0)
            {
                return;
            }
            Boolean isUpdated = false;
            // The time is filled only when empty, as "yyyy-MM-ddTHH:mm:ss/yyyy-MM-ddTHH:mm:ss"
            // from the creation times of the first and last page files; with one page both halves
            // come from the same file.
            if (doc.Fields.Item("数字化时间").Content == null || doc.Fields.Item("数字化时间").Content.Length <= 0)
            {
                Page firstPage = doc.Pages[0];
                Page lastPage = doc.Pages[doc.PageCount - 1];
                FileInfo firstPageFile = new FileInfo(firstPage.ImagePath);
                FileInfo lastPageFile = new FileInfo(lastPage.ImagePath);
                doc.Fields.Item("数字化时间").Content = string.Format(
                    "{0}/{1}",
                    firstPageFile.CreationTime.ToString("yyyy-MM-ddTHH:mm:ss"),
                    lastPageFile.CreationTime.ToString("yyyy-MM-ddTHH:mm:ss"));
                isUpdated = true;
            }
            // If either resolution is empty, both are recomputed from the first page image, with
            // "dpi" appended to each number.
            if (doc.Fields.Item("水平分辨率").Content == null || doc.Fields.Item("水平分辨率").Content.Length <= 0 || doc.Fields.Item("垂直分辨率").Content == null || doc.Fields.Item("垂直分辨率").Content.Length <= 0)
            {
                KeyManager.SystemReg();
                Page firstPage = doc.Pages[0];
                using (GdPictureImaging imaging = new GdPictureImaging())
                {
                    int imgId = imaging.CreateGdPictureImageFromFile(firstPage.ImagePath);
                    doc.Fields.Item("水平分辨率").Content = imaging.GetHorizontalResolution(imgId) + "dpi";
                    doc.Fields.Item("垂直分辨率").Content = imaging.GetVerticalResolution(imgId) + "dpi";
                    // The image id is released before the imaging object is disposed.
                    imaging.ReleaseGdPictureImage(imgId);
                };
                isUpdated = true;
            }

            // Saving only on change means revisiting a complete document does not rewrite its XML.
            if (isUpdated)
            {
                String docXmlPath = CommonPath.GetDocumentInfoPath(doc.DocLocation);
                doc.OutPutToXml(docXmlPath);
            }
        }

        /// <summary>
        /// 显示指定的文档.
        /// </summary>
        /// <param name="doc">
        /// 要显示文档.
        /// </param>
        /// <param name="totalCount">
        /// 文档总数.
        /// </param>
        /// <param name="docNo">
        /// 文档在列表中的行号.
        /// </param>
        public void ShowDocument(XmlTypeDocument doc, Int32 totalCount, Int32 docNo)
        {
            // docNo is a zero-based row index and must be below the row count.
            docListGrid.Rows[docNo].Selected = true;
            GetDocumentInfo(doc);
        }


        public void ShowCaption()
        {
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 当选中了图像列表项，显示相应的图像列表.
        /// </summary>
        private void docListGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Set only while Init rebuilds the rows.
            if (preventDocumentEvent)
            {
                return;
            }
            //当单击了不同的档案时，显示相应的页.
            Int32 rowIndex = e.RowIndex;
            // Relies on grid rows being in DocumentLst order, as Init builds them.
            XmlTypeDocument doc = documentManager.DocumentLst[rowIndex];

            // Cells are refreshed because the document's fields may have changed since Init filled
            // the row.
            GetDocumentInfo(doc);
            if (doc.Fields.Item("档号") != null)
            {
                docListGrid.Rows[rowIndex].Cells[DocNo.Name].Value = doc.Fields.Item("档号").Content;
            }
            docListGrid.Rows[rowIndex].Cells[IsAudit.Name].Value = doc.IsAudit;

            // The index has to be set before ShowCurrentDocument so the manager shows this row's
            // document.
            documentManager.CurrentDocIndex = rowIndex;
            documentManager.ShowCurrentDocument();
        }

        #endregion
    }
}
