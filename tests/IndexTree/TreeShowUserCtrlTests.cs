/*
 * Puts TreeShowUserCtrl on a batch of two documents, with pages 101 and 102 and then 201, 202 and
 * 203 pixels wide. The test acts as the control's host. The manager's DocumentChangedEvent is
 * forwarded to the tree, and the tree's MenuItemClickEvent goes to Host. Host records every
 * command and carries out PageClip and PageCopy on the manager. Tests select nodes and click
 * context menu items. They then check the commands raised, the tree's DocId and PageId, and the
 * page widths read back from the image files.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PrisaTix.Documentlib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.TreeShowCtrl;
using Xunit;

namespace PrisaTix.Tests.IndexTree
{
    /// <summary>
    /// The document tree on a batch of two documents, with the test as the host that answers
    /// its commands as MainfrmCtrl does.
    /// </summary>
    [Collection("IndexTree forms")]
    public class TreeShowUserCtrlTests : IndexTreeSetup
    {
        private readonly DocumentManager documentManager;
        private readonly TreeShowUserCtrl treeShow = new TreeShowUserCtrl();
        /// <summary>
        /// Commands in the order they were raised, so tests can check the only one or the last one.
        /// </summary>
        private readonly List<MenuOPTypeEnum> raised = new List<MenuOPTypeEnum>();
        private readonly TreeView docTree;

        public TreeShowUserCtrlTests()
        {
            documentManager = NewManager();
            AddDocument(documentManager, 101, 102);
            AddDocument(documentManager, 201, 202, 203);
            treeShow.Dock = DockStyle.Fill;
            form.Controls.Add(treeShow);
            // The lambda ignores the count and number it receives and always passes the manager's
            // whole document list.
            documentManager.DocumentChangedEvent += (doc, totalCount, docNo) => treeShow.CurrentDocIndexChanged(doc, documentManager.DocumentLst);
            treeShow.MenuItemClickEvent += Host;
            form.Show();
            treeShow.Init(documentManager);
            docTree = Find<TreeView>(treeShow, "docTree");
            // Processes the window messages Show and Init left pending, so no stray command is
            // raised once a test starts.
            Application.DoEvents();
        }

        private void Host(MenuOPTypeEnum menuType)
        {
            raised.Add(menuType);
            switch (menuType)
            {
                case MenuOPTypeEnum.PageClip:
                    // The tree's document ids start at 1 and the manager's indexes at 0, hence the
                    // minus one. Moving from document 1 to document 2 passes 0 and 1; page ids go
                    // through unchanged.
                    documentManager.CropPage(treeShow.SourceDocId - 1, treeShow.TargetDocId - 1, treeShow.SourcePageId, treeShow.TargetPageId);
                    break;
                case MenuOPTypeEnum.PageCopy:
                    documentManager.CopyPage(treeShow.SourceDocId - 1, treeShow.TargetDocId - 1, treeShow.SourcePageId, treeShow.TargetPageId);
                    break;
            }
        }

        private TreeNode Node(int docNo, int pageNo = 0)
        {
            // Nodes[0] is the root and its children are the documents in order. docNo and pageNo
            // count from 1, and pageNo 0 returns the document node itself: Node(2, 3) is
            // Nodes[0].Nodes[1].Nodes[2].
            TreeNode docNode = docTree.Nodes[0].Nodes[docNo - 1];
            return pageNo == 0 ? docNode : docNode.Nodes[pageNo - 1];
        }

        /// <summary>
        /// Menu items are looked up by name. The cast throws if the item is not a
        /// ToolStripMenuItem.
        /// </summary>
        private void ClickMenu(string name)
        {
            ((ToolStripMenuItem)docTree.ContextMenuStrip.Items[name]).PerformClick();
        }

        private int[] PageWidths(int docNo)
        {
            // Widths come back in page order, so the assertions check both which pages a document
            // holds and their order.
            return documentManager.DocumentLst[docNo - 1].Pages.Select(p => ImageWidth(p.ImagePath)).ToArray();
        }

        [Fact]
        public void PickPage_ReportsItsDocumentAndPage()
        {
            // Setting SelectedNode alone raises the command; exactly one CurrentPage is expected.
            docTree.SelectedNode = Node(2, 3);

            Assert.Equal(MenuOPTypeEnum.CurrentPage, Assert.Single(raised));
            Assert.Equal(2, treeShow.DocId);
            Assert.Equal(3, treeShow.PageId);

            // Selecting a document node rather than a page raises StepSkip.
            docTree.SelectedNode = Node(1);
            Assert.Equal(MenuOPTypeEnum.StepSkip, raised.Last());
            Assert.Equal(1, treeShow.DocId);
        }

        [Fact]
        public void CutAndPaste_MovesThePageToTheOtherDocument()
        {
            // Pasted on a document, the page goes to its end.
            docTree.SelectedNode = Node(1, 1);
            ClickMenu("cutMenuItem");
            docTree.SelectedNode = Node(2);
            ClickMenu("pasteMenuItem");

            Assert.Equal(MenuOPTypeEnum.PageClip, raised.Last());
            Assert.Equal(new[] { 102 }, PageWidths(1));
            // The cut page, 101 wide, is now last in document 2 and gone from document 1.
            Assert.Equal(new[] { 201, 202, 203, 101 }, PageWidths(2));
            Assert.Equal(4, Node(2).Nodes.Count);

            // Pasted before a page, it goes in front of it; a copy stays where it was.
            docTree.SelectedNode = Node(2, 2);
            ClickMenu("copyMenuItem");
            docTree.SelectedNode = Node(1, 1);
            ClickMenu("pasteBeforeMenuItem");

            Assert.Equal(MenuOPTypeEnum.PageCopy, raised.Last());
            // The copy of 202 now stands before 102, and document 2 still has all four pages.
            Assert.Equal(new[] { 202, 102 }, PageWidths(1));
            Assert.Equal(new[] { 201, 202, 203, 101 }, PageWidths(2));
            Assert.Equal(2, Node(1).Nodes.Count);
        }
    }
}
