/*
 * Builds the scanning window's menu bar in code. InitializeComponent calls AddMenu for each
 * top-level menu and AddItem for each command. Both record the item in captionItems with its
 * language key and built-in caption. AddItem also stores the item in commandItems under its
 * command name and tags it with the parsed MenuOPTypeEnum value. Init then looks items up by
 * command to set their visibility and check state from the IndustryConfigDAL, and ShowCaption
 * swaps in the texts of the current language. Every command item shares one click handler, which
 * raises MenuItemClickEvent with that item's tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.SystemFunctionLib;
using PrisaTix.UIXMlLib;

namespace PrisaTix.UserMenuCtrl
{
    /// <summary>
    /// 主菜单: the menu bar of the scanning window. Each item is named after the command of
    /// MenuOPTypeEnum that it raises (item "StartScanMenuItem" raises StartScan), so the menu
    /// reaches the same cases of the host's handler as the toolbar and the keys.
    /// </summary>
    public class UserMenuUserCtrl : UserControl
    {
        //*************************************************this is userMenu orocess event***************************************************
        public event UserMenuOPEventHanlder MenuItemClickEvent;
        //****************************************************END***************************************************

        #region 成员
        private const string MenuItemSuffix = "MenuItem";

        /// <summary>
        /// Holds the config passed to, or created by, the last Init call.
        /// </summary>
        private IndustryConfigDAL industryConfigDAL;
        /// <summary>
        /// 命令菜单项: the items by the name of their command
        /// </summary>
        private Dictionary<string, ToolStripMenuItem> commandItems = new Dictionary<string, ToolStripMenuItem>();
        /// <summary>
        /// 界面文字: each menu and item with its language key and its built-in caption
        /// </summary>
        private List<KeyValuePair<ToolStripItem, string[]>> captionItems = new List<KeyValuePair<ToolStripItem, string[]>>();
        #endregion

        /// <summary>
        /// InitializeComponent fills commandItems and captionItems through AddMenu and AddItem;
        /// both collections already exist here, because field initializers run before the
        /// constructor body.
        /// </summary>
        public UserMenuUserCtrl()
        {
            InitializeComponent();
        }

        #region public method
        /// <summary>
        /// 初始化: shows the items that the settings allow. Called again after the scan mode
        /// changed, so the item of the mode in use is checked.
        /// </summary>
        public void Init(IndustryConfigDAL industryConfigDAL)
        {
            // A null argument gets a fresh config read from the system config ini.
            if (industryConfigDAL == null)
            {
                industryConfigDAL = new IndustryConfigDAL();
                industryConfigDAL.ReadConfig();
            }
            this.industryConfigDAL = industryConfigDAL;

            // As on the toolbar: saving one or all documents and the browser follow the settings.
            CommandItem("SaveDocument").Visible = industryConfigDAL.SaveOne;
            CommandItem("BatchSaveDocument").Visible = industryConfigDAL.SaveAll;
            // The history browser needs both browser support and URL login.
            CommandItem("LookupHistoryDocument").Visible = industryConfigDAL.SupportBroswer && industryConfigDAL.LoginByURL;
            // AMS scanning has its own initial settings and the organisation codes.
            CommandItem("ScanInitSetting").Visible = !industryConfigDAL.IsAMSScan;
            CommandItem("ScanInitSettingAMS").Visible = industryConfigDAL.IsAMSScan;
            CommandItem("ChangeOrgCode").Visible = industryConfigDAL.IsAMSScan;

            // The two scan modes are set as a pair, so exactly one of them is checked.
            CommandItem("NormalScan").Checked = industryConfigDAL.NormalScan;
            CommandItem("AdvancedScan").Checked = !industryConfigDAL.NormalScan;
        }

        /// <summary>
        /// 控件文本显示: the texts of the language now chosen; a text that the language file lacks
        /// keeps the built-in caption.
        /// </summary>
        public void ShowCaption()
        {
            foreach (KeyValuePair<ToolStripItem, string[]> captionItem in captionItems)
            {
                // Value[0] is the language key and Value[1] the built-in caption, in the order
                // AddMenu and AddItem store them.
                string text = UIReadIO.ReadValue(captionItem.Value[0]);
                if (text == null || text.Length <= 0)
                {
                    text = captionItem.Value[1];
                }
                captionItem.Key.Text = text;
            }
        }
        #endregion

        #region private method
        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a name that no AddItem call
        /// registered, so every command named in Init must match one added in InitializeComponent.
        /// </summary>
        private ToolStripMenuItem CommandItem(string command)
        {
            return commandItems[command];
        }

        /// <summary>
        /// Top-level menus go into captionItems only; they carry no command tag and get no click
        /// handler.
        /// </summary>
        private ToolStripMenuItem AddMenu(string name, string key, string text)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem();
            menu.Name = name;
            menu.Text = text;
            captionItems.Add(new KeyValuePair<ToolStripItem, string[]>(menu, new string[] { key, text }));
            this.menuStrip.Items.Add(menu);
            return menu;
        }

        /// <summary>
        /// 添加命令菜单项: the command is the MenuOPTypeEnum member of that name
        /// </summary>
        private void AddItem(ToolStripMenuItem menu, string command, string key, string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            // For example, "StartScan" gives the item name "StartScanMenuItem".
            item.Name = command + MenuItemSuffix;
            item.Text = text;
            // Enum.Parse throws ArgumentException for a name that is not a member, so a misspelled
            // command fails while the control is being constructed.
            item.Tag = (MenuOPTypeEnum)Enum.Parse(typeof(MenuOPTypeEnum), command);
            item.Click += new EventHandler(this.menuItem_Click);
            captionItems.Add(new KeyValuePair<ToolStripItem, string[]>(item, new string[] { key, text }));
            // Dictionary.Add throws on a duplicate name, so each command can appear only once in
            // the menu. ScanInitSetting and ScanInitSettingAMS share a language key but are
            // separate commands.
            commandItems.Add(command, item);
            menu.DropDownItems.Add(item);
        }

        private void AddSeparator(ToolStripMenuItem menu)
        {
            // Separators are kept in neither list, so they get no caption and cannot be looked up.
            menu.DropDownItems.Add(new ToolStripSeparator());
        }
        #endregion

        #region 菜单事件
        private void menuItem_Click(object sender, EventArgs e)
        {
            if (MenuItemClickEvent != null)
            {
                // Only items made by AddItem have this handler, so the sender is always a
                // ToolStripMenuItem whose Tag holds the command.
                MenuItemClickEvent((MenuOPTypeEnum)((ToolStripMenuItem)sender).Tag);
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// AddMenu adds to this strip, so InitializeComponent must create it before the first
        /// AddMenu call.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem scanMenu;
        private System.Windows.Forms.ToolStripMenuItem browseMenu;
        private System.Windows.Forms.ToolStripMenuItem imageMenu;
        private System.Windows.Forms.ToolStripMenuItem settingMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;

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

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(903, 26);
            this.menuStrip.TabIndex = 0;
            // 
            // fileMenu 文件
            // 
            this.fileMenu = AddMenu("fileMenu", "40001_00060", "文件");
            AddItem(this.fileMenu, "NewDocument", "CORE_000102", "新建");
            AddItem(this.fileMenu, "DeleteDocument", "CORE_000105", "删除");
            AddItem(this.fileMenu, "EditDocumnetIndex", "CORE_000666", "编辑");
            AddItem(this.fileMenu, "ClearDocument", "CORE_000698", "清空");
            AddItem(this.fileMenu, "SplitDocument", "40001_00061", "拆分");
            AddItem(this.fileMenu, "MergeDocument", "40001_00062", "合并");
            AddSeparator(this.fileMenu);
            AddItem(this.fileMenu, "SaveDocument", "CORE_000107", "保存");
            AddItem(this.fileMenu, "BatchSaveDocument", "00008_00003", "批量上传");
            AddItem(this.fileMenu, "LookupHistoryDocument", "40001_00021", "浏览已保存的文档");
            AddSeparator(this.fileMenu);
            AddItem(this.fileMenu, "Close", "CORE_000668", "关闭");
            // 
            // scanMenu 扫描
            // 
            this.scanMenu = AddMenu("scanMenu", "40001_00063", "扫描");
            AddItem(this.scanMenu, "StartScan", "CORE_000103", "扫描");
            AddItem(this.scanMenu, "StopScan", "CORE_000104", "关闭扫描");
            AddItem(this.scanMenu, "ImportScan", "00001_00057", "导入");
            AddItem(this.scanMenu, "InsertScan", "CORE_000136", "插入当前页");
            AddItem(this.scanMenu, "ReScan", "CORE_000137", "重扫描当前页");
            AddSeparator(this.scanMenu);
            AddItem(this.scanMenu, "SelectSource", "40001_00064", "选择扫描仪");
            AddItem(this.scanMenu, "ScannerSetup", "40001_00065", "扫描仪设置");
            AddItem(this.scanMenu, "EditScanProfile", "CORE_000665", "扫描模板");
            AddItem(this.scanMenu, "IndexZoomOFF", "40001_00080", "区域模板");
            AddSeparator(this.scanMenu);
            AddItem(this.scanMenu, "NormalScan", "40001_00066", "简单扫描");
            AddItem(this.scanMenu, "AdvancedScan", "CORE_000631", "高级扫描");
            // 
            // browseMenu 浏览
            // 
            this.browseMenu = AddMenu("browseMenu", "40001_00067", "浏览");
            AddItem(this.browseMenu, "FirstDocument", "40001_00054", "第一份");
            AddItem(this.browseMenu, "PreviousDocument", "40001_00055", "上一份");
            AddItem(this.browseMenu, "NextDocument", "40001_00056", "下一份");
            AddItem(this.browseMenu, "LastDocument", "40001_00057", "最后一份");
            AddSeparator(this.browseMenu);
            AddItem(this.browseMenu, "FirstPage", "00001_00209", "第一页");
            AddItem(this.browseMenu, "PreviousPage", "00001_00211", "上一页");
            AddItem(this.browseMenu, "NextPage", "00001_00212", "下一页");
            AddItem(this.browseMenu, "LastPage", "00001_00210", "最后一页");
            AddSeparator(this.browseMenu);
            AddItem(this.browseMenu, "ResetView", "00001_00207", "适合屏幕");
            // 
            // imageMenu 图像
            // 
            this.imageMenu = AddMenu("imageMenu", "40001_00068", "图像");
            AddItem(this.imageMenu, "RotationClockWise90", "00001_00296", "顺时针旋转");
            AddItem(this.imageMenu, "RotationAnticlockWise90", "00001_00294", "逆时针旋转");
            AddItem(this.imageMenu, "RotationFlip", "00001_00229", "镜像");
            AddItem(this.imageMenu, "BatchRotationClockWise90", "40001_00069", "全部顺时针旋转");
            AddSeparator(this.imageMenu);
            AddItem(this.imageMenu, "DeletePage", "CORE_000138", "删除当前页");
            AddItem(this.imageMenu, "PageInsert", "00001_00293", "移动图像");
            AddSeparator(this.imageMenu);
            AddItem(this.imageMenu, "BackgroundRemove", "00001_00305", "裁剪图像");
            AddItem(this.imageMenu, "ImageEnhancement", "40001_00070", "清除边框");
            AddItem(this.imageMenu, "RemoveImageBorder", "40001_00008", "清除区域");
            AddItem(this.imageMenu, "BatchImageRemoveImageBorder", "40001_00071", "批量去黑边");
            AddItem(this.imageMenu, "Negative", "40001_00072", "反色");
            AddItem(this.imageMenu, "Adjust", "00001_00276", "亮度调整");
            AddItem(this.imageMenu, "BlackWhite", "40001_00007", "二值化");
            AddSeparator(this.imageMenu);
            AddItem(this.imageMenu, "Pop", "00001_00298", "确认");
            AddItem(this.imageMenu, "Null", "00002_00013", "取消");
            // 
            // settingMenu 设置
            // 
            this.settingMenu = AddMenu("settingMenu", "40001_00073", "设置");
            AddItem(this.settingMenu, "ScanInitSetting", "CORE_000617", "初始设置");
            AddItem(this.settingMenu, "ScanInitSettingAMS", "CORE_000617", "初始设置");
            AddItem(this.settingMenu, "SetDefaultValue", "40001_00074", "默认值设置");
            AddItem(this.settingMenu, "ChangeOrgCode", "40001_00075", "机构代码设置");
            AddItem(this.settingMenu, "MultiLanguage", "CORE_000689", "语言");
            AddSeparator(this.settingMenu);
            AddItem(this.settingMenu, "UpdateLicense", "40001_00076", "更新许可");
            AddItem(this.settingMenu, "SystemAdmin", "40001_00077", "系统管理");
            // 
            // helpMenu 帮助
            // 
            this.helpMenu = AddMenu("helpMenu", "40001_00078", "帮助");
            AddItem(this.helpMenu, "UserManual", "40001_00079", "用户手册");
            AddItem(this.helpMenu, "ShowAboutBox", "00010_00031", "关于");
            // 
            // UserMenuUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip);
            this.Name = "UserMenuUserCtrl";
            this.Size = new System.Drawing.Size(903, 26);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
