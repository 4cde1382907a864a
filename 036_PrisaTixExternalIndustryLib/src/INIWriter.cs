using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PrisaTix.ExternalIndustryLib
{
    /// <summary>
    /// 写 INI 文件的一个键: the reading side is PrisaTix.LorleRo.UtilitiesOCR.INIUtility, which
    /// has no write
    /// </summary>
    public class INIWriter
    {
        /// <summary>
        /// Sets Key in Section to Value. An existing key line keeps its place; a new key goes at
        /// the end of its section; a missing section is added at the end of the file, which is
        /// made when missing.
        /// </summary>
        public static void WriteValue(string iniFile, string section, string key, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(iniFile))
            {
                lines.AddRange(File.ReadAllLines(iniFile));
            }
            string header = "[" + section + "]";
            string keyLine = key + "=" + value;
            int sectionIndex = lines.IndexOf(header);
            if (sectionIndex < 0)
            {
                if (lines.Count > 0 && lines[lines.Count - 1].Length > 0)
                {
                    lines.Add("");
                }
                lines.Add(header);
                lines.Add(keyLine);
            }
            else
            {
                // The section runs to the next header; its last non-empty line is where a new key goes.
                int insertIndex = sectionIndex + 1;
                int i = sectionIndex + 1;
                for (; i < lines.Count; i++)
                {
                    string line = lines[i];
                    if (line.StartsWith("[") && line.EndsWith("]") && line.Length > 2)
                    {
                        break;
                    }
                    if (line.StartsWith(key + "="))
                    {
                        lines[i] = keyLine;
                        break;
                    }
                    if (line.Length > 0)
                    {
                        insertIndex = i + 1;
                    }
                }
                if (i >= lines.Count || lines[i] != keyLine)
                {
                    lines.Insert(insertIndex, keyLine);
                }
            }
            string folder = Path.GetDirectoryName(iniFile);
            if (!string.IsNullOrEmpty(folder))
            {
                CommonPath.ensurePathExist(folder);
            }
            File.WriteAllLines(iniFile, lines.ToArray(), new UTF8Encoding(false));
        }
    }
}
