/*
 * Loads an INI file into memory when INIFilename is set, then answers lookups from that cache.
 * Section names go into one collection and each section's key/value Hashtable into another at the
 * same index. GetKeys and GetValue find the index by name and read the table stored there. The
 * file is read only at assignment time, so later changes on disk are not seen until the name is
 * set again.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.ObjectModel;
namespace PrisaTix.BELRERO.Utilities
{
    /// <summary>
    /// Windows INI 文件的读写类
    /// </summary>
    public class INIUtility
    {
        // 保存 INI 文件名
        private string mstrINIFilename = "";
        // Section集合集
        private Collection <string> mcolSectionName = null;
        /// <summary>
        /// Stays the same length as mcolSectionName once loading ends, because GetKeys and GetValue
        /// index it with a position taken from the name list.
        /// </summary>
        private Collection <Hashtable > mcolSection = null;


        // 构造函数
        // 类构造函数初始化所有成员变量
        public INIUtility()
        {
            mcolSectionName = new Collection<string>();
            mcolSection = new Collection<Hashtable>();
        }

        // 属性方法
        // 设置文件名时加载 INI 文件
        /// <summary>
        /// ini文件名
        /// </summary>
        public string INIFilename
        {
            get
            {
                return mstrINIFilename;
            }
            // If the file does not exist, nothing changes, not even the stored name. Loading a
            // second file adds to the existing collections, so a section name found in both files
            // merges into one table.
            set
            {
                // 设置文件名时判断文件是否存在
                // 如果存在则加载文件
                if (System.IO.File.Exists(value))
                {
                    // Stays null until the first header is read, so key lines before any header
                    // hit a null table. The resulting exception is swallowed by the empty catch,
                    // and those lines are dropped.
                    Hashtable htSection = null;
                    string strSection = "";
                    string strLine = "";
                    int intPos = 0;
                    string strKey = "";
                    string strValue = "";

                    // 读取 INI 文件文件名后把文件名保存到成员变量中
                    mstrINIFilename = value;
                    StreamReader srINI = new StreamReader(value);

                    // 读取一行
                    while ((strLine = srINI.ReadLine()) != null)
                    {
                        // 如果是以“[”开始,以“]”结束则认为读入的一行是 Section 设置
                        // 如果是不是Section设置则应该是Key值
                        if (strLine.StartsWith("[") && strLine.EndsWith("]") && strLine.Length > 2)
                        {
                            // 判断是否已经读取了Section内容, 如果是, 则把Section行定义到Section
                            // 定义表中
                            if (mcolSectionName.Count > mcolSection.Count)
                                mcolSection.Add(htSection);
                            // 取出Section内容
                            strSection = strLine.Substring(1, strLine.Length - 2);
                            // 初始化Section集合表对象
                            htSection = new Hashtable();
                            // 把Section行定义到Section列表中
                            // 如果是已经加载的Section的话则不加载了。
                            if (mcolSectionName.Contains(strSection) == false)
                                mcolSectionName.Add(strSection);
                            else
                                htSection = mcolSection[mcolSectionName.IndexOf(strSection)];
                        }
                        else if (strLine.Length > 0)
                        {
                            // 检查当前行是否是Key行

                            // 取出行分隔位置
                            intPos = strLine.IndexOf("=");
                            // 如果分隔位置小于0 说明此行既不是一个Section也不是有效Key
                            // 定义行所以不会进行其他处理。
                            if (intPos >= 0)
                            {
                                // The key runs up to the first "=" and the value is the rest, with
                                // no trimming: "a = b=c" gives key "a " and value " b=c". A line
                                // such as "[]" is not treated as a header; with no "=" it is
                                // ignored.
                                strKey = strLine.Substring(0, intPos);
                                strValue = strLine.Substring(intPos + 1);

                                // 把Key和Value加入到哈希表中
                                try
                                {
                                    // Hashtable.Add throws on a duplicate key, and the empty catch
                                    // ignores it, so the first value read for a key wins.
                                    htSection.Add(strKey, strValue);
                                }
                                catch { }
                            }


                        }


                    }

                    // Stores the last section's table, which the header branch only adds when the
                    // next header appears. A repeated section name reuses the table already
                    // stored for that name, which keeps the index pairing with
                    // mcolSectionName.
                    if (mcolSectionName.Count > mcolSection.Count)
                        mcolSection.Add(htSection);
                    srINI.Close();

                }

            }
        }

        /// <summary>
        /// 取得当前ini文件Section集合表对象
        /// </summary>
        /// <returns>返回Section集合表对象</returns>
        public Collection<string> Sections
        {
            get
            {
                return mcolSectionName;
            }
        }

        /// <summary>
        /// 根据Section关键字取得当前ini文件的某个Section的Key/Value集合表对象
        /// </summary>
        /// <param name="Section">section名</param>
        /// <returns>返回取得的Section的Key/Value集合表对象</returns>
        public Hashtable GetKeys(string Section)
        {
            int iTmpIndex = 0;
            // Matching is case-sensitive, so "Main" and "main" are different sections.
            if (mcolSectionName.Contains(Section))
            {

                // 获取该Section对应的Key/Value集合表对象
                iTmpIndex = mcolSectionName.IndexOf(Section);
                // Returns the stored table itself, so a caller that changes it changes what
                // GetValue later returns.
                return mcolSection[iTmpIndex];
            }
            else
                return (null);


        }

        /// <summary>
        /// 根据Section关键字和Key关键字达到Value值
        /// </summary>
        /// <param name="Section">Section关键字</param>
        /// <param name="Key">Key关键字</param>
        /// <returns>返回获取到的Key对应的数值</returns>
        public string GetValue(string Section, string Key)
        {
            int iTmpIndex = 0;
            Hashtable htSection;

            // A missing section, a missing key and a key with an empty value all return "", so
            // callers cannot tell them apart.
            if (mcolSectionName.Contains(Section))
            {
                iTmpIndex = mcolSectionName.IndexOf(Section);
                htSection = mcolSection[iTmpIndex];
                if (htSection.ContainsKey(Key))
                {
                    return ((string)htSection[Key]);
                }
                else
                    return ("");
            }
            else
                return ("");
        }


    }
}
