/*
 * Groups four integer fields into one record visible only within the assembly.
 */
namespace Dorraria.Dortenia.Utilities.ImageLibrary
{
    internal class clsField
    {
        internal int iFieldType;
        internal int iTag;
        internal long lCount;
        internal long lValueOffset;
    }
}
