/*
 * Shows upload progress. Init sets the bar range, the title, a message prefix and a "current/max"
 * counter, and UpdateValue moves the bar and appends the current document number to the message.
 * When maxValue is 1, the bar ignores the value and sits at 60. Each update repaints the labels
 * and pumps pending messages.
 */
using System.Windows.Forms;

namespace PrisaTix.ScanUISICtrlLib
{
    public partial class ProgressUI : Form
    {
        private string progressMsg = "";
        private int maxValue = 1;
        public ProgressUI()
        {
            InitializeComponent();
            this.ShowCaption();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="title"></param>
        /// <param name="progressMsg"></param>
        public void Init(int minValue, int maxValue, string title, string progressMsg)
        {
            // A reversed range leaves the form untouched, including its title and labels.
            if (minValue > maxValue)
            {
                return;
            }
            this.maxValue = maxValue;
            // 如果maxValue是1，代证明是单片上传
            if (this.maxValue == 1)
            {
                this.progressBar.Minimum = 1;
                this.progressBar.Maximum = 100;
            }
            else
            {
                this.progressBar.Minimum = minValue;
                this.progressBar.Maximum = this.maxValue;
            }

            if (minValue > this.progressBar.Maximum)
            {
                return;
            }

            if (this.maxValue == 1)
            {
                this.progressBar.Value = 60;
            }
            else
            {
                this.progressBar.Value = minValue;
            }
            this.Text = title;
            // The counter starts as min/max; for example, Init(0, 25, …) shows "0/25".
            this.uploadandMaxValueLbl.Text = string.Format("{0}/{1}", minValue.ToString(), maxValue.ToString());

            this.progressMsg = progressMsg;
            this.progressMsgLbl.Text = FormatProgressMsg("");

            this.RefreshUI();
        }

        /// <summary>
        /// 更新当前进度值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="docNo"></param>
        public void UpdateValue(int value, string docNo)
        {
            if (this.maxValue == 1)
            {
                this.progressBar.Value = 60;
            }
            else
            {
                // value must lie between the Minimum and Maximum set in Init, or ProgressBar
                // throws ArgumentOutOfRangeException.
                this.progressBar.Value = value;
            }
            this.uploadandMaxValueLbl.Text = string.Format("{0}/{1}", value.ToString(), this.maxValue.ToString());
            this.progressMsgLbl.Text = FormatProgressMsg(docNo);
            this.RefreshUI();
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        private void RefreshUI()
        {
            this.uploadandMaxValueLbl.Refresh();
            this.progressMsgLbl.Refresh();
            // Processes pending window messages so the form can repaint while the caller's loop
            // holds the UI thread. This also lets other queued UI events run in the middle of an
            // update.
            Application.DoEvents();
        }

        /// <summary>
        /// 进度消息格式化
        /// </summary>
        /// <param name="docNo"></param>
        /// <returns></returns>
        private string FormatProgressMsg(string docNo)
        {
            // Builds prefix, then document number, then an ellipsis: prefix "P" with docNo "A7"
            // gives "PA7...", and Init's empty docNo gives "P...".
            return string.Format("{0}{1}...", this.progressMsg, docNo);
        }

        /// <summary>
        /// 显示文字
        /// </summary>
        public void ShowCaption()
        {
        }
    }
}
