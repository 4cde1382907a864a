/*
 * Lists the barcode types a BarcodeType can name, numbered 1 to 32 without gaps. The first 30
 * carry BCODE_ names, and the last two take the add-on names.
 */
namespace PrisaTix.LorleRo.OCREngine
{
    public enum enBarcodeType
    {
        /// <summary>
        /// Numbering starts at 1, so a zero value such as default(enBarcodeType) matches no named
        /// type.
        /// </summary>
        BCODE_EAN13 = 1,
        BCODE_EAN8 = 2,
        BCODE_EAN_5 = 3,
        BCODE_EAN_2 = 4,
        BCODE_MSI = 5,
        BCODE_MSIPH = 6,
        BCODE_UPCA = 7,
        BCODE_UPCE = 8,
        BCODE_CODABAR = 9,
        BCODE_I2OF5 = 10,
        BCODE_D2OF5 = 11,
        BCODE_CODE_39 = 12,
        BCODE_CODE_39_EXT = 13,
        BCODE_CODE_39_HIBC = 14,
        BCODE_CODE_93 = 15,
        BCODE_CODE_128 = 16,
        BCODE_PDF417 = 17,
        BCODE_POSTNET = 18,
        BCODE_POSTNET_32 = 19,
        BCODE_POSTNET_52 = 20,
        BCODE_POSTNET_62 = 21,
        BCODE_PATCHCODE = 22,
        BCODE_UCC_128 = 23,
        BCODE_UPCE_EXT = 24,
        BCODE_IATA2OF5 = 25,
        BCODE_DATALOGIC2OF5 = 26,
        BCODE_REVERSE2OF5 = 27,
        BCODE_OUT_OF_SPEC_CODE_39 = 28,
        BCODE_OUT_OF_SPEC_CODE_128 = 29,
        BCODE_OUT_OF_SPEC_CODABAR = 30,
        // Names the console and the engine add-ons use for the types that have no BCODE_ name.
        DataMatrix = 31,
        Code128_SC = 32,
    }
}
