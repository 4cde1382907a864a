/*
 * File and directory helpers that report failure through a return value and, in most cases, an
 * errMsg ref string instead of throwing. The path helpers turn '/' into '\' and split on
 * backslash. ensurePathExist creates a directory chain one segment at a time, and CopyFile,
 * copyFile and deleteDirectory build on it and on isEmptyDirectoryEx. driveFreeSpace asks WMI for
 * the Win32_LogicalDisk of a path's root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;

namespace PrisaTix.UtilityTools
{
    public class Utility
    {
        #region 判断目录是否为空
        /// <summary>
        /// 判断目录是否为空
        /// </summary>
        public static bool isEmptyDirectory(string path)
        {
            return isEmptyDirectoryEx(path);
        }
        #endregion

        /// <summary>
        /// 判断目录是否为空
        /// </summary>
        public static bool isEmptyDirectoryEx(string path)
        {
            // Any exception, such as a missing directory or denied access, returns false, so a
            // missing directory is reported as not empty.
            try
            {
                if (Directory.GetFiles(path).Length == 0 && Directory.GetDirectories(path).Length == 0)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        #region 获取某个路径下的磁盘的剩余空间大小
        /// <summary>
        /// 获取某个路径下的磁盘的剩余空间大小
        /// </summary>
        public static long driveFreeSpace(string path)
        {
            DirectoryInfo drive = null;
            drive = new DirectoryInfo(path);
            long aFreeSpace = 0;
            // For "D:\data\x" the root is "D:\"; the trailing backslash is removed so the value
            // matches the "D:" form of Win32_LogicalDisk.DeviceID.
            string driveLetter = drive.Root.FullName;
            //去掉斜杆，负责在查找Win32_LogicalDisk时找不到该对象
            if (driveLetter.Substring(driveLetter.Length - 1, 1) == "\\")
                driveLetter = driveLetter.Substring(0, driveLetter.Length - 1);

            // Backslashes and single quotes are escaped so the value stays a valid WQL string
            // literal.
            string escapedDrive = driveLetter.Replace("\\", "\\\\").Replace("'", "\\'");
            WqlObjectQuery wmiQuery = new WqlObjectQuery("SELECT * FROM Win32_LogicalDisk WHERE DeviceID = '" + escapedDrive + "'");
            ManagementObjectSearcher objDrive = new ManagementObjectSearcher(wmiQuery); //调用WMI查询系统磁盘
            try
            {
                // Returns the first matching disk; when none matches, the loop ends and 0 is
                // returned, and a WMI exception also yields 0.
                foreach (ManagementObject v in objDrive.Get())
                {
                    aFreeSpace = Convert.ToInt64(v["FreeSpace"]);//读取磁盘剩余空间
                    return aFreeSpace;
                }
            }
            catch
            {
                return 0;
            }
            finally
            {
                // Runs on every exit path, including the early return inside the loop.
                if (objDrive != null)
                    objDrive.Dispose();
                objDrive = null;
            }

            return aFreeSpace;
        }
        #endregion

        #region 递归删除空文件夹
        /// <summary>
        /// 递归删除空文件夹,不低于parent级别
        /// </summary>
        /// <param name="path">目录名</param>
        /// <param name="parent_dir">不低于第几级</param>
        public static bool deleteDirectory(string path, long parent_dir, bool force, ref string errMsg)
        {
            errMsg = "";
            long cur_dir = 0;
            bool end = false;
            string parent = path;
            try
            {
                // Walks upward from path, deleting at most parent_dir levels. Example: path
                // C:\a\b\c with parent_dir 2 and force false deletes c if empty, then b if now
                // empty, and stops. With parent_dir 0 or less nothing is deleted.
                while (cur_dir < parent_dir && !end)
                {
                    if (Directory.Exists(parent))
                    {
                        if (!force)
                        {
                            // Without force, the walk stops at the first directory that is not
                            // empty or cannot be listed, and the method still returns true.
                            if (isEmptyDirectoryEx(parent))
                            {
                                //取得上层目录
                                string strTemp = System.IO.Directory.GetParent(parent).FullName;
                                Directory.Delete(parent, true);
                                cur_dir++;
                                parent = strTemp;
                            }
                            else
                            {
                                end = true;
                            }
                        }
                        else
                        {
                            //取得上层目录
                            string strTemp = System.IO.Directory.GetParent(parent).FullName;
                            // With force, each level is deleted with all its contents, whether
                            // empty or not.
                            Directory.Delete(parent, true);
                            cur_dir++;
                            parent = strTemp;
                        }
                    }
                    else
                    {
                        end = true;
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
            return true;
        }
        #endregion

        #region 拷贝文件(srcFile,srcPath,dstFile,dstPath)
        /// <summary>
        /// 拷贝文件(源文件名，源文件目录，目标文件名,目标文件目录)
        /// </summary>
        /// <param name="srcFilename">源文件名</param>
        /// <param name="srcPath">源文件目录</param>
        /// <param name="dstFilename">目标文件名</param>
        /// <param name="dstPath">目标文件目录</param>
        public static bool CopyFile(string srcFilename, string srcPath, string dstFilename, string dstPath)
        {
            string errMsg = "";
            return PrisaTix.UtilityTools.Utility.CopyFile(srcFilename, srcPath, dstFilename, dstPath, ref errMsg);
        }
        #endregion 

        #region 拷贝文件(srcFile,srcPath,dstFile,dstPath)
        public static bool CopyFile(string srcFilename, string srcPath, string dstFilename, string dstPath, ref string errMsg)
        {
            errMsg = "";
            // Trim runs before the try block, so a null argument throws instead of filling errMsg.
            srcFilename = srcFilename.Trim();
            dstFilename = dstFilename.Trim();
            srcPath = srcPath.Trim();
            dstPath = dstPath.Trim();
            try
            {
                // This checks the parent of srcPath, not srcPath itself: for "C:\data\in" it
                // checks "C:\data".
                if (!Directory.Exists(System.IO.Path.GetDirectoryName(srcPath)))
                {
                    errMsg = System.IO.Path.GetDirectoryName(srcPath) + " does not exist.";
                    return false;
                }

                if (!ensurePathExist(dstPath, ref errMsg))
                {
                    return false;
                }
                // Joins directory and name with a backslash and overwrites an existing
                // destination.
                File.Copy(srcPath + @"\" + srcFilename, dstPath + @"\" + dstFilename, true);
                return true;
            }
            catch (System.Exception e)
            {
                errMsg = e.Message;
                return false;
            }
        }
        #endregion

        #region 确保某目录存在
        /// <summary>
        /// 确保某目录存在,不存在则创建
        /// </summary>
        /// <param name="path">目录名</param>
        public static Boolean ensurePathExist(string path, ref string errMsg)
        {
            errMsg = "";
            if (path == "")
            {
                errMsg = "invalid path input in Utility.ensurePathExist";
                return false;
            }
            string strTemp = "";

            // Example UNC path "\\srv\share\dir" splits into "", "", "srv", "share", "dir".
            string[] strNodes = path.Split("\\".ToCharArray());
            try
            {
                // Unix路径没有驱动器和UNC部分, 直接创建
                if (Path.DirectorySeparatorChar == '/')
                {
                    // Where '/' is the separator, the whole path is created in one call, because
                    // the segment walk below assumes backslash paths.
                    Directory.CreateDirectory(path);
                    return true;
                }
                strTemp = strNodes[0];
                if (strTemp == "")
                {
                    // A leading empty segment marks a UNC path, so the walk starts from
                    // \\server\share and creates only the deeper segments.
                    strTemp = @"\\" + strNodes[2] + @"\" + strNodes[3];
                    for (int i = 4; i < strNodes.Length; i++)
                    {
                        strTemp = strTemp + @"\" + strNodes[i];
                        if (!Directory.Exists(strTemp))
                            Directory.CreateDirectory(strTemp);
                    }
                }
                else
                {
                    // For a drive path the walk starts from the first segment, such as "C:", and
                    // creates each missing level in turn.
                    if (!Directory.Exists(strTemp))
                        Directory.CreateDirectory(strTemp);
                    for (int i = 1; i < strNodes.Length; i++)
                    {
                        strTemp = strTemp + @"\" + strNodes[i];
                        if (!Directory.Exists(strTemp))
                            Directory.CreateDirectory(strTemp);
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
            return true;
        }
        #endregion

        #region ConvertByte2String
        /// <summary>
        /// Base64 text; ConvertString2Byte reverses it and throws on text that is not valid Base64.
        /// </summary>
        public static string ConvertByte2String(byte[] buffer)
        {
            // 对数组进行base64转码后将其转化为字符
            return Convert.ToBase64String(buffer);
        }
        #endregion

        public static byte[] ConvertString2Byte(string input)
        {
            // 对字符进行base64反转码后，返回数组
            return Convert.FromBase64String(input);
        }

        #region 从文件名得到拡展名,不包括"."
        /// <summary>
        /// 从文件名得到拡展名,不包括"."
        /// </summary>
        public static string fileToExt(string fileName)
        {
            if (fileName == null)
                return "";
            string tempFile = fileName.Trim();
            if (tempFile.Length == 0)
                return "";
            // Only the file name is searched, so a dot in a directory name does not count:
            // "a.b\file" gives "", and "dir\x.tar.gz" gives "gz".
            tempFile = pathToFile(tempFile);
            int pos = tempFile.LastIndexOf(".");
            if (pos < 0)
                return "";
            return tempFile.Substring(pos + 1);
        }
        #endregion

        #region 从路径得到文件名
        /// <summary>
        /// 从路径得到文件名
        /// </summary>
        public static string pathToFile(string fullPath)
        {
            if (fullPath == null)
                return "";
            string tempPath = fullPath.Trim();
            if (tempPath.Length == 0)
                return "";
            tempPath = tempPath.Replace("/", "\\"); // 如果是'/'表示的目录替换成'\'
            // A pair of backslashes collapses to one in a single pass, so "C:/x/y.txt" and
            // "C:\\x\\y.txt" both give "y.txt".
            tempPath = tempPath.Replace("\\\\", "\\");
            int pos = tempPath.LastIndexOf("\\");
            if (pos < 0)
                return tempPath;
            return tempPath.Substring(pos + 1);
        }
        #endregion

        #region 从全路径得到目录
        /// <summary>
        /// 从全路径得到目录
        /// </summary>
        public static string pathMinusFile(string fullPath)
        {
            if (fullPath == null)
                return "";
            string tempPath = fullPath.Trim();
            if (tempPath.Length == 0)
                return "";
            tempPath = tempPath.Replace("/", "\\"); // 如果是'/'表示的目录替换成'\'
            tempPath = tempPath.Replace("\\\\", "\\");
            int pos = tempPath.LastIndexOf("\\");
            if (pos < 0)
                return "";
            // The trailing backslash is kept, so "C:/x/y.txt" gives "C:\x\", and a bare name with
            // no separator gives "".
            return tempPath.Substring(0, pos + 1);
        }
        #endregion

        #region 从文件名中获得文件的路径
        /// <summary>
        /// 从文件名中获得文件的路径
        /// </summary>
        public static string getDir(string fileName)
        {
            try
            {
                // Only ArgumentException is turned into ""; other exceptions reach the caller.
                return Path.GetDirectoryName(fileName);
            }
            catch (ArgumentException)
            {
                return "";
            }
        }
        #endregion

        #region  从文件绝对路径中获得文件名
        /// <summary>
        /// 从文件绝对路径中获得文件名
        /// </summary>
        public static string getFileName(string filePath)
        {
            try
            {
                if (filePath == null || filePath == "")
                    return "";
                string fileName = "";
                fileName = System.IO.Path.GetFileName(filePath);
                // When GetFileName yields nothing, the text after the last backslash is taken
                // instead.
                if (fileName == "")
                {
                    fileName = filePath;
                    int pos = fileName.LastIndexOf(@"\");
                    if (pos >= 0)
                        fileName = fileName.Substring(pos + 1);
                }
                return fileName;
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region 拷贝文件(sourceFile，destFile)
        /// <summary>
        /// 拷贝文件(sourceFile，destFile)
        /// </summary>
        public static bool copyFile(string sourceFile, string destFile, ref string errMsg)
        {
            try
            {
                // A bare destination name such as "out.txt" has an empty directory, which
                // ensurePathExist rejects, so the copy fails with that message.
                if (!Utility.ensurePathExist(Utility.getDir(destFile), ref errMsg))
                {
                    return false;
                }
                FileInfo files = new FileInfo(sourceFile);
                // The source is opened before the destination is deleted, so a missing or locked
                // source fails without removing the existing destination. FileShare.Read lets
                // CopyTo read the file while this handle is open.
                using (FileStream srcCheck = files.Open(FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    if (File.Exists(destFile))
                    {
                        File.Delete(destFile);
                    }
                    files.CopyTo(destFile, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }
        #endregion

        #region 文件是否存在
        /// <summary>
        /// 文件是否存在
        /// </summary>
        public static bool FileExists(string fileName)
        {
            string errMsg = "";
            return FileExists(fileName, ref errMsg);
        }
        #endregion

        #region 文件是否存在
        /// <summary>
        /// 文件是否存在
        /// </summary>
        public static bool FileExists(string fileName, ref string errMsg)
        {
            // 文件是否存在
            try
            {
                return File.Exists(fileName);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }
        #endregion

        #region 删除文件(sourceFile)
        /// <summary>
        /// 删除文件(sourceFile)
        /// </summary>
        public static bool deleteFile(string sourceFile)
        {
            string errMsg = "";
            return deleteFile(sourceFile, ref errMsg);
        }
        #endregion

        #region 删除文件(sourceFile)
        /// <summary>
        /// 删除文件(sourceFile)
        /// </summary>
        public static bool deleteFile(string sourceFile, ref string errMsg)
        {
            try
            {
                FileInfo files = new FileInfo(sourceFile);
                // FileInfo.Delete does nothing when the file does not exist, so a missing file
                // returns true.
                files.Delete();
                return true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }
        #endregion
    }
}
