/*
 * Previews a rotation of a GdPicture image. Init stores the imaging object and the source image
 * id, and every change of angle or corner colour rebuilds the preview from the untouched source.
 * The id of the turned clone is kept in m_CurrentImage, and the close handler keeps or releases it
 * according to the dialog result. The bitmap shown in the picture box is disposed whenever it is
 * replaced and when the form is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GdPicture9;

namespace PrisaTix.ImageEnLib
{
    /// <summary>
    /// 任意角度旋转对话框: angle in degrees (clockwise) and the colour of the uncovered corners.
    /// m_CurrentImage is a turned copy of the image; after OK the caller owns it, after Cancel the
    /// dialog releases it.
    /// </summary>
    public class RotateSat_Dlg : Form
    {
        /// <summary>
        /// Fill colour passed to RotateAngleBackColor; it starts white to match the colour button's
        /// initial back colour.
        /// </summary>
        public Color objColor = Color.White;
        public float rotateDegree;
        /// <summary>
        /// Id of the current turned clone; 0 means none is held, which is why the release checks
        /// test for a positive id.
        /// </summary>
        public int m_CurrentImage;

        private GdPictureImaging m_Imaging;
        private int m_SourceImage;
        private PictureBox picImage;
        private Label lblAngle;
        private NumericUpDown numAngle;
        private Button btnColor;
        private Button btnOK;
        private Button btnCancel;

        public RotateSat_Dlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the dialog is shown, because ApplyValues does nothing until
        /// m_Imaging is set and the preview would stay empty.
        /// </summary>
        public void Init(GdPictureImaging imaging, int imageID)
        {
            m_Imaging = imaging;
            m_SourceImage = imageID;
            ApplyValues();
        }

        /// <summary>
        /// Makes a new copy of the source image turned by the current angle and shows it.
        /// </summary>
        private void ApplyValues()
        {
            if (m_Imaging == null)
            {
                return;
            }
            rotateDegree = (float)numAngle.Value;
            // The previous clone is released before a new one is made, so only one turned copy is
            // held at a time.
            if (m_CurrentImage > 0)
            {
                m_Imaging.ReleaseGdPictureImage(m_CurrentImage);
            }
            // Each turn is applied to a fresh clone of the untouched source, so turns never add
            // up: going from 10 to 15 degrees shows 15, not 25.
            m_CurrentImage = m_Imaging.CreateClonedGdPictureImage(m_SourceImage);
            if (rotateDegree != 0)
            {
                m_Imaging.RotateAngleBackColor(m_CurrentImage, rotateDegree, objColor);
            }
            // The new bitmap is put in place before the old one is disposed, so the picture box
            // never holds a disposed image.
            Image old = picImage.Image;
            picImage.Image = m_Imaging.GetBitmapFromGdPictureImage(m_CurrentImage);
            if (old != null)
            {
                old.Dispose();
            }
        }

        private void numAngle_ValueChanged(object sender, EventArgs e)
        {
            ApplyValues();
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = objColor;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    objColor = dlg.Color;
                    this.btnColor.BackColor = objColor;
                    ApplyValues();
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // On OK the clone is left to the caller; any other result releases it and sets the id
            // to 0, so a caller reading m_CurrentImage after Cancel gets 0.
            if (this.DialogResult != DialogResult.OK && m_CurrentImage > 0)
            {
                m_Imaging.ReleaseGdPictureImage(m_CurrentImage);
                m_CurrentImage = 0;
            }
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the preview bitmap is freed here, because OnFormClosed already handles the
            // GdPicture images.
            if (disposing && picImage.Image != null)
            {
                picImage.Image.Dispose();
                picImage.Image = null;
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.picImage = new PictureBox();
            this.lblAngle = new Label();
            this.numAngle = new NumericUpDown();
            this.btnColor = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).BeginInit();
            this.SuspendLayout();
            this.picImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.picImage.Location = new Point(8, 8);
            this.picImage.Size = new Size(584, 510);
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picImage.BackColor = Color.Gray;
            this.lblAngle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblAngle.Location = new Point(8, 532);
            this.lblAngle.Size = new Size(40, 20);
            this.lblAngle.Text = "角度";
            this.numAngle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.numAngle.Location = new Point(50, 529);
            this.numAngle.Size = new Size(80, 25);
            this.numAngle.DecimalPlaces = 1;
            this.numAngle.Increment = 0.5M;
            this.numAngle.Minimum = -360;
            this.numAngle.Maximum = 360;
            this.numAngle.ValueChanged += new EventHandler(this.numAngle_ValueChanged);
            this.btnColor.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnColor.Location = new Point(140, 528);
            this.btnColor.Size = new Size(120, 25);
            this.btnColor.Text = "背景颜色...";
            this.btnColor.BackColor = Color.White;
            this.btnColor.Click += new EventHandler(this.btnColor_Click);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(428, 528);
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(515, 528);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(600, 560);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.numAngle);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).EndInit();
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "旋转";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
