namespace PrisaTix.ImageViewerCtrl
{
    partial class ImageViewerCtrl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStripButton zoomInBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton zoomOutBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton fitWidthBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton fitHeightBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton fitScreenBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton radMagnifierBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton zoomSelectBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton rotate90Btn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton rotate180Btn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripButton rotate270Btn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        private System.Windows.Forms.ToolStripButton hadPanBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator40;
        private System.Windows.Forms.ToolStripButton lockLineBtn;
        private System.Windows.Forms.ToolStrip toolTripBar;
        private System.Windows.Forms.ToolStripButton areaSelectionBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator50;
        private System.Windows.Forms.ToolStripButton drawOCRBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator60;
        private System.Windows.Forms.ToolStripButton displayThumnailBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator70;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator80;
        private System.Windows.Forms.ToolStripButton brightBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator90;
        private System.Windows.Forms.ToolStripButton cropImageBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator100;
        private System.Windows.Forms.ToolStripButton autoCropImageBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator110;
        private System.Windows.Forms.ToolStripButton lastPageBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator120;
        private System.Windows.Forms.ToolStripButton nextPageBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator130;
        private System.Windows.Forms.ToolStripButton previousPageBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator140;
        private System.Windows.Forms.ToolStripButton firstPageBtn;
        private System.Windows.Forms.ToolStripLabel pageNoLbl;
        private System.Windows.Forms.ToolStripLabel pageNoTxt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator135;
        private PrisaTix.ImageViewerModeCtrl.ImageViewerDrawCtrl imageViewer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripComboBox pageModeLst;
        private System.Windows.Forms.ToolStripLabel viewLbl;
        private System.Windows.Forms.Panel contentPanl;
        private System.Windows.Forms.Panel viewerPanl;
        private System.Windows.Forms.Panel bottomToolBarPanl;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton firstPageBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton previousPageBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripLabel pageNo2Txt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton nextPageBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton lastPageBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton zoomInBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripButton zoomOutBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripButton fitWidthBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton fitHeightBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripButton fitScreenBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripButton radMagnifierBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripButton zoomSelectBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripButton areaSelectionBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripButton hadPanBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripButton toolStripButton15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripButton toolStripButton16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripButton toolStripButton17;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.ToolStripButton toolStripButton18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
        private System.Windows.Forms.ToolStripButton toolStripButton19;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
        private System.Windows.Forms.ToolStripButton toolStripButton20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator33;
        private System.Windows.Forms.ToolStripButton toolStripButton21;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator34;
        private System.Windows.Forms.ToolStripButton toolStripButton22;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewerCtrl));
            this.zoomInBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomOutBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.fitWidthBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.fitHeightBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.fitScreenBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.radMagnifierBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomSelectBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.rotate90Btn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.rotate180Btn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.rotate270Btn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.hadPanBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.lockLineBtn = new System.Windows.Forms.ToolStripButton();
            this.toolTripBar = new System.Windows.Forms.ToolStrip();
            this.viewLbl = new System.Windows.Forms.ToolStripLabel();
            this.pageModeLst = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.pageNoLbl = new System.Windows.Forms.ToolStripLabel();
            this.firstPageBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator140 = new System.Windows.Forms.ToolStripSeparator();
            this.previousPageBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator135 = new System.Windows.Forms.ToolStripSeparator();
            this.pageNoTxt = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator130 = new System.Windows.Forms.ToolStripSeparator();
            this.nextPageBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator120 = new System.Windows.Forms.ToolStripSeparator();
            this.lastPageBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator110 = new System.Windows.Forms.ToolStripSeparator();
            this.areaSelectionBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator50 = new System.Windows.Forms.ToolStripSeparator();
            this.drawOCRBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator60 = new System.Windows.Forms.ToolStripSeparator();
            this.displayThumnailBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator80 = new System.Windows.Forms.ToolStripSeparator();
            this.brightBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator90 = new System.Windows.Forms.ToolStripSeparator();
            this.cropImageBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator100 = new System.Windows.Forms.ToolStripSeparator();
            this.autoCropImageBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator70 = new System.Windows.Forms.ToolStripSeparator();
            this.contentPanl = new System.Windows.Forms.Panel();
            this.viewerPanl = new System.Windows.Forms.Panel();
            this.imageViewer = new PrisaTix.ImageViewerModeCtrl.ImageViewerDrawCtrl();
            this.bottomToolBarPanl = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.firstPageBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.previousPageBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.pageNo2Txt = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.nextPageBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.lastPageBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.areaSelectionBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomOutBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.fitWidthBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.fitHeightBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.fitScreenBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.radMagnifierBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomSelectBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.hadPanBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton19 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton20 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton21 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton22 = new System.Windows.Forms.ToolStripButton();
            this.toolTripBar.SuspendLayout();
            this.contentPanl.SuspendLayout();
            this.viewerPanl.SuspendLayout();
            this.bottomToolBarPanl.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zoomInBtn
            // 
            this.zoomInBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomInBtn.Image")));
            this.zoomInBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInBtn.Name = "zoomInBtn";
            this.zoomInBtn.Size = new System.Drawing.Size(23, 22);
            this.zoomInBtn.Text = "放大";
            this.zoomInBtn.Click += new System.EventHandler(this.zoomInBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // zoomOutBtn
            // 
            this.zoomOutBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutBtn.Image")));
            this.zoomOutBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutBtn.Name = "zoomOutBtn";
            this.zoomOutBtn.Size = new System.Drawing.Size(23, 22);
            this.zoomOutBtn.Text = "缩小";
            this.zoomOutBtn.ToolTipText = "縮小";
            this.zoomOutBtn.Click += new System.EventHandler(this.zoomOutBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // fitWidthBtn
            // 
            this.fitWidthBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitWidthBtn.Image = ((System.Drawing.Image)(resources.GetObject("fitWidthBtn.Image")));
            this.fitWidthBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fitWidthBtn.Name = "fitWidthBtn";
            this.fitWidthBtn.Size = new System.Drawing.Size(23, 22);
            this.fitWidthBtn.Text = "适应宽度";
            this.fitWidthBtn.ToolTipText = "適應寬度";
            this.fitWidthBtn.Click += new System.EventHandler(this.fitWidthBtn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // fitHeightBtn
            // 
            this.fitHeightBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitHeightBtn.Image = ((System.Drawing.Image)(resources.GetObject("fitHeightBtn.Image")));
            this.fitHeightBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fitHeightBtn.Name = "fitHeightBtn";
            this.fitHeightBtn.Size = new System.Drawing.Size(23, 22);
            this.fitHeightBtn.Text = "适应高度";
            this.fitHeightBtn.ToolTipText = "適應高度";
            this.fitHeightBtn.Click += new System.EventHandler(this.fitHeightBtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // fitScreenBtn
            // 
            this.fitScreenBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitScreenBtn.Image = ((System.Drawing.Image)(resources.GetObject("fitScreenBtn.Image")));
            this.fitScreenBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fitScreenBtn.Name = "fitScreenBtn";
            this.fitScreenBtn.Size = new System.Drawing.Size(23, 22);
            this.fitScreenBtn.Text = "最佳大小";
            this.fitScreenBtn.ToolTipText = "最佳大小";
            this.fitScreenBtn.Click += new System.EventHandler(this.fitScreenBtn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // radMagnifierBtn
            // 
            this.radMagnifierBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.radMagnifierBtn.Image = ((System.Drawing.Image)(resources.GetObject("radMagnifierBtn.Image")));
            this.radMagnifierBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.radMagnifierBtn.Name = "radMagnifierBtn";
            this.radMagnifierBtn.Size = new System.Drawing.Size(23, 22);
            this.radMagnifierBtn.Text = "放大鏡";
            this.radMagnifierBtn.ToolTipText = "放大鏡";
            this.radMagnifierBtn.Click += new System.EventHandler(this.radMagnifierBtn_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // zoomSelectBtn
            // 
            this.zoomSelectBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomSelectBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomSelectBtn.Image")));
            this.zoomSelectBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomSelectBtn.Name = "zoomSelectBtn";
            this.zoomSelectBtn.Size = new System.Drawing.Size(23, 22);
            this.zoomSelectBtn.Text = "區域放大";
            this.zoomSelectBtn.ToolTipText = "區域放大";
            this.zoomSelectBtn.Click += new System.EventHandler(this.zoomSelectBtn_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator7.Visible = false;
            // 
            // rotate90Btn
            // 
            this.rotate90Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.rotate90Btn.Image = ((System.Drawing.Image)(resources.GetObject("rotate90Btn.Image")));
            this.rotate90Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotate90Btn.Name = "rotate90Btn";
            this.rotate90Btn.Size = new System.Drawing.Size(25, 22);
            this.rotate90Btn.Text = "90";
            this.rotate90Btn.Visible = false;
            this.rotate90Btn.Click += new System.EventHandler(this.rotate90Btn_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator8.Visible = false;
            // 
            // rotate180Btn
            // 
            this.rotate180Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.rotate180Btn.Image = ((System.Drawing.Image)(resources.GetObject("rotate180Btn.Image")));
            this.rotate180Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotate180Btn.Name = "rotate180Btn";
            this.rotate180Btn.Size = new System.Drawing.Size(32, 22);
            this.rotate180Btn.Text = "180";
            this.rotate180Btn.Visible = false;
            this.rotate180Btn.Click += new System.EventHandler(this.rotate180Btn_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator20.Visible = false;
            // 
            // rotate270Btn
            // 
            this.rotate270Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.rotate270Btn.Image = ((System.Drawing.Image)(resources.GetObject("rotate270Btn.Image")));
            this.rotate270Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotate270Btn.Name = "rotate270Btn";
            this.rotate270Btn.Size = new System.Drawing.Size(32, 22);
            this.rotate270Btn.Text = "270";
            this.rotate270Btn.Visible = false;
            this.rotate270Btn.Click += new System.EventHandler(this.rotate270Btn_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(6, 25);
            // 
            // hadPanBtn
            // 
            this.hadPanBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.hadPanBtn.Image = ((System.Drawing.Image)(resources.GetObject("hadPanBtn.Image")));
            this.hadPanBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hadPanBtn.Name = "hadPanBtn";
            this.hadPanBtn.Size = new System.Drawing.Size(23, 22);
            this.hadPanBtn.Text = "復原";
            this.hadPanBtn.ToolTipText = "復原";
            this.hadPanBtn.Click += new System.EventHandler(this.hadPanBtn_Click);
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator40.Visible = false;
            // 
            // lockLineBtn
            // 
            this.lockLineBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lockLineBtn.Image = ((System.Drawing.Image)(resources.GetObject("lockLineBtn.Image")));
            this.lockLineBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lockLineBtn.Name = "lockLineBtn";
            this.lockLineBtn.Size = new System.Drawing.Size(37, 22);
            this.lockLineBtn.Text = "Lock";
            this.lockLineBtn.Visible = false;
            // 
            // toolTripBar
            // 
            this.toolTripBar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolTripBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewLbl,
            this.pageModeLst,
            this.toolStripSeparator15,
            this.pageNoLbl,
            this.firstPageBtn,
            this.toolStripSeparator140,
            this.previousPageBtn,
            this.toolStripSeparator135,
            this.pageNoTxt,
            this.toolStripSeparator130,
            this.nextPageBtn,
            this.toolStripSeparator120,
            this.lastPageBtn,
            this.toolStripSeparator110,
            this.areaSelectionBtn,
            this.toolStripSeparator40,
            this.zoomInBtn,
            this.toolStripSeparator1,
            this.zoomOutBtn,
            this.toolStripSeparator2,
            this.fitWidthBtn,
            this.toolStripSeparator3,
            this.fitHeightBtn,
            this.toolStripSeparator4,
            this.fitScreenBtn,
            this.toolStripSeparator5,
            this.radMagnifierBtn,
            this.toolStripSeparator6,
            this.zoomSelectBtn,
            this.toolStripSeparator30,
            this.hadPanBtn,
            this.toolStripSeparator7,
            this.rotate90Btn,
            this.toolStripSeparator8,
            this.rotate180Btn,
            this.toolStripSeparator20,
            this.rotate270Btn,
            this.toolStripSeparator50,
            this.drawOCRBtn,
            this.toolStripSeparator60,
            this.displayThumnailBtn,
            this.toolStripSeparator80,
            this.brightBtn,
            this.toolStripSeparator90,
            this.cropImageBtn,
            this.toolStripSeparator100,
            this.autoCropImageBtn,
            this.toolStripSeparator70,
            this.lockLineBtn});
            this.toolTripBar.Location = new System.Drawing.Point(0, 0);
            this.toolTripBar.Name = "toolTripBar";
            this.toolTripBar.Size = new System.Drawing.Size(1408, 25);
            this.toolTripBar.TabIndex = 4;
            this.toolTripBar.Text = "toolStrip3";
            // 
            // viewLbl
            // 
            this.viewLbl.Name = "viewLbl";
            this.viewLbl.Size = new System.Drawing.Size(34, 22);
            this.viewLbl.Text = "視圖:";
            // 
            // pageModeLst
            // 
            this.pageModeLst.AutoSize = false;
            this.pageModeLst.BackColor = System.Drawing.Color.White;
            this.pageModeLst.DropDownHeight = 80;
            this.pageModeLst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pageModeLst.DropDownWidth = 40;
            this.pageModeLst.IntegralHeight = false;
            this.pageModeLst.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8"});
            this.pageModeLst.Name = "pageModeLst";
            this.pageModeLst.Size = new System.Drawing.Size(46, 20);
            this.pageModeLst.SelectedIndexChanged += new System.EventHandler(this.pageModeLst_SelectedIndexChanged);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // pageNoLbl
            // 
            this.pageNoLbl.Name = "pageNoLbl";
            this.pageNoLbl.Size = new System.Drawing.Size(34, 22);
            this.pageNoLbl.Text = "頁碼:";
            // 
            // firstPageBtn
            // 
            this.firstPageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.firstPageBtn.Image = ((System.Drawing.Image)(resources.GetObject("firstPageBtn.Image")));
            this.firstPageBtn.ImageTransparentColor = System.Drawing.Color.White;
            this.firstPageBtn.Name = "firstPageBtn";
            this.firstPageBtn.Size = new System.Drawing.Size(23, 22);
            this.firstPageBtn.Text = "第一页";
            this.firstPageBtn.Click += new System.EventHandler(this.firstPageBtn_Click);
            // 
            // toolStripSeparator140
            // 
            this.toolStripSeparator140.Name = "toolStripSeparator140";
            this.toolStripSeparator140.Size = new System.Drawing.Size(6, 25);
            // 
            // previousPageBtn
            // 
            this.previousPageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousPageBtn.Image = ((System.Drawing.Image)(resources.GetObject("previousPageBtn.Image")));
            this.previousPageBtn.ImageTransparentColor = System.Drawing.Color.White;
            this.previousPageBtn.Name = "previousPageBtn";
            this.previousPageBtn.Size = new System.Drawing.Size(23, 22);
            this.previousPageBtn.Text = "上一頁";
            this.previousPageBtn.ToolTipText = "上一頁";
            this.previousPageBtn.Click += new System.EventHandler(this.previousPageBtn_Click);
            // 
            // toolStripSeparator135
            // 
            this.toolStripSeparator135.Name = "toolStripSeparator135";
            this.toolStripSeparator135.Size = new System.Drawing.Size(6, 25);
            // 
            // pageNoTxt
            // 
            this.pageNoTxt.Name = "pageNoTxt";
            this.pageNoTxt.Size = new System.Drawing.Size(24, 22);
            this.pageNoTxt.Text = "0/0";
            // 
            // toolStripSeparator130
            // 
            this.toolStripSeparator130.Name = "toolStripSeparator130";
            this.toolStripSeparator130.Size = new System.Drawing.Size(6, 25);
            // 
            // nextPageBtn
            // 
            this.nextPageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextPageBtn.Image = ((System.Drawing.Image)(resources.GetObject("nextPageBtn.Image")));
            this.nextPageBtn.ImageTransparentColor = System.Drawing.Color.White;
            this.nextPageBtn.Name = "nextPageBtn";
            this.nextPageBtn.Size = new System.Drawing.Size(23, 22);
            this.nextPageBtn.Text = "下一頁";
            this.nextPageBtn.ToolTipText = "下一頁";
            this.nextPageBtn.Click += new System.EventHandler(this.nextPageBtn_Click);
            // 
            // toolStripSeparator120
            // 
            this.toolStripSeparator120.Name = "toolStripSeparator120";
            this.toolStripSeparator120.Size = new System.Drawing.Size(6, 25);
            // 
            // lastPageBtn
            // 
            this.lastPageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lastPageBtn.Image = ((System.Drawing.Image)(resources.GetObject("lastPageBtn.Image")));
            this.lastPageBtn.ImageTransparentColor = System.Drawing.Color.White;
            this.lastPageBtn.Name = "lastPageBtn";
            this.lastPageBtn.Size = new System.Drawing.Size(23, 22);
            this.lastPageBtn.Text = "最後一頁";
            this.lastPageBtn.ToolTipText = "最後一頁";
            this.lastPageBtn.Click += new System.EventHandler(this.lastPageBtn_Click);
            // 
            // toolStripSeparator110
            // 
            this.toolStripSeparator110.Name = "toolStripSeparator110";
            this.toolStripSeparator110.Size = new System.Drawing.Size(6, 25);
            // 
            // areaSelectionBtn
            // 
            this.areaSelectionBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.areaSelectionBtn.Image = ((System.Drawing.Image)(resources.GetObject("areaSelectionBtn.Image")));
            this.areaSelectionBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.areaSelectionBtn.Name = "areaSelectionBtn";
            this.areaSelectionBtn.Size = new System.Drawing.Size(23, 22);
            this.areaSelectionBtn.Text = "Area Selection";
            this.areaSelectionBtn.Click += new System.EventHandler(this.areaSelectionBtn_Click);
            // 
            // toolStripSeparator50
            // 
            this.toolStripSeparator50.Name = "toolStripSeparator50";
            this.toolStripSeparator50.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator50.Visible = false;
            // 
            // drawOCRBtn
            // 
            this.drawOCRBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.drawOCRBtn.Image = ((System.Drawing.Image)(resources.GetObject("drawOCRBtn.Image")));
            this.drawOCRBtn.ImageTransparentColor = System.Drawing.Color.White;
            this.drawOCRBtn.Name = "drawOCRBtn";
            this.drawOCRBtn.Size = new System.Drawing.Size(23, 22);
            this.drawOCRBtn.Text = "Zoon OCR";
            this.drawOCRBtn.Visible = false;
            // 
            // toolStripSeparator60
            // 
            this.toolStripSeparator60.Name = "toolStripSeparator60";
            this.toolStripSeparator60.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator60.Visible = false;
            // 
            // displayThumnailBtn
            // 
            this.displayThumnailBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.displayThumnailBtn.Image = ((System.Drawing.Image)(resources.GetObject("displayThumnailBtn.Image")));
            this.displayThumnailBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.displayThumnailBtn.Name = "displayThumnailBtn";
            this.displayThumnailBtn.Size = new System.Drawing.Size(23, 22);
            this.displayThumnailBtn.Text = "Show or Hide Thumbnail";
            this.displayThumnailBtn.Visible = false;
            this.displayThumnailBtn.Click += new System.EventHandler(this.displayThumnailBtn_Click);
            // 
            // toolStripSeparator80
            // 
            this.toolStripSeparator80.Name = "toolStripSeparator80";
            this.toolStripSeparator80.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator80.Visible = false;
            // 
            // brightBtn
            // 
            this.brightBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.brightBtn.Image = ((System.Drawing.Image)(resources.GetObject("brightBtn.Image")));
            this.brightBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.brightBtn.Name = "brightBtn";
            this.brightBtn.Size = new System.Drawing.Size(23, 22);
            this.brightBtn.Text = "Adjust Image Lightness ";
            this.brightBtn.Visible = false;
            // 
            // toolStripSeparator90
            // 
            this.toolStripSeparator90.Name = "toolStripSeparator90";
            this.toolStripSeparator90.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator90.Visible = false;
            // 
            // cropImageBtn
            // 
            this.cropImageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cropImageBtn.Image = ((System.Drawing.Image)(resources.GetObject("cropImageBtn.Image")));
            this.cropImageBtn.ImageTransparentColor = System.Drawing.Color.White;
            this.cropImageBtn.Name = "cropImageBtn";
            this.cropImageBtn.Size = new System.Drawing.Size(23, 22);
            this.cropImageBtn.Text = "Crop Image";
            this.cropImageBtn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.cropImageBtn.Visible = false;
            // 
            // toolStripSeparator100
            // 
            this.toolStripSeparator100.AccessibleDescription = "";
            this.toolStripSeparator100.Name = "toolStripSeparator100";
            this.toolStripSeparator100.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator100.Visible = false;
            // 
            // autoCropImageBtn
            // 
            this.autoCropImageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.autoCropImageBtn.Image = ((System.Drawing.Image)(resources.GetObject("autoCropImageBtn.Image")));
            this.autoCropImageBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.autoCropImageBtn.Name = "autoCropImageBtn";
            this.autoCropImageBtn.Size = new System.Drawing.Size(23, 22);
            this.autoCropImageBtn.Text = "Auto Crop Image";
            this.autoCropImageBtn.Visible = false;
            // 
            // toolStripSeparator70
            // 
            this.toolStripSeparator70.Name = "toolStripSeparator70";
            this.toolStripSeparator70.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator70.Visible = false;
            // 
            // contentPanl
            // 
            this.contentPanl.Controls.Add(this.viewerPanl);
            this.contentPanl.Controls.Add(this.bottomToolBarPanl);
            this.contentPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanl.Location = new System.Drawing.Point(0, 25);
            this.contentPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.contentPanl.Name = "contentPanl";
            this.contentPanl.Size = new System.Drawing.Size(1408, 640);
            this.contentPanl.TabIndex = 6;
            // 
            // viewerPanl
            // 
            this.viewerPanl.Controls.Add(this.imageViewer);
            this.viewerPanl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewerPanl.Location = new System.Drawing.Point(0, 0);
            this.viewerPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.viewerPanl.Name = "viewerPanl";
            this.viewerPanl.Size = new System.Drawing.Size(1408, 609);
            this.viewerPanl.TabIndex = 7;
            // 
            // imageViewer
            // 
            this.imageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewer.Location = new System.Drawing.Point(0, 0);
            this.imageViewer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.imageViewer.Name = "imageViewer";
            this.imageViewer.Size = new System.Drawing.Size(1408, 609);
            this.imageViewer.TabIndex = 5;
            this.imageViewer.ExecuteMovePageEvent += new PrisaTix.SystemFunctionLib.VoidEventHandler(this.imageViewer_ExecuteMovePageEvent);
            this.imageViewer.ZoonChangedEvent += new PrisaTix.SystemFunctionLib.ZoonChanged(this.imageViewer_ZoonChangedEvent);
            this.imageViewer.PopMenuOCRChangedEvent += new PrisaTix.SystemFunctionLib.PopupMenuOCR(this.imageViewer_PopMenuOCRChangedEvent);
            this.imageViewer.PageSelectedEndChangedEvent += new PrisaTix.SystemFunctionLib.PageSelectedEndChanged(this.imageViewer_PageSelectedEndChangedEvent);
            // 
            // bottomToolBarPanl
            // 
            this.bottomToolBarPanl.Controls.Add(this.toolStrip1);
            this.bottomToolBarPanl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomToolBarPanl.Location = new System.Drawing.Point(0, 609);
            this.bottomToolBarPanl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bottomToolBarPanl.Name = "bottomToolBarPanl";
            this.bottomToolBarPanl.Size = new System.Drawing.Size(1408, 31);
            this.bottomToolBarPanl.TabIndex = 6;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstPageBtn2,
            this.toolStripSeparator10,
            this.previousPageBtn2,
            this.toolStripSeparator11,
            this.pageNo2Txt,
            this.toolStripSeparator12,
            this.nextPageBtn2,
            this.toolStripSeparator13,
            this.lastPageBtn2,
            this.toolStripSeparator14,
            this.areaSelectionBtn2,
            this.toolStripSeparator23,
            this.zoomInBtn2,
            this.toolStripSeparator16,
            this.zoomOutBtn2,
            this.toolStripSeparator17,
            this.fitWidthBtn2,
            this.toolStripSeparator18,
            this.fitHeightBtn2,
            this.toolStripSeparator19,
            this.fitScreenBtn2,
            this.toolStripSeparator21,
            this.radMagnifierBtn2,
            this.toolStripSeparator22,
            this.zoomSelectBtn2,
            this.toolStripSeparator24,
            this.hadPanBtn2,
            this.toolStripSeparator25,
            this.toolStripButton14,
            this.toolStripSeparator26,
            this.toolStripButton15,
            this.toolStripSeparator27,
            this.toolStripButton16,
            this.toolStripSeparator28,
            this.toolStripButton17,
            this.toolStripSeparator29,
            this.toolStripButton18,
            this.toolStripSeparator31,
            this.toolStripButton19,
            this.toolStripSeparator32,
            this.toolStripButton20,
            this.toolStripSeparator33,
            this.toolStripButton21,
            this.toolStripSeparator34,
            this.toolStripButton22});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1408, 31);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip3";
            // 
            // firstPageBtn2
            // 
            this.firstPageBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.firstPageBtn2.Image = ((System.Drawing.Image)(resources.GetObject("firstPageBtn2.Image")));
            this.firstPageBtn2.ImageTransparentColor = System.Drawing.Color.White;
            this.firstPageBtn2.Name = "firstPageBtn2";
            this.firstPageBtn2.Size = new System.Drawing.Size(23, 22);
            this.firstPageBtn2.Text = "第一页";
            this.firstPageBtn2.Visible = false;
            this.firstPageBtn2.Click += new System.EventHandler(this.firstPageBtn_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator10.Visible = false;
            // 
            // previousPageBtn2
            // 
            this.previousPageBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousPageBtn2.Image = ((System.Drawing.Image)(resources.GetObject("previousPageBtn2.Image")));
            this.previousPageBtn2.ImageTransparentColor = System.Drawing.Color.White;
            this.previousPageBtn2.Name = "previousPageBtn2";
            this.previousPageBtn2.Size = new System.Drawing.Size(23, 22);
            this.previousPageBtn2.Text = "上一頁";
            this.previousPageBtn2.ToolTipText = "上一頁";
            this.previousPageBtn2.Visible = false;
            this.previousPageBtn2.Click += new System.EventHandler(this.previousPageBtn_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator11.Visible = false;
            // 
            // pageNo2Txt
            // 
            this.pageNo2Txt.Name = "pageNo2Txt";
            this.pageNo2Txt.Size = new System.Drawing.Size(35, 22);
            this.pageNo2Txt.Text = "0/0";
            this.pageNo2Txt.Visible = false;
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator12.Visible = false;
            // 
            // nextPageBtn2
            // 
            this.nextPageBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextPageBtn2.Image = ((System.Drawing.Image)(resources.GetObject("nextPageBtn2.Image")));
            this.nextPageBtn2.ImageTransparentColor = System.Drawing.Color.White;
            this.nextPageBtn2.Name = "nextPageBtn2";
            this.nextPageBtn2.Size = new System.Drawing.Size(23, 22);
            this.nextPageBtn2.Text = "下一頁";
            this.nextPageBtn2.ToolTipText = "下一頁";
            this.nextPageBtn2.Visible = false;
            this.nextPageBtn2.Click += new System.EventHandler(this.nextPageBtn_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator13.Visible = false;
            // 
            // lastPageBtn2
            // 
            this.lastPageBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lastPageBtn2.Image = ((System.Drawing.Image)(resources.GetObject("lastPageBtn2.Image")));
            this.lastPageBtn2.ImageTransparentColor = System.Drawing.Color.White;
            this.lastPageBtn2.Name = "lastPageBtn2";
            this.lastPageBtn2.Size = new System.Drawing.Size(23, 22);
            this.lastPageBtn2.Text = "最後一頁";
            this.lastPageBtn2.ToolTipText = "最後一頁";
            this.lastPageBtn2.Visible = false;
            this.lastPageBtn2.Click += new System.EventHandler(this.lastPageBtn_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator14.Visible = false;
            // 
            // areaSelectionBtn2
            // 
            this.areaSelectionBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.areaSelectionBtn2.Image = ((System.Drawing.Image)(resources.GetObject("areaSelectionBtn2.Image")));
            this.areaSelectionBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.areaSelectionBtn2.Name = "areaSelectionBtn2";
            this.areaSelectionBtn2.Size = new System.Drawing.Size(23, 22);
            this.areaSelectionBtn2.Text = "Area Selection";
            this.areaSelectionBtn2.Click += new System.EventHandler(this.areaSelectionBtn_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(6, 25);
            // 
            // zoomInBtn2
            // 
            this.zoomInBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInBtn2.Image = ((System.Drawing.Image)(resources.GetObject("zoomInBtn2.Image")));
            this.zoomInBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInBtn2.Name = "zoomInBtn2";
            this.zoomInBtn2.Size = new System.Drawing.Size(23, 22);
            this.zoomInBtn2.Text = "放大";
            this.zoomInBtn2.Click += new System.EventHandler(this.zoomInBtn_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // zoomOutBtn2
            // 
            this.zoomOutBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutBtn2.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutBtn2.Image")));
            this.zoomOutBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutBtn2.Name = "zoomOutBtn2";
            this.zoomOutBtn2.Size = new System.Drawing.Size(23, 22);
            this.zoomOutBtn2.Text = "缩小";
            this.zoomOutBtn2.ToolTipText = "縮小";
            this.zoomOutBtn2.Click += new System.EventHandler(this.zoomOutBtn_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // fitWidthBtn2
            // 
            this.fitWidthBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitWidthBtn2.Image = ((System.Drawing.Image)(resources.GetObject("fitWidthBtn2.Image")));
            this.fitWidthBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fitWidthBtn2.Name = "fitWidthBtn2";
            this.fitWidthBtn2.Size = new System.Drawing.Size(23, 22);
            this.fitWidthBtn2.Text = "适应宽度";
            this.fitWidthBtn2.ToolTipText = "適應寬度";
            this.fitWidthBtn2.Click += new System.EventHandler(this.fitWidthBtn_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // fitHeightBtn2
            // 
            this.fitHeightBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitHeightBtn2.Image = ((System.Drawing.Image)(resources.GetObject("fitHeightBtn2.Image")));
            this.fitHeightBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fitHeightBtn2.Name = "fitHeightBtn2";
            this.fitHeightBtn2.Size = new System.Drawing.Size(23, 22);
            this.fitHeightBtn2.Text = "适应高度";
            this.fitHeightBtn2.ToolTipText = "適應高度";
            this.fitHeightBtn2.Click += new System.EventHandler(this.fitHeightBtn_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // fitScreenBtn2
            // 
            this.fitScreenBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitScreenBtn2.Image = ((System.Drawing.Image)(resources.GetObject("fitScreenBtn2.Image")));
            this.fitScreenBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fitScreenBtn2.Name = "fitScreenBtn2";
            this.fitScreenBtn2.Size = new System.Drawing.Size(23, 22);
            this.fitScreenBtn2.Text = "最佳大小";
            this.fitScreenBtn2.ToolTipText = "最佳大小";
            this.fitScreenBtn2.Click += new System.EventHandler(this.fitScreenBtn_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(6, 25);
            // 
            // radMagnifierBtn2
            // 
            this.radMagnifierBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.radMagnifierBtn2.Image = ((System.Drawing.Image)(resources.GetObject("radMagnifierBtn2.Image")));
            this.radMagnifierBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.radMagnifierBtn2.Name = "radMagnifierBtn2";
            this.radMagnifierBtn2.Size = new System.Drawing.Size(23, 22);
            this.radMagnifierBtn2.Text = "放大鏡";
            this.radMagnifierBtn2.ToolTipText = "放大鏡";
            this.radMagnifierBtn2.Click += new System.EventHandler(this.radMagnifierBtn_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(6, 25);
            // 
            // zoomSelectBtn2
            // 
            this.zoomSelectBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomSelectBtn2.Image = ((System.Drawing.Image)(resources.GetObject("zoomSelectBtn2.Image")));
            this.zoomSelectBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomSelectBtn2.Name = "zoomSelectBtn2";
            this.zoomSelectBtn2.Size = new System.Drawing.Size(23, 22);
            this.zoomSelectBtn2.Text = "區域放大";
            this.zoomSelectBtn2.ToolTipText = "區域放大";
            this.zoomSelectBtn2.Click += new System.EventHandler(this.zoomSelectBtn_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(6, 25);
            // 
            // hadPanBtn2
            // 
            this.hadPanBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.hadPanBtn2.Image = ((System.Drawing.Image)(resources.GetObject("hadPanBtn2.Image")));
            this.hadPanBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hadPanBtn2.Name = "hadPanBtn2";
            this.hadPanBtn2.Size = new System.Drawing.Size(23, 22);
            this.hadPanBtn2.Text = "復原";
            this.hadPanBtn2.ToolTipText = "復原";
            this.hadPanBtn2.Click += new System.EventHandler(this.hadPanBtn_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator25.Visible = false;
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton14.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton14.Image")));
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new System.Drawing.Size(32, 22);
            this.toolStripButton14.Text = "90";
            this.toolStripButton14.Visible = false;
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator26.Visible = false;
            // 
            // toolStripButton15
            // 
            this.toolStripButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton15.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton15.Image")));
            this.toolStripButton15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton15.Name = "toolStripButton15";
            this.toolStripButton15.Size = new System.Drawing.Size(41, 22);
            this.toolStripButton15.Text = "180";
            this.toolStripButton15.Visible = false;
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator27.Visible = false;
            // 
            // toolStripButton16
            // 
            this.toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton16.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton16.Image")));
            this.toolStripButton16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton16.Name = "toolStripButton16";
            this.toolStripButton16.Size = new System.Drawing.Size(41, 22);
            this.toolStripButton16.Text = "270";
            this.toolStripButton16.Visible = false;
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator28.Visible = false;
            // 
            // toolStripButton17
            // 
            this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton17.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton17.Image")));
            this.toolStripButton17.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton17.Name = "toolStripButton17";
            this.toolStripButton17.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton17.Text = "Zoon OCR";
            this.toolStripButton17.Visible = false;
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator29.Visible = false;
            // 
            // toolStripButton18
            // 
            this.toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton18.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton18.Image")));
            this.toolStripButton18.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton18.Name = "toolStripButton18";
            this.toolStripButton18.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton18.Text = "Show or Hide Thumbnail";
            this.toolStripButton18.Visible = false;
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator31.Visible = false;
            // 
            // toolStripButton19
            // 
            this.toolStripButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton19.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton19.Image")));
            this.toolStripButton19.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton19.Name = "toolStripButton19";
            this.toolStripButton19.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton19.Text = "Adjust Image Lightness ";
            this.toolStripButton19.Visible = false;
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator32.Visible = false;
            // 
            // toolStripButton20
            // 
            this.toolStripButton20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton20.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton20.Image")));
            this.toolStripButton20.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton20.Name = "toolStripButton20";
            this.toolStripButton20.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton20.Text = "Crop Image";
            this.toolStripButton20.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.toolStripButton20.Visible = false;
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.AccessibleDescription = "";
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator33.Visible = false;
            // 
            // toolStripButton21
            // 
            this.toolStripButton21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton21.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton21.Image")));
            this.toolStripButton21.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton21.Name = "toolStripButton21";
            this.toolStripButton21.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton21.Text = "Auto Crop Image";
            this.toolStripButton21.Visible = false;
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            this.toolStripSeparator34.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator34.Visible = false;
            // 
            // toolStripButton22
            // 
            this.toolStripButton22.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton22.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton22.Image")));
            this.toolStripButton22.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton22.Name = "toolStripButton22";
            this.toolStripButton22.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton22.Text = "Lock";
            this.toolStripButton22.Visible = false;
            // 
            // ImageViewerCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentPanl);
            this.Controls.Add(this.toolTripBar);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ImageViewerCtrl";
            this.Size = new System.Drawing.Size(1408, 665);
            this.toolTripBar.ResumeLayout(false);
            this.toolTripBar.PerformLayout();
            this.contentPanl.ResumeLayout(false);
            this.viewerPanl.ResumeLayout(false);
            this.bottomToolBarPanl.ResumeLayout(false);
            this.bottomToolBarPanl.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
