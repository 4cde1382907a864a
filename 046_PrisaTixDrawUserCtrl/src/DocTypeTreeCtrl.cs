/*
 * Keeps a TreeView in step with a batch of documents that the host passes in, and reports the
 * user's clicks back as one-based numbers. The host calls InitRootPath and then InitDocuments.
 * Each later update rebuilds the document and page nodes from the held list through RefreshTree.
 * Every document or page node carries its XmlTypeDocument or Page object in Tag, and the ids sent
 * to the host come from each node's position under its parent. Selections made by code run with
 * preventSelectEvent set, so only the user's own selections reach SelectNodeEvent. A pending copy
 * or cut lives in the HasCopy/HasCrop and Source/Target properties between menu clicks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PrisaTix.XmlDocTypeExternal;

namespace PrisaTix.DrawUserCtrl
{
    /// <summary>
    /// 文档树: the root (the folder name), one node per document of the batch and, under it, one
    /// node per page. Selecting a node raises SelectNodeEvent; the right-click menu raises
    /// ExecuteOPEvent. A page is copied or cut, then pasted on a document (at its end) or on a
    /// page (before or after it): the source and target ids are left in SourceDocId,
    /// SourcePageId, TargetDocId and TargetPageId for the host, which moves the files.
    /// </summary>
    public class DocTypeTreeCtrl : UserControl
    {
        #region 事件
        /// <summary>
        /// Raised only from docTree_AfterSelect, and only for document or page nodes. It is not
        /// raised while RefreshTree or SelectNodeSilently holds preventSelectEvent.
        /// </summary>
        public event SelectNode SelectNodeEvent;
        /// <summary>
        /// Raised through RaiseExecuteOP from the menu handlers and from the page type box. Nothing
        /// is raised when no handler is attached.
        /// </summary>
        public event ExecuteOP ExecuteOPEvent;
        #endregion

        #region 成员
        /// <summary>
        /// Held by reference, so RefreshTree redraws whatever the caller's list contains at the
        /// time it runs. It is never null, because InitDocuments replaces null with an empty list.
        /// </summary>
        private List<XmlTypeDocument> documentLst = new List<XmlTypeDocument>();
        /// <summary>
        /// Kept so that RefreshTree can rebuild the root with the same text if the tree has been
        /// emptied.
        /// </summary>
        private string rootName = "";
        /// <summary>
        /// When false, GetPageText never adds a page type code, and the "Page Type" menu item stays
        /// hidden.
        /// </summary>
        private bool showPageType;
        //页类型编码，按页GUID
        private Dictionary<string, string> pageComCodes = new Dictionary<string, string>();
        //避免触发选中事件
        private bool preventSelectEvent = false;
        #endregion

        #region 属性
        /// <summary>
        /// 已复制页，等待粘贴
        /// </summary>
        public bool HasCopy { get; set; }
        /// <summary>
        /// 已剪切页，等待粘贴
        /// </summary>
        public bool HasCrop { get; set; }
        public bool IsAMSScan { get; set; }
        /// <summary>
        /// 粘贴到目标页之前（否则之后）
        /// </summary>
        public bool IsBefore { get; set; }
        public bool IsEnableBarcodeNamingRule { get; set; }
        public bool IsEnableManualBatchRule { get; set; }
        /// <summary>
        /// Set by MarkSource from the page node that was copied or cut. Both are one-based: the
        /// third page of the second document gives 2 and 3.
        /// </summary>
        public int SourceDocId { get; set; }
        public int SourcePageId { get; set; }
        /// <summary>
        /// Set by Paste. TargetPageId is the one-based position the page should take, from 1 up to
        /// the document's PageCount + 1.
        /// </summary>
        public int TargetDocId { get; set; }
        public int TargetPageId { get; set; }
        /// <summary>
        /// 页类型编码 given for the page of the last ExecuteOPEvent 5
        /// </summary>
        public string ComCode { get; set; }
        #endregion

        public DocTypeTreeCtrl()
        {
            InitializeComponent();
            // Starts empty so the host never reads null before the first page type code is
            // entered.
            ComCode = "";
        }

        #region public
        /// <summary>
        /// Pairs with EndUpdateTree. It suspends repainting while the host makes several calls in a
        /// row.
        /// </summary>
        public void BeginUpdateTree()
        {
            docTree.BeginUpdate();
        }

        public void EndUpdateTree()
        {
            docTree.EndUpdate();
        }

        /// <summary>
        /// 初始化根节点
        /// </summary>
        public void InitRootPath(string rootName, bool showPageType)
        {
            // A null name becomes "", so rootName never holds null for the later rebuild in
            // RefreshTree.
            this.rootName = rootName == null ? "" : rootName;
            this.showPageType = showPageType;
            // Clearing also drops every document node. InitDocuments or RefreshTree must run again
            // to show the documents.
            docTree.Nodes.Clear();
            TreeNode rootNode = new TreeNode(this.rootName);
            rootNode.Name = "root";
            docTree.Nodes.Add(rootNode);
        }

        public void UpdateRootName(string rootName)
        {
            this.rootName = rootName == null ? "" : rootName;
            if (docTree.Nodes.Count > 0)
            {
                docTree.Nodes[0].Text = this.rootName;
            }
        }

        /// <summary>
        /// 加载文档: the list is kept, so later calls redraw it as it is then
        /// </summary>
        public void InitDocuments(List<XmlTypeDocument> documentLst)
        {
            this.documentLst = documentLst == null ? new List<XmlTypeDocument>() : documentLst;
            RefreshTree();
        }

        /// <summary>
        /// 当前文档改变: the tree is redrawn from the list and the document's node selected
        /// </summary>
        public void CurrentDocIndexChanged(XmlTypeDocument objDoc, List<XmlTypeDocument> documentLst)
        {
            // A null list keeps the list held from the previous call, so only the redraw and the
            // selection happen.
            if (documentLst != null)
            {
                this.documentLst = documentLst;
            }
            RefreshTree();
            TreeNode docNode = FindDocNode(objDoc);
            if (docNode != null)
            {
                // Selected silently because the host already knows the current document. Raising
                // SelectNodeEvent here would report its own change back to it.
                SelectNodeSilently(docNode);
                docNode.Expand();
            }
        }

        /// <summary>
        /// 当前页改变: selects the page's node, or the document's node when page is null
        /// </summary>
        public void CurrentPageIndexChanged(Page page, XmlTypeDocument objDoc)
        {
            TreeNode docNode = FindDocNode(objDoc);
            if (docNode == null)
            {
                return;
            }
            // A document whose page count changed (a page scanned or deleted) is redrawn first.
            if (docNode.Nodes.Count != objDoc.PageCount)
            {
                FillPageNodes(docNode, objDoc);
                docNode.Text = GetDocText(docNode.Index + 1, objDoc);
            }
            if (page == null)
            {
                SelectNodeSilently(docNode);
                return;
            }
            // Found by position in the document's page list, which FillPageNodes mirrors node for
            // node. A page that is not in the list selects nothing.
            int pageIndex = objDoc.Pages.IndexOf(page);
            if (pageIndex >= 0 && pageIndex < docNode.Nodes.Count)
            {
                docNode.Expand();
                SelectNodeSilently(docNode.Nodes[pageIndex]);
            }
        }

        /// <summary>
        /// 刷新文档信息: the names and pages of every document, as the index left them
        /// </summary>
        public void UpdateDocumentInfo()
        {
            RefreshTree();
        }

        /// <summary>
        /// 刷新页类型编码 of the document's pages
        /// </summary>
        public void RefreshComCode(XmlTypeDocument objDoc)
        {
            TreeNode docNode = FindDocNode(objDoc);
            if (docNode == null)
            {
                return;
            }
            // Only the texts of the existing nodes are rewritten. Both bounds are checked so that
            // a node count and page count that differ cannot go out of range.
            for (int i = 0; i < docNode.Nodes.Count && i < objDoc.PageCount; i++)
            {
                docNode.Nodes[i].Text = GetPageText(i + 1, objDoc.Pages[i]);
            }
        }

        /// <summary>
        /// Redraws the node texts; the menu keeps its own captions.
        /// </summary>
        public void ShowCaption()
        {
            RefreshTree();
        }
        #endregion

        #region 树节点
        /// <summary>
        /// Redraws the document nodes from the list, keeping which documents were expanded.
        /// </summary>
        private void RefreshTree()
        {
            // Rebuilds the root with the stored name if the tree was emptied, so docTree.Nodes[0]
            // below always exists.
            if (docTree.Nodes.Count == 0)
            {
                InitRootPath(rootName, showPageType);
            }
            TreeNode rootNode = docTree.Nodes[0];
            TreeNode selectedNode = docTree.SelectedNode;
            // The selected node is remembered by its Tag object, because every node is recreated
            // below. The same document or page is selected again if it is still in the list.
            object selectedTag = selectedNode == null ? null : selectedNode.Tag;
            List<object> expanded = new List<object>();
            // Expanded documents are remembered by their document objects, because the new nodes
            // are different instances.
            foreach (TreeNode node in rootNode.Nodes)
            {
                if (node.IsExpanded)
                {
                    expanded.Add(node.Tag);
                }
            }
            try
            {
                // The flag stays set through Clear and the new SelectedNode assignment, so
                // rebuilding the tree raises no SelectNodeEvent. The finally block resets it even
                // if the rebuild throws.
                preventSelectEvent = true;
                docTree.BeginUpdate();
                rootNode.Nodes.Clear();
                for (int i = 0; i < documentLst.Count; i++)
                {
                    XmlTypeDocument doc = documentLst[i];
                    TreeNode docNode = new TreeNode(GetDocText(i + 1, doc));
                    docNode.Tag = doc;
                    FillPageNodes(docNode, doc);
                    rootNode.Nodes.Add(docNode);
                    if (expanded.Contains(doc))
                    {
                        docNode.Expand();
                    }
                }
                rootNode.Expand();
                // FindNodeByTag returns null when the object is gone, which leaves nothing
                // selected.
                docTree.SelectedNode = FindNodeByTag(rootNode, selectedTag);
            }
            finally
            {
                docTree.EndUpdate();
                preventSelectEvent = false;
            }
        }

        /// <summary>
        /// Clears first, so calling this again on the same node rebuilds its pages rather than
        /// adding to them. Page numbers in the texts start at 1.
        /// </summary>
        private void FillPageNodes(TreeNode docNode, XmlTypeDocument doc)
        {
            docNode.Nodes.Clear();
            for (int j = 0; j < doc.PageCount; j++)
            {
                TreeNode pageNode = new TreeNode(GetPageText(j + 1, doc.Pages[j]));
                pageNode.Tag = doc.Pages[j];
                docNode.Nodes.Add(pageNode);
            }
        }

        /// <summary>
        /// Compares with == on object, which is reference identity. Only the very same document or
        /// Page instance matches, and only the document and page levels are searched.
        /// </summary>
        private TreeNode FindNodeByTag(TreeNode rootNode, object tag)
        {
            if (tag == null)
            {
                return null;
            }
            foreach (TreeNode docNode in rootNode.Nodes)
            {
                if (docNode.Tag == tag)
                {
                    return docNode;
                }
                foreach (TreeNode pageNode in docNode.Nodes)
                {
                    if (pageNode.Tag == tag)
                    {
                        return pageNode;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null for a null document, for an empty tree, and for a document that is not
        /// under the root.
        /// </summary>
        private TreeNode FindDocNode(XmlTypeDocument objDoc)
        {
            if (objDoc == null || docTree.Nodes.Count == 0)
            {
                return null;
            }
            foreach (TreeNode docNode in docTree.Nodes[0].Nodes)
            {
                if (docNode.Tag == objDoc)
                {
                    return docNode;
                }
            }
            return null;
        }

        /// <summary>
        /// "Document 2 - Invoice (3)": the number, the value of the name field (else the doc
        /// type's name) and the page count.
        /// </summary>
        private string GetDocText(int docNo, XmlTypeDocument doc)
        {
            string name = "";
            // The name field's content comes first. Without it, the English doc type name is used,
            // then the Chinese one. With no name at all the text is just the number and count, for
            // example "Document 4 (0)".
            Field nameField = doc.Fields.NameField();
            if (nameField != null && !string.IsNullOrEmpty(nameField.Content))
            {
                name = nameField.Content;
            }
            else if (doc.DocType != null && doc.DocType.Name != null)
            {
                name = doc.DocType.Name.NameEng;
                if (string.IsNullOrEmpty(name))
                {
                    name = doc.DocType.Name.NameChs;
                }
            }
            string text = string.Format("{0} {1}", "Document", docNo);
            if (!string.IsNullOrEmpty(name))
            {
                text += " - " + name;
            }
            return string.Format("{0} ({1})", text, doc.PageCount);
        }

        /// <summary>
        /// Example: page 3 whose GUID maps to "A1" gives "Page 3 [A1]". A missing or empty code, or
        /// showPageType false, gives "Page 3".
        /// </summary>
        private string GetPageText(int pageNo, Page page)
        {
            string text = string.Format("{0} {1}", "Page", pageNo);
            string comCode;
            if (showPageType && pageComCodes.TryGetValue(page.PageGUID, out comCode) && !string.IsNullOrEmpty(comCode))
            {
                text += " [" + comCode + "]";
            }
            return text;
        }

        /// <summary>
        /// Assigning SelectedNode raises AfterSelect synchronously. The flag makes
        /// docTree_AfterSelect return before it reaches the host, and finally clears it again.
        /// </summary>
        private void SelectNodeSilently(TreeNode node)
        {
            try
            {
                preventSelectEvent = true;
                docTree.SelectedNode = node;
            }
            finally
            {
                preventSelectEvent = false;
            }
        }

        /// <summary>
        /// 0 for a document node, 1 for a page node, -1 for the root or nothing
        /// </summary>
        private int GetNodeType(TreeNode node)
        {
            if (node == null)
            {
                return -1;
            }
            if (node.Tag is XmlTypeDocument)
            {
                return 0;
            }
            if (node.Tag is Page)
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// One-based position among the documents. Example: the third page of the second document
        /// gives 2. The root or no node gives 0.
        /// </summary>
        private int GetDocId(TreeNode node)
        {
            switch (GetNodeType(node))
            {
                case 0: return node.Index + 1;
                case 1: return node.Parent.Index + 1;
                default: return 0;
            }
        }

        /// <summary>
        /// One-based position among the document's pages. It is 0 for anything that is not a page
        /// node.
        /// </summary>
        private int GetPageId(TreeNode node)
        {
            return GetNodeType(node) == 1 ? node.Index + 1 : 0;
        }

        #endregion

        #region 事件响应
        private void docTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (preventSelectEvent)
            {
                return;
            }
            int nodeType = GetNodeType(e.Node);
            // The root node, with no XmlTypeDocument or Page tag, raises nothing.
            if (nodeType < 0)
            {
                return;
            }
            if (SelectNodeEvent != null)
            {
                SelectNodeEvent(nodeType, GetDocId(e.Node), GetPageId(e.Node));
            }
        }

        private void docTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The right button selects the node first, so the menu acts on the node under it.
            if (e.Button == MouseButtons.Right && docTree.SelectedNode != e.Node)
            {
                // This assignment is not silent, so a right-click on a new node also raises
                // SelectNodeEvent.
                docTree.SelectedNode = e.Node;
            }
        }

        private void treeMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Relies on NodeMouseClick having already moved the selection to the clicked node.
            int nodeType = GetNodeType(docTree.SelectedNode);
            if (nodeType < 0)
            {
                // Cancelling keeps the menu closed on the root node or on empty space.
                e.Cancel = true;
                return;
            }
            // Document nodes show edit, insert and virtual file. Page nodes show copy, cut, paste
            // before and, when showPageType is set, page type. Paste shows on both and is enabled
            // only while a copy or cut is pending.
            editDocMenuItem.Visible = nodeType == 0;
            insertDocMenuItem.Visible = nodeType == 0;
            virtualFileMenuItem.Visible = nodeType == 0;
            copyMenuItem.Visible = nodeType == 1;
            cutMenuItem.Visible = nodeType == 1;
            comCodeMenuItem.Visible = nodeType == 1 && showPageType;
            pasteMenuItem.Enabled = HasCopy || HasCrop;
            pasteBeforeMenuItem.Visible = nodeType == 1;
            pasteBeforeMenuItem.Enabled = HasCopy || HasCrop;
        }

        private void RaiseExecuteOP(int opType, int id)
        {
            if (ExecuteOPEvent != null)
            {
                ExecuteOPEvent(opType, id);
            }
        }

        private void editDocMenuItem_Click(object sender, EventArgs e)
        {
            // Sends 0 with the one-based number of the selected document.
            RaiseExecuteOP(0, GetDocId(docTree.SelectedNode));
        }

        private void insertDocMenuItem_Click(object sender, EventArgs e)
        {
            RaiseExecuteOP(1, GetDocId(docTree.SelectedNode));
        }

        private void virtualFileMenuItem_Click(object sender, EventArgs e)
        {
            RaiseExecuteOP(4, GetDocId(docTree.SelectedNode));
        }

        private void copyMenuItem_Click(object sender, EventArgs e)
        {
            MarkSource(false);
        }

        private void cutMenuItem_Click(object sender, EventArgs e)
        {
            MarkSource(true);
        }

        /// <summary>
        /// 记录复制或剪切的源页
        /// </summary>
        private void MarkSource(bool isCut)
        {
            // Only a page node can be marked. A new copy or cut replaces any earlier mark, and the
            // two flags are always set to opposite values.
            TreeNode node = docTree.SelectedNode;
            if (GetNodeType(node) != 1)
            {
                return;
            }
            SourceDocId = GetDocId(node);
            SourcePageId = GetPageId(node);
            HasCopy = !isCut;
            HasCrop = isCut;
        }

        private void pasteMenuItem_Click(object sender, EventArgs e)
        {
            IsBefore = false;
            Paste();
        }

        private void pasteBeforeMenuItem_Click(object sender, EventArgs e)
        {
            IsBefore = true;
            Paste();
        }

        /// <summary>
        /// 粘贴: on a document the page goes to its end, on a page before or after it
        /// (IsBefore). Raises 2 for a copy and 3 for a cut; the source mark is then cleared.
        /// </summary>
        private void Paste()
        {
            TreeNode node = docTree.SelectedNode;
            int nodeType = GetNodeType(node);
            if (nodeType < 0 || (!HasCopy && !HasCrop))
            {
                return;
            }
            TargetDocId = GetDocId(node);
            if (nodeType == 0)
            {
                // On a document node the page goes after its last page. Example: a document with 5
                // pages gives TargetPageId 6.
                TargetPageId = ((XmlTypeDocument)node.Tag).PageCount + 1;
            }
            else
            {
                // Example: pasting on page 3 gives 3 before it, or 4 after it.
                TargetPageId = IsBefore ? GetPageId(node) : GetPageId(node) + 1;
            }
            int opType = HasCrop ? 3 : 2;
            // The flags are cleared before the event, so the handler already sees no pending copy
            // or cut. The Source and Target ids stay set for the handler to read, and the event's
            // own id is TargetPageId.
            HasCopy = false;
            HasCrop = false;
            RaiseExecuteOP(opType, TargetPageId);
        }

        private void comCodeTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            TreeNode node = docTree.SelectedNode;
            if (GetNodeType(node) != 1)
            {
                return;
            }
            // Enter is swallowed so the box does not handle it as a keystroke. The menu is then
            // closed, because the code has been taken.
            e.SuppressKeyPress = true;
            treeMenu.Close();
            ComCode = comCodeTxt.Text.Trim();
            // Stored under the page's GUID rather than its position, so the code stays with the
            // page through tree rebuilds. An empty trimmed entry is stored too, and GetPageText
            // then shows no bracket.
            pageComCodes[((Page)node.Tag).PageGUID] = ComCode;
            // The host receives the code through the ComCode property and the one-based page
            // number as the id. The node text is redrawn after the event.
            RaiseExecuteOP(5, GetPageId(node));
            node.Text = GetPageText(GetPageId(node), (Page)node.Tag);
        }
        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView docTree;
        private System.Windows.Forms.ContextMenuStrip treeMenu;
        private System.Windows.Forms.ToolStripMenuItem editDocMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertDocMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteBeforeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem virtualFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem comCodeMenuItem;
        private System.Windows.Forms.ToolStripTextBox comCodeTxt;

        /// <summary>
        /// Disposes the container that owns treeMenu, then the base control with its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches treeMenu as the tree's context menu and wires the selection, right-click, menu
        /// opening, menu item and page type box handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.docTree = new System.Windows.Forms.TreeView();
            this.treeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editDocMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertDocMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteBeforeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.virtualFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comCodeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comCodeTxt = new System.Windows.Forms.ToolStripTextBox();
            this.treeMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // docTree
            // 
            this.docTree.ContextMenuStrip = this.treeMenu;
            this.docTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docTree.HideSelection = false;
            this.docTree.Location = new System.Drawing.Point(0, 0);
            this.docTree.Name = "docTree";
            this.docTree.Size = new System.Drawing.Size(342, 635);
            this.docTree.TabIndex = 0;
            this.docTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.docTree_AfterSelect);
            this.docTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.docTree_NodeMouseClick);
            // 
            // treeMenu
            // 
            this.treeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editDocMenuItem,
            this.insertDocMenuItem,
            this.copyMenuItem,
            this.cutMenuItem,
            this.pasteMenuItem,
            this.pasteBeforeMenuItem,
            this.virtualFileMenuItem,
            this.comCodeMenuItem});
            this.treeMenu.Name = "treeMenu";
            this.treeMenu.Opening += new System.ComponentModel.CancelEventHandler(this.treeMenu_Opening);
            // 
            // editDocMenuItem
            // 
            this.editDocMenuItem.Name = "editDocMenuItem";
            this.editDocMenuItem.Text = "Edit Document";
            this.editDocMenuItem.Click += new System.EventHandler(this.editDocMenuItem_Click);
            // 
            // insertDocMenuItem
            // 
            this.insertDocMenuItem.Name = "insertDocMenuItem";
            this.insertDocMenuItem.Text = "Insert Document";
            this.insertDocMenuItem.Click += new System.EventHandler(this.insertDocMenuItem_Click);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Text = "Copy";
            this.copyMenuItem.Click += new System.EventHandler(this.copyMenuItem_Click);
            // 
            // cutMenuItem
            // 
            this.cutMenuItem.Name = "cutMenuItem";
            this.cutMenuItem.Text = "Cut";
            this.cutMenuItem.Click += new System.EventHandler(this.cutMenuItem_Click);
            // 
            // pasteMenuItem
            // 
            this.pasteMenuItem.Name = "pasteMenuItem";
            this.pasteMenuItem.Text = "Paste";
            this.pasteMenuItem.Click += new System.EventHandler(this.pasteMenuItem_Click);
            // 
            // pasteBeforeMenuItem
            // 
            this.pasteBeforeMenuItem.Name = "pasteBeforeMenuItem";
            this.pasteBeforeMenuItem.Text = "Paste Before";
            this.pasteBeforeMenuItem.Click += new System.EventHandler(this.pasteBeforeMenuItem_Click);
            // 
            // virtualFileMenuItem
            // 
            this.virtualFileMenuItem.Name = "virtualFileMenuItem";
            this.virtualFileMenuItem.Text = "Virtual File";
            this.virtualFileMenuItem.Click += new System.EventHandler(this.virtualFileMenuItem_Click);
            // 
            // comCodeMenuItem
            // 
            this.comCodeMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.comCodeTxt});
            this.comCodeMenuItem.Name = "comCodeMenuItem";
            this.comCodeMenuItem.Text = "Page Type";
            // 
            // comCodeTxt
            // 
            this.comCodeTxt.Name = "comCodeTxt";
            this.comCodeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comCodeTxt_KeyDown);
            // 
            // DocTypeTreeCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.docTree);
            this.Name = "DocTypeTreeCtrl";
            this.Size = new System.Drawing.Size(342, 635);
            this.treeMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
