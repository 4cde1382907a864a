using System;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.UIXMlLib;
using System.IO;
using System.Collections.Generic;
using PrisaTix.Documentlib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.SystemAdminUserCtrl;

namespace PrisaTix.ScanUISICtrlLib
{
    /// <summary>
    /// 扫描系统初始化设置窗口
    /// </summary>
    public partial class ScanInitSettingAMSFrm : Form
    {
        IndustryConfigDAL industryConfigDAL = null;
        DocumentManager documentManager = null;


        public ScanInitSettingAMSFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the dialog is shown, because every handler uses the config object
        /// created here. Calling it again reuses that object and rereads the config.
        /// </summary>
        public void Init(DocumentManager documentManager)
        {
            this.documentManager = documentManager;
            AcceptButton = okBtn;
            CancelButton = cancelBtn;

            if (industryConfigDAL == null)
            {
                industryConfigDAL = new IndustryConfigDAL(CommonPath.GetSystemConfigIni());
            }
            industryConfigDAL.ReadConfig();

            // 全宗名称
            folderNameTxt.Text = industryConfigDAL.FolderName;
            // The archive number is stored under the batch-rule prefix key, and it is written back
            // to the same key on save.
            folderNoTxt.Text = industryConfigDAL.BatchRuleFormatPre;
            initShowChk.Checked = industryConfigDAL.InitScan;
            folderNameTxt.Text = industryConfigDAL.FolderName;

            savePathTxt.Text = industryConfigDAL.SavePath;
            genDocNoChk.Checked = industryConfigDAL.DocNoByPageCount;
            // The loop only ever checks boxes. A format missing from the list keeps its designer
            // state, and the designer leaves JPEG checked.
            foreach (FileFormatEnum fileFormatEnum in industryConfigDAL.SaveFormatList)
            {
                switch (fileFormatEnum)
                {
                    case FileFormatEnum.Jpeg:
                        jpegChkBox.Checked = true;
                        break;
                    case FileFormatEnum.Tiff:
                        tiffChkBox.Checked = true;
                        break;
                    case FileFormatEnum.Pdf:
                        pdfChkBox.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            this.DialogResult = DialogResult.None;

            ShowCaption();
        }

        #region 按钮操作

        /// <summary>
        /// 点击ok时,设置一些参数后结束窗体显示
        /// 图像格式,TIFF/JPEG/PDF,TIFF/JPEG,JPEG/PDF,TIFF/PDF,TIFF
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // Nothing is written unless every check passes.
            if (!CheckData())
            {
                return;
            }
            industryConfigDAL.WriteFolderName(folderNameTxt.Text);
            // 全宗号
            industryConfigDAL.WriteBatchRuleFormatPre(folderNoTxt.Text);
            industryConfigDAL.WriteInitScan(initShowChk.Checked);

            List<FileFormatEnum> fileFormatList = new List<FileFormatEnum>();
            if (!jpegChkBox.Checked && !tiffChkBox.Checked && !pdfChkBox.Checked)
            {
                jpegChkBox.Checked = true;
            }
            if (jpegChkBox.Checked)
            {
                fileFormatList.Add(FileFormatEnum.Jpeg);
            }
            if (tiffChkBox.Checked)
            {
                fileFormatList.Add(FileFormatEnum.Tiff);
            }
            if (pdfChkBox.Checked)
            {
                fileFormatList.Add(FileFormatEnum.Pdf);
            }

            industryConfigDAL.WriteSaveFormat(fileFormatList);
            industryConfigDAL.WriteCurrentSaveFormat(fileFormatList);
            industryConfigDAL.WriteSavePath(savePathTxt.Text);
            industryConfigDAL.WriteCurrentSavePath(savePathTxt.Text);
            industryConfigDAL.WriteFolderName(folderNameTxt.Text);
            // 根据页号产生档号
            industryConfigDAL.WriteDocNoByPageCount(genDocNoChk.Checked ? "1" : "0");
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Assigning CancelButton gives this button a Cancel result that is applied before Click
        /// runs. Setting None here keeps the dialog open when the data is invalid. Valid data
        /// returns OK even though nothing is written.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            if (!CheckData())
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Checks run in order, and the first failure shows its message and stops. The text checks
        /// test length only, so a value of spaces passes.
        /// </summary>
        private bool CheckData()
        {
            // 全宗名称
            if (folderNameTxt.Text.Length <= 0)
            {
                MessageBox.Show("请输入全宗名称!");
                return false;
            }
            // 全宗号
            if (folderNoTxt.Text.Length <= 0)
            {
                MessageBox.Show("请输入全宗号!");
                return false;
            }
            if (savePathTxt.Text.Length <= 0)
            {
                MessageBox.Show("请输入保存路径!");
                return false;
            }
            if (!Directory.Exists(savePathTxt.Text))
            {
                MessageBox.Show("当前保存路径不存在!");
                return false;
            }
            // 检测输出格式
            if (!jpegChkBox.Checked && !tiffChkBox.Checked && !pdfChkBox.Checked)
            {
                MessageBox.Show("请选择一种格式!");
                return false;
            }

            // 检测压缩率
            if (!industryConfigDAL.CheckSaveCompressRate(jpgQuaityTxt.Text))
            {
                MessageBox.Show("请输入正确的压缩率!");
                return false;
            }
            return true;
        }

        #endregion

        #region 页面控件文字显示

        /// <summary>
        /// 控件文本显示
        /// </summary>
        public void ShowCaption()
        {
            this.Text = UIReadIO.ReadValue("CORE_000617");
            initShowChk.Text = UIReadIO.ReadValue("CORE_000627");
            okBtn.Text = UIReadIO.ReadValue("CORE_000107");
            cancelBtn.Text = UIReadIO.ReadValue("00013_00007");
        }

        #endregion

        private void ScanInitSettingAMSFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region 默认值设置

        /// <summary>
        /// 默认值设置
        /// </summary>
        private void defaultValueSetBtn_Click(object sender, EventArgs e)
        {
            // With URL login outside AMS scanning, only the login dialog opens.
            if (industryConfigDAL.LoginByURL && !industryConfigDAL.IsAMSScan)
            {
                new SystemLoginFrm().ShowDialog();
                return;
            }

            // The flag is set both in storage and in memory before the defaults form opens.
            industryConfigDAL.WriteIsSetDefaultValue(true);
            industryConfigDAL.IsSetDefaultValue = true;
            // A new form is made on each click and replaces the one the refresh below uses.
            defaultValueFrm = new Mainfrm();
            defaultValueFrm.ReadDefaultValueEvent += new VoidEventHandler(defaultValueFrm_ReadDefaultValueEvent);
            defaultValueFrm.ShowDialog();
        }

        private Mainfrm defaultValueFrm = null;

        void defaultValueFrm_ReadDefaultValueEvent()
        {
            // Forwards the event to this form's subscribers, and does nothing if there are none.
            if (ReadDefaultValueEvent != null)
            {
                ReadDefaultValueEvent();
            }
        }

        public event VoidEventHandler ReadDefaultValueEvent;

        /// <summary>
        /// Requires the default-value button to have been clicked first, otherwise defaultValueFrm
        /// is null.
        /// </summary>
        public void RefreshDefaultValue()
        {
            defaultValueFrm.RefreshDefaultValue();
        }

        #endregion

        #region 控件方法

        /// <summary>
        /// 保存路径选择
        /// </summary>
        private void savePathBtn_Click(object sender, EventArgs e)
        {
            // The folder browser opens at the current path.
            selFolderDialog.SelectedPath = savePathTxt.Text;
            if (selFolderDialog.ShowDialog() == DialogResult.OK)
            {
                savePathTxt.Text = selFolderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// 机构(问题)设置
        /// </summary>
        private void orgProblemSetBtn_Click(object sender, EventArgs e)
        {
            OrgCodeFrm orgCodeFrm = new OrgCodeFrm();
            orgCodeFrm.Init(this.documentManager);
            orgCodeFrm.ShowDialog();
        }
        #endregion
    }
}
