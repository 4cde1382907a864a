/*
 * Lets the user pick a folder, list its image and PDF files filtered by the format combo box, tick
 * some of them and get their full paths back. Browsing, refreshing, changing the format or calling
 * Init all go through FillFiles, which rebuilds the grid (or the list box when IsGridShow is
 * false) from the folder. On OK, GetSelectFiles builds selectFiles from the ticked rows, and
 * SelectFiles exposes that list. Paths are rebuilt from the current pathTxt text when OK is
 * pressed, not from the folder that was listed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PrisaTix.UIXMlLib;

namespace PrisaTix.GDTWControlProfileLib
{
    public partial class SelectImageFileFrm : Form
    {
        public SelectImageFileFrm()
        {
            // Controls must exist before ShowCaption sets their texts or SelectedIndex is
            // assigned.
            InitializeComponent();
            ShowCaption();
            // Setting the index raises SelectedIndexChanged, which lists the folder named in
            // pathTxt if it exists.
            formatSelect.SelectedIndex = 0;
            // Enter runs okBtn_Click and Escape runs cancelBtn_Click.
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
        }

        public void Init(string defaultPath)
        {
            pathTxt.Text = defaultPath;
            // When the folder does not exist, FillFiles is not called, so any rows from an earlier
            // listing stay visible.
            if (Directory.Exists(defaultPath))
            {
                FillFiles(defaultPath);
            }
        }

        /// <summary>
        /// Null until OK, Cancel or GetSelectFiles assigns it; after Cancel it is an empty list.
        /// </summary>
        public List<string> SelectFiles
        {
            get
            {
                return selectFiles;
            }
        }

        public string SelectFolderPath
        {
            get;
            set;
        }

        //选择扫描批次文件夹按钮事件
        private void pathSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens at the typed folder only when it exists; otherwise it keeps its
                // previous SelectedPath.
                if (Directory.Exists(pathTxt.Text))
                {
                    selectBrowserDialog.SelectedPath = pathTxt.Text;
                }
                DialogResult result = selectBrowserDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    pathTxt.Text = selectBrowserDialog.SelectedPath;
                    SelectFolderPath = selectBrowserDialog.SelectedPath;
                    // Any exception from the dialog or from listing is swallowed, so the form
                    // simply stays as it was.
                    FillFiles(SelectFolderPath);
                }
            }
            catch (Exception)
            {
            }
        }

        //获取目录下的文件列表按钮事件
        private void GetFileBtn_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(pathTxt.Text))
            {
                SelectFolderPath = pathTxt.Text;
                FillFiles(pathTxt.Text);
            }
        }

        private void pathTxt_TextChanged(object sender, EventArgs e)
        {
            Directory.Exists(pathTxt.Text);
        }

        //确定按钮
        private void okBtn_Click(object sender, EventArgs e)
        {
            GetSelectFiles();
            // The form closes only when at least one file was collected; otherwise a localized
            // message is shown and it stays open.
            if (selectFiles == null || selectFiles.Count <= 0)
            {
                MessageBox.Show(UIReadIO.ReadValue("CORE_000663"));
                return;
            }
            // Assigning DialogResult closes a modally shown form and ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
        }

        //取消
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            selectFiles = new List<string>();
            this.DialogResult = DialogResult.Cancel;
        }

        private List<string> GetSelectFiles()
        {
            selectFiles = new List<string>();
            if (IsGridShow)
            {
                for (int rowindex = 0; rowindex < fileListBox.Rows.Count; rowindex++)
                {
                    // Only ticked rows whose file still exists under the current pathTxt folder
                    // are kept, so files deleted after listing, or a path edited after listing,
                    // drop those rows.
                    if (Convert.ToBoolean(fileListBox.Rows[rowindex].Cells[0].Value)
                        && File.Exists(Path.Combine(pathTxt.Text, fileListBox.Rows[rowindex].Cells[1].Value.ToString())))
                    {
                        selectFiles.Add(Path.Combine(pathTxt.Text, fileListBox.Rows[rowindex].Cells[1].Value.ToString()));
                    }
                }
            }
            else
            {
                // List-box mode adds every selected name without checking that the file exists.
                if ((fileListBox1.SelectedItems == null) ||
                    (fileListBox1.SelectedItems.Count <= 0))
                {
                    return selectFiles;
                }
                foreach (var val in fileListBox1.SelectedItems)
                {
                    selectFiles.Add(Path.Combine(pathTxt.Text, val.ToString()));
                }
            }
            return selectFiles;
        }

        /// <summary>
        ///    将所指定文件夹中具有指定格式的文件显示在文件列表中
        /// </summary>
        /// <param name="sourceFolder"></param>
        private void FillFiles(string sourceFolder)
        {
            if (IsGridShow)
            {
                // Clearing happens before the existence check, so a missing folder yields an empty
                // list rather than stale rows.
                fileListBox.Rows.Clear();
            }
            else
            {
                fileListBox1.Items.Clear();
            }
            SelectFolderPath = sourceFolder;
            //如果文件夹不存在
            if (!Directory.Exists(sourceFolder))
            {
                return;
            }
            string[] fileNames = Directory.GetFiles(sourceFolder);
            if (fileNames == null || (fileNames.Length <= 0))
            {
                return;
            }
            // A DropDownList combo starts at -1; forcing 0 makes the filter behave as "All
            // Images".
            if (formatSelect.SelectedIndex == -1)
            {
                formatSelect.SelectedIndex = 0;
            }
            int rowindex = 0;
            foreach (string filename in fileNames)
            {
                // The negated test keeps a file unless the chosen format rejects its extension,
                // compared in upper case. Example: index 2 with "a.jpeg" gives ".JPEG", which is
                // not rejected, so the file is listed; index 0 with "b.png" gives ".PNG", which
                // matches none of the six extensions, so it is skipped.
                if (!((formatSelect.SelectedIndex == 0 &&
                        (Path.GetExtension(filename).ToUpper() != ".TIFF" &&
                        Path.GetExtension(filename).ToUpper() != ".TIF" &&
                        Path.GetExtension(filename).ToUpper() != ".BMP" &&
                        Path.GetExtension(filename).ToUpper() != ".JPG" &&
                        Path.GetExtension(filename).ToUpper() != ".JPEG" &&
                        Path.GetExtension(filename).ToUpper() != ".PDF"))
                   ||
                     (formatSelect.SelectedIndex == 1 && (Path.GetExtension(filename).ToUpper() != ".TIFF"
                     && Path.GetExtension(filename).ToUpper() != ".TIF"))
                   ||
                 (formatSelect.SelectedIndex == 2 && (Path.GetExtension(filename).ToUpper() != ".JPG"
                     && Path.GetExtension(filename).ToUpper() != ".JPEG"))
                   ||
                 (formatSelect.SelectedIndex == 3 && Path.GetExtension(filename).ToUpper() != ".BMP")
                   ||
                 (formatSelect.SelectedIndex == 4 && Path.GetExtension(filename).ToUpper() != ".PDF")))
                {
                    if (IsGridShow)
                    {
                        // With user-added rows disabled and the grid cleared first, rowindex is
                        // always the index of the row just added.
                        fileListBox.Rows.Add();
                        fileListBox.Rows[rowindex].Cells[0].Value = false;
                        fileListBox.Rows[rowindex].Cells[1].Value = Path.GetFileName(filename);
                        FileInfo fInfo = new FileInfo(filename);
                        // Integer division truncates, so 1500 bytes shows as 1 and any file under
                        // 1024 bytes shows as 0.
                        fileListBox.Rows[rowindex].Cells[2].Value = fInfo.Length/1024;
                       
                        rowindex++;
                    }
                    else
                    {
                        fileListBox1.Items.Add(Path.GetFileName(filename));
                        fileListBox1.Refresh();
                    }
                }
            }
        }

        private void pathLbl_Click(object sender, EventArgs e)
        {

        }

        private void fileLbl_Click(object sender, EventArgs e)
        {

        }

        private void formatLbl_Click(object sender, EventArgs e)
        {

        }

        private void formatSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the format relists the typed folder so the new filter takes effect at once.
            if (Directory.Exists(pathTxt.Text))
            {
                SelectFolderPath = pathTxt.Text;
                FillFiles(pathTxt.Text);
            }
        }

        private void selectAllBtn_Click(object sender, EventArgs e)
        {
            if (IsGridShow)
            {
                for (int rowindex = 0; rowindex < fileListBox.Rows.Count; rowindex++)
                {
                    // Highlighting is only visual; GetSelectFiles reads the checkbox cell set on
                    // the next line.
                    fileListBox.Rows[rowindex].Selected =true;
                    fileListBox.Rows[rowindex].Cells[0].Value = true;
                }
            }
            else
            {
                for (int rowindex = 0; rowindex < fileListBox1.Items.Count; rowindex++)
                {
                    fileListBox1.SetSelected(rowindex, true);
                }
            }
        }

        //当初始化窗体的时候
        private void SelectImageFileFrm_Load(object sender, EventArgs e)
        {
            formatSelect.SelectedIndex = 0;
        }

        private void cancenSelBtn_Click(object sender, EventArgs e)
        {
            if (IsGridShow)
            {
                for (int rowindex = 0; rowindex < fileListBox.Rows.Count; rowindex++)
                {
                    // Clears both the highlight and the checkbox, so none of these rows are
                    // collected on OK.
                    fileListBox.Rows[rowindex].Selected = false;
                    fileListBox.Rows[rowindex].Cells[0].Value = false;
                }
            }
            else
            {
                for (int rowindex = 0; rowindex < fileListBox1.Items.Count; rowindex++)
                {
                    fileListBox1.SetSelected(rowindex, false);
                }
            }
        }

        /// <summary>
        /// Replaces the designer's fixed texts with strings looked up by key through UIReadIO; it
        /// is public so callers can refresh the captions.
        /// </summary>
        public void ShowCaption()
        {
            this.Text = UIReadIO.ReadValue("CORE_000632");
            pathLbl.Text = UIReadIO.ReadValue("CORE_000633");
            pathSelect.Text = UIReadIO.ReadValue("CORE_000620");
            fileLbl.Text = UIReadIO.ReadValue("CORE_000634");
            GetFileBtn.Text = UIReadIO.ReadValue("CORE_000635");
            formatLbl.Text = UIReadIO.ReadValue("CORE_000636");
            okBtn.Text = UIReadIO.ReadValue("00013_00006");
            cancelBtn.Text = UIReadIO.ReadValue("00013_00007");
            selectAllBtn.Text = UIReadIO.ReadValue("40001_00040");
            cancenSelBtn.Text = UIReadIO.ReadValue("40001_00041");
        }
    }
}
