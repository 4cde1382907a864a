/*
 * Previews brightness, contrast, saturation and gamma changes on an image held by a
 * caller-supplied GdPictureImaging instance. Init stores the instance and the source ID and calls
 * ApplyValues, which every slider's Scroll event calls again. Each call clones the untouched
 * source and applies all four values to the clone, so changes never accumulate. The public fields
 * carry the last values out, and OnFormClosed decides whether the working copy survives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GdPicture9;

namespace PrisaTix.ImageEnLib
{
    /// <summary>
    /// 亮度/对比度/饱和度/伽玛对话框 (each -100..100). m_CurrentImage is a copy of the image with
    /// the values applied; after OK the caller owns it, after Cancel the dialog releases it.
    /// </summary>
    public class BrConSat_Dlg : Form
    {
        public int Brightness;
        public int Contrast;
        public int Saturation;
        public int Gamma;
        /// <summary>
        /// GdPicture ID of the working copy. 0 means none, and any positive ID is a live image that
        /// must be released.
        /// </summary>
        public int m_CurrentImage;

        private GdPictureImaging m_Imaging;
        private int m_SourceImage;
        private PictureBox picImage;
        private TrackBar trkBrightness;
        private TrackBar trkContrast;
        private TrackBar trkSaturation;
        private TrackBar trkGamma;
        private Button btnOK;
        private Button btnCancel;

        public BrConSat_Dlg()
        {
            InitializeComponent();
        }

        public void Init(GdPictureImaging imaging, int imageID)
        {
            m_Imaging = imaging;
            m_SourceImage = imageID;
            ApplyValues();
        }

        /// <summary>
        /// Makes a new copy of the source image with the current values and shows it.
        /// </summary>
        private void ApplyValues()
        {
            // Before Init there is no imaging instance, so slider moves do nothing.
            if (m_Imaging == null)
            {
                return;
            }
            Brightness = trkBrightness.Value;
            Contrast = trkContrast.Value;
            Saturation = trkSaturation.Value;
            Gamma = trkGamma.Value;
            // Releasing the previous copy before cloning keeps exactly one working copy alive
            // however often the sliders move.
            if (m_CurrentImage > 0)
            {
                m_Imaging.ReleaseGdPictureImage(m_CurrentImage);
            }
            m_CurrentImage = m_Imaging.CreateClonedGdPictureImage(m_SourceImage);
            m_Imaging.SetBCSG(m_CurrentImage, Brightness, Contrast, Saturation, Gamma);
            Image old = picImage.Image;
            picImage.Image = m_Imaging.GetBitmapFromGdPictureImage(m_CurrentImage);
            if (old != null)
            {
                old.Dispose();
            }
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            ApplyValues();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Any close other than OK, including the window's close box, releases the working copy
            // and zeroes the ID, leaving the caller nothing to free.
            if (this.DialogResult != DialogResult.OK && m_CurrentImage > 0)
            {
                m_Imaging.ReleaseGdPictureImage(m_CurrentImage);
                m_CurrentImage = 0;
            }
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the displayed bitmap is disposed here. The GdPicture images are handled through
            // the imaging instance.
            if (disposing && picImage.Image != null)
            {
                picImage.Image.Dispose();
                picImage.Image = null;
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private TrackBar AddTrackBar(string text, int y)
        {
            Label label = new Label();
            label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label.Location = new Point(8, y + 8);
            label.Size = new Size(60, 20);
            label.Text = text;
            TrackBar trackBar = new TrackBar();
            trackBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            trackBar.Location = new Point(70, y);
            trackBar.Size = new Size(520, 40);
            trackBar.Minimum = -100;
            trackBar.Maximum = 100;
            trackBar.TickFrequency = 10;
            // All four sliders start at 0, so the first preview after Init calls SetBCSG with
            // every value 0.
            trackBar.Value = 0;
            trackBar.Scroll += new EventHandler(this.trackBar_Scroll);
            this.Controls.Add(label);
            this.Controls.Add(trackBar);
            return trackBar;
        }

        private void InitializeComponent()
        {
            this.picImage = new PictureBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.picImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.picImage.Location = new Point(8, 8);
            this.picImage.Size = new Size(584, 350);
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picImage.BackColor = Color.Gray;
            this.Controls.Add(this.picImage);
            this.trkBrightness = AddTrackBar("亮度", 366);
            this.trkContrast = AddTrackBar("对比度", 406);
            this.trkSaturation = AddTrackBar("饱和度", 446);
            this.trkGamma = AddTrackBar("伽玛", 486);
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
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "亮度对比度";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
