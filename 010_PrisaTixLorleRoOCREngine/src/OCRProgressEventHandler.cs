/*
 * Handler signature for OCRProgress, which passes the raising engine as sender.
 */
namespace PrisaTix.LorleRo.OCREngine
{
    public delegate void OCRProgressEventHandler(object sender, OCRProgressEventArgs e);
}
