using System;
using System.IO;
using Microsoft.Win32;

namespace PrisaTix.LorleRo.UtilitiesOCR
{
    public class MiscUtility
    {
        /// <summary>
        /// Get argument from an the command string. A command is the path and arguments
        /// when you want to execute a program. For example,
        /// \\ServerX\Folder\\file.exe option1 option2... Get "option1 option2"
        /// </summary>
        /// <param name="Command">Command string</param>
        /// <returns>Arguments</returns>
        public static string GetArgumentFromCommand(string Command)
        {
            int iPos = 0;
            string strArg = "";
            if (Command.Length > 0)
            {
                if (Command.StartsWith("\""))
                {
                    // For a quoted path the arguments start two characters after the closing
                    // quote, skipping the quote and one space; "\"a b.exe\" x" gives "x".
                    iPos = Command.IndexOf("\"", 1);
                    return (iPos + 2 <= Command.Length) ? Command.Substring(iPos + 2) : "";
                }
                else
                {       
                    iPos = Command.ToUpper().IndexOf(".EXE");
                    if (iPos >= 0)
                    {
                        // Five characters skip ".exe" and the space after it; a path whose folder
                        // names contain ".exe" is cut at that earlier point.
                        return (iPos + 5 <= Command.Length) ? Command.Substring(iPos + 5) : "";
                    }
                    else
                    {
                        iPos = Command.ToUpper().IndexOf(".DLL");
                        if (iPos >= 0 && iPos + 5 <= Command.Length)
                        {
                            strArg = Command.Substring(iPos + 5);
                        }
                    }
                }
            }
            return strArg;
        }

        /// <summary>
        /// Get the command string based on file path and action
        /// </summary>
        /// <param name="Extension">File Extension</param>
        /// <param name="Action">Action</param>
        /// <returns>Command string to execute the file using such action</returns>
        public static string GetExecForFile(string Extension, string Action)
        {
            string strRet = "";
            string Ext = Extension.ToLower();
            if (Ext.StartsWith(".") == false)
            {
                Ext = "." + Ext;
            }

            string strID = RegUtility.ReadReg(Registry.ClassesRoot, Ext, "");
            string strCmd = "";
            // An unregistered extension yields an empty string, not null, so the empty check is
            // what ends the lookup.
            if (strID != null && strID.Length > 0)
            {
                // The default value of HKCR\<ProgID>\shell\<Action>\command is the command line,
                // with "%1" standing for the file.
                strCmd = RegUtility.ReadReg(Registry.ClassesRoot, strID + "\\shell\\" + Action + "\\command", "");
                if (strCmd != null && strCmd.Length > 0)
                {
                    if (strCmd.IndexOf("%1") < 0)
                    {
                        // A command without "%1" gets a quoted file placeholder appended so the
                        // caller can always substitute the file path.
                        strCmd += " \"%1\"";
                    }
                    strRet = strCmd;
                }
            }
            return strRet;
        }

        /// <summary>
        /// Get exe file name from a command string
        /// </summary>
        /// <param name="Command">Command string</param>
        /// <returns>exe program name</returns>
        public static string GetEXEFromCommand(string Command)
        {
            int iPos = 0;
            string strExe = "";
            string strSys32 = Environment.GetFolderPath(Environment.SpecialFolder.System);
            if (strSys32.EndsWith("\\") == false)
            {
                strSys32 += "\\";
            }
                
            if (Command.Length <= 0)
            {
                return strExe;
            }

            if (Command.StartsWith("\""))
            {
                iPos = Command.IndexOf("\"", 1);
                // A quoted command returns the text inside the quotes; with no closing quote
                // IndexOf gives -1 and Substring throws.
                return Command.Substring(1, iPos - 1);
            }
            else
            {
                iPos = Command.IndexOf(" ");
                if (iPos > 0)
                {
                    strExe = Command.Substring(0, iPos);
                    if (strExe.IndexOf("\\") < 0)
                    {
                        // A bare program name with no folder is assumed to live in the system
                        // folder before its existence is checked.
                        strExe = strSys32 + strExe;
                    }

                    // When the first word is not an existing file, the path probably contains
                    // spaces, so it is cut after ".exe" or ".dll" instead.
                    if (File.Exists(strExe) == false)
                    {
                        iPos = Command.ToUpper().IndexOf(".EXE");
                        if (iPos >= 0)
                        {
                            strExe = Command.Substring(0, iPos + 4);
                            return strExe;
                        }
                        else
                        {
                            iPos = Command.ToUpper().IndexOf(".DLL");
                            if (iPos >= 0)
                            {
                                strExe = Command.Substring(0, iPos + 4);
                            }
                        }
                    }
                    return strExe;
                }
                // A command with no space is returned whole as the program name.
                return Command;
            }
            
        }

        /// <summary>
        /// This returns a unique fully qualified name of a file in the Temp directory
        /// and creates it as an empty file.
        /// </summary>
        /// <param name="Extension">File extension</param>
        /// <returns>The function returns with the fully qualified name.</returns>
        public static string GetTempFile(string Extension)
        {
            string sPath = "";
            sPath = Path.GetTempPath();
            if (sPath.EndsWith("\\") == false)
            {
                sPath += "\\";
            }
            uint i = 0;
            // Names are tried as 0, 1, 2 and so on with the extension appended, so the first free
            // number is used; Extension needs its own leading dot.
            while (File.Exists(sPath + i.ToString() + Extension))
            {
                i++;
            }

            // The empty file is created at once to reserve the name, though another process could
            // still take the same number between the check and this call.
            System.IO.BinaryWriter bw = new BinaryWriter(File.OpenWrite(sPath + i.ToString() + Extension));
            bw.Close();

            return sPath + i.ToString() + Extension;
        }

    }
}
