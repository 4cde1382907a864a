using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace PrisaTix.LorleRo.UtilitiesOCR
{
    public class UIUtility
    {
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool DestroyIcon(IntPtr hIcon); 
        [DllImport("Shell32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr ExtractIcon(IntPtr hInst, string pszPath,  Int32 iIconIndex);

        /// <summary>
        /// Release the handle returned by GetIcon function
        /// </summary>
        /// <param name="icon">pointer to an icon returned by ExtractIcon Fn</param>
        public static void DestroyIconFn(IntPtr icon)
        {
            // A zero handle is skipped, so it is harmless to pass the info value from a GetIcon
            // call that found no icon.
            if (icon != IntPtr.Zero)
            {
                DestroyIcon(icon);
            }
        }

        /// <summary>
        /// Disabling the form also shows the wait cursor, and enabling it restores the default
        /// cursor, so one call marks a busy state.
        /// </summary>
        public static void EnableForm(Form frm, bool Value)
        {
            frm.Enabled = Value;
            if (Value)
            {
                frm.Cursor = Cursors.Default;
            }
            else
            {
                frm.Cursor = Cursors.WaitCursor;
            }
        }

        public static void EnableUserControl(UserControl Ctrl, bool EnableCtrlValue)
        {
            if (EnableCtrlValue == false)
            {
                Ctrl.Cursor = Cursors.WaitCursor;
                Ctrl.Enabled = false;
            }
            else
            {
                Ctrl.Cursor = Cursors.Default;
                Ctrl.Enabled = true;
            }
        }

        public static Image GetIcon(string strPath, Int32 iIconIndex, ref IntPtr info)
        {
            Image TmpImg = null;
            // An empty path returns null without touching info, so the caller's handle keeps
            // whatever value it had.
            if (strPath.Length <= 0)
            { 
                return null;
            }
            // The caller receives the raw handle through info and owns it; pass it to
            // DestroyIconFn once the bitmap is no longer needed, since ToBitmap copies the pixels
            // and does not free the handle.
            info = ExtractIcon(System.IntPtr.Zero, strPath, iIconIndex);            
            try
            {
                // A failed extraction makes Icon.FromHandle throw, which is swallowed here, so the
                // method returns null instead of an image.
                TmpImg = Icon.FromHandle(info).ToBitmap();
            }
            catch
            {
            }
            return TmpImg;
        }

        /// <summary>
        /// Return a new string with character for key access. If the character is not
        /// contained in the string, new character is appended in parentheses
        /// </summary>
        /// <param name="OriginalText">Original text to scan</param>
        /// <param name="AltChar">Key access character</param>
        /// <returns></returns>
        public static string GetMenuText(string OriginalText, char AltChar)
        {
            string OriginalUpperText = OriginalText.ToUpper();
            string altCharUpper = AltChar.ToString().ToUpper();
            // The match ignores case, so "File" with 'f' gives "&File", and only the first
            // occurrence is marked.
            int iPos = OriginalUpperText.IndexOf(altCharUpper);
            if (iPos >= 0)
                return OriginalText.Substring(0, iPos) + "&" + OriginalText.Substring(iPos);
            else
            {
                // A trailing colon is kept after the mnemonic, so "Name:" with 'x' gives
                // "Name(&x):" rather than "Name:(&x)".
                if (OriginalText.EndsWith(":") == false)
                    return OriginalText + "(&" + AltChar.ToString() + ")";
                else
                    return OriginalText.Substring(0, OriginalText.Length - 1) + "(&" + AltChar.ToString() + "):";
            }
        }

        /// <summary>
        /// Read value from registry for column width of list view control
        /// </summary>
        /// <param name="ControlName">Control name</param>
        /// <param name="ListViewName">ListView control name</param>
        /// <returns>list of widths, null if failed</returns>
        public static int[] ReadListColumnWidth(string ControlName, string ListViewName)
        {
            // The value name joins both names with no separator, so different pairs that
            // concatenate to the same text share one entry.
            string strWidths = RegUtility.ReadReg(Registry.CurrentUser, 
                "SOFTWARE\\Dorraria\\Dortenia Client", "ListWidth" + ControlName + ListViewName);
            string[] contents = null;
            char[] aSplit = { ';' };
            int[] listWidth = null;

            // A missing key or value makes ReadReg return an empty string, which gives null here
            // rather than an empty array.
            if (!string.IsNullOrEmpty(strWidths))
            {
                // The stored form is semicolon separated, for example "120;80;200" gives {120, 80,
                // 200}; a non-numeric part makes Convert.ToInt32 throw to the caller.
                contents = strWidths.Split(aSplit);
                listWidth = new int[contents.Length];
                for (int i = 0; i < contents.Length; i++)
                {
                    listWidth[i] = Convert.ToInt32(contents[i]);
                }
            }
            return listWidth;
        }

        /// <summary>
        /// Write value to registry for column width of list view control
        /// </summary>
        /// <param name="ControlName">Control name</param>
        /// <param name="ListViewName">ListView control name</param>
        /// <param name="Content">old size width</param>
        public static void WriteListColumnWidth(string ControlName, string ListViewName, int[] Content)
        {
            string strWidths = "";
            string spliter = ";";
            if (strWidths != null)
            { 
                // An empty array writes an empty string, which ReadListColumnWidth later reads
                // back as null.
                for (int i = 0; i < Content.Length; i++)
                {
                    // Add split
                    if (i > 0)
                    {
                        strWidths += spliter;
                    }
                    strWidths += Content[i].ToString();
                }
            }

            // WriteReg only opens an existing key, so nothing is saved until the client key
            // exists; the result is ignored.
            RegUtility.WriteReg(Registry.CurrentUser, "SOFTWARE\\Dorraria\\Dortenia Client", "ListWidth" + ControlName + ListViewName, strWidths);
        }
    }
}
