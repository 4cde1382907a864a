/*
 * Edits the scan settings held by an IndustryConfigDAL: Init loads stored values into the
 * controls, and Save validates them, copies them back into the DAL properties and persists each
 * through its Write methods. Until Init runs, the controls show designer defaults. The batch-rule
 * inputs (prefix, length, start number) feed UpdateDefaultBatch, which builds the zero-padded
 * default batch text. Cancel runs its own checks and, for type 0, closes with OK rather than
 * Cancel.
 */
using System;
using System.Windows.Forms;
using BarcodeScanCore;
using System.IO;
using BarcodeScanCore.Logic;

namespace IndustryLib
{
    public partial class ScanPathSettingFrm : Form
    {
        IndustryConfigDAL industryConfigDal = new IndustryConfigDAL();
        public ScanPathSettingFrm()
        {
            InitializeComponent();
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
        }

        /// <summary>
        /// Set by Init to true for type 0 and false for type 1; any other type leaves it at its
        /// previous value (false initially). Only btnCancel_Click reads it.
        /// </summary>
        private bool initConfig;

        public void Init(int type)
        {
            // Fills the DAL properties from stored config; every assignment below reads those
            // properties.
            industryConfigDal.ReadBatchConfig();
            // A normal version with an industry takes the industry name as the title, a non-normal
            // version gets a suffix on the designer title, and a normal version without an
            // industry keeps that title.
            if (industryConfigDal.IsNormalVersion && industryConfigDal.NeedUseIndustry)
            {
                this.Text = industryConfigDal.IndustryName;
            }
            else if (!industryConfigDal.IsNormalVersion)
            {
                this.Text += "(试用版)";
            }
            switch (type)
            {
                case 0:
                    this.initConfig = true;
                    break;
                case 1:
                    this.initConfig = false;
                    break;
            }
            this.rootTreeTxt.Text = industryConfigDal.ApplicationName;
            this.scanPathTxt.Text = industryConfigDal.RootPath;

            this.removeCharsTxt.Text = industryConfigDal.RemoveChars;
            this.removeBlackCharCHK.Checked = industryConfigDal.RemoveEmptyChar;
            this.overrideBarcodeCHK.Checked = industryConfigDal.IsOverride;
            // Both radio buttons live in panel1, so one of them is checked for either value of
            // IsOverride.
            this.retainmBarcodeCHK.Checked = !industryConfigDal.IsOverride;

            this.batchChk.Checked = industryConfigDal.EnableBatchRule;
            // Setting the prefix raises TextChanged and setting the two numeric values raises
            // ValueChanged, each calling UpdateDefaultBatch; the stored default batch is assigned
            // afterwards so it replaces those computed values. NumericUpDown throws if a stored
            // number is outside its Minimum and Maximum.
            this.batchPreTxt.Text = industryConfigDal.BatchRuleFormat;
            this.batchLengthTxt.Value = industryConfigDal.BatchLength;
            this.currentBatchTxt.Value = industryConfigDal.CurrentBatch;
            this.defaultBatchTxt.Text = industryConfigDal.DefaultBatchPath;
            this.noNeedShowChk.Checked = !industryConfigDal.ShowConfigUI;
        }

        private void scanPathBtn_Click(object sender, EventArgs e)
        {
            // The browser opens at the stored root path rather than the text box value, and a
            // chosen folder is written to config at once, even if Save is never clicked.
            importFolderDialog.SelectedPath = industryConfigDal.RootPath;
            if (this.importFolderDialog.ShowDialog() == DialogResult.OK)
            {
                this.scanPathTxt.Text = importFolderDialog.SelectedPath;
                industryConfigDal.WriteUploadRootPath(this.importFolderDialog.SelectedPath);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The DAL property changes before the existence check, but nothing is written unless
            // every check passes.
            industryConfigDal.RootPath = scanPathTxt.Text;
            if (!Directory.Exists(industryConfigDal.RootPath))
            {
                MessageBox.Show("扫描存储路径不存在!");
                return;
            }
            if (this.rootTreeTxt.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请指定根目录名称!");
                return;
            }

            #region 批次
            industryConfigDal.EnableBatchRule = batchChk.Checked;

            // With the rule on, the default batch is rebuilt from the rule inputs; with it off,
            // the loaded text is kept and must be non-empty.
            if (industryConfigDal.EnableBatchRule)
            {
                UpdateDefaultBatch();
            }
            if (this.defaultBatchTxt.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请指定当前批次!");
                return;
            }

            industryConfigDal.RemoveChars = removeCharsTxt.Text;
            industryConfigDal.RemoveEmptyChar = removeBlackCharCHK.Checked;
            industryConfigDal.IsOverride = overrideBarcodeCHK.Checked;
            // Flags are persisted as "1" or "0".
            industryConfigDal.WriteUploadRemoveChars(industryConfigDal.RemoveChars);
            industryConfigDal.WriteUploaRemoveEmptyChar(industryConfigDal.RemoveEmptyChar ? "1" : "0");
            industryConfigDal.WriteUploadIsOverride(industryConfigDal.IsOverride ? "1" : "0");
            industryConfigDal.BatchRuleFormat = this.batchPreTxt.Text;
            industryConfigDal.BatchLength = Convert.ToInt64(this.batchLengthTxt.Value);
            industryConfigDal.CurrentBatch = Convert.ToInt64(this.currentBatchTxt.Value);
            industryConfigDal.DefaultBatchPath = this.defaultBatchTxt.Text;

            #endregion
            industryConfigDal.WriteUploadRootPath(industryConfigDal.RootPath);
            industryConfigDal.WriteApplicationName(this.rootTreeTxt.Text.Trim());
            industryConfigDal.WriteUploadEnableBatchRule(industryConfigDal.EnableBatchRule ? "1" : "0");
            industryConfigDal.WriteUploadBatchRuleFormat(industryConfigDal.BatchRuleFormat);
            industryConfigDal.WriteUploadBatchLength(industryConfigDal.BatchLength.ToString());
            industryConfigDal.WriteUploadCurrentBatch(industryConfigDal.CurrentBatch.ToString());
            industryConfigDal.WriteUploaDefaultBatchPath(industryConfigDal.DefaultBatchPath);
            industryConfigDal.ShowConfigUI = !this.noNeedShowChk.Checked;
            industryConfigDal.WriteShowConfigUI(industryConfigDal.ShowConfigUI ? "1" : "0");
            // Reached only when the path exists and the root name and default batch are non-empty.
            this.DialogResult = DialogResult.OK;
        }

        private void batchLengthTxt_ValueChanged(object sender, EventArgs e)
        {
            UpdateDefaultBatch();
        }

        /// <summary>
        /// Pads with zeros between prefix and start number up to the target length: prefix "AB",
        /// length 10, number 1 gives 2 + 1 = 3 characters, 7 zeros, "AB00000001". If prefix and
        /// number already reach the length, no zeros are added and the result may be longer.
        /// </summary>
        private void UpdateDefaultBatch()
        {
            this.defaultBatchTxt.Text = batchPreTxt.Text;

            long preLength = batchPreTxt.Text.Length;
            long curLength = this.currentBatchTxt.Value.ToString().Length;
            long lenth = preLength + curLength;
            long needZeroLenth = Convert.ToInt64(this.batchLengthTxt.Value) - lenth;
            if (needZeroLenth < 0)
            {
                needZeroLenth = 0;
            }

            string zero = "";
            for (int index = 0; index < needZeroLenth; index++)
            {
                zero += "0";
            }

            this.defaultBatchTxt.Text = this.batchPreTxt.Text + zero + this.currentBatchTxt.Value.ToString();
        }

        private void batchChk_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only disables the rule group; the default batch text keeps its last
            // value.
            this.batchRuleGrp.Enabled = this.batchChk.Checked;
            if (this.batchChk.Checked)
            {
                UpdateDefaultBatch();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Checks the path stored in the DAL, not the text box, and writes nothing; the dialog
            // closes only when these values are usable.
            if (!Directory.Exists(industryConfigDal.RootPath))
            {
                MessageBox.Show("扫描存储路径不存在!");
                return;
            }
            if (this.defaultBatchTxt.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请指定当前批次!");
                return;
            }
            if (this.rootTreeTxt.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请指定根目录名称!");
                return;
            }
            if (this.initConfig)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }

        }


    }
}
