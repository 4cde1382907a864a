/*
 * Lets the user choose between the two 文书档案 variants, traditional and simplified. The choice is
 * recorded as the IsSimpleAMS flag in the industry config ("0" or "1") and as the default doc type
 * in the request XML. Init must run first with the DocumentManager. Each button sets its own type,
 * but if the manager still holds documents of the other type, it warns and switches back to that
 * type so the pending documents keep matching the default. In both cases the doc types are written
 * out and the form closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.ScanUISICtrlLib
{
    public partial class ScanTypeFrm : Form
    {
        private PrisaTix.Documentlib.DocumentManager documentManager;
        private PrisaTix.ExternalIndustryLib.IndustryConfigDAL industryConfigDAL;
        private PrisaTix.DocTypeMC.DocTypeRequest docTypeRequest;

        public ScanTypeFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(PrisaTix.Documentlib.DocumentManager documentManager)
        {
            // documentManager must not be null; its DocTypeRequest is the object the button
            // handlers change.
            this.documentManager = documentManager;
            this.docTypeRequest = documentManager.DocTypeRequest;
            this.industryConfigDAL = documentManager.IndustryConfigDAL;
            if (null == this.industryConfigDAL)
            {
                this.industryConfigDAL = new PrisaTix.ExternalIndustryLib.IndustryConfigDAL();
            }
            this.industryConfigDAL.ReadConfig();
        }

        /// <summary>
        /// 显示文字
        /// </summary>
        public void ShowCaption()
        {
        }

        /// <summary>
        /// Loads窗体载入事件
        /// </summary>
        private void AboutFrm_Load(object sender, EventArgs e)
        {
            ShowCaption();
        }

        private void selecDocType01Btn_Click(object sender, EventArgs e)
        {
            // 文书档案 - 传统（适用于2000年及以下）
            industryConfigDAL.WriteIsSimpleAMS("0");
            docTypeRequest.DMSDocType.Item("DFB577FF-38B1-448E-9DAF-C263E71D290D").IsDefault = true;

            // Only the first document in DocumentLst is checked. If it has the other type, the
            // choice is undone by restoring that type's flag and default.
            if(documentManager.TotalDocCount > 0 && documentManager.DocumentLst.FirstOrDefault().DocType.GUID ==  "50228715-6180-4ef6-bee0-89c4e4b62ec4" )
            {
                MessageBox.Show("系统存在未上传的文书档案 - 简化（适用于2001年及以后）， 请先上传归档!");
                industryConfigDAL.WriteIsSimpleAMS("1");
                docTypeRequest.DMSDocType.Item("50228715-6180-4ef6-bee0-89c4e4b62ec4").IsDefault = true;
            }
            // Runs in both outcomes, so the request XML reflects whichever default ended up set.
            docTypeRequest.DMSDocType.OutPutToXml(docTypeRequest.DocTypeRequestXml);
            // The form closes with OK even when the choice was reverted.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Mirrors the first button's handler with the two types and flag values swapped.
        /// </summary>
        private void selecDocType02Btn_Click(object sender, EventArgs e)
        {
            // 文书档案 - 简化（适用于2001年及以后）
            industryConfigDAL.WriteIsSimpleAMS("1");
            docTypeRequest.DMSDocType.Item("50228715-6180-4ef6-bee0-89c4e4b62ec4").IsDefault = true;

            if(documentManager.TotalDocCount > 0 && documentManager.DocumentLst.FirstOrDefault().DocType.GUID ==  "DFB577FF-38B1-448E-9DAF-C263E71D290D" )
            {
                MessageBox.Show("系统存在未上传的文书档案 - 传统（适用于2000年及以上）， 请先上传归档!");
                industryConfigDAL.WriteIsSimpleAMS("0");
                docTypeRequest.DMSDocType.Item("DFB577FF-38B1-448E-9DAF-C263E71D290D").IsDefault = true;
            }
            docTypeRequest.DMSDocType.OutPutToXml(docTypeRequest.DocTypeRequestXml);
            this.DialogResult = DialogResult.OK;
        }
    }
}
