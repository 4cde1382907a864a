/*
 * Declares a TIF helper whose CombineFile returns false and whose RenderPage returns null for any
 * arguments.
 */
using System.Drawing;

namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
    public class UtilityTIF
    {
        public bool CombineFile(string[] InputFilenames, string OutputFilename)
        {
            return false;
        }

        public System.Drawing.Image RenderPage(string Filename, int PageIndex)
        {
            return null;
        }
    }
}
