namespace PrisaTix.LorleRo.OCREngine
{
    public enum enOCRLanguage
    {
        /// <summary>
        /// The OCR_LANGUAGE_* values run from 0 to 13 without gaps; keep them fixed if they are stored as integers.
        /// </summary>
        OCR_LANGUAGE_ENGLISH = 0,
        OCR_LANGUAGE_TRADITIONAL_CHINESE = 1,
        OCR_LANGUAGE_SIMPLIFIED_CHINESE = 2,
        OCR_LANGUAGE_FRENCH = 3,
        OCR_LANGUAGE_GERMAN = 4,
        OCR_LANGUAGE_SPANISH = 5,
        OCR_LANGUAGE_PORTUGUESE = 6,
        OCR_LANGUAGE_ITALIAN = 7,
        OCR_LANGUAGE_RUSSIAN = 8,
        OCR_LANGUAGE_LATIN = 9,
        OCR_LANGUAGE_JAPANESE = 10,
        OCR_LANGUAGE_KOREAN = 11,
        OCR_LANGUAGE_BRAZILIAN = 12,
        /// <summary>
        /// Selects every language, so it is not one language like the others.
        /// </summary>
        OCR_LANGUAGE_ALL = 13,
        // Names the console and the engine add-ons use: the same languages keep the numbers above; the
        // rest follow on.
        English = OCR_LANGUAGE_ENGLISH,
        ChineseTraditional = OCR_LANGUAGE_TRADITIONAL_CHINESE,
        ChineseSimplified = OCR_LANGUAGE_SIMPLIFIED_CHINESE,
        French = OCR_LANGUAGE_FRENCH,
        German = OCR_LANGUAGE_GERMAN,
        Spanish = OCR_LANGUAGE_SPANISH,
        Portuguese = OCR_LANGUAGE_PORTUGUESE,
        Italian = OCR_LANGUAGE_ITALIAN,
        Japanese = OCR_LANGUAGE_JAPANESE,
        Korean = OCR_LANGUAGE_KOREAN,
        /// <summary>
        /// The engine's own default language; the console always accepts it.
        /// </summary>
        Default = 14,
        ChinesePuTongHua = 15,
        Dutch = 16,
        Greek = 17,
    }
}
