/*
 * Dialog for entering a new batch name: OK copies the text box into NewBatch and closes with
 * DialogResult.OK only when the text is non-empty and absent from BatchList, which the caller must
 * assign first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IndustryLib
{
    public partial class NewBatchFrm : Form
    {
        public string NewBatch { get; set; }

        public List<string> BatchList;
        public NewBatchFrm()
        {
            InitializeComponent();
            this.AcceptButton = this.btnSave;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.NewBatch = this.newBatchTxt.Text;
            if (this.NewBatch == null || this.NewBatch.Length <= 0)
            {
                return;
            }

            if (this.BatchList.Contains(this.NewBatch))
            {
                MessageBox.Show("输入的批次已经存在!");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
