// 030 ImageProcessCom: a JPEG page to a TIFF file, the profile from the registry (as root).
// csharp -r:030_ImageProcess/bin/Debug/ImageProcess.dll -r:System.Drawing examples/ConvertImage.cs
using System.Drawing;
using System.IO;
using Microsoft.Win32;
using ImageProcess;

// The source, target, success, failure and log folders below all point at this one work folder, so
// the JPEG and the TIFF sit side by side in it.
string work = Path.Combine(Path.GetTempPath(), "convert-example");
new DirectoryInfo(work).Create();
// The values are written before ImageProcessCom is created, so they are already in place when it
// sets itself up.
using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\cylalor\LorleRoStation"))
{
    key.SetValue("ApplicationPath", Path.GetFullPath("030_ImageProcess/bin/Debug"));
    key.SetValue("OutFileFormat", "1");   // 1: TIFF, 0: searchable PDF
    foreach (string name in "SourcePath TargetPath SuccPath FailPath LogPath".Split(' '))
        key.SetValue(name, work);
    key.SetValue("MaxSecs", "6000");
    foreach (string name in ("Lan LogLevel WhileRunning IsReSizeByResoResolution IsSetA4 IsSetA4Ver IsSetA3 IsSetA3Ver "
        + "IsSetCustomSize NoResizeType IsNoResetSize PageWidth PageHeight PageWidthA4 PageHeightA4 PageWidthA3 PageHeightA3 "
        + "NoSizePageWidth NoSizePageHeight IsolatedDeSpeckActive LineRemovalVertActive LineRemovalHorzActive "
        + "RemoveBlobsActive DeSkewActive IntelligentCropActive SmoothActive").Split(' '))
        key.SetValue(name, "0");
}

string jpg = Path.Combine(work, "page.jpg"), tif = Path.Combine(work, "page.tif");
using (Bitmap page = new Bitmap(1700, 500))
using (Graphics g = Graphics.FromImage(page))
{
    // A new Bitmap starts fully transparent, and JPEG keeps no alpha, so clearing to white gives
    // the saved page a white background.
    g.Clear(Color.White);
    g.DrawString("INVOICE 42", new Font(FontFamily.GenericSansSerif, 60), Brushes.Black, 50, 150);
    page.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
}
// The old TIFF is removed first so that the length printed at the end belongs to this run's
// output; File.Delete does nothing when the file is missing.
File.Delete(tif);

ImageProcessCom com = new ImageProcessCom("99e4c03c-8596-409d-bffa-a7d42798cacd");   // the caller GUID
// ErrorInfo is printed next to the two init results so that a failed start shows its reason in the
// same line.
Console.WriteLine("InitBatchProcess: " + com.InitBatchProcess() + ", InitOcr: " + com.InitOcr(false) + " " + com.ErrorInfo);
Console.WriteLine("ConvertImage: " + com.ConvertImage(jpg, tif) + " (0 is success)");
// If ConvertImage wrote no file, reading FileInfo.Length throws FileNotFoundException.
Console.WriteLine(tif + ": " + new FileInfo(tif).Length + " bytes");
com.Dispose();
