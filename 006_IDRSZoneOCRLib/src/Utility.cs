/*
 * Runs the external OCREngineConsole.exe and exchanges data with it through a temp XML file. Both
 * engine calls read the engine folder from the registry, start the console hidden with a mode
 * argument (0 lists modules, 1 recognizes files) and the XML path, wait for it to exit, then
 * accept results only if the XML's Success element is exactly "1". GetTempFile reserves numbered
 * empty files under the Temp folder, which OCRFile and the Admin crop code use for intermediate
 * images.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using PrisaTix.LorleRo.OCREngine;

namespace IDRSZoneOCRLib
{
	internal class Utility
	{
		static bool
			debug = false;

		/// <summary>
		/// Asks the console for its modules and fills the collection with one OCRFormat per child
		/// of Modules, parsing Format and each Langs child by enum name. A null argument gets a
		/// local collection the caller never sees, so results only come back through a non-null
		/// collection, which is cleared first.
		/// </summary>
		internal static bool InitOCREngine(Collection<OCRFormat> colOCRFormat)
		{
			if (colOCRFormat == null)
			{
				colOCRFormat = new Collection<OCRFormat>();
			}
			else
			{
				colOCRFormat.Clear();
			}

			OCRFormat objOCRFormat = null;

			bool	success = false;

			// Path.GetTempFileName creates an empty file; the console writes its reply into it,
			// and it is deleted after being read.
			string 	XmlFile = Path.GetTempFileName();

			// The folder comes from the HKLM value OCREngineDir; a trailing backslash is added so
			// the executable name can be appended directly.
			string AddOnDir = PrisaTix.BELRERO.Utilities.RegUtility.ReadReg(Registry.LocalMachine, "SOFTWARE\\cylalor\\SOLNORIA\\LorleRo", "OCREngineDir");
			if (!AddOnDir.EndsWith("\\"))
				AddOnDir += "\\";

			// When the folder does not exist, no process runs and false is returned.
			if (Directory.Exists(AddOnDir))
			{
				ProcessStartInfo psi = null;
				psi = new ProcessStartInfo(AddOnDir + "OCREngineConsole.exe", "0 \"" + XmlFile + "\"");

				// Mono starts a process only in a folder written with the platform's separator.
				psi.WorkingDirectory = Path.GetFullPath(AddOnDir);
				psi.CreateNoWindow = true;
				psi.WindowStyle = ProcessWindowStyle.Hidden;

				Process 
					p = Process.Start(psi);
				// Blocks until the console exits, so the XML file is complete before it is loaded.
				p.WaitForExit();

				if (File.Exists(XmlFile))
				{
					XmlDocument	
						xmlDoc = new XmlDocument();
					// With no resolver, external DTDs and entities referenced by the file are not
					// fetched while loading.
					xmlDoc.XmlResolver = null;

					XmlNode
						XmlMainNode = null,
						xmlNode = null,
						xmlNodes = null,
						xmlOCRFormatNode = null,
						xmlOCRLanguageNode = null;

					xmlDoc.Load(XmlFile);

					XmlMainNode = xmlDoc.DocumentElement;

					xmlNode = XmlMainNode.SelectSingleNode("Success");

					// Only the exact text "1" counts as success; anything else returns false with
					// the collection left empty.
					if (xmlNode.InnerText.CompareTo("1") == 0)
					{
						success = true;

						xmlNodes = XmlMainNode.SelectSingleNode("Modules");

						foreach(XmlNode xmlModule in xmlNodes)
						{
							objOCRFormat = new OCRFormat();

							xmlOCRFormatNode = xmlModule.SelectSingleNode("Format");

							// Enum.Parse throws on a name or number it cannot map, and nothing
							// here catches it, so the exception reaches the caller.
							objOCRFormat.OutputFormat = (enOutputFormat)Enum.Parse(typeof(enOutputFormat), xmlOCRFormatNode.InnerText);

							xmlOCRLanguageNode = xmlModule.SelectSingleNode("Langs");

							foreach(XmlNode xmlLanguage in xmlOCRLanguageNode)
							{
								objOCRFormat.OCRLanguages.Add((enOCRLanguage)Enum.Parse(typeof(enOCRLanguage), xmlLanguage.InnerText));
							}

							colOCRFormat.Add(objOCRFormat);
						}
					}
					try
					{
						File.Delete(XmlFile);
					}
					catch{}
				}
			}
			return success;
		}

		/// <summary>
		/// Sends every input file and language to the console in one run and copies the output file
		/// paths it reports into OutputFiles, returning true only on a Success of "1". As with
		/// InitOCREngine, a null OutputFiles is replaced by a local collection the caller cannot
		/// see.
		/// </summary>
		internal static bool OCRFile(Collection<string> InputFiles, Collection<string> OutputFiles, Collection<enOCRLanguage> OCRLangs, enOCRFormat OCRFormat, enOutputFormat OutputFormat)
		{

			string 
				InputFile = "",
				LangFile = "",
				ImageFile = "";
			bool	success = false;
			FileInfo
				oImgFileInfo;
			Collection<string>
				TempFiles = new Collection<string>();

			if (OutputFiles == null)
			{
				OutputFiles = new Collection<string>();
			}
			else
			{
				OutputFiles.Clear();
			}

			string 
				XmlParamFile = Path.GetTempFileName();

			string AddOnDir = PrisaTix.BELRERO.Utilities.RegUtility.ReadReg(Registry.LocalMachine, "SOFTWARE\\cylalor\\SOLNORIA\\LorleRo", "OCREngineDir");
			if (!AddOnDir.EndsWith("\\"))
				AddOnDir += "\\";

			if (debug)
				MessageBox.Show("OCRFile Addon is : " + AddOnDir);

			if (Directory.Exists(AddOnDir))
			{
				// This check only shows a debug message; an empty collection yields an empty input
				// list, and a null one still reaches the foreach below, which throws.
				if (InputFiles == null || InputFiles.Count <= 0)
				{
					if (debug)
						MessageBox.Show("OCRFile Addon is : (InputFiles == null || InputFiles.Count <= 0) ");
				}

				foreach(string objInputFile in InputFiles)
				{
					if (debug)
						MessageBox.Show("OCRFile InputFile :  " + objInputFile);

					// The separator is added before the existence check, so inputs a.tif, a
					// missing b.tif and c.jpg build "a.tif||c.jpg".
					if (InputFile.Length>0)
						InputFile += "|";

					oImgFileInfo = new System.IO.FileInfo(objInputFile);
					if (oImgFileInfo.Exists)
					{
						// .tif and .jpg files, compared case-insensitively, are passed by their
						// own path; any other extension is copied unchanged under a reserved temp
						// .tif name and recorded in TempFiles.
						if (oImgFileInfo.Extension.ToUpper().CompareTo(".TIF") == 0 || oImgFileInfo.Extension.ToUpper().CompareTo(".JPG") == 0)
						{
							InputFile += objInputFile;
						}
						else
						{
							ImageFile = GetTempFile(".tif");
							File.Copy(objInputFile, ImageFile, true);

							InputFile += ImageFile;

							TempFiles.Add(ImageFile);
						}
					}
				}

				foreach(enOCRLanguage objOCRLang in OCRLangs)
				{
					if (LangFile.Length>0)
						LangFile += "|";
					// Languages go to the console as numbers, so two languages with values 3 and 7
					// give "3|7".
					LangFile += ((int)objOCRLang).ToString();
				}

				if (debug)
					MessageBox.Show("OCRFile OCREngineConsole is : " + AddOnDir +  "OCREngineConsole.exe");

				ProcessStartInfo psi = null;
				// Arguments are mode 1, then the quoted XML path, input list and language list,
				// then the output format number; only the TEXT case uses the OutputFormat
				// argument.
				switch(OCRFormat)
				{
					case enOCRFormat.OCR_FORMAT_TEXT:
						psi = new  ProcessStartInfo(AddOnDir +  "OCREngineConsole.exe", "1 \"" + XmlParamFile + "\" \"" + InputFile + "\" \"" + LangFile + "\" " + ((int)OutputFormat).ToString());
						break;
					case enOCRFormat.OCR_FORMAT_BARCODE:
						psi = new  ProcessStartInfo(AddOnDir +  "OCREngineConsole.exe", "1 \"" + XmlParamFile + "\" \"" + InputFile + "\" \"" + LangFile + "\" " + ((int)enOutputFormat.BAR_CODE).ToString());
						break;
					case enOCRFormat.OCR_FORMAT_2DBARCODE:
						psi = new  ProcessStartInfo(AddOnDir + "OCREngineConsole.exe", "1 \"" + XmlParamFile + "\" \"" + InputFile + "\" \"" + LangFile + "\" " + ((int)enOutputFormat.BAR_CODE_2D).ToString());
						break;
					case enOCRFormat.OCR_FORMAT_XML:
						psi = new  ProcessStartInfo(AddOnDir + "OCREngineConsole.exe", "1 \"" + XmlParamFile + "\" \"" + InputFile + "\" \"" + LangFile + "\" " + ((int)enOutputFormat.XML).ToString());
						break;
				}
				if (debug)
					MessageBox.Show("OCR file name : " + psi.FileName);
				if (debug)
					MessageBox.Show("OCR Arguments name : " + psi.Arguments);

				// Mono starts a process only in a folder written with the platform's separator.
				psi.WorkingDirectory = Path.GetFullPath(AddOnDir);
				psi.CreateNoWindow = true;
				psi.WindowStyle = ProcessWindowStyle.Hidden;

				Process 
					p = Process.Start(psi);
				p.WaitForExit();
				// Lets pending window messages run after the blocking wait.
				Application.DoEvents(); 

				if (File.Exists(XmlParamFile))
				{
					XmlDocument	
						xmlDoc = new XmlDocument();
					xmlDoc.XmlResolver = null;

					XmlNode
						XmlMainNode = null,
						xmlNode = null,
						xmlNodes = null;

					xmlDoc.Load(XmlParamFile);

					XmlMainNode = xmlDoc.DocumentElement;

					xmlNode = XmlMainNode.SelectSingleNode("Success");

					// Each child of Files adds its text as one path, in document order; success is
					// set even when Files is empty.
					if (xmlNode.InnerText.CompareTo("1") == 0)
					{
						xmlNodes = XmlMainNode.SelectSingleNode("Files");	
						if (xmlNodes.ChildNodes.Count >0)
						{
							foreach(XmlNode xmlFile in xmlNodes)
							{
								OutputFiles.Add(xmlFile.InnerText);
							}
						}
						success = true;
					}
					
					try
					{
						File.Delete(XmlParamFile);
					}
					catch{}
				}

			}
			return success;			
		}

		/// <summary>
		/// Reserves a unique name under %Temp%\Talvara\ by probing tmp0, tmp1 and so on with the
		/// given extension; if tmp0.tif and tmp1.tif exist, tmp2.tif is created and returned.
		/// </summary>
		internal static string GetTempFile(string Extension)
		{
			int
				iCount = 0;
			string RootPath = System.Environment.GetEnvironmentVariable("Temp");
			if (!RootPath.EndsWith("\\"))
				RootPath += "\\";
			RootPath += "Talvara\\";			
			if (!Directory.Exists(RootPath))
			{
				Directory.CreateDirectory(RootPath);
			}
			while(File.Exists(RootPath + "tmp" + iCount.ToString() + Extension))
			{
				iCount ++;
			}

			// Creating the zero-length file claims the name, so the next call with the same
			// extension moves on to the next number.
			BinaryWriter BW = new BinaryWriter(File.OpenWrite(RootPath + "tmp" + iCount.ToString() + Extension));
			BW.Close();
			return (RootPath + "tmp" + iCount.ToString() + Extension);
		}


	}
}
