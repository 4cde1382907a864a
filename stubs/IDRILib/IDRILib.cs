// Stands in for IDRILib, the OCR SDK's native entry points (MyMalloc, Setup, OCR_0, DetectOrientation_1,
// IdrsBarcode, Unload) that 029 IDRWrapper calls. Text recognition is handed to Debian's tesseract program
// (tesseract-ocr, with the language packs installed), barcodes to ZXing.Net.
//
// How it plugs in: 029 declares no DllImport. It calls the static members of a class named IDRILib (the
// mixed-mode wrapper's view of the SDK's C functions) with raw pointers and NUL-terminated byte strings.
// So the least code that works under Mono is a managed assembly holding that class with the same
// signatures, referenced by 029 as a project: no native library, no dllmap and no change to 029's calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using StandIn.Imaging;
using ZXing;

public static unsafe class IDRILib
{
    #region Output formats, options and layouts as the SDK numbers them
    private const uint FMT_HTML = 22;
    private const uint FMT_RTF = 23;
    private const uint FMT_PDF_TEXT = 25;
    private const uint FMT_PDF_IMG = 26;
    private const uint FMT_TEXT = 27;
    private const uint FMT_UNICODE = 28;
    private const uint FMT_UTF8 = 29;
    private const uint LAYOUT_TOP_TO_BOTTOM = 3;
    #endregion

    private static readonly List<IntPtr> mcolBlocks = new List<IntPtr>();
    private static readonly object mobjLock = new object();

    /// <summary>Program that does the recognition; "tesseract" on the PATH.</summary>
    private const string TESSERACT = "tesseract";

    #region Memory
    /// <summary>Allocates an unmanaged block; every block is released by Unload.</summary>
    public static void* MyMalloc(uint Size)
    {
        IntPtr block = Marshal.AllocHGlobal((int)Math.Max(Size, 1));
        lock (mobjLock)
        {
            mcolBlocks.Add(block);
        }
        return (void*)block;
    }

    /// <summary>Releases every block that MyMalloc gave out.</summary>
    public static void Unload()
    {
        lock (mobjLock)
        {
            foreach (IntPtr block in mcolBlocks)
                Marshal.FreeHGlobal(block);
            mcolBlocks.Clear();
        }
    }
    #endregion

    #region Engine
    /// <summary>
    /// Loads the engine: true when the recognition program answers. The resources folder holds the
    /// SDK's own data; tesseract keeps its language data where Debian installs it.
    /// </summary>
    public static bool Setup(sbyte* ResourcesPath)
    {
        string output;
        return Run("--version", out output) == 0;
    }

    /// <summary>
    /// Recognizes the images (a list of NUL-terminated paths closed by an extra 0) into one output file
    /// of the given format. Pages named in EmptyImages (same layout) are left out. Languages holds
    /// LanguageCount SDK language numbers.
    /// </summary>
    public static bool OCR_0(sbyte* Files, uint FileCount, sbyte* OutputFile, uint OutputFormat, uint OutputFormatOption,
        uint* Languages, uint LanguageCount, uint TextLayout, sbyte* TempPath, sbyte* EmptyImages)
    {
        List<string> images = ReadList(Files, (int)FileCount);
        List<string> empty = ReadList(EmptyImages, int.MaxValue);
        string output = LocalPath(ReadString(OutputFile));

        List<string> pages = new List<string>();
        foreach (string image in images)
        {
            if (!empty.Contains(image))
                pages.Add(LocalPath(image));
        }
        foreach (string page in pages)
        {
            if (!File.Exists(page))
                return false;
        }

        List<string> codes = new List<string>();
        for (uint i = 0; i < LanguageCount; i++)
        {
            string code = TesseractLanguage(Languages[i]);
            if (code == null)
                return false;
            if (!codes.Contains(code))
                codes.Add(code);
        }
        if (codes.Count == 0)
            codes.Add("eng");

        string config;
        string extension;
        string extra = "";
        switch (OutputFormat)
        {
            case FMT_HTML: config = "hocr"; extension = ".hocr"; break;
            case FMT_PDF_TEXT: config = "pdf"; extension = ".pdf"; extra = " -c textonly_pdf=1"; break;
            case FMT_PDF_IMG: config = "pdf"; extension = ".pdf"; break;
            case FMT_RTF:
            case FMT_TEXT:
            case FMT_UNICODE:
            case FMT_UTF8: config = "txt"; extension = ".txt"; break;
            default: return false;
        }
        if (TextLayout == LAYOUT_TOP_TO_BOTTOM)
            extra += " --psm 5";

        string workDir = Path.Combine(LocalPath(ReadString(TempPath)), "idr" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(workDir);
        try
        {
            string list = Path.Combine(workDir, "pages.txt");
            File.WriteAllLines(list, pages.ToArray());
            string outBase = Path.Combine(workDir, "out");
            string log;
            if (pages.Count > 0)
            {
                if (Run(Quote(list) + " " + Quote(outBase) + " -l " + string.Join("+", codes.ToArray()) + extra + " " + config, out log) != 0)
                    return false;
            }
            else
            {
                File.WriteAllText(outBase + extension, "");
            }
            if (!File.Exists(outBase + extension))
                return false;

            if (config != "txt")
            {
                File.Copy(outBase + extension, output, true);
                return true;
            }

            // tesseract ends each page with a form feed; pages are kept apart by their line ends.
            string text = File.ReadAllText(outBase + extension, Encoding.UTF8).Replace("\f", "").TrimEnd() + Environment.NewLine;
            switch (OutputFormat)
            {
                case FMT_RTF:
                    File.WriteAllText(output, ToRtf(text), Encoding.ASCII);
                    break;
                case FMT_UNICODE:
                    File.WriteAllText(output, text, Encoding.Unicode);
                    break;
                case FMT_UTF8:
                    File.WriteAllText(output, text, new UTF8Encoding(false));
                    break;
                default:
                    File.WriteAllText(output, text, Encoding.Default);
                    break;
            }
            return true;
        }
        finally
        {
            try
            {
                Directory.Delete(workDir, true);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Degrees (0, 90, 180 or 270) by which the page must be turned clockwise to stand upright; 0 when
    /// the page holds too little text to tell.
    /// </summary>
    public static int DetectOrientation_1(sbyte* Image)
    {
        string image = LocalPath(ReadString(Image));
        string output;
        if (!File.Exists(image) || Run(Quote(image) + " stdout --psm 0", out output) != 0)
            return 0;
        int rotate = 0;
        double confidence = 0;
        foreach (string line in output.Split('\n'))
        {
            string[] parts = line.Split(':');
            if (parts.Length != 2)
                continue;
            if (parts[0].Trim() == "Rotate")
                int.TryParse(parts[1].Trim(), out rotate);
            else if (parts[0].Trim() == "Orientation confidence")
                double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out confidence);
        }
        // Below this, tesseract's guess is no better than chance.
        return confidence >= 2.0 ? rotate : 0;
    }
    #endregion

    #region Barcodes
    /// <summary>
    /// Reads the barcodes of the given types (TypeCount SDK type numbers, each with its checksum flag) in
    /// the image and writes them to OutputFile as XML: &lt;barcodes&gt;&lt;barcode type=".."&gt;text&lt;/barcode&gt;...
    /// MinLength/MaxLength of 0 set no bound. WorkDepth above 50 searches harder; DetectSkewed also tries
    /// turned images. Returns false when the image cannot be read or the file not written.
    /// </summary>
    public static bool IdrsBarcode(sbyte* InputFile, sbyte* OutputFile, byte WorkDepth, bool DetectSkewed, uint TypeCount,
        uint* Types, uint* DoChecksums, uint MinLength, uint MaxLength, uint Directions)
    {
        string input = LocalPath(ReadString(InputFile));
        string output = LocalPath(ReadString(OutputFile));

        List<BarcodeFormat> formats = new List<BarcodeFormat>();
        for (uint i = 0; i < TypeCount; i++)
        {
            BarcodeFormat format;
            if (ZXingFormat(Types[i], out format) && !formats.Contains(format))
                formats.Add(format);
        }

        List<PageImage> pages;
        try
        {
            pages = PageImage.ReadAll(input);
        }
        catch
        {
            return false;
        }

        BarcodeReader reader = new BarcodeReader();
        reader.AutoRotate = DetectSkewed;
        reader.Options.TryHarder = WorkDepth > 50;
        reader.Options.PossibleFormats = formats;

        XmlDocument xml = new XmlDocument();
        XmlElement root = xml.CreateElement("barcodes");
        xml.AppendChild(root);
        if (formats.Count > 0)
        {
            for (int p = 0; p < pages.Count; p++)
            {
                Result[] results;
                using (Bitmap bmp = pages[p].ToBitmap())
                {
                    results = reader.DecodeMultiple(bmp);
                }
                if (results == null)
                    continue;
                foreach (Result result in results)
                {
                    if (MinLength > 0 && result.Text.Length < MinLength)
                        continue;
                    if (MaxLength > 0 && result.Text.Length > MaxLength)
                        continue;
                    XmlElement node = xml.CreateElement("barcode");
                    node.SetAttribute("type", result.BarcodeFormat.ToString());
                    node.SetAttribute("page", p.ToString());
                    node.InnerText = result.Text;
                    root.AppendChild(node);
                }
            }
        }
        try
        {
            xml.Save(output);
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>SDK barcode type numbers (the engine add-on passes its enBarcodeType values) to ZXing's.</summary>
    private static bool ZXingFormat(uint Type, out BarcodeFormat Format)
    {
        switch (Type)
        {
            case 1: Format = BarcodeFormat.EAN_13; return true;
            case 2: Format = BarcodeFormat.EAN_8; return true;
            case 3:
            case 4: Format = BarcodeFormat.UPC_EAN_EXTENSION; return true;
            case 5:
            case 6: Format = BarcodeFormat.MSI; return true;
            case 7: Format = BarcodeFormat.UPC_A; return true;
            case 8:
            case 24: Format = BarcodeFormat.UPC_E; return true;
            case 9:
            case 30: Format = BarcodeFormat.CODABAR; return true;
            case 10: Format = BarcodeFormat.ITF; return true;
            case 12:
            case 13:
            case 14:
            case 28: Format = BarcodeFormat.CODE_39; return true;
            case 15: Format = BarcodeFormat.CODE_93; return true;
            case 16:
            case 23:
            case 29:
            case 32: Format = BarcodeFormat.CODE_128; return true;
            case 17: Format = BarcodeFormat.PDF_417; return true;
            case 31: Format = BarcodeFormat.DATA_MATRIX; return true;
        }
        Format = BarcodeFormat.All_1D;
        return false;
    }
    #endregion

    #region Helpers
    private static string ReadString(sbyte* Text)
    {
        // 029 hands strings in the system code page.
        if (Text == null)
            return "";
        int length = 0;
        while (Text[length] != 0)
            length++;
        return new string(Text, 0, length, Encoding.Default);
    }

    /// <summary>Reads NUL-terminated strings back to back, ended by an empty one, at most Count of them.</summary>
    private static List<string> ReadList(sbyte* Text, int Count)
    {
        List<string> list = new List<string>();
        if (Text == null)
            return list;
        sbyte* p = Text;
        while (list.Count < Count && *p != 0)
        {
            string item = ReadString(p);
            list.Add(item);
            p += Encoding.Default.GetByteCount(item) + 1;
        }
        return list;
    }

    /// <summary>The paths come in Windows form; the recognition program runs outside Mono's path mapping.</summary>
    private static string LocalPath(string Path)
    {
        return System.IO.Path.DirectorySeparatorChar == '/' ? Path.Replace('\\', '/') : Path;
    }

    private static string Quote(string Text)
    {
        return "\"" + Text.Replace("\"", "\\\"") + "\"";
    }

    /// <summary>The tesseract language of an SDK language number; null for one it has no name for.</summary>
    private static string TesseractLanguage(uint Language)
    {
        switch (Language)
        {
            case 1: return "eng";
            case 2: return "deu";
            case 3: return "fra";
            case 4: return "spa";
            case 5: return "ita";
            case 6: return "nld";
            case 11:
            case 12: return "por";
            case 27: return "rus";
            case 48: return "jpn";
            case 49: return "kor";
            case 50: return "chi_sim";
            case 51: return "chi_tra";
            case 104: return "lat";
        }
        return null;
    }

    private static string ToRtf(string Text)
    {
        StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ");
        foreach (char c in Text.Replace("\r\n", "\n"))
        {
            if (c == '\n') sb.Append(@"\par ");
            else if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
            else if (c > 127) sb.Append(@"\u").Append((int)(short)c).Append('?');
            else sb.Append(c);
        }
        return sb.Append('}').ToString();
    }

    /// <summary>Runs the recognition program and returns its exit code, with what it printed.</summary>
    private static int Run(string Arguments, out string Output)
    {
        ProcessStartInfo psi = new ProcessStartInfo(TESSERACT, Arguments);
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        psi.RedirectStandardError = true;
        psi.CreateNoWindow = true;
        // One page at a time is recognized; tesseract's own worker threads only spin against each other on a busy machine.
        if (Environment.GetEnvironmentVariable("OMP_THREAD_LIMIT") == null)
            psi.EnvironmentVariables["OMP_THREAD_LIMIT"] = "1";
        try
        {
            using (Process p = Process.Start(psi))
            {
                System.Threading.Tasks.Task<string> error = p.StandardError.ReadToEndAsync();
                Output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Output += error.Result;
                return p.ExitCode;
            }
        }
        catch (Exception ex)
        {
            Output = ex.Message;
            return -1;
        }
    }
    #endregion
}
