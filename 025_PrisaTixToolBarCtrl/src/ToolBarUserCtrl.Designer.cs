namespace PrisaTix.ToolBarCtrl
{
    partial class ToolBarUserCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolBarUserCtrl));
            this.uploadBtn = new System.Windows.Forms.Button();
            this.stopScanBtn = new System.Windows.Forms.Button();
            this.batchUploadBtn = new System.Windows.Forms.Button();
            this.reScanBtn = new System.Windows.Forms.Button();
            this.insertScanBtn = new System.Windows.Forms.Button();
            this.deletePageBtn = new System.Windows.Forms.Button();
            this.rotateImageBtn = new System.Windows.Forms.Button();
            this.autoCropImageBtn = new System.Windows.Forms.Button();
            this.cropImageBtn = new System.Windows.Forms.Button();
            this.adjustBright = new System.Windows.Forms.Button();
            this.rotateRightBtn = new System.Windows.Forms.Button();
            this.rotateLeftBtn = new System.Windows.Forms.Button();
            this.flipBtn = new System.Windows.Forms.Button();
            this.moveBtn = new System.Windows.Forms.Button();
            this.confirmBtn = new System.Windows.Forms.Button();
            this.resetBtn = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.crearZoneBtn = new System.Windows.Forms.Button();
            this.scanSettingImg = new System.Windows.Forms.PictureBox();
            this.binaryBtn = new System.Windows.Forms.Button();
            this.imageProcessPanl = new System.Windows.Forms.Panel();
            this.operationModePnl = new System.Windows.Forms.Panel();
            this.operationModeLst = new System.Windows.Forms.ComboBox();
            this.confirmCancelPnl = new System.Windows.Forms.Panel();
            this.imageEditPanl = new System.Windows.Forms.Panel();
            this.autoDeskeyBtn = new System.Windows.Forms.Button();
            this.btnImgList = new System.Windows.Forms.ImageList(this.components);
            this.imageZoomPanl = new System.Windows.Forms.Panel();
            this.imageOpPanl = new System.Windows.Forms.Panel();
            this.broswerBtn = new System.Windows.Forms.Button();
            this.advanceTwainSCAN = new System.Windows.Forms.PictureBox();
            this.simpleTwainPIC = new System.Windows.Forms.PictureBox();
            this.scanImportGroup = new System.Windows.Forms.Panel();
            this.importBtn = new System.Windows.Forms.Button();
            this.ScanBtn = new System.Windows.Forms.Button();
            this.scanParamPanl = new System.Windows.Forms.Panel();
            this.colorLst = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.scanSettingImg)).BeginInit();
            this.imageProcessPanl.SuspendLayout();
            this.operationModePnl.SuspendLayout();
            this.confirmCancelPnl.SuspendLayout();
            this.imageEditPanl.SuspendLayout();
            this.imageZoomPanl.SuspendLayout();
            this.imageOpPanl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advanceTwainSCAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleTwainPIC)).BeginInit();
            this.scanImportGroup.SuspendLayout();
            this.scanParamPanl.SuspendLayout();
            this.SuspendLayout();
            // 
            // uploadBtn
            // 
            this.uploadBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uploadBtn.BackgroundImage")));
            this.uploadBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.uploadBtn.Location = new System.Drawing.Point(270, 1);
            this.uploadBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uploadBtn.Name = "uploadBtn";
            this.uploadBtn.Size = new System.Drawing.Size(48, 34);
            this.uploadBtn.TabIndex = 4;
            this.uploadBtn.UseVisualStyleBackColor = true;
            this.uploadBtn.Visible = false;
            this.uploadBtn.Click += new System.EventHandler(this.uploadBtn_Click);
            // 
            // stopScanBtn
            // 
            this.stopScanBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("stopScanBtn.BackgroundImage")));
            this.stopScanBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.stopScanBtn.Location = new System.Drawing.Point(0, 0);
            this.stopScanBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.stopScanBtn.Name = "stopScanBtn";
            this.stopScanBtn.Size = new System.Drawing.Size(48, 34);
            this.stopScanBtn.TabIndex = 9;
            this.stopScanBtn.UseVisualStyleBackColor = true;
            this.stopScanBtn.Visible = false;
            this.stopScanBtn.Click += new System.EventHandler(this.stopScanBtn_Click);
            // 
            // batchUploadBtn
            // 
            this.batchUploadBtn.BackColor = System.Drawing.SystemColors.Control;
            this.batchUploadBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("batchUploadBtn.BackgroundImage")));
            this.batchUploadBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.batchUploadBtn.Location = new System.Drawing.Point(318, 1);
            this.batchUploadBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.batchUploadBtn.Name = "batchUploadBtn";
            this.batchUploadBtn.Size = new System.Drawing.Size(48, 34);
            this.batchUploadBtn.TabIndex = 10;
            this.batchUploadBtn.UseVisualStyleBackColor = false;
            this.batchUploadBtn.Click += new System.EventHandler(this.batchUploadBtn_Click);
            // 
            // reScanBtn
            // 
            this.reScanBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("reScanBtn.BackgroundImage")));
            this.reScanBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.reScanBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.reScanBtn.Location = new System.Drawing.Point(96, 0);
            this.reScanBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.reScanBtn.Name = "reScanBtn";
            this.reScanBtn.Size = new System.Drawing.Size(48, 34);
            this.reScanBtn.TabIndex = 13;
            this.reScanBtn.UseVisualStyleBackColor = true;
            this.reScanBtn.Click += new System.EventHandler(this.reScanBtn_Click);
            // 
            // insertScanBtn
            // 
            this.insertScanBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("insertScanBtn.BackgroundImage")));
            this.insertScanBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.insertScanBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.insertScanBtn.Location = new System.Drawing.Point(48, 0);
            this.insertScanBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.insertScanBtn.Name = "insertScanBtn";
            this.insertScanBtn.Size = new System.Drawing.Size(48, 34);
            this.insertScanBtn.TabIndex = 12;
            this.insertScanBtn.UseVisualStyleBackColor = true;
            this.insertScanBtn.Click += new System.EventHandler(this.insertScanBtn_Click);
            // 
            // deletePageBtn
            // 
            this.deletePageBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deletePageBtn.BackgroundImage")));
            this.deletePageBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.deletePageBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.deletePageBtn.Location = new System.Drawing.Point(0, 0);
            this.deletePageBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deletePageBtn.Name = "deletePageBtn";
            this.deletePageBtn.Size = new System.Drawing.Size(48, 34);
            this.deletePageBtn.TabIndex = 14;
            this.deletePageBtn.UseVisualStyleBackColor = true;
            this.deletePageBtn.Click += new System.EventHandler(this.deletePageBtn_Click);
            // 
            // rotateImageBtn
            // 
            this.rotateImageBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rotateImageBtn.BackgroundImage")));
            this.rotateImageBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.rotateImageBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.rotateImageBtn.Location = new System.Drawing.Point(144, 0);
            this.rotateImageBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rotateImageBtn.Name = "rotateImageBtn";
            this.rotateImageBtn.Size = new System.Drawing.Size(48, 34);
            this.rotateImageBtn.TabIndex = 16;
            this.rotateImageBtn.UseVisualStyleBackColor = true;
            this.rotateImageBtn.Click += new System.EventHandler(this.rotateImageBtn_Click);
            // 
            // autoCropImageBtn
            // 
            this.autoCropImageBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("autoCropImageBtn.BackgroundImage")));
            this.autoCropImageBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.autoCropImageBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.autoCropImageBtn.Location = new System.Drawing.Point(96, 0);
            this.autoCropImageBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.autoCropImageBtn.Name = "autoCropImageBtn";
            this.autoCropImageBtn.Size = new System.Drawing.Size(48, 34);
            this.autoCropImageBtn.TabIndex = 17;
            this.autoCropImageBtn.UseVisualStyleBackColor = true;
            this.autoCropImageBtn.Click += new System.EventHandler(this.autoCropImageBtn_Click);
            // 
            // cropImageBtn
            // 
            this.cropImageBtn.BackColor = System.Drawing.SystemColors.Control;
            this.cropImageBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cropImageBtn.BackgroundImage")));
            this.cropImageBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cropImageBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.cropImageBtn.Location = new System.Drawing.Point(48, 0);
            this.cropImageBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cropImageBtn.Name = "cropImageBtn";
            this.cropImageBtn.Size = new System.Drawing.Size(48, 34);
            this.cropImageBtn.TabIndex = 18;
            this.cropImageBtn.UseVisualStyleBackColor = true;
            this.cropImageBtn.Click += new System.EventHandler(this.cropImageBtn_Click);
            // 
            // adjustBright
            // 
            this.adjustBright.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("adjustBright.BackgroundImage")));
            this.adjustBright.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.adjustBright.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adjustBright.Location = new System.Drawing.Point(240, 0);
            this.adjustBright.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.adjustBright.Name = "adjustBright";
            this.adjustBright.Size = new System.Drawing.Size(48, 34);
            this.adjustBright.TabIndex = 19;
            this.toolTip.SetToolTip(this.adjustBright, "调整光亮度");
            this.adjustBright.UseVisualStyleBackColor = true;
            this.adjustBright.Click += new System.EventHandler(this.adjustBright_Click);
            // 
            // rotateRightBtn
            // 
            this.rotateRightBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rotateRightBtn.BackgroundImage")));
            this.rotateRightBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.rotateRightBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.rotateRightBtn.Location = new System.Drawing.Point(48, 0);
            this.rotateRightBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rotateRightBtn.Name = "rotateRightBtn";
            this.rotateRightBtn.Size = new System.Drawing.Size(48, 34);
            this.rotateRightBtn.TabIndex = 20;
            this.rotateRightBtn.UseVisualStyleBackColor = true;
            this.rotateRightBtn.Click += new System.EventHandler(this.rotateRightBtn_Click);
            // 
            // rotateLeftBtn
            // 
            this.rotateLeftBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rotateLeftBtn.BackgroundImage")));
            this.rotateLeftBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.rotateLeftBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.rotateLeftBtn.Location = new System.Drawing.Point(96, 0);
            this.rotateLeftBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rotateLeftBtn.Name = "rotateLeftBtn";
            this.rotateLeftBtn.Size = new System.Drawing.Size(48, 34);
            this.rotateLeftBtn.TabIndex = 21;
            this.rotateLeftBtn.UseVisualStyleBackColor = true;
            this.rotateLeftBtn.Click += new System.EventHandler(this.rotateLeftBtn_Click);
            // 
            // flipBtn
            // 
            this.flipBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("flipBtn.BackgroundImage")));
            this.flipBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.flipBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.flipBtn.Location = new System.Drawing.Point(144, 0);
            this.flipBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flipBtn.Name = "flipBtn";
            this.flipBtn.Size = new System.Drawing.Size(48, 34);
            this.flipBtn.TabIndex = 22;
            this.flipBtn.UseVisualStyleBackColor = true;
            this.flipBtn.Click += new System.EventHandler(this.flipBtn_Click);
            // 
            // moveBtn
            // 
            this.moveBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("moveBtn.BackgroundImage")));
            this.moveBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.moveBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.moveBtn.Location = new System.Drawing.Point(0, 0);
            this.moveBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.moveBtn.Name = "moveBtn";
            this.moveBtn.Size = new System.Drawing.Size(48, 34);
            this.moveBtn.TabIndex = 23;
            this.moveBtn.UseVisualStyleBackColor = true;
            this.moveBtn.Click += new System.EventHandler(this.moveBtn_Click);
            // 
            // confirmBtn
            // 
            this.confirmBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("confirmBtn.BackgroundImage")));
            this.confirmBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.confirmBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.confirmBtn.Location = new System.Drawing.Point(0, 0);
            this.confirmBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.confirmBtn.Name = "confirmBtn";
            this.confirmBtn.Size = new System.Drawing.Size(48, 34);
            this.confirmBtn.TabIndex = 7;
            this.confirmBtn.UseVisualStyleBackColor = true;
            this.confirmBtn.Click += new System.EventHandler(this.confirmBtn_Click);
            // 
            // resetBtn
            // 
            this.resetBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resetBtn.BackgroundImage")));
            this.resetBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.resetBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.resetBtn.Location = new System.Drawing.Point(48, 0);
            this.resetBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(48, 34);
            this.resetBtn.TabIndex = 24;
            this.resetBtn.UseVisualStyleBackColor = true;
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
            // 
            // crearZoneBtn
            // 
            this.crearZoneBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("crearZoneBtn.BackgroundImage")));
            this.crearZoneBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.crearZoneBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.crearZoneBtn.Location = new System.Drawing.Point(288, 0);
            this.crearZoneBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.crearZoneBtn.Name = "crearZoneBtn";
            this.crearZoneBtn.Size = new System.Drawing.Size(48, 34);
            this.crearZoneBtn.TabIndex = 20;
            this.toolTip.SetToolTip(this.crearZoneBtn, "清除区域");
            this.crearZoneBtn.UseVisualStyleBackColor = true;
            this.crearZoneBtn.Click += new System.EventHandler(this.crearZoneBtn_Click);
            // 
            // scanSettingImg
            // 
            this.scanSettingImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("scanSettingImg.BackgroundImage")));
            this.scanSettingImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.scanSettingImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scanSettingImg.InitialImage = null;
            this.scanSettingImg.Location = new System.Drawing.Point(0, 1);
            this.scanSettingImg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scanSettingImg.Name = "scanSettingImg";
            this.scanSettingImg.Size = new System.Drawing.Size(48, 34);
            this.scanSettingImg.TabIndex = 32;
            this.scanSettingImg.TabStop = false;
            this.toolTip.SetToolTip(this.scanSettingImg, "扫描参数设置");
            this.scanSettingImg.Click += new System.EventHandler(this.scanSettingImg_Click);
            // 
            // binaryBtn
            // 
            this.binaryBtn.BackColor = System.Drawing.SystemColors.Control;
            this.binaryBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("binaryBtn.BackgroundImage")));
            this.binaryBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.binaryBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.binaryBtn.Location = new System.Drawing.Point(0, 0);
            this.binaryBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.binaryBtn.Name = "binaryBtn";
            this.binaryBtn.Size = new System.Drawing.Size(48, 34);
            this.binaryBtn.TabIndex = 22;
            this.toolTip.SetToolTip(this.binaryBtn, "二值化");
            this.binaryBtn.UseVisualStyleBackColor = false;
            this.binaryBtn.Click += new System.EventHandler(this.binaryBtn_Click);
            // 
            // imageProcessPanl
            // 
            this.imageProcessPanl.Controls.Add(this.operationModePnl);
            this.imageProcessPanl.Controls.Add(this.confirmCancelPnl);
            this.imageProcessPanl.Controls.Add(this.imageEditPanl);
            this.imageProcessPanl.Controls.Add(this.imageZoomPanl);
            this.imageProcessPanl.Controls.Add(this.imageOpPanl);
            this.imageProcessPanl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageProcessPanl.Location = new System.Drawing.Point(418, 1);
            this.imageProcessPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imageProcessPanl.Name = "imageProcessPanl";
            this.imageProcessPanl.Size = new System.Drawing.Size(1051, 34);
            this.imageProcessPanl.TabIndex = 25;
            // 
            // operationModePnl
            // 
            this.operationModePnl.Controls.Add(this.operationModeLst);
            this.operationModePnl.Dock = System.Windows.Forms.DockStyle.Left;
            this.operationModePnl.Location = new System.Drawing.Point(773, 0);
            this.operationModePnl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.operationModePnl.Name = "operationModePnl";
            this.operationModePnl.Size = new System.Drawing.Size(145, 34);
            this.operationModePnl.TabIndex = 4;
            // 
            // operationModeLst
            // 
            this.operationModeLst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.operationModeLst.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.operationModeLst.FormattingEnabled = true;
            this.operationModeLst.Items.AddRange(new object[] {
            "处理单页",
            "处理选中页",
            "处理显示页",
            "处理所有页"});
            this.operationModeLst.Location = new System.Drawing.Point(3, 6);
            this.operationModeLst.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.operationModeLst.Name = "operationModeLst";
            this.operationModeLst.Size = new System.Drawing.Size(137, 23);
            this.operationModeLst.TabIndex = 30;
            this.operationModeLst.SelectedIndexChanged += new System.EventHandler(this.operationModeLst_SelectedIndexChanged);
            // 
            // confirmCancelPnl
            // 
            this.confirmCancelPnl.Controls.Add(this.confirmBtn);
            this.confirmCancelPnl.Controls.Add(this.resetBtn);
            this.confirmCancelPnl.Dock = System.Windows.Forms.DockStyle.Left;
            this.confirmCancelPnl.Location = new System.Drawing.Point(677, 0);
            this.confirmCancelPnl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.confirmCancelPnl.Name = "confirmCancelPnl";
            this.confirmCancelPnl.Size = new System.Drawing.Size(96, 34);
            this.confirmCancelPnl.TabIndex = 3;
            // 
            // imageEditPanl
            // 
            this.imageEditPanl.Controls.Add(this.crearZoneBtn);
            this.imageEditPanl.Controls.Add(this.autoDeskeyBtn);
            this.imageEditPanl.Controls.Add(this.autoCropImageBtn);
            this.imageEditPanl.Controls.Add(this.rotateImageBtn);
            this.imageEditPanl.Controls.Add(this.cropImageBtn);
            this.imageEditPanl.Controls.Add(this.adjustBright);
            this.imageEditPanl.Controls.Add(this.binaryBtn);
            this.imageEditPanl.Dock = System.Windows.Forms.DockStyle.Left;
            this.imageEditPanl.Location = new System.Drawing.Point(340, 0);
            this.imageEditPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imageEditPanl.Name = "imageEditPanl";
            this.imageEditPanl.Size = new System.Drawing.Size(337, 34);
            this.imageEditPanl.TabIndex = 2;
            // 
            // autoDeskeyBtn
            // 
            this.autoDeskeyBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.autoDeskeyBtn.Font = new System.Drawing.Font("Arial", 9F);
            this.autoDeskeyBtn.ImageIndex = 23;
            this.autoDeskeyBtn.ImageList = this.btnImgList;
            this.autoDeskeyBtn.Location = new System.Drawing.Point(192, 0);
            this.autoDeskeyBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.autoDeskeyBtn.Name = "autoDeskeyBtn";
            this.autoDeskeyBtn.Size = new System.Drawing.Size(48, 34);
            this.autoDeskeyBtn.TabIndex = 21;
            this.autoDeskeyBtn.UseVisualStyleBackColor = true;
            this.autoDeskeyBtn.Click += new System.EventHandler(this.autoDeskeyBtn_Click);
            // 
            // btnImgList
            // 
            this.btnImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("btnImgList.ImageStream")));
            this.btnImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.btnImgList.Images.SetKeyName(0, "");
            this.btnImgList.Images.SetKeyName(1, "");
            this.btnImgList.Images.SetKeyName(2, "");
            this.btnImgList.Images.SetKeyName(3, "");
            this.btnImgList.Images.SetKeyName(4, "");
            this.btnImgList.Images.SetKeyName(5, "");
            this.btnImgList.Images.SetKeyName(6, "");
            this.btnImgList.Images.SetKeyName(7, "");
            this.btnImgList.Images.SetKeyName(8, "");
            this.btnImgList.Images.SetKeyName(9, "");
            this.btnImgList.Images.SetKeyName(10, "");
            this.btnImgList.Images.SetKeyName(11, "");
            this.btnImgList.Images.SetKeyName(12, "");
            this.btnImgList.Images.SetKeyName(13, "");
            this.btnImgList.Images.SetKeyName(14, "");
            this.btnImgList.Images.SetKeyName(15, "");
            this.btnImgList.Images.SetKeyName(16, "");
            this.btnImgList.Images.SetKeyName(17, "");
            this.btnImgList.Images.SetKeyName(18, "");
            this.btnImgList.Images.SetKeyName(19, "");
            this.btnImgList.Images.SetKeyName(20, "");
            this.btnImgList.Images.SetKeyName(21, "");
            this.btnImgList.Images.SetKeyName(22, "");
            this.btnImgList.Images.SetKeyName(23, "");
            this.btnImgList.Images.SetKeyName(24, "Brigtness.png");
            this.btnImgList.Images.SetKeyName(25, "manual_rotation-icon (3).png");
            this.btnImgList.Images.SetKeyName(26, "Brigtness.bmp");
            // 
            // imageZoomPanl
            // 
            this.imageZoomPanl.Controls.Add(this.deletePageBtn);
            this.imageZoomPanl.Controls.Add(this.rotateLeftBtn);
            this.imageZoomPanl.Controls.Add(this.rotateRightBtn);
            this.imageZoomPanl.Controls.Add(this.flipBtn);
            this.imageZoomPanl.Dock = System.Windows.Forms.DockStyle.Left;
            this.imageZoomPanl.Location = new System.Drawing.Point(146, 0);
            this.imageZoomPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imageZoomPanl.Name = "imageZoomPanl";
            this.imageZoomPanl.Size = new System.Drawing.Size(194, 34);
            this.imageZoomPanl.TabIndex = 1;
            // 
            // imageOpPanl
            // 
            this.imageOpPanl.Controls.Add(this.moveBtn);
            this.imageOpPanl.Controls.Add(this.insertScanBtn);
            this.imageOpPanl.Controls.Add(this.reScanBtn);
            this.imageOpPanl.Dock = System.Windows.Forms.DockStyle.Left;
            this.imageOpPanl.Location = new System.Drawing.Point(0, 0);
            this.imageOpPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imageOpPanl.Name = "imageOpPanl";
            this.imageOpPanl.Size = new System.Drawing.Size(146, 34);
            this.imageOpPanl.TabIndex = 0;
            // 
            // broswerBtn
            // 
            this.broswerBtn.BackColor = System.Drawing.SystemColors.Control;
            this.broswerBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("broswerBtn.BackgroundImage")));
            this.broswerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.broswerBtn.Location = new System.Drawing.Point(366, 1);
            this.broswerBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.broswerBtn.Name = "broswerBtn";
            this.broswerBtn.Size = new System.Drawing.Size(48, 34);
            this.broswerBtn.TabIndex = 26;
            this.broswerBtn.UseVisualStyleBackColor = false;
            this.broswerBtn.Click += new System.EventHandler(this.broswerBtn_Click);
            // 
            // advanceTwainSCAN
            // 
            this.advanceTwainSCAN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("advanceTwainSCAN.BackgroundImage")));
            this.advanceTwainSCAN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.advanceTwainSCAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.advanceTwainSCAN.InitialImage = null;
            this.advanceTwainSCAN.Location = new System.Drawing.Point(50, 1);
            this.advanceTwainSCAN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.advanceTwainSCAN.Name = "advanceTwainSCAN";
            this.advanceTwainSCAN.Size = new System.Drawing.Size(48, 34);
            this.advanceTwainSCAN.TabIndex = 27;
            this.advanceTwainSCAN.TabStop = false;
            this.advanceTwainSCAN.Click += new System.EventHandler(this.advanceTwainSCAN_Click);
            // 
            // simpleTwainPIC
            // 
            this.simpleTwainPIC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("simpleTwainPIC.BackgroundImage")));
            this.simpleTwainPIC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.simpleTwainPIC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.simpleTwainPIC.InitialImage = null;
            this.simpleTwainPIC.Location = new System.Drawing.Point(50, 1);
            this.simpleTwainPIC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleTwainPIC.Name = "simpleTwainPIC";
            this.simpleTwainPIC.Size = new System.Drawing.Size(48, 34);
            this.simpleTwainPIC.TabIndex = 28;
            this.simpleTwainPIC.TabStop = false;
            this.simpleTwainPIC.Visible = false;
            this.simpleTwainPIC.Click += new System.EventHandler(this.simpleTwainPIC_Click);
            // 
            // scanImportGroup
            // 
            this.scanImportGroup.Controls.Add(this.importBtn);
            this.scanImportGroup.Controls.Add(this.ScanBtn);
            this.scanImportGroup.Controls.Add(this.scanParamPanl);
            this.scanImportGroup.Location = new System.Drawing.Point(100, 1);
            this.scanImportGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scanImportGroup.Name = "scanImportGroup";
            this.scanImportGroup.Size = new System.Drawing.Size(170, 36);
            this.scanImportGroup.TabIndex = 31;
            // 
            // importBtn
            // 
            this.importBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("importBtn.BackgroundImage")));
            this.importBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.importBtn.Location = new System.Drawing.Point(118, 0);
            this.importBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.importBtn.Name = "importBtn";
            this.importBtn.Size = new System.Drawing.Size(48, 34);
            this.importBtn.TabIndex = 35;
            this.importBtn.UseVisualStyleBackColor = true;
            this.importBtn.Click += new System.EventHandler(this.importBtn_Click);
            // 
            // ScanBtn
            // 
            this.ScanBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ScanBtn.BackgroundImage")));
            this.ScanBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ScanBtn.Location = new System.Drawing.Point(70, 0);
            this.ScanBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ScanBtn.Name = "ScanBtn";
            this.ScanBtn.Size = new System.Drawing.Size(48, 34);
            this.ScanBtn.TabIndex = 34;
            this.ScanBtn.UseVisualStyleBackColor = true;
            this.ScanBtn.Click += new System.EventHandler(this.ScanBtn_Click);
            // 
            // scanParamPanl
            // 
            this.scanParamPanl.Controls.Add(this.colorLst);
            this.scanParamPanl.Dock = System.Windows.Forms.DockStyle.Left;
            this.scanParamPanl.Location = new System.Drawing.Point(0, 0);
            this.scanParamPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scanParamPanl.Name = "scanParamPanl";
            this.scanParamPanl.Size = new System.Drawing.Size(69, 36);
            this.scanParamPanl.TabIndex = 33;
            // 
            // colorLst
            // 
            this.colorLst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorLst.FormattingEnabled = true;
            this.colorLst.Items.AddRange(new object[] {
            "黑白",
            "灰阶",
            "彩色"});
            this.colorLst.Location = new System.Drawing.Point(0, 12);
            this.colorLst.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.colorLst.Name = "colorLst";
            this.colorLst.Size = new System.Drawing.Size(66, 23);
            this.colorLst.TabIndex = 29;
            this.colorLst.SelectedIndexChanged += new System.EventHandler(this.colorLst_SelectedIndexChanged);
            // 
            // ToolBarUserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.broswerBtn);
            this.Controls.Add(this.imageProcessPanl);
            this.Controls.Add(this.scanImportGroup);
            this.Controls.Add(this.batchUploadBtn);
            this.Controls.Add(this.uploadBtn);
            this.Controls.Add(this.scanSettingImg);
            this.Controls.Add(this.stopScanBtn);
            this.Controls.Add(this.advanceTwainSCAN);
            this.Controls.Add(this.simpleTwainPIC);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ToolBarUserCtrl";
            this.Size = new System.Drawing.Size(1541, 36);
            ((System.ComponentModel.ISupportInitialize)(this.scanSettingImg)).EndInit();
            this.imageProcessPanl.ResumeLayout(false);
            this.operationModePnl.ResumeLayout(false);
            this.confirmCancelPnl.ResumeLayout(false);
            this.imageEditPanl.ResumeLayout(false);
            this.imageZoomPanl.ResumeLayout(false);
            this.imageOpPanl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advanceTwainSCAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleTwainPIC)).EndInit();
            this.scanImportGroup.ResumeLayout(false);
            this.scanParamPanl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button uploadBtn;
        private System.Windows.Forms.Button stopScanBtn;
        private System.Windows.Forms.Button batchUploadBtn;
        private System.Windows.Forms.Button reScanBtn;
        private System.Windows.Forms.Button insertScanBtn;
        private System.Windows.Forms.Button deletePageBtn;
        private System.Windows.Forms.Button rotateImageBtn;
        private System.Windows.Forms.Button autoCropImageBtn;
        private System.Windows.Forms.Button cropImageBtn;
        private System.Windows.Forms.Button adjustBright;
        private System.Windows.Forms.Button rotateRightBtn;
        private System.Windows.Forms.Button rotateLeftBtn;
        private System.Windows.Forms.Button flipBtn;
        private System.Windows.Forms.Button moveBtn;
        private System.Windows.Forms.Button confirmBtn;
        private System.Windows.Forms.Button resetBtn;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel imageProcessPanl;
        private System.Windows.Forms.Panel imageEditPanl;
        private System.Windows.Forms.Panel imageZoomPanl;
        private System.Windows.Forms.Panel imageOpPanl;
        private System.Windows.Forms.Button crearZoneBtn;
        private System.Windows.Forms.Button broswerBtn;
        private System.Windows.Forms.Button autoDeskeyBtn;
        private System.Windows.Forms.ImageList btnImgList;
        private System.Windows.Forms.PictureBox advanceTwainSCAN;
        private System.Windows.Forms.PictureBox simpleTwainPIC;
        private System.Windows.Forms.Panel scanImportGroup;
        private System.Windows.Forms.Panel scanParamPanl;
        private System.Windows.Forms.ComboBox colorLst;
        private System.Windows.Forms.Button importBtn;
        private System.Windows.Forms.Button ScanBtn;
        private System.Windows.Forms.Panel confirmCancelPnl;
        private System.Windows.Forms.Panel operationModePnl;
        private System.Windows.Forms.ComboBox operationModeLst;
        private System.Windows.Forms.PictureBox scanSettingImg;

        private System.Windows.Forms.Button binaryBtn;
    }
}
