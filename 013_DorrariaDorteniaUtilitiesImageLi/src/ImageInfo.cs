/*
 * Reads an image file's header to describe each page it holds: pixel size, resolution, color depth
 * and compression. Assigning Filename, which the constructor also does, clears the page list and
 * picks a parser by extension. fReadTIFF walks the TIFF directory chain and adds one ImageInfoPage
 * per directory, while fReadJPEG loads the picture through System.Drawing and adds a single page.
 * The byte helpers share the iOrder field, which fReadTIFF sets from the file header before any
 * multi-byte value is decoded. The XML property turns the file name, format and pages into an
 * ImageInfo element and back without touching the file.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
	public class ImageInfo
	{
		#region Public constructors

        /// <summary>
        /// Parses the file at once through the Filename setter, so a missing file makes the
        /// constructor throw.
        /// </summary>
        public ImageInfo(string Filename) : base()
		{
			this.Filename           = Filename;
		}

		#endregion

		#region Private routines

		#region Byte oriented reading routines

		/// <summary>
		/// Decodes a TIFF RATIONAL: two unsigned 32-bit words, numerator first, in the order given
		/// by iOrder. Both are longs, so the quotient is a whole number: 300 over 1 gives 300, and
		/// 7 over 2 gives 3. A zero denominator, or a start too close to the array end, throws
		/// inside the try and yields 0.
		/// </summary>
		private double fByteArrayToDouble(ref byte[] biArray, long lStart)
		{
			try
			{
				long	lInt, lDecimal;

				if (iOrder == LITTLE_TO_BIG)
				{
					lInt     = (long)(biArray[lStart + 3] * Math.Pow(2, 24) + biArray[lStart + 2] * Math.Pow(2, 16) +
						biArray[lStart + 1] * Math.Pow(2, 8) + biArray[lStart]);
					lDecimal = (long)(biArray[lStart + 7] * Math.Pow(2, 24) + biArray[lStart + 6] * Math.Pow(2, 16) +
						biArray[lStart + 5] * Math.Pow(2, 8) + biArray[lStart + 4]);
				}
				else 
				{
					lInt     = (long)(biArray[lStart] * Math.Pow(2, 24) + biArray[lStart + 1] * Math.Pow(2, 16) +
						biArray[lStart + 2] * Math.Pow(2, 8) + biArray[lStart + 3]);
					lDecimal = (long)(biArray[lStart + 4] * Math.Pow(2, 24) + biArray[lStart + 5] * Math.Pow(2, 16) +
						biArray[lStart + 6] * Math.Pow(2, 8) + biArray[lStart + 7]);
				}

				return lInt / lDecimal;
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Decodes an unsigned 16-bit value. With iOrder at the "II" mark, bytes 2A 00 give 42; any
		/// other iOrder, including the initial 0, reads the high byte first. An index past the
		/// array end yields 0.
		/// </summary>
		private int fByteArrayToInt(ref byte[] biArray, long lStart)
		{
			int     iInt=0;

			try
			{
				if (iOrder == LITTLE_TO_BIG)
				{
					iInt = biArray[lStart + 1] * (int)Math.Pow(2, 8) + biArray[lStart];
				}
				else
				{
					iInt = biArray[lStart] * (int)Math.Pow(2, 8) + biArray[lStart + 1];
				}
				return iInt;
			}
			catch
			{
				return 0;
			}
		}

		private long fByteArrayToLong(ref byte[] biArray, long lStart)
		{
			long	lInt=0;

			try 
			{
				if (iOrder == LITTLE_TO_BIG)
				{
					lInt = biArray[lStart + 3] * (long)Math.Pow(2, 24) + biArray[lStart + 2] * (long)Math.Pow(2, 16) +
						biArray[lStart + 1] * (long)Math.Pow(2, 8) + biArray[lStart];
				}
				else
				{
					// In big-endian order a 16-bit value sits left-aligned in the 4-byte field, so
					// when the last two bytes are zero only the first two are read: 00 05 00 00
					// gives 5, not 327680.
					if (biArray[lStart + 3] == 0 && biArray[lStart + 2] == 0)
					{
						lInt = biArray[lStart] * (long)Math.Pow(2, 8) + biArray[lStart + 1];
					}
					else
					{
						lInt = biArray[lStart] * (long)Math.Pow(2, 24) + biArray[lStart + 1] * (long)Math.Pow(2, 16) +
							biArray[lStart + 2] * (long)Math.Pow(2, 8) + biArray[lStart + 3];
					}
				}
				return lInt;
			}
			catch
			{
				return 0;
			}
		}

		#endregion

		#region File parser routines

		/// <summary>
		/// Lets System.Drawing load the file, so it handles JPEG, BMP, GIF and any other format
		/// that library decodes. A load failure is swallowed and leaves the page list empty, which
		/// the Filename setter reads as IF_UNKNOWN.
		/// </summary>
		private void fReadJPEG(string strJPG)
		{
			System.Drawing.Image	oImage;
			FrameDimension		oFrameDimension;
			ImageInfoPage		oImageInfoPage;

			try
			{
				oImage = System.Drawing.Image.FromFile(strJPG);

				oFrameDimension = new FrameDimension(oImage.FrameDimensionsList[0]);

				oImageInfoPage = new ImageInfoPage();
				try
				{
					// Only three pixel formats are mapped, and anything else, such as 32-bit ARGB,
					// is recorded as IC_UNKNOWN. Compression is set to ICOM_JPEG whatever the
					// file's real format.
					switch (oImage.PixelFormat)
					{
						case PixelFormat.Format24bppRgb : 
							oImageInfoPage.Color = enImageColor.IC_COLOR24;
							break;
						case PixelFormat.Format1bppIndexed : 
							oImageInfoPage.Color = enImageColor.IC_BW;
							break;
						case PixelFormat.Format8bppIndexed : 
							oImageInfoPage.Color = enImageColor.IC_GRAY8;
							break;
						default :
							oImageInfoPage.Color = enImageColor.IC_UNKNOWN;
							break;
					}
					oImageInfoPage.Compression = enImageCompression.ICOM_JPEG;
					oImageInfoPage.WidthInPixel = oImage.Width;
					oImageInfoPage.HeightInPixel = oImage.Height;
					oImageInfoPage.XResolution = oImage.HorizontalResolution;
					oImageInfoPage.YResolution = oImage.VerticalResolution;

					mobjImageInfoPages.Add(oImageInfoPage);
				}
				catch
				{
					mobjImageInfoPages.Clear();
				}

				// Disposing releases the file handle that Image.FromFile keeps open for the
				// image's lifetime.
				oImage.Dispose();
				oImage = null;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns false only when the file is missing or its header lacks the byte-order mark and
		/// version 42. Once the header passes, it returns true even if the directory walk failed
		/// and cleared the pages, so callers must check the page count.
		/// </summary>
		private bool fReadTIFF(string strTIF)
		{
			byte[]			biBuffer4 = new byte[4];
			long			iIfdAddr = 0;
			bool			bIsTiff = false;
			byte[]			biBuffer2 = new byte[2];
			long			lCount = 0;
			byte[]			biBuffer12 = new byte[12];
			clsField		oField = new clsField();
			long			lDataOffset = 0;
			long			lSavePos = 0;
			int				iBitPerSample = 0;
			int				iPhotoInterp = 0;
			byte[]			biBuffer = new byte[8];
			int				iDataLen = 0;
			long			lEntryIndex = 0;
			BinaryReader	oBR;
			ImageInfoPage	oImageInfoPage;
			byte[]			biData;
			long			lAvailable = 0;
			// Records directory addresses already read, so an offset chain that points back to an
			// earlier directory ends the walk instead of looping.
			System.Collections.Hashtable	oVisitedIfd = new System.Collections.Hashtable();

			if (File.Exists(strTIF) == false)
				return false;

			bIsTiff = true;

			oBR = new BinaryReader(File.OpenRead(strTIF));
			biBuffer4 = oBR.ReadBytes(4);
			// A TIFF file starts with "II" for little-endian or "MM" for big-endian order, and the
			// version 42 that follows is decoded in that order.
			if (biBuffer4[0] == LITTLE_TO_BIG && biBuffer4[1] == LITTLE_TO_BIG)
			{
				iOrder = LITTLE_TO_BIG;
			}
			else if (biBuffer4[0] == BIG_TO_LITTLE && biBuffer4[1] == BIG_TO_LITTLE)
			{
				iOrder = BIG_TO_LITTLE;
			}
			else
			{
				bIsTiff = false;
			}

			if (fByteArrayToInt(ref biBuffer4, 2) != TIFF_VERSION)
			{
				bIsTiff = false;
			}

			if (!bIsTiff)
			{
				oBR.Close();
				oBR = null;

				return false;
			}

			biBuffer4 = oBR.ReadBytes(4);
			// Addresses are held one higher than the file offset, so a next-directory offset of 0
			// becomes 1, which is the loop's end marker. For example, a first directory at offset
			// 8 is held as 9 and sought at 8.
			iIfdAddr = fByteArrayToLong(ref biBuffer4, 0) + 1;

			try
			{
				oImageInfoPage = new ImageInfoPage();
				do
				{
					oVisitedIfd[iIfdAddr] = true;
					oBR.BaseStream.Position = iIfdAddr - 1;
					biBuffer2 = oBR.ReadBytes(2);
					lCount = fByteArrayToInt(ref biBuffer2, 0);

					// From here on, iIfdAddr is the start of the current 12-byte entry plus one.
					// After the last entry, iIfdAddr - 1 is where the 4-byte next-directory offset
					// lies.
					iIfdAddr += 2;
					for (lEntryIndex = 0; lEntryIndex <= (lCount - 1); lEntryIndex++)
					{
						biBuffer12 = oBR.ReadBytes(TIFF_FIELD_LENGTH);

						oField.iTag = fByteArrayToInt(ref biBuffer12, 0);
						oField.iFieldType = fByteArrayToInt(ref biBuffer12, 2);
						oField.lCount = fByteArrayToLong(ref biBuffer12, 4);
						oField.lValueOffset = fByteArrayToLong(ref biBuffer12, 8);
						// Sizes per value for the TIFF types: BYTE and ASCII take 1 byte, SHORT 2,
						// LONG 4 and RATIONAL 8. For example, three SHORT values need 6 bytes and
						// so are stored elsewhere in the file.
						switch (oField.iFieldType)
						{
							case 1 :
								iDataLen = (int)oField.lCount;
								break;
							case 2 :
								iDataLen = (int)oField.lCount;
								break;
							case 3 :
								iDataLen = (int)oField.lCount * 2;
								break;
							case 4 :
								iDataLen = (int)oField.lCount * 4;
								break;
							case 5 :
								iDataLen = (int)oField.lCount * 8;
								break;
						}

						// Tag data of up to 4 bytes is taken from the entry itself; longer data is
						// read at its offset, then the position goes back to the next 12-byte entry.
						lSavePos = oBR.BaseStream.Position;
						if (iDataLen <= 4)
						{
							biData = new byte[iDataLen];
							Array.Copy(biBuffer12, 8, biData, 0, iDataLen);
						}
						else
						{
							// Data that would run past the end of the file is cut to what remains,
							// and to nothing when the offset lies beyond the end.
							lAvailable = oBR.BaseStream.Length - oField.lValueOffset;
							if (iDataLen > lAvailable)
								iDataLen = (int)Math.Max(0, lAvailable);

							oBR.BaseStream.Position = oField.lValueOffset;
							biData = oBR.ReadBytes(iDataLen);
						}
						try
						{
							// The raw tag bytes are kept even for tags interpreted below. A
							// failing Add is ignored, and the entry is still interpreted.
							oImageInfoPage.PropertyTags.Add((enImagePropertyTag)oField.iTag, biData);
						}
						catch
						{
						}
						oBR.BaseStream.Position = lSavePos;

						switch ((enImagePropertyTag)(oField.iTag))
						{
							case enImagePropertyTag.IPT_ImageWidth :
								oImageInfoPage.WidthInPixel = oField.lValueOffset;
								break;
							case enImagePropertyTag.IPT_ImageHeight :
								oImageInfoPage.HeightInPixel = oField.lValueOffset;
								break;
							case enImagePropertyTag.IPT_BitsPerSample :
								// With several samples per pixel the values are stored at the
								// offset and only the first is used, so 8,8,8 gives 8. The
								// position is then set to the next entry, because iIfdAddr still
								// points at the current one.
								if (iDataLen > 4)
								{
									lDataOffset = oField.lValueOffset;
									oBR.BaseStream.Position = (int)lDataOffset;
									biBuffer = oBR.ReadBytes(8);
									iBitPerSample = fByteArrayToInt(ref biBuffer, 0);

									oBR.BaseStream.Position = iIfdAddr + TIFF_FIELD_LENGTH - 1;
								}
								else 
								{
									iBitPerSample = (int)oField.lValueOffset;
								}
								break;
							case enImagePropertyTag.IPT_Compression : 
								switch ((int)oField.lValueOffset)
								{
									case 1 :
										oImageInfoPage.Compression = enImageCompression.ICOM_UNCOMPRESSED_TIFF;
										break;
									case 2 :
										oImageInfoPage.Compression = enImageCompression.ICOM_TIFF_GROUP_3_HUFFMAN;
										break;
									case 3 :
										oImageInfoPage.Compression = enImageCompression.ICOM_TIFF_GROUP_3;
										break;
									case 4 :
										oImageInfoPage.Compression = enImageCompression.ICOM_TIFF_GROUP_4;
										break;
									case 5 :
										oImageInfoPage.Compression = enImageCompression.ICOM_TIFF_LZW;
										break;
									case 6 :
										oImageInfoPage.Compression = enImageCompression.ICOM_TIFF_JPEG;
										break;
									case 32773 :
										oImageInfoPage.Compression = enImageCompression.ICOM_TIFF_PACKBITS;
										break;
									default :
										oImageInfoPage.Compression = enImageCompression.ICOM_UNKNOWN;
										break;
								}
								break;
							case enImagePropertyTag.IPT_PhotometricInterp :
								iPhotoInterp = (int)oField.lValueOffset;
								break;
							// Relies on BitsPerSample and PhotometricInterp having been read
							// earlier, which TIFF's ascending tag order provides. An
							// interpretation of 0 or 1 means gray levels, and anything else, such
							// as a palette, counts as color. Sample counts other than 1 and 3
							// leave Color as it was.
							case enImagePropertyTag.IPT_SamplesPerPixel :
								switch (oField.lValueOffset)
								{
									case 1 :
										switch (iBitPerSample)
										{
											case 1 :
												oImageInfoPage.Color = enImageColor.IC_BW;
												break;
											case 4 :
												if (iPhotoInterp == 0 || iPhotoInterp == 1)
													oImageInfoPage.Color = enImageColor.IC_GRAY4;
												else
													oImageInfoPage.Color = enImageColor.IC_COLOR4;
												break;
											case 8 :
												if (iPhotoInterp == 0 || iPhotoInterp == 1)
													oImageInfoPage.Color = enImageColor.IC_GRAY8;
												else
													oImageInfoPage.Color = enImageColor.IC_COLOR8;
												break;
											default :
												oImageInfoPage.Color = enImageColor.IC_UNKNOWN;
												break;
										}
										break;
									case 3 :
										oImageInfoPage.Color = enImageColor.IC_COLOR24;
										break;
								}
								break;
							case enImagePropertyTag.IPT_XResolution :
								// A resolution is a RATIONAL of 8 bytes, so it is read at its
								// offset. Here lSavePos is reused only to hold that offset.
								lSavePos = oField.lValueOffset;
								oBR.BaseStream.Position = (int)lSavePos;
								biBuffer = oBR.ReadBytes(8);
								oImageInfoPage.XResolution = (float)fByteArrayToDouble(ref biBuffer, 0);

								oBR.BaseStream.Position = iIfdAddr + TIFF_FIELD_LENGTH - 1;
								break;
							case enImagePropertyTag.IPT_YResolution :
								lSavePos = oField.lValueOffset;
								oBR.BaseStream.Position = (int)lSavePos;
								biBuffer = oBR.ReadBytes(8);
								oImageInfoPage.YResolution = (float)fByteArrayToDouble(ref biBuffer, 0);

								oBR.BaseStream.Position = iIfdAddr + TIFF_FIELD_LENGTH - 1;
								break;
							case enImagePropertyTag.IPT_ResolutionUnit :
								// Uses the X and Y values already read, so it relies on
								// ResolutionUnit following the resolution tags. With unit 3, a
								// resolution of 254 becomes 100.
								switch ((int)oField.lValueOffset)
								{
									case 2 :		// RESUNIT_INCH
										break;
									case 3 :		// RESUNIT_CENTIMETERS
										oImageInfoPage.XResolution = (float)(oImageInfoPage.XResolution / 2.54);
										oImageInfoPage.YResolution = (float)(oImageInfoPage.YResolution / 2.54);
										break;
									default :
										break;
								}

								break;
						}

						iIfdAddr += TIFF_FIELD_LENGTH;
					}

					// A missing resolution, or one that decoded to 0, falls back to 100 in that
					// direction.
					if (oImageInfoPage.XResolution == 0)
						oImageInfoPage.XResolution = 100;
					if (oImageInfoPage.YResolution == 0)
						oImageInfoPage.YResolution = 100;

					oBR.BaseStream.Position = iIfdAddr - 1;
					biBuffer4 = oBR.ReadBytes(4);
					iIfdAddr = fByteArrayToLong(ref biBuffer4, 0) + 1;

					mobjImageInfoPages.Add(oImageInfoPage);

					oImageInfoPage = new ImageInfoPage();
				}
				while (iIfdAddr != 1 && !oVisitedIfd.Contains(iIfdAddr));
			}
			catch
			{
				// Any exception during the walk drops every page gathered so far, not just the
				// current one.
				mobjImageInfoPages.Clear();
			}

			oBR.Close();
			oBR = null;

			return true;
		}

		#endregion

		#endregion

		#region Public routines 

		#region XML

		/// <summary>
		/// The getter builds a fresh document whose root is the ImageInfo element. Format is
		/// written as the enum member name, which the setter parses back with Enum.Parse.
		/// </summary>
		public XmlNode XML
		{
			get
			{
				XmlDocument		oXMLDoc = new System.Xml.XmlDocument();
				XmlNode			oXMLNode = oXMLDoc.CreateElement("ImageInfo");
				XmlNode			oXMLSubNode = oXMLDoc.CreateElement("Filename");

				oXMLSubNode.InnerText = mstrFilename;
				oXMLNode.AppendChild(oXMLSubNode);
				oXMLSubNode = oXMLDoc.CreateElement("Format");
				oXMLSubNode.InnerText = mobjFormat.ToString();
				oXMLNode.AppendChild(oXMLSubNode);
				oXMLSubNode = oXMLDoc.CreateElement("ImageInfoPages");
				oXMLSubNode.InnerXml = mobjImageInfoPages.XML.InnerXml;
				oXMLNode.AppendChild(oXMLSubNode);

				oXMLDoc.AppendChild(oXMLNode);
				
				return oXMLDoc.FirstChild;
			}
			// Expects the Filename, Format and ImageInfoPages children. Assigning the private
			// field leaves the file unread. On any failure the page collection is reset to an
			// empty collection.
			set
			{
				try
				{
					XmlNode	oxmlElt = value, oxmlEltC;
				
					oxmlEltC = oxmlElt.SelectSingleNode("Filename");
					mstrFilename = oxmlEltC.InnerText; 
					oxmlEltC = oxmlElt.SelectSingleNode("Format");
					mobjFormat = (enImageFormat)Enum.Parse(typeof(enImageFormat), oxmlEltC.InnerText);
					oxmlEltC = oxmlElt.SelectSingleNode("ImageInfoPages");
					mobjImageInfoPages.XML = oxmlEltC;
				}
				catch
				{
					mstrFilename = "";
					mobjFormat = enImageFormat.IF_UNKNOWN;
					mobjImageInfoPages = new ImageInfoPages();
				}
			}
		}

		#endregion

		#endregion

		#region Private constants

		private const byte LITTLE_TO_BIG = 0x49;		// 49 49
		private const byte BIG_TO_LITTLE = 0x4D;		// 4D 4D
		private const byte TIFF_VERSION = 42;
		private const int TIFF_FIELD_LENGTH = 12;

		#endregion

		#region Private variables

        private string mstrFilename="";
		private enImageFormat mobjFormat;
		private ImageInfoPages mobjImageInfoPages = new ImageInfoPages();

		/// <summary>
		/// Holds LITTLE_TO_BIG or BIG_TO_LITTLE once a TIFF header has been read, and keeps that
		/// value from the last file this instance parsed.
		/// </summary>
		private int iOrder=0;
	
		#endregion

		#region Public properties

		public string Filename
		{
			get
			{
				return mstrFilename;
			}
			set
			{
				// The pages are cleared before any check, so a failed read leaves an empty list.
				mstrFilename = value;
				mobjImageInfoPages.Clear();
				if (System.IO.File.Exists(mstrFilename))
				{
					System.IO.FileInfo	oFileInfo;

					oFileInfo = new System.IO.FileInfo(mstrFilename);
					// Extensions are compared in upper case, so ".tif" matches too. An extension
					// outside both lists, such as ".png", leaves the pages empty and Format at its
					// previous value.
					if (oFileInfo.Extension.ToUpper().CompareTo(".TIF") == 0 || 
						oFileInfo.Extension.ToUpper().CompareTo(".TIFF") == 0)
					{
						if (fReadTIFF(mstrFilename))
						{
							if (mobjImageInfoPages.Count > 0)
							{
								mobjFormat = enImageFormat.IF_TIFF;
							}
							else
							{
								mobjFormat = enImageFormat.IF_UNKNOWN;
							}
						}
						else 
						{
							// A .TIF file without a TIFF header is handed to System.Drawing and,
							// if it loads, is labeled IF_JPEG.
							fReadJPEG(mstrFilename);
							if (mobjImageInfoPages.Count > 0)
							{
								mobjFormat = enImageFormat.IF_JPEG;
							}
							else
							{
								mobjFormat = enImageFormat.IF_UNKNOWN;
							}
						}
					}
					else if (oFileInfo.Extension.ToUpper().CompareTo(".JPG") == 0 || 
						oFileInfo.Extension.ToUpper().CompareTo(".JPEG") == 0 ||
						oFileInfo.Extension.ToUpper().CompareTo(".BMP") == 0 ||
						oFileInfo.Extension.ToUpper().CompareTo(".GIF") == 0)
					{
						fReadJPEG(mstrFilename);
						if (mobjImageInfoPages.Count > 0)
						{
							// The format comes from the extension, not from the decoded content,
							// so a JPEG named .BMP is labeled IF_BMP.
							if (oFileInfo.Extension.ToUpper().CompareTo(".BMP") == 0)
							{
								mobjFormat = enImageFormat.IF_BMP;
							}
							else if (oFileInfo.Extension.ToUpper().CompareTo(".GIF") == 0)
							{
								mobjFormat = enImageFormat.IF_GIF;
							}
							else
							{
								mobjFormat = enImageFormat.IF_JPEG;
							}
						}
						else
						{
							mobjFormat = enImageFormat.IF_UNKNOWN;
						}
					}
				}
				else 
				{
					// Only a missing file throws. Unreadable files end with no pages instead.
					System.Exception	oException = new Exception("File '" + mstrFilename + "' not found.");

					throw oException;
				}
			}
		}

		public enImageFormat Format
		{
			get
			{
				return mobjFormat;
			}
			// Setting Format changes only the label, and the file is not read again.
			set
			{
				mobjFormat = value;
			}
		}

		public ImageInfoPages ImageInfoPages
		{
			// Returns the live collection, so changes made through it show up in XML and in later
			// Count checks.
			get
			{
				return mobjImageInfoPages;
			}
		}

		#endregion
    }
}
