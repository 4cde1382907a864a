/*
 * Crops a rectangular zone out of an image with GdPicture and reads the text in it through the OCR
 * console wrapper in Utility. The zone path writes the crop to a reserved temp file, passes that
 * file to PerformOCR, and deletes it in a finally block whether OCR returned or threw. PerformOCR
 * sends one file and one language to Utility.OCRFile and flattens the text output into a single
 * line. The integer overloads only cast to the enums and default the rotation to 0.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using Microsoft.Win32;
using PrisaTix.LorleRo.OCREngine;
using System.Collections.ObjectModel;
using GdPicture9;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace IDRSZoneOCRLib 
{
	public class
		Admin
	{
		const int miProductVersion = 3;
		const int miTransferChunkSize = 1024 * 1024;
		const int miMaxSubDir = 2048;
		const int BUFFER_LEN = 1000000;
		const string ENCRYPTION_KEY_IMAGE = "YOUR_IMAGE_ENCRYPTION_KEY";
		const string ENCRYPTION_IMAGE_PRIVATE_KEY="YOUR_IMAGE_PRIVATE_KEY";
		const string ENCRYPTION_KEY_OCR_INDEX = "YOUR_OCR_INDEX_KEY";
		
		private const string _GDLicenseKey = "YOUR_GDPICTURE_LICENSE_KEY";
		/// <summary>
		/// Created and registered with the GdPicture key on the first PerformZoneOCR call, then
		/// reused for every later call on the same Admin instance.
		/// </summary>
		LicenseManager licenseManager;
		public Admin():base()
		{
		}

		/// <summary>
		/// Receives the message of the exception PerformOCR last caught; a later successful call
		/// does not clear it.
		/// </summary>
		private string
			errorInfo = "";
		private static bool
			debug = false;

		#region IDRSOcr For Zone OCR
		public string PerformZoneOCR(string imageFile, Rectangle ZoneForOCR, int OCRLanguageInt, int OCRFormatInt)
		{
			int rotate = 0;
			return PerformZoneOCR(imageFile, ZoneForOCR, OCRLanguageInt, OCRFormatInt, rotate);
		}

		/// <summary>
		/// The integer casts are not range-checked, so a number with no enum member is passed on as
		/// that number.
		/// </summary>
		public string PerformZoneOCR(string imageFile, Rectangle ZoneForOCR, int OCRLanguageInt, int OCRFormatInt, int Rotate)
		{
			enOCRLanguage OCRLanguage = (enOCRLanguage)OCRLanguageInt;
			enOCRFormat OCRFormat = (enOCRFormat)OCRFormatInt;
			return PerformZoneOCR(imageFile, ZoneForOCR, OCRLanguage, OCRFormat, Rotate);
		}

		public string PerformZoneOCR(string imageFile, Rectangle ZoneForOCR, enOCRLanguage OCRLanguage, enOCRFormat OCRFormat, int Rotate)
		{
			string CropFile = "";
			bool isBiTonal = true;
			try
			{
				if (licenseManager == null)
				{
					licenseManager = new LicenseManager();
					licenseManager.RegisterKEY(_GDLicenseKey);
				}
				using (GdPictureImaging gdXpress = new GdPictureImaging())
				{
					int numImageId = gdXpress.CreateGdPictureImageFromFile(imageFile);
					// One-bit images are cropped to a .tif name and later saved as CCITT4 TIFF;
					// any other pixel format goes to a .jpg name and isBiTonal becomes false.
					if (gdXpress.GetPixelFormat(numImageId) == PixelFormat.Format1bppIndexed)
					{
						//Tiff file
						CropFile = Utility.GetTempFile(".tif");
					}
					else
					{
						CropFile = Utility.GetTempFile(".jpg");
						isBiTonal = false;
					}

					int left = ZoneForOCR.Left;
					int top = ZoneForOCR.Top;

					// Left, Top, Width and Height are taken as pixel coordinates on the loaded
					// image.
					gdXpress.Crop(numImageId, left, top, ZoneForOCR.Width, ZoneForOCR.Height);
					System.Windows.Forms.Application.DoEvents();

					if (isBiTonal)
					{
						// Only a positive Rotate rotates; zero or negative values keep the image
						// as is. A rotated one-bit crop is saved as JPEG at quality 100, so the
						// empty .tif already reserved by GetTempFile is deleted first and a new
						// .jpg name is reserved.
						if (Rotate > 0)
						{
							try
							{
								File.Delete(CropFile);
							}
							catch { }

							CropFile = Utility.GetTempFile(".jpg");
							gdXpress.RotateAngle(numImageId, (float)Rotate);
							gdXpress.SaveAsJPEG(numImageId, CropFile, 100);
						}
						else
							gdXpress.SaveAsTIFF(numImageId, CropFile, TiffCompression.TiffCompressionCCITT4);
					}
					else
					{
						if (Rotate > 0)
							gdXpress.RotateAngle(numImageId, (float)Rotate);
						gdXpress.SaveAsJPEG(numImageId, CropFile, 100);
					}
					gdXpress.ReleaseGdPictureImage(numImageId);
				}

				if (debug)
					System.Windows.Forms.MessageBox.Show("PerformOCR for Crop Image : " + CropFile);

				// The finally below runs after OCR, so the crop file is gone by the time the
				// caller gets the text.
				return PerformOCR(CropFile, OCRLanguage, OCRFormat, Rotate);
			}
			finally
			{
				// If an exception occurs before a name is assigned, CropFile is still empty,
				// File.Exists returns false for it and nothing is deleted.
				if (CropFile != null)
				{
					if (File.Exists(CropFile))
					{
						File.Delete(CropFile);
					}
				}
			}
		}
		#endregion

		public string PerformOCR(string imageFile, int OCRLanguageInt, int OCRFormatInt) 
		{
			int rotate = 0;
			return PerformOCR(imageFile, OCRLanguageInt, OCRFormatInt, rotate);
		}

		public string PerformOCR(string imageFile, int OCRLanguageInt, int OCRFormatInt, int Rotate) 
		{
			enOCRLanguage OCRLanguage = (enOCRLanguage)OCRLanguageInt;
			enOCRFormat OCRFormat = (enOCRFormat)OCRFormatInt;

			return PerformOCR(imageFile, OCRLanguage, OCRFormat, Rotate);
		}

		/// <summary>
		/// Reads only the first output file, joining its lines with one space, so lines "ABC" and
		/// "123" become "ABC 123". Any exception yields an empty string and sets errorInfo instead
		/// of propagating.
		/// </summary>
		public string PerformOCR(string imageFile, enOCRLanguage OCRLanguage, enOCRFormat OCRFormat, int Rotate) 
		{
			Collection<enOCRLanguage> OCRLangs = new Collection<enOCRLanguage>();
			Collection<string> InputFiles = new Collection<string>();
			Collection<string> OutputFiles = new Collection<string>();
			string Results = "";
			string ReadLine = "";
			bool ReturnValue = false;
			try 
			{
				InputFiles.Add(imageFile);
				OCRLangs.Add(OCRLanguage);
				ReturnValue = Utility.OCRFile(InputFiles, OutputFiles, OCRLangs, OCRFormat, enOutputFormat.TEXT);

				// When OCRFile reports failure or lists no output files, Results stays empty.
				if (ReturnValue && OutputFiles.Count>0) 
				{
					if (File.Exists(OutputFiles[0])) 
					{
						Results = "";
						StreamReader oSRead = new StreamReader(OutputFiles[0]);
						while ((ReadLine = oSRead.ReadLine()) != null) 
						{
							if (Results.Length>0) 
								Results += " ";
							Results += ReadLine;
						}
						oSRead.Close();
					}
					// Every listed output file is deleted, not just the first one read; a failed
					// delete is ignored.
					for(int i=0;i<OutputFiles.Count;i++) 
					{
						try 
						{
							File.Delete(OutputFiles[i]);
						}
						catch 
						{
						}
					}
				}
			}
			catch (Exception ex) 
			{
				errorInfo = "PerformZoneOCR error: " + ex.Message;
				Results = "";
			}
			return Results;
		}
	}
}
