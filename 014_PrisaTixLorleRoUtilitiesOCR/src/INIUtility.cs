/*
 * Reads an INI-style text file into named sections of key/value pairs and answers lookups against
 * them. Assigning INIFilename does all the reading, and GetKeys, GetValue and Sections only query
 * the result afterwards. Section names and their key tables live in two parallel lists matched by
 * position, so the name at index i owns the table at index i.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.IO;

namespace PrisaTix.LorleRo.UtilitiesOCR
{
    public class INIUtility
    {
        /// <summary>
        /// Key tables, one per section, each added only when the next header or the end of the file
        /// closes that section.
        /// </summary>
        private ArrayList mcolSection = new ArrayList();
        private Collection<string> mcolSectionName = new Collection<string>();
        private string mstrINIFilename = "";

        public String INIFilename
        {
            get
            {
                return mstrINIFilename;
            }
            set
            {
                if (File.Exists(value))
                {
                    Hashtable tblSection = null;
                    string strLineText = "";
                    string strSectionName = "";
                    int iPos = 0;
                    string keyName = "", keyValue = "";

                    // A path that does not exist leaves the filename and all parsed data
                    // unchanged. An existing path appends to whatever earlier assignments loaded,
                    // since neither list is reset here.
                    mstrINIFilename = value;
                    // File is accessible
                    // Read the file line by line
                    StreamReader tFile = new StreamReader(value);
                    while ((strLineText = tFile.ReadLine()) != null)
                    {
                        if (strLineText.StartsWith("[") && strLineText.EndsWith("]") == true && strLineText.Length > 2)
                        {
                            // store the previous section first
                            if (mcolSectionName.Count > mcolSection.Count)
                            {
                                // Stores the table of the section that just ended. The count check
                                // skips this on the first header, when no section is open yet.
                                mcolSection.Add(tblSection);
                            }

                            // strip the braces
                            strSectionName = strLineText.Substring(1, strLineText.Length - 2);
                            // Create the section name entry
                            tblSection = new Hashtable();
                            if (mcolSection.Contains(strSectionName) == false)
                            {
                                mcolSectionName.Add(strSectionName);
                            }
                        }
                        else
                            // NOT a section entry, check to see if a key value entry
                            if (strLineText.Length > 0)
                            {
                                // how long is the key name
                                iPos = strLineText.IndexOf("=");
                                if (iPos >= 0)
                                {
                                    // get key
                                    keyName = strLineText.Substring(0, iPos);
                                    // Splits at the first '=' without trimming, so "a = b=c" gives
                                    // key "a " and value " b=c".
                                    keyValue = strLineText.Substring(iPos + 1);
                                    // Add the key value to the added section!
                                    try
                                    {
                                        // A duplicate key throws and is ignored, so the first
                                        // value wins. A key line before any header hits a null
                                        // table and is dropped the same way.
                                        tblSection.Add(keyName, keyValue);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                    }
                    // Stores the final section, which no later header closed.
                    if (mcolSectionName.Count > mcolSection.Count)
                    {
                        mcolSection.Add(tblSection);
                    }
                    tFile.Close();
                }
            }
        }

        /// <summary>
        /// Returns the live table, so changes to it show in later lookups. An unknown name gives
        /// null, and names match case-sensitively.
        /// </summary>
        public Hashtable GetKeys(string Section)
        {
            if (mcolSectionName.Contains(Section))
            {
                int iPos = mcolSectionName.IndexOf(Section);
                return (Hashtable)mcolSection[iPos];
            }
            else
                return null;
        }

        /// <summary>
        /// Returns an empty string for a missing section or key, so callers cannot tell either case
        /// from a key written as "k=".
        /// </summary>
        public string GetValue(string Section, string Key)
        {
            if (mcolSectionName.Contains(Section))
            {
                int iPos = mcolSectionName.IndexOf(Section);
                Hashtable tblSection = (Hashtable)mcolSection[iPos];
                if (tblSection.ContainsKey(Key))
                {
                    return (string)tblSection[Key];
                }
            }
            return "";
        }

        public Collection<string> Sections
        {
            get
            {
                return mcolSectionName;
            }
        }
    }
}
