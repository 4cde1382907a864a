/*
 * Shows the option values of the 机构（问题） field and its 代码 companion, both from one fixed document
 * type, side by side in a grid, and writes any edits back into the doc-type request XML on save.
 * Init supplies the DocumentManager whose DocTypeRequest is used; if that is null, loading creates
 * and loads its own. The Load handler fills the grid from the two option lists by position, and
 * the save button copies non-empty rows back by the same position before closing with OK. The
 * cancel button closes through the DialogResult set in the designer, and its click handler does
 * nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PrisaTix.Documentlib;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.ScanUISICtrlLib
{
    public partial class OrgCodeFrm : Form
    {
        private PrisaTix.Documentlib.DocumentManager documentManager;
        private PrisaTix.ExternalIndustryLib.IndustryConfigDAL industryConfigDAL;
        private PrisaTix.DocTypeMC.DocTypeRequest docTypeRequest;

        public OrgCodeFrm()
        {
            InitializeComponent();
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(PrisaTix.Documentlib.DocumentManager documentManager)
        {
            // Throws if documentManager is null. Its DocTypeRequest may itself be null, which
            // InitOrgProblemCode handles.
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
        /// Loads窗体载入事件
        /// </summary>
        private void OrgCodeFrm_Load(object sender, EventArgs e)
        {
            ShowCaption();
            InitOrgProblemCode();
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // 保存机构（问题）代码，以便上传
            // Writes the grid back and saves the request XML before the dialog closes with OK.
            SynsOrgProblemCode();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 初始化机构（问题）代码
        /// </summary>
        private void InitOrgProblemCode()
        {
            if (null == this.docTypeRequest)
            {
                this.docTypeRequest = new PrisaTix.DocTypeMC.DocTypeRequest();
                this.docTypeRequest.LoadRequestXml();
            }
            // Load and save both address this one doc type and these two fields by exact name, so
            // the grid only ever shows and edits that pair.
            PrisaTix.XmlDocTypeExternal.DocType docType = docTypeRequest.DMSDocType.Item("50228715-6180-4ef6-bee0-89c4e4b62ec4");
            PrisaTix.XmlDocTypeExternal.Field field = docType.Fields.Item("机构（问题）");
            PrisaTix.XmlDocTypeExternal.Field field_Code = docType.Fields.Item("机构（问题）代码");

            if (field.OptionValues.Count <= 0)
                return;
            // One row is added per name option in a single call; the grid's own blank new-row
            // stays after them.
            orgProblemCodeGrd.Rows.Add(field.OptionValues.Count);
            for (int i = 0; i < field.OptionValues.Count; i++)
            {
                // Codes pair with names by position, so a shorter code list leaves the later code
                // cells empty. Example: with 5 names and 3 codes, only rows 0–2 get a code.
                if (field_Code.OptionValues.Count >= i + 1)
                {
                    orgProblemCodeGrd.Rows[i].Cells[0].Value = field_Code.OptionValues.GetValueList()[i];
                }

                orgProblemCodeGrd.Rows[i].Cells[1].Value = field.OptionValues.GetValueList()[i];
            }
        }

        /// <summary>
        /// 保存机构（问题）代码
        /// </summary>
        private void SynsOrgProblemCode()
        {
            PrisaTix.XmlDocTypeExternal.DocType docType = docTypeRequest.DMSDocType.Item("50228715-6180-4ef6-bee0-89c4e4b62ec4");
            PrisaTix.XmlDocTypeExternal.Field field = docType.Fields.Item("机构（问题）");
            PrisaTix.XmlDocTypeExternal.Field field_Code = docType.Fields.Item("机构（问题）代码");

            for (int i = 0; i < this.orgProblemCodeGrd.Rows.Count; i++)
            {
                // Only rows with both cells non-empty are written back, which also skips the blank
                // new-row at the end of the grid.
                if (this.orgProblemCodeGrd.Rows[i].Cells[0].Value != null && this.orgProblemCodeGrd.Rows[i].Cells[0].Value.ToString().Length > 0 &&
                     this.orgProblemCodeGrd.Rows[i].Cells[1].Value != null && this.orgProblemCodeGrd.Rows[i].Cells[1].Value.ToString().Length > 0)
                {
                    if (field_Code.OptionValues.Count >= i + 1)
                    {
                        // An existing entry is overwritten in place. The key at position i is
                        // looked up and its value is replaced, so the keys stay as they were.
                        field_Code.OptionValues[field_Code.OptionValues.GetKey(i)] = this.orgProblemCodeGrd.Rows[i].Cells[0].Value;
                    }
                    else
                    {
                        // Pads the code list with empty entries so the new code lands at position
                        // i. Example: with 2 codes and i = 4, entries keyed 4 and 6 are added
                        // empty, then the code is added under key 8.
                        for (int j = field_Code.OptionValues.Count; j < i; j++)
                            field_Code.OptionValues.Add(j + j, string.Empty);
                        field_Code.OptionValues.Add(i + i, this.orgProblemCodeGrd.Rows[i].Cells[0].Value);
                    }

                    if (field.OptionValues.Count >= i + 1)
                    {
                        field.OptionValues[field.OptionValues.GetKey(i)] = this.orgProblemCodeGrd.Rows[i].Cells[1].Value;
                    }
                    else
                    {
                        // The name list gets no padding, only this one new entry.
                        field.OptionValues.Add(i + i, this.orgProblemCodeGrd.Rows[i].Cells[1].Value);
                    }
                }
            }
            // Serializes all doc types, including the edited options, into the request's
            // DocTypeRequestXml.
            docTypeRequest.DMSDocType.OutPutToXml(docTypeRequest.DocTypeRequestXml);
        }

        /// <summary>
        /// 显示文字
        /// </summary>
        public void ShowCaption()
        {
        }
    }
}
