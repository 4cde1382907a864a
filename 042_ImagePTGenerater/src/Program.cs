/*
 * Converts a PDF to a multi-page 300 DPI G4 TIFF by running Ghostscript as a child process, and
 * returns the result as the process exit code.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace ImagePTGenerater
{
    /// <summary>
    /// PDF转换为多页TIFF(300DPI, 单色), 由ghostscript绘制
    /// 用法: ImagePTGenerater.exe 源PDF 目标TIFF [访问码]
    /// 返回: 0:成功 1:参数不正确 4:源PDF不存在 5:目标TIFF已经存在 6:转换程序无法启动 7:转换异常 9:无法生成TIFF
    /// </summary>
    internal class Program
    {
        private static int Main(string[] args)
        {
            // Only the first two arguments are read; with fewer than two, nothing else is checked.
            if (args.Length < 2)
                return 1;
            string sourceFile = args[0];
            string outputFile = args[1];
            if (!File.Exists(sourceFile))
                return 4;
            // An existing target returns 5 before Ghostscript starts, so an earlier TIFF is never
            // replaced.
            if (File.Exists(outputFile))
                return 5;

            Process gs = new Process();
            gs.StartInfo.FileName = "gs";
            // -dBATCH and -dNOPAUSE make gs exit after the last page without prompting. The tiffg4
            // device writes one bilevel G4 page for each PDF page.
            gs.StartInfo.Arguments = "-q -dNOPAUSE -dBATCH -dSAFER -sDEVICE=tiffg4 -r300 \"-sOutputFile=" + outputFile + "\" \"" + sourceFile + "\"";
            gs.StartInfo.UseShellExecute = false;
            try
            {
                // If the process cannot be started, for example because gs is not on the PATH, the
                // program returns 6.
                gs.Start();
            }
            catch
            {
                return 6;
            }
            try
            {
                gs.WaitForExit();
                // A nonzero gs exit or a missing output file both give 9. An exception while
                // waiting gives 7.
                if (gs.ExitCode != 0 || !File.Exists(outputFile))
                    return 9;
                return 0;
            }
            catch
            {
                return 7;
            }
        }
    }
}
