/*
 * A settings dialog that loads scan, local-storage and server-upload options from an
 * IndustryConfigDAL built over the system config ini, shows them in its controls, and writes them
 * back when Save is clicked. The constructor builds the controls, then Init reads the config into
 * them and ShowCaption replaces the designer captions with localized strings from UIReadIO.
 * okBtn_Click refuses to save unless the scan folder exists, then writes every option and closes
 * the dialog with OK. The industryConfigDAL field is shared by Init, okBtn_Click and
 * advanceSetBtn_Click, so Init must run before either handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PrisaTix.ExternalIndustryLib;
using PrisaTix.UIXMlLib;

namespace PrisaTix.ScanUISICtrlLib
{
    public class ScanInitSettingFrm : Form
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private IContainer components;

        private Button cancelBtn;

        private Button okBtn;

        private GroupBox savePathGrp;

        private TextBox scanPathTxt;

        private Label scanPathLbl;

        private CheckBox batchRuleChk;

        private TextBox scanPreTxt;

        private Label docNamePreLbl;

        private NumericUpDown docNameLenNum;

        private Label docNameLenLbl;

        private CheckBox initShowChk;

        private Button scanPathBtn;

        private GroupBox saveSettingGrp;

        private ComboBox scanImageFormatLst;

        private Label imageFormatLbl;

        private Button savePathBtn;

        private TextBox savePathTxt;

        private Label savePathLbl;

        private CheckBox appendScanChk;

        private CheckBox checkScanDriverChk;

        /// <summary>
        /// Shared by both browse buttons; each handler sets SelectedPath before showing it, so one
        /// button's choice never leaks into the other's field.
        /// </summary>
        private FolderBrowserDialog selFolderDialog;

        private CheckBox mutltiTiffChkBox;

        private CheckBox tiffChkBox;

        private CheckBox jpegChkBox;

        private Label outputFormatLbl;

        private CheckBox showTreeChk;

        private CheckBox showIndexChk;

        private TextBox folderNameTxt;

        private Label treeNameLbl;

        private CheckBox searchablePDFchk;

        private CheckBox pdfChk;

        private CheckBox bmpTiffChk;

        private Button advanceSetBtn;

        private CheckBox showMenuChk;

        private CheckBox outPutXmlChk;

        private CheckBox uploadServerChk;

        private CheckBox supportBroswerChk;

        private CheckBox singleVersionChk;

        private CheckBox isSynsDocTypeChk;

        private CheckBox enableFieldBatchRuleChk;

        private CheckBox pdfAChk;

        private GroupBox solnoriaSavePathGrp;

        private ComboBox colorCompressFormatLst;

        private Label colorCompressFormatLbl;

        private CheckBox batchSaveExitChk;

        /// <summary>
        /// Null until Init creates it; the same instance is then read by okBtn_Click and handed to
        /// the advanced settings form.
        /// </summary>
        private IndustryConfigDAL industryConfigDAL;

        /// <summary>
        /// Releases components only when disposing is true, then lets the base Form free its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions set here are overwritten by ShowCaption. The scan-format list order (TIFF,
        /// JPEG, BMP, PDF/A, PDF) is the index mapping that Init and okBtn_Click rely on, and
        /// docNameLenNum's default of 8 and scanPreTxt's "0" match the reset values in
        /// batchRuleChk_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanInitSettingFrm));
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.savePathGrp = new System.Windows.Forms.GroupBox();
            this.pdfAChk = new System.Windows.Forms.CheckBox();
            this.outPutXmlChk = new System.Windows.Forms.CheckBox();
            this.bmpTiffChk = new System.Windows.Forms.CheckBox();
            this.searchablePDFchk = new System.Windows.Forms.CheckBox();
            this.pdfChk = new System.Windows.Forms.CheckBox();
            this.mutltiTiffChkBox = new System.Windows.Forms.CheckBox();
            this.tiffChkBox = new System.Windows.Forms.CheckBox();
            this.jpegChkBox = new System.Windows.Forms.CheckBox();
            this.outputFormatLbl = new System.Windows.Forms.Label();
            this.savePathBtn = new System.Windows.Forms.Button();
            this.savePathTxt = new System.Windows.Forms.TextBox();
            this.savePathLbl = new System.Windows.Forms.Label();
            this.uploadServerChk = new System.Windows.Forms.CheckBox();
            this.docNameLenLbl = new System.Windows.Forms.Label();
            this.scanPreTxt = new System.Windows.Forms.TextBox();
            this.docNamePreLbl = new System.Windows.Forms.Label();
            this.scanPathBtn = new System.Windows.Forms.Button();
            this.docNameLenNum = new System.Windows.Forms.NumericUpDown();
            this.scanPathTxt = new System.Windows.Forms.TextBox();
            this.scanPathLbl = new System.Windows.Forms.Label();
            this.batchRuleChk = new System.Windows.Forms.CheckBox();
            this.scanImageFormatLst = new System.Windows.Forms.ComboBox();
            this.imageFormatLbl = new System.Windows.Forms.Label();
            this.initShowChk = new System.Windows.Forms.CheckBox();
            this.saveSettingGrp = new System.Windows.Forms.GroupBox();
            this.colorCompressFormatLst = new System.Windows.Forms.ComboBox();
            this.colorCompressFormatLbl = new System.Windows.Forms.Label();
            this.enableFieldBatchRuleChk = new System.Windows.Forms.CheckBox();
            this.checkScanDriverChk = new System.Windows.Forms.CheckBox();
            this.appendScanChk = new System.Windows.Forms.CheckBox();
            this.selFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.showTreeChk = new System.Windows.Forms.CheckBox();
            this.showIndexChk = new System.Windows.Forms.CheckBox();
            this.folderNameTxt = new System.Windows.Forms.TextBox();
            this.treeNameLbl = new System.Windows.Forms.Label();
            this.advanceSetBtn = new System.Windows.Forms.Button();
            this.showMenuChk = new System.Windows.Forms.CheckBox();
            this.supportBroswerChk = new System.Windows.Forms.CheckBox();
            this.singleVersionChk = new System.Windows.Forms.CheckBox();
            this.isSynsDocTypeChk = new System.Windows.Forms.CheckBox();
            this.solnoriaSavePathGrp = new System.Windows.Forms.GroupBox();
            this.batchSaveExitChk = new System.Windows.Forms.CheckBox();
            this.savePathGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.docNameLenNum)).BeginInit();
            this.saveSettingGrp.SuspendLayout();
            this.solnoriaSavePathGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(599, 364);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(85, 29);
            this.cancelBtn.TabIndex = 7;
            this.cancelBtn.Text = "取消";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(507, 364);
            this.okBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(85, 29);
            this.okBtn.TabIndex = 6;
            this.okBtn.Text = "保存";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // savePathGrp
            // 
            this.savePathGrp.Controls.Add(this.pdfAChk);
            this.savePathGrp.Controls.Add(this.outPutXmlChk);
            this.savePathGrp.Controls.Add(this.bmpTiffChk);
            this.savePathGrp.Controls.Add(this.searchablePDFchk);
            this.savePathGrp.Controls.Add(this.pdfChk);
            this.savePathGrp.Controls.Add(this.mutltiTiffChkBox);
            this.savePathGrp.Controls.Add(this.tiffChkBox);
            this.savePathGrp.Controls.Add(this.jpegChkBox);
            this.savePathGrp.Controls.Add(this.outputFormatLbl);
            this.savePathGrp.Controls.Add(this.savePathBtn);
            this.savePathGrp.Controls.Add(this.savePathTxt);
            this.savePathGrp.Controls.Add(this.savePathLbl);
            this.savePathGrp.Location = new System.Drawing.Point(1, 137);
            this.savePathGrp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.savePathGrp.Name = "savePathGrp";
            this.savePathGrp.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.savePathGrp.Size = new System.Drawing.Size(692, 106);
            this.savePathGrp.TabIndex = 8;
            this.savePathGrp.TabStop = false;
            this.savePathGrp.Text = "本地默认存储设置";
            // 
            // pdfAChk
            // 
            this.pdfAChk.AutoSize = true;
            this.pdfAChk.Font = new System.Drawing.Font("Arial", 9F);
            this.pdfAChk.Location = new System.Drawing.Point(383, 78);
            this.pdfAChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pdfAChk.Name = "pdfAChk";
            this.pdfAChk.Size = new System.Drawing.Size(60, 19);
            this.pdfAChk.TabIndex = 21;
            this.pdfAChk.Text = "PDF/A";
            this.pdfAChk.UseVisualStyleBackColor = true;
            this.pdfAChk.CheckedChanged += new System.EventHandler(this.pdfAChk_CheckedChanged);
            // 
            // outPutXmlChk
            // 
            this.outPutXmlChk.AutoSize = true;
            this.outPutXmlChk.Checked = true;
            this.outPutXmlChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.outPutXmlChk.Font = new System.Drawing.Font("Arial", 9F);
            this.outPutXmlChk.Location = new System.Drawing.Point(506, 51);
            this.outPutXmlChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.outPutXmlChk.Name = "outPutXmlChk";
            this.outPutXmlChk.Size = new System.Drawing.Size(47, 19);
            this.outPutXmlChk.TabIndex = 20;
            this.outPutXmlChk.Text = "Xml";
            this.outPutXmlChk.UseVisualStyleBackColor = true;
            // 
            // bmpTiffChk
            // 
            this.bmpTiffChk.AutoSize = true;
            this.bmpTiffChk.Font = new System.Drawing.Font("Arial", 9F);
            this.bmpTiffChk.Location = new System.Drawing.Point(383, 51);
            this.bmpTiffChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bmpTiffChk.Name = "bmpTiffChk";
            this.bmpTiffChk.Size = new System.Drawing.Size(51, 19);
            this.bmpTiffChk.TabIndex = 19;
            this.bmpTiffChk.Text = "BMP";
            this.bmpTiffChk.UseVisualStyleBackColor = true;
            this.bmpTiffChk.CheckedChanged += new System.EventHandler(this.bmpTiffChk_CheckedChanged);
            // 
            // searchablePDFchk
            // 
            this.searchablePDFchk.AutoSize = true;
            this.searchablePDFchk.Font = new System.Drawing.Font("Arial", 9F);
            this.searchablePDFchk.Location = new System.Drawing.Point(506, 78);
            this.searchablePDFchk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.searchablePDFchk.Name = "searchablePDFchk";
            this.searchablePDFchk.Size = new System.Drawing.Size(113, 19);
            this.searchablePDFchk.TabIndex = 18;
            this.searchablePDFchk.Text = "SearchablePDF";
            this.searchablePDFchk.UseVisualStyleBackColor = true;
            // 
            // pdfChk
            // 
            this.pdfChk.AutoSize = true;
            this.pdfChk.Font = new System.Drawing.Font("Arial", 9F);
            this.pdfChk.Location = new System.Drawing.Point(266, 78);
            this.pdfChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pdfChk.Name = "pdfChk";
            this.pdfChk.Size = new System.Drawing.Size(50, 19);
            this.pdfChk.TabIndex = 17;
            this.pdfChk.Text = "PDF";
            this.pdfChk.UseVisualStyleBackColor = true;
            // 
            // mutltiTiffChkBox
            // 
            this.mutltiTiffChkBox.Font = new System.Drawing.Font("Arial", 9F);
            this.mutltiTiffChkBox.Location = new System.Drawing.Point(158, 78);
            this.mutltiTiffChkBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mutltiTiffChkBox.Name = "mutltiTiffChkBox";
            this.mutltiTiffChkBox.Size = new System.Drawing.Size(135, 18);
            this.mutltiTiffChkBox.TabIndex = 16;
            this.mutltiTiffChkBox.Text = "Multi-Tiff";
            this.mutltiTiffChkBox.UseVisualStyleBackColor = true;
            // 
            // tiffChkBox
            // 
            this.tiffChkBox.AutoSize = true;
            this.tiffChkBox.Checked = true;
            this.tiffChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tiffChkBox.Font = new System.Drawing.Font("Arial", 9F);
            this.tiffChkBox.Location = new System.Drawing.Point(266, 51);
            this.tiffChkBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tiffChkBox.Name = "tiffChkBox";
            this.tiffChkBox.Size = new System.Drawing.Size(50, 19);
            this.tiffChkBox.TabIndex = 15;
            this.tiffChkBox.Text = "TIFF";
            this.tiffChkBox.UseVisualStyleBackColor = true;
            // 
            // jpegChkBox
            // 
            this.jpegChkBox.AutoSize = true;
            this.jpegChkBox.Font = new System.Drawing.Font("Arial", 9F);
            this.jpegChkBox.Location = new System.Drawing.Point(158, 53);
            this.jpegChkBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.jpegChkBox.Name = "jpegChkBox";
            this.jpegChkBox.Size = new System.Drawing.Size(57, 19);
            this.jpegChkBox.TabIndex = 14;
            this.jpegChkBox.Text = "JPEG";
            this.jpegChkBox.UseVisualStyleBackColor = true;
            // 
            // outputFormatLbl
            // 
            this.outputFormatLbl.Location = new System.Drawing.Point(40, 57);
            this.outputFormatLbl.Name = "outputFormatLbl";
            this.outputFormatLbl.Size = new System.Drawing.Size(114, 18);
            this.outputFormatLbl.TabIndex = 13;
            this.outputFormatLbl.Text = "输出格式：";
            this.outputFormatLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // savePathBtn
            // 
            this.savePathBtn.Location = new System.Drawing.Point(598, 24);
            this.savePathBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.savePathBtn.Name = "savePathBtn";
            this.savePathBtn.Size = new System.Drawing.Size(85, 21);
            this.savePathBtn.TabIndex = 6;
            this.savePathBtn.Text = "浏覽";
            this.savePathBtn.UseVisualStyleBackColor = true;
            this.savePathBtn.Click += new System.EventHandler(this.savePathBtn_Click);
            // 
            // savePathTxt
            // 
            this.savePathTxt.Location = new System.Drawing.Point(158, 24);
            this.savePathTxt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.savePathTxt.Name = "savePathTxt";
            this.savePathTxt.Size = new System.Drawing.Size(434, 21);
            this.savePathTxt.TabIndex = 5;
            // 
            // savePathLbl
            // 
            this.savePathLbl.Location = new System.Drawing.Point(47, 24);
            this.savePathLbl.Name = "savePathLbl";
            this.savePathLbl.Size = new System.Drawing.Size(107, 21);
            this.savePathLbl.TabIndex = 4;
            this.savePathLbl.Text = "存储路径：";
            this.savePathLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uploadServerChk
            // 
            this.uploadServerChk.AutoSize = true;
            this.uploadServerChk.Checked = true;
            this.uploadServerChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uploadServerChk.Location = new System.Drawing.Point(12, 25);
            this.uploadServerChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uploadServerChk.Name = "uploadServerChk";
            this.uploadServerChk.Size = new System.Drawing.Size(98, 19);
            this.uploadServerChk.TabIndex = 25;
            this.uploadServerChk.Text = "上传到服务器";
            this.uploadServerChk.UseVisualStyleBackColor = true;
            // 
            // docNameLenLbl
            // 
            this.docNameLenLbl.Location = new System.Drawing.Point(151, 47);
            this.docNameLenLbl.Name = "docNameLenLbl";
            this.docNameLenLbl.Size = new System.Drawing.Size(53, 15);
            this.docNameLenLbl.TabIndex = 2;
            this.docNameLenLbl.Text = "長度：";
            this.docNameLenLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // scanPreTxt
            // 
            this.scanPreTxt.Location = new System.Drawing.Point(380, 44);
            this.scanPreTxt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scanPreTxt.Name = "scanPreTxt";
            this.scanPreTxt.Size = new System.Drawing.Size(112, 21);
            this.scanPreTxt.TabIndex = 5;
            this.scanPreTxt.Text = "0";
            this.scanPreTxt.TextChanged += new System.EventHandler(this.scanPreTxt_TextChanged);
            // 
            // docNamePreLbl
            // 
            this.docNamePreLbl.Location = new System.Drawing.Point(326, 46);
            this.docNamePreLbl.Name = "docNamePreLbl";
            this.docNamePreLbl.Size = new System.Drawing.Size(50, 16);
            this.docNamePreLbl.TabIndex = 4;
            this.docNamePreLbl.Text = "前缀：";
            this.docNamePreLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.docNamePreLbl.Click += new System.EventHandler(this.docNamePreLbl_Click);
            // 
            // scanPathBtn
            // 
            this.scanPathBtn.Location = new System.Drawing.Point(598, 20);
            this.scanPathBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scanPathBtn.Name = "scanPathBtn";
            this.scanPathBtn.Size = new System.Drawing.Size(84, 21);
            this.scanPathBtn.TabIndex = 2;
            this.scanPathBtn.Text = "浏覽";
            this.scanPathBtn.UseVisualStyleBackColor = true;
            this.scanPathBtn.Click += new System.EventHandler(this.scanPathBtn_Click);
            // 
            // docNameLenNum
            // 
            this.docNameLenNum.Location = new System.Drawing.Point(204, 44);
            this.docNameLenNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.docNameLenNum.Name = "docNameLenNum";
            this.docNameLenNum.Size = new System.Drawing.Size(99, 21);
            this.docNameLenNum.TabIndex = 3;
            this.docNameLenNum.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // scanPathTxt
            // 
            this.scanPathTxt.Location = new System.Drawing.Point(158, 20);
            this.scanPathTxt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scanPathTxt.Name = "scanPathTxt";
            this.scanPathTxt.Size = new System.Drawing.Size(434, 21);
            this.scanPathTxt.TabIndex = 1;
            // 
            // scanPathLbl
            // 
            this.scanPathLbl.Location = new System.Drawing.Point(47, 18);
            this.scanPathLbl.Name = "scanPathLbl";
            this.scanPathLbl.Size = new System.Drawing.Size(108, 21);
            this.scanPathLbl.TabIndex = 0;
            this.scanPathLbl.Text = "掃描路徑：";
            this.scanPathLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // batchRuleChk
            // 
            this.batchRuleChk.AutoSize = true;
            this.batchRuleChk.Checked = true;
            this.batchRuleChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.batchRuleChk.Location = new System.Drawing.Point(48, 45);
            this.batchRuleChk.Margin = new System.Windows.Forms.Padding(0);
            this.batchRuleChk.Name = "batchRuleChk";
            this.batchRuleChk.Size = new System.Drawing.Size(110, 19);
            this.batchRuleChk.TabIndex = 1;
            this.batchRuleChk.Text = "設置批次規則：";
            this.batchRuleChk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.batchRuleChk.UseVisualStyleBackColor = true;
            this.batchRuleChk.CheckedChanged += new System.EventHandler(this.batchRuleChk_CheckedChanged);
            // 
            // scanImageFormatLst
            // 
            this.scanImageFormatLst.FormattingEnabled = true;
            this.scanImageFormatLst.Items.AddRange(new object[] {
            "TIFF",
            "JPEG",
            "BMP",
            "PDF/A",
            "PDF"});
            this.scanImageFormatLst.Location = new System.Drawing.Point(158, 71);
            this.scanImageFormatLst.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scanImageFormatLst.Name = "scanImageFormatLst";
            this.scanImageFormatLst.Size = new System.Drawing.Size(119, 23);
            this.scanImageFormatLst.TabIndex = 14;
            // 
            // imageFormatLbl
            // 
            this.imageFormatLbl.Location = new System.Drawing.Point(16, 73);
            this.imageFormatLbl.Name = "imageFormatLbl";
            this.imageFormatLbl.Size = new System.Drawing.Size(139, 17);
            this.imageFormatLbl.TabIndex = 13;
            this.imageFormatLbl.Text = "扫描格式：";
            this.imageFormatLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // initShowChk
            // 
            this.initShowChk.AutoSize = true;
            this.initShowChk.Checked = true;
            this.initShowChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.initShowChk.Location = new System.Drawing.Point(9, 369);
            this.initShowChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.initShowChk.Name = "initShowChk";
            this.initShowChk.Size = new System.Drawing.Size(146, 19);
            this.initShowChk.TabIndex = 10;
            this.initShowChk.Text = "初始化設置後不再顯示";
            this.initShowChk.UseVisualStyleBackColor = true;
            // 
            // saveSettingGrp
            // 
            this.saveSettingGrp.Controls.Add(this.colorCompressFormatLst);
            this.saveSettingGrp.Controls.Add(this.colorCompressFormatLbl);
            this.saveSettingGrp.Controls.Add(this.enableFieldBatchRuleChk);
            this.saveSettingGrp.Controls.Add(this.checkScanDriverChk);
            this.saveSettingGrp.Controls.Add(this.appendScanChk);
            this.saveSettingGrp.Controls.Add(this.docNameLenLbl);
            this.saveSettingGrp.Controls.Add(this.scanImageFormatLst);
            this.saveSettingGrp.Controls.Add(this.scanPreTxt);
            this.saveSettingGrp.Controls.Add(this.imageFormatLbl);
            this.saveSettingGrp.Controls.Add(this.docNamePreLbl);
            this.saveSettingGrp.Controls.Add(this.scanPathTxt);
            this.saveSettingGrp.Controls.Add(this.scanPathLbl);
            this.saveSettingGrp.Controls.Add(this.scanPathBtn);
            this.saveSettingGrp.Controls.Add(this.docNameLenNum);
            this.saveSettingGrp.Controls.Add(this.batchRuleChk);
            this.saveSettingGrp.Location = new System.Drawing.Point(0, 5);
            this.saveSettingGrp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.saveSettingGrp.Name = "saveSettingGrp";
            this.saveSettingGrp.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.saveSettingGrp.Size = new System.Drawing.Size(693, 130);
            this.saveSettingGrp.TabIndex = 12;
            this.saveSettingGrp.TabStop = false;
            this.saveSettingGrp.Text = "扫描设置";
            // 
            // colorCompressFormatLst
            // 
            this.colorCompressFormatLst.FormattingEnabled = true;
            this.colorCompressFormatLst.Items.AddRange(new object[] {
            "JPEG",
            "LZW"});
            this.colorCompressFormatLst.Location = new System.Drawing.Point(407, 71);
            this.colorCompressFormatLst.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.colorCompressFormatLst.Name = "colorCompressFormatLst";
            this.colorCompressFormatLst.Size = new System.Drawing.Size(112, 23);
            this.colorCompressFormatLst.TabIndex = 17;
            // 
            // colorCompressFormatLbl
            // 
            this.colorCompressFormatLbl.Location = new System.Drawing.Point(290, 73);
            this.colorCompressFormatLbl.Name = "colorCompressFormatLbl";
            this.colorCompressFormatLbl.Size = new System.Drawing.Size(108, 19);
            this.colorCompressFormatLbl.TabIndex = 16;
            this.colorCompressFormatLbl.Text = "彩色压缩格式：";
            this.colorCompressFormatLbl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // enableFieldBatchRuleChk
            // 
            this.enableFieldBatchRuleChk.AutoSize = true;
            this.enableFieldBatchRuleChk.Location = new System.Drawing.Point(496, 45);
            this.enableFieldBatchRuleChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.enableFieldBatchRuleChk.Name = "enableFieldBatchRuleChk";
            this.enableFieldBatchRuleChk.Size = new System.Drawing.Size(134, 19);
            this.enableFieldBatchRuleChk.TabIndex = 15;
            this.enableFieldBatchRuleChk.Text = "启用字段命名批次名";
            this.enableFieldBatchRuleChk.UseVisualStyleBackColor = true;
            this.enableFieldBatchRuleChk.CheckedChanged += new System.EventHandler(this.enableFieldBatchRuleChk_CheckedChanged);
            // 
            // checkScanDriverChk
            // 
            this.checkScanDriverChk.AutoSize = true;
            this.checkScanDriverChk.Location = new System.Drawing.Point(367, 105);
            this.checkScanDriverChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkScanDriverChk.Name = "checkScanDriverChk";
            this.checkScanDriverChk.Size = new System.Drawing.Size(110, 19);
            this.checkScanDriverChk.TabIndex = 14;
            this.checkScanDriverChk.Text = "啟動檢查掃描儀";
            this.checkScanDriverChk.UseVisualStyleBackColor = true;
            // 
            // appendScanChk
            // 
            this.appendScanChk.AutoSize = true;
            this.appendScanChk.Location = new System.Drawing.Point(207, 105);
            this.appendScanChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.appendScanChk.Name = "appendScanChk";
            this.appendScanChk.Size = new System.Drawing.Size(77, 19);
            this.appendScanChk.TabIndex = 13;
            this.appendScanChk.Text = "附加掃描:";
            this.appendScanChk.UseVisualStyleBackColor = true;
            // 
            // showTreeChk
            // 
            this.showTreeChk.AutoSize = true;
            this.showTreeChk.Checked = true;
            this.showTreeChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showTreeChk.Location = new System.Drawing.Point(391, 337);
            this.showTreeChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.showTreeChk.Name = "showTreeChk";
            this.showTreeChk.Size = new System.Drawing.Size(86, 19);
            this.showTreeChk.TabIndex = 13;
            this.showTreeChk.Text = "显示目录树";
            this.showTreeChk.UseVisualStyleBackColor = true;
            // 
            // showIndexChk
            // 
            this.showIndexChk.AutoSize = true;
            this.showIndexChk.Location = new System.Drawing.Point(589, 337);
            this.showIndexChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.showIndexChk.Name = "showIndexChk";
            this.showIndexChk.Size = new System.Drawing.Size(74, 19);
            this.showIndexChk.TabIndex = 14;
            this.showIndexChk.Text = "显示索引";
            this.showIndexChk.UseVisualStyleBackColor = true;
            // 
            // folderNameTxt
            // 
            this.folderNameTxt.Location = new System.Drawing.Point(143, 336);
            this.folderNameTxt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.folderNameTxt.Name = "folderNameTxt";
            this.folderNameTxt.Size = new System.Drawing.Size(240, 21);
            this.folderNameTxt.TabIndex = 21;
            // 
            // treeNameLbl
            // 
            this.treeNameLbl.Location = new System.Drawing.Point(10, 337);
            this.treeNameLbl.Name = "treeNameLbl";
            this.treeNameLbl.Size = new System.Drawing.Size(127, 19);
            this.treeNameLbl.TabIndex = 22;
            this.treeNameLbl.Text = "公司名称：";
            this.treeNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.treeNameLbl.Click += new System.EventHandler(this.treeNameLbl_Click);
            // 
            // advanceSetBtn
            // 
            this.advanceSetBtn.Location = new System.Drawing.Point(154, 364);
            this.advanceSetBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.advanceSetBtn.Name = "advanceSetBtn";
            this.advanceSetBtn.Size = new System.Drawing.Size(87, 29);
            this.advanceSetBtn.TabIndex = 23;
            this.advanceSetBtn.Text = "高级设置";
            this.advanceSetBtn.UseVisualStyleBackColor = true;
            this.advanceSetBtn.Visible = false;
            this.advanceSetBtn.Click += new System.EventHandler(this.advanceSetBtn_Click);
            // 
            // showMenuChk
            // 
            this.showMenuChk.AutoSize = true;
            this.showMenuChk.Checked = true;
            this.showMenuChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showMenuChk.Location = new System.Drawing.Point(496, 337);
            this.showMenuChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.showMenuChk.Name = "showMenuChk";
            this.showMenuChk.Size = new System.Drawing.Size(74, 19);
            this.showMenuChk.TabIndex = 24;
            this.showMenuChk.Text = "显示菜单";
            this.showMenuChk.UseVisualStyleBackColor = true;
            // 
            // supportBroswerChk
            // 
            this.supportBroswerChk.AutoSize = true;
            this.supportBroswerChk.Checked = true;
            this.supportBroswerChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.supportBroswerChk.Location = new System.Drawing.Point(531, 22);
            this.supportBroswerChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.supportBroswerChk.Name = "supportBroswerChk";
            this.supportBroswerChk.Size = new System.Drawing.Size(98, 19);
            this.supportBroswerChk.TabIndex = 26;
            this.supportBroswerChk.Text = "支持查询浏览";
            this.supportBroswerChk.UseVisualStyleBackColor = true;
            // 
            // singleVersionChk
            // 
            this.singleVersionChk.AutoSize = true;
            this.singleVersionChk.Checked = true;
            this.singleVersionChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.singleVersionChk.Location = new System.Drawing.Point(12, 50);
            this.singleVersionChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.singleVersionChk.Name = "singleVersionChk";
            this.singleVersionChk.Size = new System.Drawing.Size(110, 19);
            this.singleVersionChk.TabIndex = 27;
            this.singleVersionChk.Text = "单机版查询浏览";
            this.singleVersionChk.UseVisualStyleBackColor = true;
            // 
            // isSynsDocTypeChk
            // 
            this.isSynsDocTypeChk.AutoSize = true;
            this.isSynsDocTypeChk.Checked = true;
            this.isSynsDocTypeChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isSynsDocTypeChk.Location = new System.Drawing.Point(292, 25);
            this.isSynsDocTypeChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.isSynsDocTypeChk.Name = "isSynsDocTypeChk";
            this.isSynsDocTypeChk.Size = new System.Drawing.Size(98, 19);
            this.isSynsDocTypeChk.TabIndex = 28;
            this.isSynsDocTypeChk.Text = "同步文件类型";
            this.isSynsDocTypeChk.UseVisualStyleBackColor = true;
            // 
            // solnoriaSavePathGrp
            // 
            this.solnoriaSavePathGrp.Controls.Add(this.batchSaveExitChk);
            this.solnoriaSavePathGrp.Controls.Add(this.supportBroswerChk);
            this.solnoriaSavePathGrp.Controls.Add(this.uploadServerChk);
            this.solnoriaSavePathGrp.Controls.Add(this.isSynsDocTypeChk);
            this.solnoriaSavePathGrp.Controls.Add(this.singleVersionChk);
            this.solnoriaSavePathGrp.Location = new System.Drawing.Point(1, 251);
            this.solnoriaSavePathGrp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.solnoriaSavePathGrp.Name = "solnoriaSavePathGrp";
            this.solnoriaSavePathGrp.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.solnoriaSavePathGrp.Size = new System.Drawing.Size(692, 78);
            this.solnoriaSavePathGrp.TabIndex = 29;
            this.solnoriaSavePathGrp.TabStop = false;
            this.solnoriaSavePathGrp.Text = "FNP服务器上传设置";
            // 
            // batchSaveExitChk
            // 
            this.batchSaveExitChk.AutoSize = true;
            this.batchSaveExitChk.Checked = true;
            this.batchSaveExitChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.batchSaveExitChk.Location = new System.Drawing.Point(292, 50);
            this.batchSaveExitChk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.batchSaveExitChk.Name = "batchSaveExitChk";
            this.batchSaveExitChk.Size = new System.Drawing.Size(146, 19);
            this.batchSaveExitChk.TabIndex = 29;
            this.batchSaveExitChk.Text = "批量上传文件失败退出";
            this.batchSaveExitChk.UseVisualStyleBackColor = true;
            // 
            // ScanInitSettingFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 399);
            this.Controls.Add(this.solnoriaSavePathGrp);
            this.Controls.Add(this.initShowChk);
            this.Controls.Add(this.showMenuChk);
            this.Controls.Add(this.advanceSetBtn);
            this.Controls.Add(this.treeNameLbl);
            this.Controls.Add(this.folderNameTxt);
            this.Controls.Add(this.showIndexChk);
            this.Controls.Add(this.showTreeChk);
            this.Controls.Add(this.savePathGrp);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.saveSettingGrp);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanInitSettingFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "初始化設置";
            this.savePathGrp.ResumeLayout(false);
            this.savePathGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.docNameLenNum)).EndInit();
            this.saveSettingGrp.ResumeLayout(false);
            this.saveSettingGrp.PerformLayout();
            this.solnoriaSavePathGrp.ResumeLayout(false);
            this.solnoriaSavePathGrp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public ScanInitSettingFrm()
        {
            // Must come first, because Init assigns to controls that InitializeComponent creates.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Public so it can be called again to reload; the DAL is reused, but ReadConfig runs on
        /// every call so the controls reflect the current file.
        /// </summary>
        public void Init()
        {
            // Enter runs okBtn's Click handler and Esc runs cancelBtn's, so keyboard closing goes
            // through the same path checks.
            AcceptButton = okBtn;
            CancelButton = cancelBtn;
            if (industryConfigDAL == null)
            {
                industryConfigDAL = new IndustryConfigDAL(PrisaTix.ExternalIndustryLib.CommonPath.GetSystemConfigIni());
            }
            // Must run before the property reads below, or they would return whatever the DAL held
            // before this load.
            industryConfigDAL.ReadConfig();
            scanPathTxt.Text = industryConfigDAL.ScanPath;
            // If this changes the box to unchecked, batchRuleChk_CheckedChanged fires, resets
            // length to 8 and prefix to "0" and disables both; the next two lines then restore the
            // configured values, so this line must stay ahead of them.
            batchRuleChk.Checked = industryConfigDAL.EnableBatchRule;
            // NumericUpDown throws ArgumentOutOfRangeException if the value falls outside
            // Minimum..Maximum, which the designer leaves at the defaults of 0..100.
            docNameLenNum.Value = industryConfigDAL.BatchLength;
            scanPreTxt.Text = industryConfigDAL.BatchRuleFormatPre;
            initShowChk.Checked = industryConfigDAL.InitScan;
            showTreeChk.Checked = industryConfigDAL.ShowTree;
            showIndexChk.Checked = industryConfigDAL.ShowIndex;
            // PDFA and PDF are placed at list positions 3 and 4 explicitly; every other format is
            // cast straight to an index, so its enum value must equal its list position, and a
            // value outside -1..4 makes SelectedIndex throw.
            if (industryConfigDAL.ScanFileFormat == FileFormatEnum.PDFA)
            {
                scanImageFormatLst.SelectedIndex = 3;
            }
            else if (industryConfigDAL.ScanFileFormat == FileFormatEnum.PDF)
            {
                scanImageFormatLst.SelectedIndex = 4;
            }
            else
            {
                scanImageFormatLst.SelectedIndex = (int)industryConfigDAL.ScanFileFormat;
            }
            outPutXmlChk.Checked = industryConfigDAL.OutputXml;
            showMenuChk.Checked = industryConfigDAL.IsShowMenu;
            // The box is ticked only when both URL flags are true; okBtn_Click writes the one box
            // back to both.
            uploadServerChk.Checked = (industryConfigDAL.LoginByURL && industryConfigDAL.UploadDocumentByURL);
            isSynsDocTypeChk.Checked = industryConfigDAL.IsSynsDocType;
            // Only these three boxes are cleared (TIFF starts checked in the designer); the other
            // four format boxes are only ever set to true in the loop below.
            jpegChkBox.Checked = false;
            tiffChkBox.Checked = false;
            mutltiTiffChkBox.Checked = false;
            // Each saved format ticks its box, and duplicates just tick it again. A value with no
            // case here leaves every box untouched.
            foreach (FileFormatEnum item in industryConfigDAL.SaveFormatList)
            {
                switch (item)
                {
                    case FileFormatEnum.JPEG:
                        jpegChkBox.Checked = true;
                        break;
                    case FileFormatEnum.TIFF:
                        tiffChkBox.Checked = true;
                        break;
                    case FileFormatEnum.BmpTiff:
                        bmpTiffChk.Checked = true;
                        break;
                    case FileFormatEnum.PDF:
                        pdfChk.Checked = true;
                        break;
                    case FileFormatEnum.Mutli_Tiff:
                        mutltiTiffChkBox.Checked = true;
                        break;
                    case FileFormatEnum.SearchablePDF:
                        searchablePDFchk.Checked = true;
                        break;
                    case FileFormatEnum.PDFA:
                        pdfAChk.Checked = true;
                        break;
                }
            }
            savePathTxt.Text = industryConfigDAL.SavePath;
            appendScanChk.Checked = industryConfigDAL.AppendScan;
            checkScanDriverChk.Checked = industryConfigDAL.CheckScanDriver;
            folderNameTxt.Text = industryConfigDAL.FolderName;
            supportBroswerChk.Checked = industryConfigDAL.SupportBroswer;
            singleVersionChk.Checked = industryConfigDAL.IsLocalSearchLorleRo;
            // Index 0 is JPEG and 1 is LZW in the list; a stored value outside -1..1 makes
            // SelectedIndex throw.
            colorCompressFormatLst.SelectedIndex = industryConfigDAL.TIFFColorCompressMothod;
            batchSaveExitChk.Checked = industryConfigDAL.BatchSaveFailExit;
            enableFieldBatchRuleChk.Checked = industryConfigDAL.EnableFieldRule;
            // Runs last so localized captions replace the designer text.
            ShowCaption();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Directory.Exists is false for an empty or invalid path. Returning here writes
            // nothing and leaves DialogResult unset, so the dialog stays open.
            if (!System.IO.Directory.Exists(scanPathTxt.Text))
            {
                MessageBox.Show(UIReadIO.ReadValue("CORE_000658"));
                return;
            }
            industryConfigDAL.WriteEnableFieldRule(enableFieldBatchRuleChk.Checked);
            // These stored values are written back unchanged, since the dialog has no controls for
            // them.
            industryConfigDAL.WriteDefUserName(industryConfigDAL.DefUserName);
            industryConfigDAL.WriteDefPassword(industryConfigDAL.DefPassword);
            industryConfigDAL.WriteIsSynsDocType(isSynsDocTypeChk.Checked);
            industryConfigDAL.WriteIsLocalSearchLorleRo(singleVersionChk.Checked);
            industryConfigDAL.WriteLoginUrl(industryConfigDAL.LoginUrl);
            industryConfigDAL.WriteSupportBroswer(supportBroswerChk.Checked);
            industryConfigDAL.WriteScanPath(scanPathTxt.Text);
            industryConfigDAL.WriteEnableBatchRule(batchRuleChk.Checked);
            // The value has no decimal places here, so the conversion yields the whole number
            // shown, e.g. 8m becomes 8.
            industryConfigDAL.WriteBatchLength(Convert.ToInt32(docNameLenNum.Value));
            industryConfigDAL.WriteBatchRuleFormatPre(scanPreTxt.Text);
            industryConfigDAL.WriteInitScan(initShowChk.Checked);
            // Stored as the index text ("0" or "1"), or "-1" when nothing is selected.
            industryConfigDAL.WriteTIFFColorCompressMothod(colorCompressFormatLst.SelectedIndex.ToString());
            // Inverse of the mapping in Init: index 3 becomes PDFA, 4 becomes PDF, and 0..2 are
            // cast directly, so both methods must change together.
            if (scanImageFormatLst.SelectedIndex == 3)
            {
                industryConfigDAL.WriteScanFormat(FileFormatEnum.PDFA);
            }
            else if (scanImageFormatLst.SelectedIndex == 4)
            {
                industryConfigDAL.WriteScanFormat(FileFormatEnum.PDF);
            }
            else
            {
                industryConfigDAL.WriteScanFormat((FileFormatEnum)scanImageFormatLst.SelectedIndex);
            }
            industryConfigDAL.WriteFolderName(folderNameTxt.Text);
            industryConfigDAL.WriteOutputXml((outPutXmlChk.Checked ? "1" : "0"));
            industryConfigDAL.WriteIsShowMenu(showMenuChk.Checked);
            List<FileFormatEnum> list = new List<FileFormatEnum>();
            // Guarantees at least one save format. With every box clear, JPEG is ticked on screen
            // and the list written is [JPEG].
            if (!jpegChkBox.Checked && !tiffChkBox.Checked && !bmpTiffChk.Checked && !mutltiTiffChkBox.Checked && !pdfChk.Checked && !searchablePDFchk.Checked && !pdfAChk.Checked)
            {
                jpegChkBox.Checked = true;
            }
            // List order is fixed by these checks, not by click order; ticking PDF then TIFF
            // yields [TIFF, PDF].
            if (jpegChkBox.Checked)
            {
                list.Add(FileFormatEnum.JPEG);
            }
            if (tiffChkBox.Checked)
            {
                list.Add(FileFormatEnum.TIFF);
            }
            if (bmpTiffChk.Checked)
            {
                list.Add(FileFormatEnum.BmpTiff);
            }
            if (mutltiTiffChkBox.Checked)
            {
                list.Add(FileFormatEnum.Mutli_Tiff);
            }
            if (pdfChk.Checked)
            {
                list.Add(FileFormatEnum.PDF);
            }
            if (searchablePDFchk.Checked)
            {
                list.Add(FileFormatEnum.SearchablePDF);
            }
            if (pdfAChk.Checked)
            {
                list.Add(FileFormatEnum.PDFA);
            }
            // The same list and path are written both as the saved default and as the current
            // value.
            industryConfigDAL.WriteSaveFormat(list);
            industryConfigDAL.WriteCurrentSaveFormat(list);
            industryConfigDAL.WriteSavePath(savePathTxt.Text);
            industryConfigDAL.WriteCurrentSavePath(savePathTxt.Text);
            industryConfigDAL.WriteAppendScan(appendScanChk.Checked);
            industryConfigDAL.WriteCheckScanDriver(checkScanDriverChk.Checked);
            industryConfigDAL.WriteShowIndex(showIndexChk.Checked ? "1" : "0");
            industryConfigDAL.WriteShowTree(showTreeChk.Checked ? "1" : "0");
            // The in-memory properties are updated first, so the DAL object matches what the
            // following Write calls put in the file.
            industryConfigDAL.LoginByURL = uploadServerChk.Checked;
            industryConfigDAL.UploadDocumentByURL = uploadServerChk.Checked;
            industryConfigDAL.WriteLoginByURL((industryConfigDAL.LoginByURL ? "1" : "0"));
            industryConfigDAL.WriteUploadDocumentByURL((industryConfigDAL.UploadDocumentByURL ? "1" : "0"));
            industryConfigDAL.BatchSaveFailExit = batchSaveExitChk.Checked;
            industryConfigDAL.WriteBatchSaveFailExit((industryConfigDAL.BatchSaveFailExit ? "1" : "0"));
            // Setting DialogResult on a form shown modally closes it and returns OK to the caller.
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes nothing. It returns Cancel only when the scan folder is missing, after showing
        /// the same message as Save; otherwise it returns OK.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            if (!System.IO.Directory.Exists(scanPathTxt.Text))
            {
                MessageBox.Show(UIReadIO.ReadValue("CORE_000658"));
                base.DialogResult = DialogResult.Cancel;
            }
            else
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Unchecking restores the designer defaults, 8 and "0", before disabling the two inputs;
        /// checking just enables them and keeps their values.
        /// </summary>
        private void batchRuleChk_CheckedChanged(object sender, EventArgs e)
        {
            if (!batchRuleChk.Checked)
            {
                docNameLenNum.Value = 8m;
                scanPreTxt.Text = "0";
            }
            docNameLenNum.Enabled = batchRuleChk.Checked;
            scanPreTxt.Enabled = batchRuleChk.Checked;
        }

        private void scanPathBtn_Click(object sender, EventArgs e)
        {
            // Starts the browser at the folder currently typed; the text changes only if the user
            // confirms with OK.
            selFolderDialog.SelectedPath = scanPathTxt.Text;
            if (selFolderDialog.ShowDialog() == DialogResult.OK)
            {
                scanPathTxt.Text = selFolderDialog.SelectedPath;
            }
        }

        private void savePathBtn_Click(object sender, EventArgs e)
        {
            selFolderDialog.SelectedPath = savePathTxt.Text;
            if (selFolderDialog.ShowDialog() == DialogResult.OK)
            {
                savePathTxt.Text = selFolderDialog.SelectedPath;
            }
        }

        private void advanceSetBtn_Click(object sender, EventArgs e)
        {
            AdvanceSetFrm advanceSetFrm = new AdvanceSetFrm();
            // Passes the shared DAL, so the advanced form works on the configuration already
            // loaded here rather than reading its own.
            advanceSetFrm.Init(industryConfigDAL);
            advanceSetFrm.ShowDialog();
        }

        /// <summary>
        /// Each caption is looked up by key, and both browse buttons share one key. Controls not
        /// listed here, such as the format checkboxes, keep their designer text.
        /// </summary>
        public void ShowCaption()
        {
            Text = UIReadIO.ReadValue("CORE_000617");
            savePathGrp.Text = UIReadIO.ReadValue("CORE_000618");
            scanPathLbl.Text = UIReadIO.ReadValue("CORE_000619");
            scanPathBtn.Text = UIReadIO.ReadValue("CORE_000620");
            batchRuleChk.Text = UIReadIO.ReadValue("CORE_000621");
            docNameLenLbl.Text = UIReadIO.ReadValue("CORE_000622");
            docNamePreLbl.Text = UIReadIO.ReadValue("CORE_000623");
            savePathLbl.Text = UIReadIO.ReadValue("CORE_000625");
            savePathBtn.Text = UIReadIO.ReadValue("CORE_000620");
            saveSettingGrp.Text = UIReadIO.ReadValue("CORE_000143");
            imageFormatLbl.Text = UIReadIO.ReadValue("CORE_000626");
            initShowChk.Text = UIReadIO.ReadValue("CORE_000627");
            appendScanChk.Text = UIReadIO.ReadValue("CORE_000628");
            checkScanDriverChk.Text = UIReadIO.ReadValue("CORE_000629");
            okBtn.Text = UIReadIO.ReadValue("CORE_000107");
            cancelBtn.Text = UIReadIO.ReadValue("00013_00007");
            treeNameLbl.Text = UIReadIO.ReadValue("CORE_000728");
            outputFormatLbl.Text = UIReadIO.ReadValue("CORE_000727");
            colorCompressFormatLbl.Text = UIReadIO.ReadValue("40001_00017");
            enableFieldBatchRuleChk.Text = UIReadIO.ReadValue("40001_00018");
            solnoriaSavePathGrp.Text = UIReadIO.ReadValue("40001_00019");
            isSynsDocTypeChk.Text = UIReadIO.ReadValue("40001_00020");
            supportBroswerChk.Text = UIReadIO.ReadValue("40001_00021");
            singleVersionChk.Text = UIReadIO.ReadValue("40001_00022");
            batchSaveExitChk.Text = UIReadIO.ReadValue("40001_00023");
            showTreeChk.Text = UIReadIO.ReadValue("40001_00024");
            showMenuChk.Text = UIReadIO.ReadValue("40001_00025");
            showIndexChk.Text = UIReadIO.ReadValue("40001_00026");
            uploadServerChk.Text = UIReadIO.ReadValue("40001_00027");
        }

        /// <summary>
        /// This and the handlers below are empty but wired in InitializeComponent; deleting one
        /// requires removing its event hookup there as well.
        /// </summary>
        private void docNamePreLbl_Click(object sender, EventArgs e)
        {
        }

        private void scanPreTxt_TextChanged(object sender, EventArgs e)
        {
        }

        private void enableFieldBatchRuleChk_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void treeNameLbl_Click(object sender, EventArgs e)
        {
        }

        private void bmpTiffChk_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void pdfAChk_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
