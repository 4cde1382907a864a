// Stands in for TiffDLL 5.0 (TiffDLL50Vic.ClsTiffDLL50Class), the command-string image converter that the
// OCR engine add-on and the image library call. It does the work over System.Drawing and LibTiff.NET.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using StandIn.Imaging;

namespace TiffDLL50Vic
{
    /// <summary>
    /// RunTiffDLL takes "KEY=value;KEY=value" (keys in any case):
    /// IN (input file), OUT (output file, or info_p / info_c / info_x / info_y to ask for the page count,
    /// bits per pixel, horizontal or vertical dpi of the first page), PAGES (zero-based page numbers,
    /// comma-separated; all pages when absent), FORMAT (tif/4 = CCITT group 4, tif = LZW, jpg/quality,
    /// bmp, png, gif; the input's kind when absent), COLORS=1 (black and white), DITHER (non-zero
    /// dithers when reducing colours), RES=XxY (resample to that dpi), ROTATE=90/180/270 (clockwise),
    /// SAVE=1 (append the pages to an existing TIFF OUT).
    /// Returns 0 for a conversion done, the number asked for an info query, and a negative code on
    /// failure: -1 input missing or unreadable, -2 bad command, -3 output not written.
    /// </summary>
    public class ClsTiffDLL50Class
    {
        public const int ERR_INPUT = -1;
        public const int ERR_COMMAND = -2;
        public const int ERR_OUTPUT = -3;

        public int RunTiffDLL(string Command)
        {
            Dictionary<string, string> args = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string part in (Command ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                    args[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim();
            }

            string input, output;
            if (!args.TryGetValue("IN", out input) || !args.TryGetValue("OUT", out output) || output.Length == 0)
                return ERR_COMMAND;
            if (!File.Exists(input))
                return ERR_INPUT;

            List<PageImage> pages;
            try
            {
                switch (output.ToLowerInvariant())
                {
                    case "info_p":
                        return PageImage.PageCount(input);
                    case "info_c":
                        return PageImage.Read(input, 0).BitsPerPixel;
                    case "info_x":
                        return (int)Math.Round(PageImage.Read(input, 0).XResolution);
                    case "info_y":
                        return (int)Math.Round(PageImage.Read(input, 0).YResolution);
                }

                string value;
                pages = new List<PageImage>();
                if (args.TryGetValue("PAGES", out value))
                {
                    foreach (string page in value.Split(','))
                        pages.Add(PageImage.Read(input, Convert.ToInt32(page.Trim())));
                }
                else
                {
                    pages = PageImage.ReadAll(input);
                }
            }
            catch (FormatException)
            {
                return ERR_COMMAND;
            }
            catch
            {
                return ERR_INPUT;
            }

            try
            {
                string format = args.ContainsKey("FORMAT") ? args["FORMAT"].ToLowerInvariant() : (PageImage.IsTiff(input) ? "tif" : Path.GetExtension(input).TrimStart('.').ToLowerInvariant());
                string kind = format.Split('/')[0];
                string option = format.Contains("/") ? format.Substring(format.IndexOf('/') + 1) : "";
                bool dither = args.ContainsKey("DITHER") && args["DITHER"] != "0";

                foreach (PageImage page in pages)
                {
                    if (args.ContainsKey("ROTATE"))
                        page.Rotate(Convert.ToInt32(args["ROTATE"]));
                    if (args.ContainsKey("RES"))
                    {
                        string[] res = args["RES"].ToLowerInvariant().Split('x');
                        page.Resample(Convert.ToSingle(res[0]), Convert.ToSingle(res[res.Length - 1]));
                    }
                    if (args.ContainsKey("COLORS") && args["COLORS"] == "1")
                        page.ToBilevel(dither);
                    // Group 4 holds black and white only.
                    if ((kind == "tif" || kind == "tiff") && option == "4" && !page.IsBilevel)
                        page.ToBilevel(dither);
                }

                switch (kind)
                {
                    case "tif":
                    case "tiff":
                        TiffPageCompression compression = option == "4" || (option == "" && pages.TrueForAll(p => p.IsBilevel)) ? TiffPageCompression.Group4 : TiffPageCompression.Lzw;
                        if (args.ContainsKey("SAVE") && args["SAVE"] == "1" && File.Exists(output))
                        {
                            List<PageImage> all = PageImage.ReadAll(output);
                            all.AddRange(pages);
                            pages = all;
                        }
                        string temp = output + ".part";
                        PageImage.SaveTiff(temp, pages, compression);
                        File.Copy(temp, output, true);
                        File.Delete(temp);
                        break;
                    case "jpg":
                    case "jpeg":
                        pages[0].Save(output, ImageFormat.Jpeg, option.Length > 0 ? Convert.ToInt32(option) : 75);
                        break;
                    case "bmp":
                        pages[0].Save(output, ImageFormat.Bmp, 0);
                        break;
                    case "png":
                        pages[0].Save(output, ImageFormat.Png, 0);
                        break;
                    case "gif":
                        pages[0].Save(output, ImageFormat.Gif, 0);
                        break;
                    default:
                        return ERR_COMMAND;
                }
            }
            catch (FormatException)
            {
                return ERR_COMMAND;
            }
            catch
            {
                return ERR_OUTPUT;
            }
            return 0;
        }
    }
}
