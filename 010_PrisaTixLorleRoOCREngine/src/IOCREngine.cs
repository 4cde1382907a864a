/*
 * Defines the abstract contract an OCR engine subclass fills in: it recognizes image files into
 * output files, reads barcodes, detects orientation and reports supported languages and layouts,
 * along with the progress event data and the barcode option object it takes. Subclasses report
 * progress through OnOCRProgress, which forwards the arguments to OCRProgress subscribers. The
 * base class never reads Enabled itself.
 */
using System;
using System.Collections.ObjectModel;

namespace PrisaTix.LorleRo.OCREngine
{
    public class OCRProgressEventArgs : EventArgs
    {
        private string mstrDescription = "";
        private readonly int miProgressPercentage;
        private readonly Collection<string> mcolRelatedImage;
        public string Description { get { return mstrDescription; } }
        public int ProgressPercentage { get { return miProgressPercentage; } }
        /// <summary>
        /// Returns the collection given to the constructor, not a copy, so a subscriber that edits
        /// it changes the caller's collection; it is null if null was passed.
        /// </summary>
        public Collection<string> RelatedImages { get { return mcolRelatedImage; } }
        public OCRProgressEventArgs(int ProgressPercentage, string Description, Collection<string> RelatedImages)
        {
            miProgressPercentage = ProgressPercentage;
            mstrDescription = Description;
            mcolRelatedImage = RelatedImages;
        }
    }
    public abstract class IOCREngine
    {
        #region "Events"
        public event OCRProgressEventHandler OCRProgress;
        #endregion
        #region "Methods"
        protected IOCREngine()
        {
        }

        /// <summary>
        /// The sender argument is ignored: subscribers always receive this engine as sender,
        /// whatever a subclass passes.
        /// </summary>
        protected virtual void OnOCRProgress(object sender, OCRProgressEventArgs e)
	    {
            // With no subscribers the event field is null, and invoking it would throw
            // NullReferenceException, so the raise is skipped.
            if (OCRProgress != null) 
            {
                OCRProgress(this, e);
            }
	    }
        public abstract enRotation DetectOrientation(string InputImage);
        public abstract bool Initialize();
        public abstract bool ModuleEnabled(enOutputFormat OutputFormat);
        public abstract Collection<string> RecognizeBarcode(string InputImage, Collection<BarcodeType> BarcodeTypes, int Quality, int MinLength, int MaxLength, enOCRTextLayout Layout);
        public abstract bool RecognizeImage(Collection<string> ImageFiles, Collection<string> OutputFiles, Collection<enOCRLanguage> Languages, enOutputFormat OutputFormat, enOCRTextLayout TextLayout);
        public abstract Collection<enOCRLanguage> SupportedLanguages(enOutputFormat OutputFormat);
        public abstract Collection<enOCRTextLayout> SupportedTextLayouts();
        public abstract bool Terminate();
        #endregion
        #region "Fields"
        private bool mbEnabled;
        #endregion
        #region "Properties"
        public bool Enabled
        {
            get { return mbEnabled; }
            set { mbEnabled = value; }
        }
        #endregion
    }
    public class BarcodeType
    {
        /// <summary>
        /// A new BarcodeType names EAN-13 with Checksum false until set.
        /// </summary>
        private enBarcodeType mobjTypeName = enBarcodeType.BCODE_EAN13;
        private bool mbChecksum;

        public bool Checksum
        {
            get { return mbChecksum; }
            set { mbChecksum = value; }
        }
        public enBarcodeType TypeName
        {
            get { return mobjTypeName; }
            set { mobjTypeName = value; }
        }
    }
}
