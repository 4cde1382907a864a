/*
 * Edits the login address, default user name and default password held by a configuration object:
 * Init copies them into the text boxes, OK writes the edited text back to that object, and Cancel
 * leaves it untouched.
 */
using System;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;

namespace PrisaTix.ScanUISICtrlLib
{
    /// <summary>
    /// 高级设置窗口
    /// </summary>
    public partial class AdvanceSetFrm : System.Windows.Forms.Form
    {
        public AdvanceSetFrm()
        {            
            InitializeComponent();
            this.AcceptButton = okBtn; //将按钮okBtn设置为窗体被激活时表现为被单击的状态
            // Esc clicks cancelBtn, just as Enter clicks okBtn.
            this.CancelButton = cancelBtn;
        }

        #region 属性

        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="industryConfigDAL"></param>
        public void Init(IndustryConfigDAL industryConfigDAL)
        {
            // Kept so that okBtn_Click can write back to the same object, so Init must run before
            // OK is clicked.
            this.industryConfigDAL = industryConfigDAL;
            //读取配置信息
            this.serverAddressTxt.Text = industryConfigDAL.LoginUrl;
            this.defUserNameTxt.Text = industryConfigDAL.DefUserName;
            this.defPwdTxt.Text = industryConfigDAL.DefPassword;
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// Copies the text boxes back as typed, with no checks, then closes a modal form with OK.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            //保存配置文件
            this.industryConfigDAL.LoginUrl = this.serverAddressTxt.Text;
            this.industryConfigDAL.DefUserName = this.defUserNameTxt.Text;
            this.industryConfigDAL.DefPassword = this.defPwdTxt.Text;
            //退出
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Nothing is written here, so the object keeps the values Init read.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            //退出
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
