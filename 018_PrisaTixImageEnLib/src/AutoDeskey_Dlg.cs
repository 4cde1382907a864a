/*
 * Previews automatic deskewing of an image file. Init records the path and calls ShowPreview,
 * which deskews a temporary copy with m_ColorValue as the background and loads the result into the
 * picture box. btnColor_Click changes m_ColorValue and calls ShowPreview again. OK and Cancel only
 * set DialogResult, after which the caller reads ColorValue.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PrisaTix.ImageEnLib
{
    /// <summary>
    /// 自动纠偏对话框: shows the page deskewed on a preview copy, with the background colour for
    /// the uncovered corners (ColorValue) chosen here. The file handed to Init is never changed.
    /// </summary>
    public class AutoDeskey_Dlg : Form
    {
        private PictureBox picImage;
        private Button btnColor;
        private Button btnOK;
        private Button btnCancel;
        private string m_FilePath;
        private Color m_ColorValue = Color.White;

        public AutoDeskey_Dlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 纠偏背景颜色
        /// </summary>
        public Color ColorValue
        {
            get { return m_ColorValue; }
        }

        public void Init(string filePath)
        {
            m_FilePath = filePath;
            ShowPreview();
        }

        /// <summary>
        /// Deskews a second copy of the file with the chosen colour and shows it.
        /// </summary>
        private void ShowPreview()
        {
            // The temporary copy sits beside the source and keeps its extension, e.g. scan.tif
            // gives scan.tif.preview.tif. An existing file of that name is overwritten and later
            // deleted.
            string previewPath = m_FilePath + ".preview" + Path.GetExtension(m_FilePath);
            try
            {
                File.Copy(m_FilePath, previewPath, true);
                using (ImgEnCom.ImgEncls process = new ImgEnCom.ImgEncls())
                {
                    process.SetEvaluation(false);
                    process.Init();
                    process.DeSkewActive = true;
                    process.DeSkewMaintainOriginalSize = true;
                    process.DeSkewBackgroundColor = m_ColorValue.ToArgb();
                    process.EnhanceFile(previewPath, previewPath, true);
                }
                using (GdPicture9.GdPictureImaging imaging = new GdPicture9.GdPictureImaging())
                {
                    int imageID = imaging.CreateGdPictureImageFromFile(previewPath);
                    if (imageID > 0)
                    {
                        // The old bitmap is disposed only after the new one is assigned, so the
                        // picture box never shows a disposed image. The GdPicture image is
                        // released once its bitmap has been taken.
                        Image old = this.picImage.Image;
                        this.picImage.Image = imaging.GetBitmapFromGdPictureImage(imageID);
                        imaging.ReleaseGdPictureImage(imageID);
                        if (old != null)
                        {
                            old.Dispose();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Any error above is swallowed and leaves the previous preview on screen. This
                // block removes the temporary copy on success and on failure alike.
                if (File.Exists(previewPath))
                {
                    File.Delete(previewPath);
                }
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = m_ColorValue;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_ColorValue = dlg.Color;
                    // The button background doubles as a swatch of the chosen colour.
                    this.btnColor.BackColor = m_ColorValue;
                    ShowPreview();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the last preview bitmap, created by ShowPreview, before the base class
            // disposes the controls.
            if (disposing && this.picImage.Image != null)
            {
                this.picImage.Image.Dispose();
                this.picImage.Image = null;
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.picImage = new PictureBox();
            this.btnColor = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.picImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.picImage.Location = new Point(8, 8);
            this.picImage.Size = new Size(584, 510);
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picImage.BackColor = Color.Gray;
            this.btnColor.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnColor.Location = new Point(8, 528);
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
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自动纠偏";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
