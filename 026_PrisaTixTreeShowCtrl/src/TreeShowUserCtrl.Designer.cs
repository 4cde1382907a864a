using System.Windows.Forms;

namespace PrisaTix.TreeShowCtrl
{
    partial class TreeShowUserCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent ()
        {
            this.docTypeTreeCtrl = new PrisaTix.DrawUserCtrl.DocTypeTreeCtrl();
            this.SuspendLayout();
            // 
            // docTypeTreeCtrl
            // 
            this.docTypeTreeCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.docTypeTreeCtrl.HasCopy = false;
            this.docTypeTreeCtrl.HasCrop = false;
            this.docTypeTreeCtrl.IsAMSScan = false;
            this.docTypeTreeCtrl.IsBefore = false;
            this.docTypeTreeCtrl.IsEnableBarcodeNamingRule = false;
            this.docTypeTreeCtrl.IsEnableManualBatchRule = false;
            this.docTypeTreeCtrl.Location = new System.Drawing.Point(0, 0);
            this.docTypeTreeCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.docTypeTreeCtrl.Name = "docTypeTreeCtrl";
            this.docTypeTreeCtrl.Size = new System.Drawing.Size(342, 635);
            this.docTypeTreeCtrl.SourceDocId = 0;
            this.docTypeTreeCtrl.SourcePageId = 0;
            this.docTypeTreeCtrl.TabIndex = 1;
            this.docTypeTreeCtrl.TargetDocId = 0;
            this.docTypeTreeCtrl.TargetPageId = 0;
            this.docTypeTreeCtrl.SelectNodeEvent += new PrisaTix.DrawUserCtrl.SelectNode(this.docTypeTreeCtrl_SelectNodeEvent);
            this.docTypeTreeCtrl.ExecuteOPEvent += new PrisaTix.DrawUserCtrl.ExecuteOP(this.docTypeTreeCtrl_ExecuteOPEvent);
            // 
            // TreeShowUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.docTypeTreeCtrl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TreeShowUserCtrl";
            this.Size = new System.Drawing.Size(342, 635);
            this.ResumeLayout(false);

        }

        #endregion

        private PrisaTix.DrawUserCtrl.DocTypeTreeCtrl docTypeTreeCtrl;
    }
}
