/*
 * Converts managed strings into null-terminated byte buffers in Encoding.Default, allocated
 * through IDRILib.MyMalloc, and hands them to native engine calls for setup, OCR, orientation
 * detection and barcode reading. Each public operation marshals its string arguments and then
 * makes a single IDRILib call whose result it returns. Lists of file paths are packed back to back
 * as null-terminated strings closed by one extra 0 byte. Semicolon-separated number lists become
 * UInt32 arrays.
 */
using System;
using System.Text;

namespace IDRWrapper
{
    public class IDRSWrapper
    {
        // Load the engine from its resources folder
        unsafe public bool Setup(String strResourcePath)
        {
            // Buffer size is the encoded byte count plus one for the closing 0 that String2Char
            // writes; GetByteCount and GetBytes use the same encoding, so the two sizes agree.
            sbyte* resourcePath = (sbyte*)IDRILib.MyMalloc((uint)(Encoding.Default.GetByteCount(strResourcePath) + 1));
            String2Char(strResourcePath, resourcePath);
            return IDRILib.Setup(resourcePath);
        }
        // OCR function
        unsafe public bool OCR(String[] xstrImages, Int32 iImageCount, String strOutputFilePath, UInt32 outputFormat, UInt32 outputFormatOption, String lLanguage, UInt32 langCount, UInt32 textLayout, String tempPath, String xstrEmptyImagePath)
        {
            Int32 nTotalLength = 0;
            Int32 nIndex = 0;
            
            sbyte* cwFiles;
            sbyte* pTmpFile;
            uint* vlLanguage;
            sbyte* outputFilePath = (sbyte *)IDRILib.MyMalloc((uint)(Encoding.Default.GetByteCount(strOutputFilePath)+1));
            String2Char(strOutputFilePath, outputFilePath);
            sbyte* tempdir = (sbyte*)IDRILib.MyMalloc((uint)(Encoding.Default.GetByteCount(tempPath) + 1));
            String2Char(tempPath, tempdir);

            // Starts at 1 to reserve the extra 0 that ends the packed list; for "a.tif" and
            // "b.tif" in a single-byte code page this gives 1 + 6 + 6 = 13 bytes.
            nTotalLength = 1;
            nIndex = 0;
            if (nIndex < iImageCount)
            {
                do
                {
                    // iImageCount must not exceed xstrImages.Length, or indexing throws
                    // IndexOutOfRangeException; with a count of 0 the buffer is the single closing
                    // 0.
                    nTotalLength += Encoding.Default.GetByteCount(xstrImages[nIndex]) + 1;
                    ++nIndex;
                }while(nIndex < iImageCount);
            }
            cwFiles = (sbyte *)IDRILib.MyMalloc((uint)nTotalLength);
            pTmpFile =cwFiles;
            nIndex =0;
            if (nIndex < iImageCount)
            {
                do
                {
                    String2Char(xstrImages[nIndex], pTmpFile);
                    // Steps past the string and its own terminator, so the next path starts right
                    // after it and the final write lands on the reserved byte.
                    pTmpFile += (Encoding.Default.GetByteCount(xstrImages[nIndex]) + 1);
                    ++nIndex;
                }while(nIndex < iImageCount);
            }
            *(pTmpFile) = 0;
            // xstrEmptyImagePath holds paths separated by '|', packed the same way as the image
            // list.
            sbyte* emptyImagesPath = StringArray2Char(xstrEmptyImagePath);
            // lLanguage is a ';'-separated list of numbers; langCount is passed on as given and is
            // not compared with the number of parsed entries.
            vlLanguage = String2UInt(lLanguage);
            return IDRILib.OCR_0(cwFiles, (uint)iImageCount, outputFilePath, outputFormat, outputFormatOption, vlLanguage,
                langCount, textLayout, tempdir, emptyImagesPath); ;
        }
        // Detect page orientation
        unsafe public int DetectOrientation(String strImage)
        {
            Int32 i = 0;
            // Copies the path in the system code page, the same way String2Char does.
            byte[] bytes = Encoding.Default.GetBytes(strImage);
            sbyte* cstrImage = (sbyte *)IDRILib.MyMalloc((uint)(bytes.Length+1));
            Int32 length = bytes.Length;
            if (0 < length)
            {
                do
                {
                    cstrImage[i] = (sbyte)bytes[i];
                    ++i;
                } while (i < length);
            }
            cstrImage[length] = 0;
            return IDRILib.DetectOrientation_1(cstrImage);
        }
        // Barcode
        unsafe public bool Barcode(String strImage, String strOutputFilePath, byte workDepth, Boolean DetectSkewedBarcodes, UInt32 BarcodeTypeNum,
                                String BarcodeTypes, String DoChecksums, UInt32 MinBarcodeLength, UInt32 MaxBarcodeLength, UInt32 BarcodeDirections)
        {
            sbyte* outputFilePath = (sbyte*)IDRILib.MyMalloc((uint)(Encoding.Default.GetByteCount(strOutputFilePath)+1));
            String2Char(strOutputFilePath, outputFilePath);
            
            sbyte* inputFilePath = (sbyte*)IDRILib.MyMalloc((uint)(Encoding.Default.GetByteCount(strImage)+1));
            String2Char(strImage, inputFilePath);

            // Both lists are ';'-separated numbers; BarcodeTypeNum is passed separately and not
            // checked against their lengths.
            uint* barcodeTypes = String2UInt(BarcodeTypes);
            uint* doChecksums = String2UInt(DoChecksums);
            return IDRILib.IdrsBarcode(inputFilePath, outputFilePath, workDepth, DetectSkewedBarcodes, BarcodeTypeNum,
                                barcodeTypes, doChecksums, MinBarcodeLength, MaxBarcodeLength, BarcodeDirections);
        }
        public void Unload()
        {
            IDRILib.Unload(); 
        }
        // Change string to char.
        unsafe public void String2Char(String source, sbyte * destination)
        {
            Int32 i;
            Int32 length;
            byte[] bytes = Encoding.Default.GetBytes(source);
            length = bytes.Length;
            i = 0;
            if (0 < length)
            {
                do
                {
                    // The string goes in the system code page; the destination must hold its
                    // byte count + 1 for the closing 0.
                    destination[i] = (sbyte)bytes[i];
                    i++;
                }
                while (i < length);
            }
            // Written even when the source is empty, so "" becomes a single 0 byte.
            destination[length] = 0;
        }

        /// <summary>
        /// Splits on ';' and converts each piece with Convert.ToUInt32, allocating 4 bytes per
        /// piece; "9;1" yields {9, 1} in 8 bytes. An empty piece, such as from a trailing ';',
        /// throws FormatException, and a non-numeric piece throws as well.
        /// </summary>
        unsafe public UInt32* String2UInt(String langStr)
        {
            Int32 i;
            String[] strArray = langStr.Split(";".ToCharArray());
            UInt32* langVal = (UInt32*)IDRILib.MyMalloc((UInt32)(strArray.Length * 4));
            i = 0;
            if (0 < strArray.Length)
            {
                do
                {
                    langVal[i] = Convert.ToUInt32(strArray[i]); ;
                    i++;
                }
                while (i < strArray.Length);
            }
            return langVal;
        }

        unsafe public sbyte* StringArray2Char(String inputStr)
        {
            // An empty input splits into one empty entry, giving a 2-byte buffer of two zeros.
            String[] fileNamesStr = inputStr.Split("|".ToCharArray());
            sbyte* fileName;
            String str;
            Int32 length;
            Int32 j;
            Int32 i;
            // Starts at 1 for the list's closing 0; "x.tif|y.tif" in a single-byte code page needs
            // 1 + 6 + 6 = 13 bytes.
            int totalLen = 1;
            i = 0;
            if (0 < fileNamesStr.Length)
            {
                do
                {
                    totalLen += Encoding.Default.GetByteCount(fileNamesStr[i]) + 1;
                    i++;
                } while (i < fileNamesStr.Length);
            }
            fileName = (sbyte *)IDRILib.MyMalloc((uint)totalLen);
            sbyte* tmpFileName = fileName;
            i = 0;
            if (0 < fileNamesStr.Length)
            {
                do
                {
                    str = fileNamesStr[i];
                    byte[] bytes = Encoding.Default.GetBytes(str);
                    length = bytes.Length;
                    j = 0;
                    if (0 < length)
                    {
                        do
                        {
                            tmpFileName[j] = (sbyte)bytes[j];
                            j++;
                        } while (j < length);
                    }
                    tmpFileName[length] = 0;
                    // Advances past the copied bytes and their terminator so the next name follows
                    // directly.
                    tmpFileName += (length + 1);
                    i++;
                }while (i < fileNamesStr.Length);                  
            }
            *(tmpFileName) = 0;
            return (fileName);
        }
    }
}
