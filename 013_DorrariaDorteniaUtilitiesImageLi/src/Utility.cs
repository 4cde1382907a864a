/*
 * Static helpers for colors and multi-page image files. A color packs into a long with red in the
 * low byte, green in the next and blue in the third, or becomes a comma-separated red,green,blue
 * string; each converter has a matching inverse. MergeFiles deletes the output, then picks a
 * branch from the output extension. For TIF output it copies the first input file to the output
 * and passes each later input, together with the output, to the TiffDLL50Vic class.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;

namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
    public class Utility
    {
        public static System.Drawing.Color ConvertLongToRGB(long ColorInLong)
        {
            long iRed;
            long iGreen;
            long iBlue;

            //-Convert color back to RGB format------------------------------------------------------------------
            iRed = ColorInLong % 0x100;
            // Worked example: 0x123456 gives red 0x56 (86), blue 0x12 (18) and green (0x123456 -
            // 0x120000) / 0x100 = 0x34 (52). Values above 0xFFFFFF push blue over 255, and
            // FromArgb then throws.
            iBlue = ColorInLong / 0x10000;
            iGreen = (ColorInLong - iBlue * 0x10000) / 0x100;

            return System.Drawing.Color.FromArgb((int)iRed, (int)iGreen, (int)iBlue);
        }

        public static long ConvertRGBToLong(System.Drawing.Color objColor)
        {
            // Inverse of ConvertLongToRGB: red 86, green 52, blue 18 gives 18*65536 + 52*256 + 86
            // = 1193046, which is 0x123456; alpha is dropped.
            return System.Convert.ToInt64(objColor.B) * 0x10000 + System.Convert.ToInt64(objColor.G) * 0x100 + System.Convert.ToInt64(objColor.R);
        }

        public static string ConvertRGBToString(System.Drawing.Color objColor)
        {
            return objColor.R.ToString() + "," + objColor.G.ToString() + "," + objColor.B.ToString();
        }

        public static System.Drawing.Color ConvertStringToRGB(string ColorInString)
        {
            char[] arrChar = { ',' };
            int iRed = 0xff;
            int iGreen = 0xff;
            int iBlue = 0xff;
            // Unless the split yields exactly three parts, the defaults stand and the result is
            // white: 10,20 gives 255,255,255, while 10,20,30 gives those values. A part that isn't
            // an integer throws.
            string[] arrBuffer = ColorInString.Split(arrChar);

            if (arrBuffer.Length == 3)
            {
                iRed = System.Convert.ToInt32(arrBuffer[0]);
                iGreen = System.Convert.ToInt32(arrBuffer[1]);
                iBlue = System.Convert.ToInt32(arrBuffer[2]);
            }

            return System.Drawing.Color.FromArgb(iRed, iGreen, iBlue);
        }

        public static bool MergeFiles(ArrayList InputImageFilesCollection, string OutputImageFile)
        {
            object CollectionElement = null;
            bool blnResult = false;

            // Try deleting the output file
            try
            {
                // The output is removed first, even when the extension later turns out
                // unsupported, so an unknown extension still deletes an existing output before
                // false is returned.
                if (System.IO.File.Exists(OutputImageFile))
                {
                    System.IO.File.Delete(OutputImageFile);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Determine file type
            string strFilename = "";
            // The extension is upper-cased, so .tif, .Tiff and .TIF all choose the TIF branch;
            // anything other than .djvu, .tif or .tiff leaves -1, which matches no case.
            string strExtensionOutputFile = System.IO.Path.GetExtension(OutputImageFile).ToUpper();
            int lngFileType = -1;
            if (strExtensionOutputFile.CompareTo(".DJVU") == 0)
            {
                lngFileType = 0; // DjVu
            }
            else if (strExtensionOutputFile.CompareTo(".TIF") == 0 || strExtensionOutputFile.CompareTo(".TIFF") == 0)
            {
                lngFileType = 1; // TIF
            }

            // Parse input file collection
            switch (lngFileType)
            {
                case 0: // DJVU
                    ArrayList objImageFileCollection = new ArrayList();
                    ArrayList objCollection = null;
                    long lngIndex = 0;
                    // Collects string paths that exist, and copies the contents of nested
                    // ArrayLists as they are, without checking that those files exist.
                    for (lngIndex = 0;lngIndex < InputImageFilesCollection.Count;lngIndex++) // Loop each input file
                    {
                        CollectionElement = InputImageFilesCollection[(int)lngIndex];
                        if (CollectionElement.GetType() == typeof(string)) // File
                        {
                            strFilename = (string)CollectionElement;
                            if (System.IO.File.Exists(strFilename))
                            {
                                objImageFileCollection.Add(strFilename);
                            }
                        }
                        else if (CollectionElement.GetType() == typeof(ArrayList)) // ImageFileCollection
                        {
                            objCollection = (ArrayList)CollectionElement;
                            for (long lngCollectionIndex = 0;lngCollectionIndex < objCollection.Count;lngCollectionIndex++)
                            {
                                objImageFileCollection.Add(objCollection[(int)lngCollectionIndex]);
                            }
                        }
                    }
                    if (objImageFileCollection.Count <= 0)
                    {
                        blnResult = false;
                    }
                    return blnResult;
                case 1: // TIF
                    for (lngIndex = 0;lngIndex < InputImageFilesCollection.Count;lngIndex++) // Loop each input file
                    {
                        CollectionElement = InputImageFilesCollection[(int)lngIndex];
                        if (CollectionElement.GetType() == typeof(string)) // File
                        {
                            strFilename = (string)CollectionElement;
                            // The output was deleted at the start, so the first string input is
                            // copied to become the output and every later one is merged into it;
                            // e.g. inputs a.tif and b.tif with out.tif copy a.tif, then run with
                            // IN=b.tif;OUT=out.tif;SAVE=1.
                            if (!System.IO.File.Exists(OutputImageFile)) // Copy first single file to output file
                            {
                                try
                                {
                                    // A missing or unreadable first input makes File.Copy throw,
                                    // and the exception leaves MergeFiles through the catch below.
                                    System.IO.File.Copy(strFilename, OutputImageFile, true);
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                continue;
                            }

                            TiffDLL50Vic.ClsTiffDLL50Class objNewTiff;
                            string strParam = "";

                            switch (lngFileType)
                            {
                                case 0: // DjVu
                                    break;
                                case 1: // TIF
                                    objNewTiff = new TiffDLL50Vic.ClsTiffDLL50Class();
                                    strParam = "IN=" + strFilename + ";OUT=" + OutputImageFile;
                                    if (!System.IO.File.Exists(OutputImageFile)) // Merge to non-existing output file
                                    {
                                        strParam = strParam + ";SAVE=0";
                                    }
                                    else // Merge to existing output file
                                    {
                                        strParam = strParam + ";SAVE=1";
                                    }
                                    objNewTiff.RunTiffDLL(strParam);
                                    break;
                            }
                        }
                        else if (CollectionElement.GetType() == typeof(ArrayList)) // ImageFileCollection
                        {
                        }
                    }
                    // Returns true once every element has been visited; the outcome of RunTiffDLL
                    // isn't read.
                    return true;
            }

            return blnResult;
        }

        public static bool SplitFile(string InputImageFile, ArrayList OutputImageFilesCollection)
        {
            return false;
        }
    }
}
