/*
 * Shows the documents of a DocumentManager as grid rows (sequence, name, page count, check box)
 * and keeps row index i tied to DocumentLst[i]. Init or InitEx must run first to store the manager
 * and build the rows. Entering a row makes that document the manager's current one, and
 * CollectData copies edited names and check states back into the documents. preventDocumentEvent
 * mutes row-enter handling while the rows are rebuilt.
 */
using System;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.Documentlib;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.UIXMlLib;
using System.IO;

namespace PrisaTix.ScanUISICtrlLib
{
    public partial class CommonDocListCtrl : UserControl
    {
        public CommonDocListCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by Init or InitEx. Every other method reads its DocumentLst by grid row index.
        /// </summary>
        DocumentManager documentManager;


        public void Init(DocumentManager documentManager)
        {
            try
            {
                // Clearing and adding rows can raise RowEnter. The flag keeps those events from
                // switching the manager's current document during the rebuild, and the finally
                // block resets it even on the early return.
                preventDocumentEvent = true;
                this.documentManager = documentManager;
                this.docListGrid.Rows.Clear(); 
                if (documentManager == null || documentManager.DocumentLst == null)
                {
                    return;
                }
                // Rows.Add with a count below one throws, so an empty list leaves the grid empty.
                // AllowUserToAddRows is off, so Rows.Count then equals DocumentLst.Count and the
                // loop index is valid for both.
                if (documentManager.DocumentLst.Count > 0)
                    docListGrid.Rows.Add(documentManager.DocumentLst.Count);
                for (int i = 0; i < docListGrid.Rows.Count; i++)
                {
                    XmlTypeDocument doc = documentManager.DocumentLst[i];
                    // The display number is one-based, so the first document (i = 0) shows 1.
                    this.docListGrid.Rows[i].Cells["SeqNo"].Value = i + 1;
                    if (doc.Fields.NameField() != null)
                    {
                        this.docListGrid.Rows[i].Cells["DocNo"].Value = doc.Fields.NameField().Content;
                        // Both branches replace the name with the last folder of DocLocation: a
                        // location ending in "Box01\Doc003" shows "Doc003". CollectData later
                        // writes that cell text back into the name field.
                        if (this.docListGrid.Rows[i].Cells["DocNo"].Value == null || this.docListGrid.Rows[i].Cells["DocNo"].Value.ToString().Length <= 0)
                        {
                            System.IO.DirectoryInfo doInfo = new DirectoryInfo(doc.DocLocation);
                            this.docListGrid.Rows[i].Cells["DocNo"].Value = doInfo.Name;
                        }
                        else
                        {
                            System.IO.DirectoryInfo doInfo = new DirectoryInfo(doc.DocLocation);
                            this.docListGrid.Rows[i].Cells["DocNo"].Value = doInfo.Name;
                        }
                    }
                    this.docListGrid.Rows[i].Cells["PageCount"].Value = doc.PageCount;
                    // Every row starts checked here, whatever the document's own IsAudit holds.
                    this.docListGrid.Rows[i].Cells["IsAudit"].Value = true;
                }
            }
            finally
            {
                preventDocumentEvent = false;
            }
        }
        /// <summary>
        /// Does the same rebuild as Init, but keeps the stored name text and restores each check
        /// box from the document's IsAudit.
        /// </summary>
        public void InitEx(DocumentManager documentManager)
        {
            try
            {
                preventDocumentEvent = true;
                this.documentManager = documentManager;
                this.docListGrid.Rows.Clear();
                if (documentManager == null || documentManager.DocumentLst == null)
                {
                    return;
                }
                if (documentManager.DocumentLst.Count > 0)
                    docListGrid.Rows.Add(documentManager.DocumentLst.Count);
                for (int i = 0; i < docListGrid.Rows.Count; i++)
                {
                    XmlTypeDocument doc = documentManager.DocumentLst[i];
                    this.docListGrid.Rows[i].Cells["SeqNo"].Value = i + 1;
                    if (doc.Fields.NameField() != null)
                    {
                        this.docListGrid.Rows[i].Cells["DocNo"].Value = doc.Fields.NameField().Content;
                    }
                    this.docListGrid.Rows[i].Cells["PageCount"].Value = doc.PageCount;
                    this.docListGrid.Rows[i].Cells["IsAudit"].Value = doc.IsAudit;
                }
            }
            finally
            {
                preventDocumentEvent = false;
            }
        }
        /// <summary>
        /// Writes grid edits back by index. A null DocNo cell clears the name field, and a null
        /// check cell converts to false. It stops at the first row that has no matching document or
        /// a null document. If no manager was stored, Init left no rows, so the loop does not run.
        /// </summary>
        public void CollectData()
        {
            for (int i = 0; i < this.docListGrid.Rows.Count; i++)
            {
                if (documentManager.DocumentLst.Count < i + 1)
                {
                    return;
                }
                XmlTypeDocument doc = documentManager.DocumentLst[i];
                if (doc == null)
                {
                    return;
                }
                if (doc.Fields.NameField() != null && this.docListGrid.Rows[i].Cells["DocNo"].Value != null)
                {
                    doc.Fields.NameField().Content = this.docListGrid.Rows[i].Cells["DocNo"].Value.ToString();
                }
                else if (doc.Fields.NameField() != null)
                {
                    doc.Fields.NameField().Content = "";
                }
                doc.IsAudit = Convert.ToBoolean(this.docListGrid.Rows[i].Cells["IsAudit"].Value);
            }
        }
        private void GetDocumentInfo(XmlTypeDocument doc)
        {
            // Returns for a null document, a null page list or zero pages.
            if (doc == null || doc.Pages == null || doc.PageCount <= 0)
            {
                return;
            }
            bool isOutPut = false;
            if (isOutPut)//禁用没用
            {
                doc.OutPutToXml(CommonPath.GetDocumentInfoPath(doc.DocLocation));
            }
        }
        /// <summary>
        /// docNo is the zero-based row index, and it must be below the row count or the indexer
        /// throws.
        /// </summary>
        public void ShowDocument(XmlTypeDocument doc, int totalCount, int docNo)
        {
            this.docListGrid.Rows[docNo].Selected = true;
            GetDocumentInfo(doc);
        }
        public void ShowCaption()
        {
        }
        bool preventDocumentEvent;
        /// <summary>
        /// Maps the entered row to DocumentLst by the same index, makes that document the manager's
        /// current one and asks the manager to display it.
        /// </summary>
        private void docListGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (preventDocumentEvent)
            {
                return;
            }
            int rowIndex = e.RowIndex;
            XmlTypeDocument tmpDoc = documentManager.DocumentLst[rowIndex];
            GetDocumentInfo(tmpDoc);
            documentManager.CurrentDocIndex = rowIndex;
            documentManager.ShowCurrentDocument();
        }

        /// <summary>
        /// Only the grid check boxes change here. The documents get the new IsAudit values when
        /// CollectData runs.
        /// </summary>
        private void selAllBtn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.docListGrid.Rows.Count; i++)
            {
                if (documentManager.DocumentLst.Count < i + 1)
                {
                    return;
                }
                XmlTypeDocument doc = documentManager.DocumentLst[i];
                if (doc == null)
                {
                    return;
                }
                this.docListGrid.Rows[i].Cells["IsAudit"].Value =true;
            }
        }

        private void cancelAllBtn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.docListGrid.Rows.Count; i++)
            {
                if (documentManager.DocumentLst.Count < i + 1)
                {
                    return;
                }
                XmlTypeDocument doc = documentManager.DocumentLst[i];
                if (doc == null)
                {
                    return;
                }
                this.docListGrid.Rows[i].Cells["IsAudit"].Value = false;
            }
        }
    }
}
