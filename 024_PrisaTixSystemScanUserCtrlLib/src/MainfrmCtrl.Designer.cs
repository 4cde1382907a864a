namespace PrisaTix.SystemScanUserCtrlLib
{
    partial class MainfrmCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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


        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanl = new System.Windows.Forms.Panel();
            this.toolBarPanl = new System.Windows.Forms.Panel();
            this.toolBar = new PrisaTix.ToolBarCtrl.ToolBarUserCtrl();
            this.userMenu = new PrisaTix.UserMenuCtrl.UserMenuUserCtrl();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.indexPanl = new System.Windows.Forms.Panel();
            this.treeViewIndexSplit = new System.Windows.Forms.SplitContainer();
            this.indexShow = new PrisaTix.IndexShowCtrl.IndexShowUserCtrl();
            this.treeShowUserCtrl = new PrisaTix.TreeShowCtrl.TreeShowUserCtrl();
            this.quickToolBarUserCtrl = new PrisaTix.ToolBarCtrl.QuickToolBarUserCtrl();
            this.twControl = new GDTWControlLib.TWControlCls();
            this.imageViewer = new PrisaTix.ImageViewerCtrl.ImageViewerUserCtrl();
            this.docPanl = new System.Windows.Forms.Panel();
            this.topPanl.SuspendLayout();
            this.toolBarPanl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.indexPanl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewIndexSplit)).BeginInit();
            this.treeViewIndexSplit.Panel1.SuspendLayout();
            this.treeViewIndexSplit.Panel2.SuspendLayout();
            this.treeViewIndexSplit.SuspendLayout();
            this.docPanl.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanl
            // 
            this.topPanl.Controls.Add(this.toolBarPanl);
            this.topPanl.Controls.Add(this.userMenu);
            this.topPanl.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanl.Location = new System.Drawing.Point(0, 0);
            this.topPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.topPanl.Name = "topPanl";
            this.topPanl.Size = new System.Drawing.Size(903, 62);
            this.topPanl.TabIndex = 40;
            // 
            // toolBarPanl
            // 
            this.toolBarPanl.Controls.Add(this.toolBar);
            this.toolBarPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBarPanl.Location = new System.Drawing.Point(0, 26);
            this.toolBarPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolBarPanl.Name = "toolBarPanl";
            this.toolBarPanl.Size = new System.Drawing.Size(903, 36);
            this.toolBarPanl.TabIndex = 1;
            // 
            // toolBar
            // 
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBar.Font = new System.Drawing.Font("Arial", 9F);
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(903, 36);
            this.toolBar.TabIndex = 0;
            this.toolBar.MenuItemClickEvent += new PrisaTix.SystemFunctionLib.UserMenuOPEventHanlder(this.userMenu_MenuItemClickEvent);
            // 
            // userMenu
            // 
            this.userMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.userMenu.Location = new System.Drawing.Point(0, 0);
            this.userMenu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userMenu.Name = "userMenu";
            this.userMenu.Size = new System.Drawing.Size(903, 26);
            this.userMenu.TabIndex = 0;
            this.userMenu.MenuItemClickEvent += new PrisaTix.SystemFunctionLib.UserMenuOPEventHanlder(this.userMenu_MenuItemClickEvent);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.indexPanl);
            this.splitContainer.Panel1.Controls.Add(this.quickToolBarUserCtrl);
            this.splitContainer.Panel1.Controls.Add(this.twControl);
            this.splitContainer.Panel1MinSize = 50;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.imageViewer);
            this.splitContainer.Size = new System.Drawing.Size(903, 608);
            this.splitContainer.SplitterDistance = 350;
            this.splitContainer.SplitterWidth = 5;
            this.splitContainer.TabIndex = 2;
            // 
            // indexPanl
            // 
            this.indexPanl.Controls.Add(this.treeViewIndexSplit);
            this.indexPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.indexPanl.Location = new System.Drawing.Point(0, 30);
            this.indexPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.indexPanl.Name = "indexPanl";
            this.indexPanl.Size = new System.Drawing.Size(350, 578);
            this.indexPanl.TabIndex = 3;
            // 
            // treeViewIndexSplit
            // 
            this.treeViewIndexSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewIndexSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.treeViewIndexSplit.Location = new System.Drawing.Point(0, 0);
            this.treeViewIndexSplit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeViewIndexSplit.Name = "treeViewIndexSplit";
            this.treeViewIndexSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // treeViewIndexSplit.Panel1
            // 
            this.treeViewIndexSplit.Panel1.Controls.Add(this.indexShow);
            // 
            // treeViewIndexSplit.Panel2
            // 
            this.treeViewIndexSplit.Panel2.Controls.Add(this.treeShowUserCtrl);
            this.treeViewIndexSplit.Size = new System.Drawing.Size(350, 578);
            this.treeViewIndexSplit.SplitterDistance = 180;
            this.treeViewIndexSplit.SplitterWidth = 5;
            this.treeViewIndexSplit.TabIndex = 1;
            // 
            // indexShow
            // 
            this.indexShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.indexShow.Font = new System.Drawing.Font("Arial", 9F);
            this.indexShow.Location = new System.Drawing.Point(0, 0);
            this.indexShow.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.indexShow.Name = "indexShow";
            this.indexShow.NeedDrawOcr = false;
            this.indexShow.Size = new System.Drawing.Size(350, 180);
            this.indexShow.TabIndex = 0;
            this.indexShow.MenuItemClickEvent += new PrisaTix.SystemFunctionLib.UserMenuOPEventHanlder(this.userMenu_MenuItemClickEvent);
            this.indexShow.DocTypChangedEvent += new PrisaTix.SystemFunctionLib.DocTypChanged(this.indexShow_DocTypChangedEvent);
            this.indexShow.RefreshDocumentEvent += new PrisaTix.SystemFunctionLib.RefreshDocument(this.RefreshDocumentHandler);
            // 
            // treeShowUserCtrl
            // 
            this.treeShowUserCtrl.ComCode = null;
            this.treeShowUserCtrl.DocId = 0;
            this.treeShowUserCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeShowUserCtrl.Font = new System.Drawing.Font("Arial", 9F);
            this.treeShowUserCtrl.IsInit = false;
            this.treeShowUserCtrl.Location = new System.Drawing.Point(0, 0);
            this.treeShowUserCtrl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.treeShowUserCtrl.Name = "treeShowUserCtrl";
            this.treeShowUserCtrl.PageId = 0;
            this.treeShowUserCtrl.SelectId = 0;
            this.treeShowUserCtrl.Size = new System.Drawing.Size(350, 393);
            this.treeShowUserCtrl.SourceDocId = 0;
            this.treeShowUserCtrl.SourcePageId = 0;
            this.treeShowUserCtrl.TabIndex = 0;
            this.treeShowUserCtrl.TargetDocId = 0;
            this.treeShowUserCtrl.TargetPageId = 0;
            this.treeShowUserCtrl.Visible = false;
            this.treeShowUserCtrl.MenuItemClickEvent += new PrisaTix.SystemFunctionLib.UserMenuOPEventHanlder(this.treeShowUserCtrl_MenuItemClickEvent);
            // 
            // quickToolBarUserCtrl
            // 
            this.quickToolBarUserCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.quickToolBarUserCtrl.Location = new System.Drawing.Point(0, 0);
            this.quickToolBarUserCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.quickToolBarUserCtrl.Name = "quickToolBarUserCtrl";
            this.quickToolBarUserCtrl.Size = new System.Drawing.Size(350, 30);
            this.quickToolBarUserCtrl.TabIndex = 2;
            this.quickToolBarUserCtrl.MenuItemClickEvent += new PrisaTix.SystemFunctionLib.UserMenuOPEventHanlder(this.userMenu_MenuItemClickEvent);
            // 
            // twControl
            // 
            this.twControl.ImportScan = 0;
            this.twControl.Location = new System.Drawing.Point(213, 92);
            this.twControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.twControl.Name = "twControl";
            this.twControl.ScanDocType = null;
            this.twControl.Size = new System.Drawing.Size(128, 59);
            this.twControl.TabIndex = 1;
            this.twControl.Visible = false;
            this.twControl.OnEndTransfers += new PrisaTix.SystemFunctionLib.VoidEventHandler(this.twControl_OnEndTransfers);
            // 
            // imageViewer
            // 
            this.imageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer.Font = new System.Drawing.Font("Arial", 9F);
            this.imageViewer.Location = new System.Drawing.Point(0, 0);
            this.imageViewer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewer.Name = "imageViewer";
            this.imageViewer.PageNo = 0;
            this.imageViewer.Size = new System.Drawing.Size(548, 608);
            this.imageViewer.TabIndex = 0;
            this.imageViewer.ZoonChangedEvent += new PrisaTix.SystemFunctionLib.ZoonChanged(this.imageViewer_ZoonChangedEvent);
            this.imageViewer.MenuItemClickEvent += new PrisaTix.SystemFunctionLib.UserMenuOPEventHanlder(this.userMenu_MenuItemClickEvent);
            this.imageViewer.PageSelectedEndChangedEvent += new PrisaTix.SystemFunctionLib.PageSelectedEndChanged(this.imageViewer_PageSelectedEndChangedEvent);
            // 
            // docPanl
            // 
            this.docPanl.Controls.Add(this.splitContainer);
            this.docPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docPanl.Location = new System.Drawing.Point(0, 62);
            this.docPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.docPanl.Name = "docPanl";
            this.docPanl.Size = new System.Drawing.Size(903, 608);
            this.docPanl.TabIndex = 3;
            // 
            // MainfrmCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.docPanl);
            this.Controls.Add(this.topPanl);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainfrmCtrl";
            this.Size = new System.Drawing.Size(903, 670);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Mainfrm_KeyDown);
            this.topPanl.ResumeLayout(false);
            this.toolBarPanl.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.indexPanl.ResumeLayout(false);
            this.treeViewIndexSplit.Panel1.ResumeLayout(false);
            this.treeViewIndexSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeViewIndexSplit)).EndInit();
            this.treeViewIndexSplit.ResumeLayout(false);
            this.docPanl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel topPanl;
        private System.Windows.Forms.Panel toolBarPanl;
        private PrisaTix.ToolBarCtrl.ToolBarUserCtrl toolBar;
        private PrisaTix.UserMenuCtrl.UserMenuUserCtrl userMenu;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel docPanl;
        private System.Windows.Forms.Panel indexPanl;
        private System.Windows.Forms.SplitContainer treeViewIndexSplit;
        private PrisaTix.IndexShowCtrl.IndexShowUserCtrl indexShow;
        private PrisaTix.ImageViewerCtrl.ImageViewerUserCtrl imageViewer;
        private GDTWControlLib.TWControlCls twControl;
        private PrisaTix.ToolBarCtrl.QuickToolBarUserCtrl quickToolBarUserCtrl;
        private PrisaTix.TreeShowCtrl.TreeShowUserCtrl treeShowUserCtrl;
    }
}
