/*
 * Loads an OCR engine add-on named in the registry and writes an XML report about it to the path
 * given in args[1]; with fewer than two arguments it does nothing. args[0] picks the mode: 0
 * reports which output-format modules are enabled and which accepted languages each supports, and
 * 1 recognizes images and lists the files produced. Main builds the whole XmlDocument under an
 * OCREngine root, writes it once at the end and then terminates the engine. On any exception it
 * writes Success 0 and an Error element instead. InitOCREngine must run before any engine call,
 * and TerminateOCREngine releases the engine afterwards.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace OCREngineConsole
{
    class Program
    {
        /// <summary>
        /// When true, a MessageBox traces each startup step; every such call below is guarded by
        /// this flag.
        /// </summary>
        private static bool debug = false;

        static void Main(string[] args)
        {
            PrisaTix.LorleRo.OCREngine.IOCREngine objOCREngine = null;
            bool OCREnabled = false;

            // Directory of the running executable, given a trailing backslash, so "C:\app" becomes
            // "C:\app\".
            string strDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            if (!strDir.EndsWith("\\"))
                strDir += "\\";

            if (debug)
                MessageBox.Show("strDir : " + strDir);

            if (args.Length >= 2)
            {
                // The writer is created outside the try block, so a failure to open args[1]
                // escapes Main instead of producing an XML error report.
                XmlTextWriter xmlResult = new XmlTextWriter(args[1], System.Text.Encoding.UTF8);
                xmlResult.Formatting = Formatting.Indented;

                //Create DOM
                XmlDocument XMLDom = new XmlDocument();
                // The root is attached to XMLDom only at the end of the success path or in the
                // catch, so exactly one of those two paths attaches it.
                XmlNode nodeRootElement = XMLDom.CreateElement("OCREngine");
                XmlNode nodeSuccess = null;
                XmlNode nodeError = null;
                XmlNode nodeModule = null;
                XmlNode nodeFormat = null;
                XmlNode nodeLangs = null;
                XmlNode nodeLang = null;
                XmlNode nodeFiles = null;
                XmlNode nodeFile = null;

                try
                {
                    if (debug)
                        MessageBox.Show("InitOCREngine 01");

                    // Returns false on any setup failure; objOCREngine may then still be null, and
                    // mode 0 still reports Success 0 with an empty Modules element.
                    OCREnabled = InitOCREngine(ref objOCREngine);

                    Collection<PrisaTix.LorleRo.OCREngine.enOutputFormat> arrayOutputFormat = new Collection<PrisaTix.LorleRo.OCREngine.enOutputFormat>();
                    Collection<string> arrayImage = null;
                    Collection<string> arrayOuput = null;
                    char[] split = new char[] { '|' };
                    string[] arrImage = null;
                    string[] arrayLanguage = null;
                    Collection<PrisaTix.LorleRo.OCREngine.enOCRLanguage> arrayOCRLanguage = null;
                    PrisaTix.LorleRo.OCREngine.enOutputFormat OutputFormat = new PrisaTix.LorleRo.OCREngine.enOutputFormat();
                    // Languages allowed in the mode 0 report: Default plus those listed in the
                    // registry.
                    Collection<PrisaTix.LorleRo.OCREngine.enOCRLanguage> AcceptableOCRLanguages = GetAcceptableOCRLanguages();
                    Collection<PrisaTix.LorleRo.OCREngine.BarcodeType> arrayBarcodeType = null;
                    PrisaTix.LorleRo.OCREngine.BarcodeType objBarcodeType = null;

                    // A non-numeric args[0] throws here and produces the error report; numbers
                    // other than 0 and 1 produce an empty OCREngine root.
                    switch (Convert.ToInt32(args[0]))
                    {
                        case 0://OK
                            nodeSuccess = XMLDom.CreateElement("Success");

                            if (OCREnabled)
                                nodeSuccess.InnerText = "1";
                            else
                                nodeSuccess.InnerText = "0";

                            nodeRootElement.AppendChild(nodeSuccess);

                            nodeModule = XMLDom.CreateElement("Modules");

                            if (OCREnabled)
                            {
                                arrayOutputFormat.Add(PrisaTix.LorleRo.OCREngine.enOutputFormat.TXT);
                                arrayOutputFormat.Add(PrisaTix.LorleRo.OCREngine.enOutputFormat.BARCODE);
                                arrayOutputFormat.Add(PrisaTix.LorleRo.OCREngine.enOutputFormat.DOPO_BARCODE);
                                arrayOutputFormat.Add(PrisaTix.LorleRo.OCREngine.enOutputFormat.PDF);

                                for (int i = 0; i < arrayOutputFormat.Count; i++)
                                {
                                    // Only enabled formats produce a Module element; nodeSuccess
                                    // is reused to hold it because the Success element was already
                                    // appended. Format holds the enum's integer value.
                                    if (objOCREngine.ModuleEnabled(arrayOutputFormat[i]))
                                    {
                                        nodeSuccess = XMLDom.CreateElement("Module");

                                        nodeFormat = XMLDom.CreateElement("Format");
                                        nodeFormat.InnerText = ((int)arrayOutputFormat[i]).ToString();
                                        nodeSuccess.AppendChild(nodeFormat);

                                        nodeLangs = XMLDom.CreateElement("Langs");

                                        // Langs keeps only languages that the engine supports for
                                        // this format and that also appear in
                                        // AcceptableOCRLanguages, so it can be empty.
                                        foreach (PrisaTix.LorleRo.OCREngine.enOCRLanguage eachlanguage in objOCREngine.SupportedLanguages(arrayOutputFormat[i]))
                                        {
                                            if (AcceptableOCRLanguages.Contains(eachlanguage))
                                            {
                                                nodeLang = XMLDom.CreateElement("Lang");
                                                nodeLang.InnerText = ((int)eachlanguage).ToString();

                                                nodeLangs.AppendChild(nodeLang);
                                            }
                                        }

                                        nodeSuccess.AppendChild(nodeLangs);
                                        nodeModule.AppendChild(nodeSuccess);
                                    }
                                }
                            }

                            nodeRootElement.AppendChild(nodeModule);

                            break;
                        
                        // Needs args[2] to args[4]; a missing argument throws and takes the catch
                        // path. If the engine is not enabled, nothing is added to the root.
                        case 1://RECOGNIZE 
                            if (OCREnabled)
                            {
                                nodeSuccess = XMLDom.CreateElement("Success");

                                arrayImage = new Collection<string>();
                                arrayOuput = new Collection<string>();
                                arrayOCRLanguage = new Collection<PrisaTix.LorleRo.OCREngine.enOCRLanguage>();

                                // Arguments are pipe-separated, so "a.tif|b.tif" gives two images.
                                // Enum.Parse accepts member names or numeric strings and throws on
                                // anything else.
                                arrImage = args[2].Split(split);
                                arrayLanguage = args[3].Split(split);
                                OutputFormat = (PrisaTix.LorleRo.OCREngine.enOutputFormat)Enum.Parse(typeof(PrisaTix.LorleRo.OCREngine.enOutputFormat), args[4]);

                                foreach (string strImage in arrImage)
                                    arrayImage.Add(strImage);

                                foreach (string strLanguage in arrayLanguage)
                                    arrayOCRLanguage.Add((PrisaTix.LorleRo.OCREngine.enOCRLanguage)Enum.Parse(typeof(PrisaTix.LorleRo.OCREngine.enOCRLanguage), strLanguage));

                                // Text and PDF output go through RecognizeImage, which gets
                                // arrayOuput to collect output file paths; its return value
                                // replaces OCREnabled and decides Success.
                                if (OutputFormat != PrisaTix.LorleRo.OCREngine.enOutputFormat.BARCODE && OutputFormat != PrisaTix.LorleRo.OCREngine.enOutputFormat.DOPO_BARCODE)
                                {
                                    OCREnabled = objOCREngine.RecognizeImage(arrayImage, arrayOuput, arrayOCRLanguage, OutputFormat, PrisaTix.LorleRo.OCREngine.enOCRTextLayout.Straight);
                                }
                                else
                                {
                                    // String.Split always returns at least one element, so this
                                    // holds whenever args[2] exists. Only the first image is
                                    // scanned for barcodes. BARCODE searches every non-DataMatrix
                                    // type and DOPO_BARCODE searches DataMatrix only.
                                    if (arrayImage.Count > 0)
                                    {
                                        if (OutputFormat == PrisaTix.LorleRo.OCREngine.enOutputFormat.BARCODE)
                                            arrayBarcodeType = GetAllBarcodeType(false);
                                        else
                                            arrayBarcodeType = GetAllBarcodeType(true);

                                        Collection<string> arrayResult = objOCREngine.RecognizeBarcode(arrayImage[0], arrayBarcodeType, 1, 0, 0, PrisaTix.LorleRo.OCREngine.enOCRTextLayout.Straight);

                                        // With no barcodes found, OCREnabled keeps its true value
                                        // from initialization, so the report shows Success 1 and
                                        // an empty Files list.
                                        if (arrayResult.Count > 0)
                                        {
                                            // Each recognized barcode text is written as one line
                                            // of a new temp file, and that file's path becomes the
                                            // only output entry.
                                            string strTempFile = Path.GetTempFileName();

                                            StreamWriter swBarcode = new StreamWriter(strTempFile);

                                            foreach (string strText in arrayResult)
                                                swBarcode.WriteLine(strText);

                                            swBarcode.Close();

                                            arrayOuput.Add(strTempFile);

                                            OCREnabled = true;
                                        }
                                    }
                                }

                                // The Success text reflects the recognition result, not just
                                // whether initialization succeeded.
                                if (OCREnabled)
                                    nodeSuccess.InnerText = "1";
                                else
                                    nodeSuccess.InnerText = "0";

                                nodeRootElement.AppendChild(nodeSuccess);

                                if (OCREnabled)
                                {
                                    nodeFiles = XMLDom.CreateElement("Files");

                                    // Each output path becomes one File element, in the order the
                                    // engine or the barcode branch added them.
                                    for (int i = 0; i < arrayOuput.Count; i++)
                                    {
                                        nodeFile = XMLDom.CreateElement("File");
                                        nodeFile.InnerText = arrayOuput[i];

                                        nodeFiles.AppendChild(nodeFile);
                                    }

                                    nodeRootElement.AppendChild(nodeFiles);
                                }
                            }

                            break;
                    }

                    // The report is written and the writer closed before the engine is released,
                    // so the XML file is complete even if termination fails.
                    XMLDom.AppendChild(nodeRootElement);
                    XMLDom.WriteTo(xmlResult);
                    xmlResult.Close();
                    TerminateOCREngine(ref objOCREngine);
                }
                catch (Exception ex)
                {
                    // The error report is appended to the same root, so any elements added before
                    // the exception stay in the output ahead of these.
                    nodeSuccess = XMLDom.CreateElement("Success");
                    nodeSuccess.InnerText = "0";

                    nodeRootElement.AppendChild(nodeSuccess);

                    nodeSuccess = XMLDom.CreateElement("Error");
                    nodeSuccess.InnerText = ex.Message;

                    nodeRootElement.AppendChild(nodeSuccess);

                    XMLDom.AppendChild(nodeRootElement);
                    XMLDom.WriteTo(xmlResult);
                    xmlResult.Close();
                    // Safe to reach with a null engine, because TerminateOCREngine ignores every
                    // exception from Terminate.
                    TerminateOCREngine(ref objOCREngine);

                    // The message box appears only after the report file has been written and
                    // closed.
                    MessageBox.Show("OCR File: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads OCREngineAddon from the registry, removes a ".dll" suffix in any letter case,
        /// loads that assembly and creates the type "&lt;name&gt;.OCREngine". For example,
        /// "Foo.dll" loads assembly "Foo" and creates "Foo.OCREngine". It then calls Initialize and
        /// returns the engine's Enabled flag. A null or empty value returns false and leaves the
        /// engine null. Any exception is shown in a message box and returns false, even if
        /// objOCREngine was already assigned.
        /// </summary>
        private static bool InitOCREngine(ref PrisaTix.LorleRo.OCREngine.IOCREngine objOCREngine)
        {
            bool isOCREnabled = false;

            try
            {
                // Now for the declarative way of loading an assembly
                string strOCRAssembly = PrisaTix.BELRERO.Utilities.RegUtility.ReadReg(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\cylalor\\SOLNORIA\\LorleRo", "OCREngineAddon");

                if (debug)
                    MessageBox.Show("strOCRAssembly1 is " + strOCRAssembly);

                if (strOCRAssembly != null)
                {
                    if (strOCRAssembly.Length > 0)
                    {
                        if (strOCRAssembly.ToUpper().EndsWith(".DLL"))
                            strOCRAssembly = strOCRAssembly.Substring(0, strOCRAssembly.Length - 4);

                        if (debug)
                            MessageBox.Show("strOCRAssembly2 is " + strOCRAssembly);

                        System.Reflection.Assembly ocrAssembly = System.Reflection.Assembly.Load(strOCRAssembly);

                        if (debug)
                            MessageBox.Show("strOCRAssembly3 is " + strOCRAssembly);

                        // If the type is not found, CreateInstance yields null and the Initialize
                        // call below throws, which the catch turns into a false result.
                        objOCREngine = (PrisaTix.LorleRo.OCREngine.IOCREngine)ocrAssembly.CreateInstance(strOCRAssembly + ".OCREngine");

                        if (debug)
                            MessageBox.Show("strOCRAssembly4 is " + strOCRAssembly);

                        objOCREngine.Initialize();

                        if (debug)
                            MessageBox.Show("strOCRAssembly5 is " + strOCRAssembly);

                        isOCREnabled = objOCREngine.Enabled;
                    }
                }
            }
            catch (Exception err)
            {
                isOCREnabled = false;
                MessageBox.Show("Fail to init OCR is " + err.Message);
            }

            return (isOCREnabled);
        }

        /// <summary>
        /// Ignores any exception from Terminate, including one from a null engine, then clears the
        /// caller's reference through ref.
        /// </summary>
        private static void TerminateOCREngine(ref PrisaTix.LorleRo.OCREngine.IOCREngine objOCREngine)
        {
            try
            {
                objOCREngine.Terminate();
            }
            catch { }

            objOCREngine = null;
        }

        /// <summary>
        /// Always starts with Default, then adds each comma-separated name or number from the
        /// DefaultOCRLanguage registry value. An entry Enum.Parse rejects, including the single
        /// empty string an empty value splits into, is silently skipped. For example, "A,B" where
        /// only A is a member yields Default and A.
        /// </summary>
        private static Collection<PrisaTix.LorleRo.OCREngine.enOCRLanguage> GetAcceptableOCRLanguages()
        {
            Collection<PrisaTix.LorleRo.OCREngine.enOCRLanguage> objLanguages = new Collection<PrisaTix.LorleRo.OCREngine.enOCRLanguage>();
            string strLanguages = PrisaTix.BELRERO.Utilities.RegUtility.ReadReg(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\cylalor\\SOLNORIA\\LorleRo", "DefaultOCRLanguage");
            string[] arrayOCRLang = null;
            PrisaTix.LorleRo.OCREngine.enOCRLanguage language = 0;

            char[] split = new char[] { ',' };

            objLanguages.Add(PrisaTix.LorleRo.OCREngine.enOCRLanguage.Default);

            // A missing registry value is treated as empty, so only Default is accepted.
            arrayOCRLang = (strLanguages ?? string.Empty).Split(split);

            foreach (string strOCRLanguage in arrayOCRLang)
            {
                try
                {
                    language = (PrisaTix.LorleRo.OCREngine.enOCRLanguage)Enum.Parse(typeof(PrisaTix.LorleRo.OCREngine.enOCRLanguage), strOCRLanguage);
                    objLanguages.Add(language);
                }
                catch
                {
                }
            }

            return (objLanguages);
        }

        private static void WriteDebugLog(string Description)
        {
        }

        /// <summary>
        /// Builds the barcode types to search. For 1D searches it tries the values 1 through N,
        /// where N is the enBarcodeType member count, and keeps all except DataMatrix. For 2D
        /// searches it returns DataMatrix alone.
        /// </summary>
        private static Collection<PrisaTix.LorleRo.OCREngine.BarcodeType> GetAllBarcodeType(bool Is2D)
        {
            Collection<PrisaTix.LorleRo.OCREngine.BarcodeType> arrayBarcodeType = new Collection<PrisaTix.LorleRo.OCREngine.BarcodeType>();
            PrisaTix.LorleRo.OCREngine.BarcodeType objBarcodeType = null;
            
            if (!Is2D)
            {
                for (int i = 0; i < Enum.GetValues(typeof(PrisaTix.LorleRo.OCREngine.enBarcodeType)).Length; i++)
                {
                    objBarcodeType = new PrisaTix.LorleRo.OCREngine.BarcodeType();
                    // Enum.Parse turns a numeric string into that value even when no member has
                    // it, so with 5 members the values 1 to 5 are each added without throwing.
                    objBarcodeType.TypeName = (PrisaTix.LorleRo.OCREngine.enBarcodeType)Enum.Parse(typeof(PrisaTix.LorleRo.OCREngine.enBarcodeType), (i + 1).ToString());

                    if(objBarcodeType.TypeName != PrisaTix.LorleRo.OCREngine.enBarcodeType.DataMatrix)
                        arrayBarcodeType.Add(objBarcodeType);
                }
            }
            else
            {
                objBarcodeType = new PrisaTix.LorleRo.OCREngine.BarcodeType();
                objBarcodeType.TypeName = PrisaTix.LorleRo.OCREngine.enBarcodeType.DataMatrix;
                arrayBarcodeType.Add(objBarcodeType);
            }

            return (arrayBarcodeType);
        }
    }
}
