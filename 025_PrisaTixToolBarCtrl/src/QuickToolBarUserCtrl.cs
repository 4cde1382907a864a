/*
 * A navigation bar user control: four buttons step through documents and a label between them
 * shows the position as "current/total". Each button's Click handler goes through
 * RaiseMenuItemClick, which passes one MenuOPTypeEnum value to whoever subscribed to
 * MenuItemClickEvent. The control does no navigation itself: the host handles the event and then
 * calls RefreshDocumentNo to update the label. ShowCaption sets the button tooltips from language
 * keys, so the host calls it after construction.
 */
using System;
using System.Windows.Forms;
using PrisaTix.SystemFunctionLib;
using PrisaTix.UIXMlLib;

namespace PrisaTix.ToolBarCtrl
{
    /// <summary>
    /// 快捷工具栏: the document navigation above the index panel and the tree. Its buttons raise
    /// the document commands of the scanning window (FirstDocument, PreviousDocument,
    /// NextDocument, LastDocument); the host tells it which document is shown.
    /// </summary>
    public class QuickToolBarUserCtrl : UserControl
    {
        //*************************************************this is userMenu orocess event***************************************************
        public event UserMenuOPEventHanlder MenuItemClickEvent;
        //****************************************************END***************************************************

        public QuickToolBarUserCtrl()
        {
            InitializeComponent();
        }

        #region public method
        /// <summary>
        /// 刷新文档序号
        /// </summary>
        /// <param name="totalCount">文档总数</param>
        /// <param name="docNo">当前文档的序号, zero-based as the document manager keeps it</param>
        public void RefreshDocumentNo(int totalCount, int docNo)
        {
            // A zero or negative total shows "0/0" whatever docNo is, so an empty list never shows
            // "1/0".
            if (totalCount <= 0)
            {
                this.docNoLbl.Text = "0/0";
            }
            else
            {
                // docNo is shifted to one-based for display, e.g. docNo 2 with totalCount 5 shows
                // "3/5"; docNo is not checked against the total.
                this.docNoLbl.Text = string.Format("{0}/{1}", docNo + 1, totalCount);
            }
        }

        public void ShowCaption()
        {
            // A text that the language file lacks keeps the built-in caption.
            SetToolTip(this.firstDocBtn, "40001_00054", "第一份");
            SetToolTip(this.previousDocBtn, "40001_00055", "上一份");
            SetToolTip(this.nextDocBtn, "40001_00056", "下一份");
            SetToolTip(this.lastDocBtn, "40001_00057", "最后一份");
        }
        #endregion

        #region private method
        /// <summary>
        /// Each call replaces any earlier tooltip on the control, because ToolTip keeps one text
        /// per control, so ShowCaption can be run again.
        /// </summary>
        private void SetToolTip(Control control, string key, string defaultText)
        {
            string text = UIReadIO.ReadValue(key);
            // A null result and an empty string both fall back to the built-in text.
            if (text == null || text.Length <= 0)
            {
                text = defaultText;
            }
            this.toolTip.SetToolTip(control, text);
        }

        /// <summary>
        /// Shared by all four button handlers, so subscribers receive a single delegate signature
        /// for every navigation command.
        /// </summary>
        private void RaiseMenuItemClick(MenuOPTypeEnum menuType)
        {
            // With no subscriber a click does nothing.
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(menuType);
            }
        }
        #endregion

        #region 按钮事件
        private void firstDocBtn_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(MenuOPTypeEnum.FirstDocument);
        }

        private void previousDocBtn_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(MenuOPTypeEnum.PreviousDocument);
        }

        private void nextDocBtn_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(MenuOPTypeEnum.NextDocument);
        }

        private void lastDocBtn_Click(object sender, EventArgs e)
        {
            RaiseMenuItemClick(MenuOPTypeEnum.LastDocument);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button firstDocBtn;
        private System.Windows.Forms.Button previousDocBtn;
        private System.Windows.Forms.Label docNoLbl;
        private System.Windows.Forms.Button nextDocBtn;
        private System.Windows.Forms.Button lastDocBtn;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The tooltip was created inside components, so disposing the container also disposes
            // the tooltip.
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
            this.components = new System.ComponentModel.Container();
            this.firstDocBtn = new System.Windows.Forms.Button();
            this.previousDocBtn = new System.Windows.Forms.Button();
            this.docNoLbl = new System.Windows.Forms.Label();
            this.nextDocBtn = new System.Windows.Forms.Button();
            this.lastDocBtn = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // firstDocBtn
            // 
            this.firstDocBtn.Location = new System.Drawing.Point(3, 3);
            this.firstDocBtn.Name = "firstDocBtn";
            this.firstDocBtn.Size = new System.Drawing.Size(40, 24);
            this.firstDocBtn.TabIndex = 0;
            this.firstDocBtn.Text = "|<";
            this.firstDocBtn.UseVisualStyleBackColor = true;
            this.firstDocBtn.Click += new System.EventHandler(this.firstDocBtn_Click);
            // 
            // previousDocBtn
            // 
            this.previousDocBtn.Location = new System.Drawing.Point(45, 3);
            this.previousDocBtn.Name = "previousDocBtn";
            this.previousDocBtn.Size = new System.Drawing.Size(40, 24);
            this.previousDocBtn.TabIndex = 1;
            this.previousDocBtn.Text = "<";
            this.previousDocBtn.UseVisualStyleBackColor = true;
            this.previousDocBtn.Click += new System.EventHandler(this.previousDocBtn_Click);
            // 
            // docNoLbl
            // 
            this.docNoLbl.Location = new System.Drawing.Point(87, 3);
            this.docNoLbl.Name = "docNoLbl";
            this.docNoLbl.Size = new System.Drawing.Size(80, 24);
            this.docNoLbl.TabIndex = 2;
            this.docNoLbl.Text = "0/0";
            this.docNoLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nextDocBtn
            // 
            this.nextDocBtn.Location = new System.Drawing.Point(169, 3);
            this.nextDocBtn.Name = "nextDocBtn";
            this.nextDocBtn.Size = new System.Drawing.Size(40, 24);
            this.nextDocBtn.TabIndex = 3;
            this.nextDocBtn.Text = ">";
            this.nextDocBtn.UseVisualStyleBackColor = true;
            this.nextDocBtn.Click += new System.EventHandler(this.nextDocBtn_Click);
            // 
            // lastDocBtn
            // 
            this.lastDocBtn.Location = new System.Drawing.Point(211, 3);
            this.lastDocBtn.Name = "lastDocBtn";
            this.lastDocBtn.Size = new System.Drawing.Size(40, 24);
            this.lastDocBtn.TabIndex = 4;
            this.lastDocBtn.Text = ">|";
            this.lastDocBtn.UseVisualStyleBackColor = true;
            this.lastDocBtn.Click += new System.EventHandler(this.lastDocBtn_Click);
            // 
            // QuickToolBarUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.firstDocBtn);
            this.Controls.Add(this.previousDocBtn);
            this.Controls.Add(this.docNoLbl);
            this.Controls.Add(this.nextDocBtn);
            this.Controls.Add(this.lastDocBtn);
            this.Name = "QuickToolBarUserCtrl";
            this.Size = new System.Drawing.Size(350, 30);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
