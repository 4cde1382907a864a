/*
 * Declares the managed enums and structs that the ebCryptLib COM interfaces use for parameters and
 * callbacks: algorithm and mode choices, key-generation progress events, export and wipe options,
 * stream modes, and the layout of a SAFEARRAY header with its bounds. Each enum crosses the
 * boundary as its plain integer value, so a member can be renamed safely but renumbering it
 * changes what the native side receives. None of these types hold state or need calls in any
 * order.
 */
namespace ebCryptLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Values are grouped by cipher in blocks of 16: IDEA 1–4, Blowfish 16–19, CAST5 32–35, the DES
    /// family 49–60, Twofish 64–66, Rijndael 80–88, Serpent 96–104, with RC4 alone at 257. The mode
    /// order differs between blocks (IDEA runs ECB, CFB, OFB, CBC while Twofish runs CBC, ECB,
    /// CFB), so a mode cannot be found by adding a fixed offset to a block base.
    /// </summary>
    public enum tagEB_CRYPT_CIPHER_ALGORITHM
    {
        
        /// <summary>
        /// NONE is 0, which is also what an unassigned field of this enum type holds.
        /// </summary>
        EB_CRYPT_CIPHER_ALGORITHM_NONE = 0,
        
        EB_CRYPT_CIPHER_ALGORITHM_IDEA_ECB = 1,
        
        EB_CRYPT_CIPHER_ALGORITHM_IDEA_CFB = 2,
        
        EB_CRYPT_CIPHER_ALGORITHM_IDEA_OFB = 3,
        
        EB_CRYPT_CIPHER_ALGORITHM_IDEA_CBC = 4,
        
        EB_CRYPT_CIPHER_ALGORITHM_BLOWFISH_ECB = 16,
        
        EB_CRYPT_CIPHER_ALGORITHM_BLOWFISH_CFB = 17,
        
        EB_CRYPT_CIPHER_ALGORITHM_BLOWFISH_OFB = 18,
        
        EB_CRYPT_CIPHER_ALGORITHM_BLOWFISH_CBC = 19,
        
        EB_CRYPT_CIPHER_ALGORITHM_CAST5_ECB = 32,
        
        EB_CRYPT_CIPHER_ALGORITHM_CAST5_CFB = 33,
        
        EB_CRYPT_CIPHER_ALGORITHM_CAST5_OFB = 34,
        
        EB_CRYPT_CIPHER_ALGORITHM_CAST5_CBC = 35,
        
        EB_CRYPT_CIPHER_ALGORITHM_DES_ECB = 49,
        
        EB_CRYPT_CIPHER_ALGORITHM_DES_CFB = 50,
        
        EB_CRYPT_CIPHER_ALGORITHM_DES_OFB = 51,
        
        EB_CRYPT_CIPHER_ALGORITHM_DES_CBC = 52,
        
        EB_CRYPT_CIPHER_ALGORITHM_DES3_ECB = 53,
        
        EB_CRYPT_CIPHER_ALGORITHM_DES3_CFB = 54,
        
        EB_CRYPT_CIPHER_ALGORITHM_DES3_OFB = 55,
        
        EB_CRYPT_CIPHER_ALGORITHM_DES3_CBC = 56,
        
        EB_CRYPT_CIPHER_ALGORITHM_DESE_ECB = 57,
        
        EB_CRYPT_CIPHER_ALGORITHM_DESE_CFB = 58,
        
        EB_CRYPT_CIPHER_ALGORITHM_DESE_OFB = 59,
        
        EB_CRYPT_CIPHER_ALGORITHM_DESE_CBC = 60,
        
        EB_CRYPT_CIPHER_ALGORITHM_TWOFISH_CBC = 64,
        
        EB_CRYPT_CIPHER_ALGORITHM_TWOFISH_ECB = 65,
        
        /// <summary>
        /// 0x0040 is TypeLibVarFlags.FHidden, so this member and the other CFB members carrying it
        /// are hidden from type-library browsers yet remain valid values.
        /// </summary>
        [TypeLibVar(((short)(0x0040)))]
        EB_CRYPT_CIPHER_ALGORITHM_TWOFISH_CFB = 66,
        
        /// <summary>
        /// Rijndael and Serpent use three members per key size, 256 then 192 then 128 bits, each
        /// ordered CBC, ECB, CFB; for example 86 is Rijndael CBC 128, which is 80 + 2 × 3.
        /// </summary>
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_CBC_256 = 80,
        
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_ECB_256 = 81,
        
        [TypeLibVar(((short)(0x0040)))]
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_CFB_256 = 82,
        
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_CBC_192 = 83,
        
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_ECB_192 = 84,
        
        [TypeLibVar(((short)(0x0040)))]
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_CFB_192 = 85,
        
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_CBC_128 = 86,
        
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_ECB_128 = 87,
        
        [TypeLibVar(((short)(0x0040)))]
        EB_CRYPT_CIPHER_ALGORITHM_RIJNDAEL_CFB_128 = 88,
        
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_CBC_256 = 96,
        
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_ECB_256 = 97,
        
        [TypeLibVar(((short)(0x0040)))]
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_CFB_256 = 98,
        
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_CBC_192 = 99,
        
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_ECB_192 = 100,
        
        [TypeLibVar(((short)(0x0040)))]
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_CFB_192 = 101,
        
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_CBC_128 = 102,
        
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_ECB_128 = 103,
        
        [TypeLibVar(((short)(0x0040)))]
        EB_CRYPT_CIPHER_ALGORITHM_SERPENT_CFB_128 = 104,
        
        EB_CRYPT_CIPHER_ALGORITHM_RC4 = 257,
    }
    
    /// <summary>
    /// Each member's value equals the generator number it names, so a cast to int yields 2 or 5
    /// directly.
    /// </summary>
    public enum tagEB_CRYPT_DH_GENERATOR
    {
        
        EB_CRYPT_DH_GENERATOR_2 = 2,
        
        EB_CRYPT_DH_GENERATOR_5 = 5,
    }
    
    /// <summary>
    /// The event enums here and below number their members 0 to 3 in sequence, so an int received
    /// in a progress callback casts straight to them.
    /// </summary>
    public enum tagEB_CRYPT_DH_KEY_GEN_EVENT
    {
        
        EB_CRYPT_DH_KEY_GEN_EVENT_CANDIDATE = 0,
        
        EB_CRYPT_DH_KEY_GEN_EVENT_CANDIDATE_PASSED = 1,
        
        EB_CRYPT_DH_KEY_GEN_EVENT_CANDIDATE_REJECT = 2,
        
        EB_CRYPT_DH_KEY_GEN_EVENT_CANDIDATE_ACCEPT = 3,
    }
    
    public enum tagEB_CRYPT_DSA_KEY_GEN_EVENT
    {
        
        EB_CRYPT_DSA_KEY_GEN_EVENT_NEW_ITERATION = 0,
        
        EB_CRYPT_DSA_KEY_GEN_EVENT_PRIME_FOUND = 1,
        
        EB_CRYPT_DSA_KEY_GEN_EVENT_Q_GENERATED = 2,
        
        EB_CRYPT_DSA_KEY_GEN_EVENT_P_GENERATED = 3,
    }
    
    public enum tagEB_CRYPT_EXPORT_FORMAT
    {
        
        EB_CRYPT_EXPORT_FORMAT_PEM = 0,
        
        EB_CRYPT_EXPORT_FORMAT_DER = 1,
        
        EB_CRYPT_EXPORT_FORMAT_PKCS8 = 2,
    }
    
    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no member and must not be passed as a
    /// wipe method.
    /// </summary>
    public enum tagEB_CRYPT_FILE_WIPE_METHOD
    {
        
        EB_CRYPT_FILE_WIPE_METHOD_ZERO = 1,
        
        EB_CRYPT_FILE_WIPE_METHOD_TOGGLE = 2,
        
        EB_CRYPT_FILE_WIPE_METHOD_DOD = 3,
        
        EB_CRYPT_FILE_WIPE_METHOD_GUTMANN = 4,
        
        EB_CRYPT_FILE_WIPE_METHOD_PATTERN = 5,
    }
    
    public enum tagEB_CRYPT_HASH_ALGORITHM
    {
        
        /// <summary>
        /// NONE is 0, so a default-initialized hash setting means no hash is selected.
        /// </summary>
        EB_CRYPT_HASH_ALGORITHM_NONE = 0,
        
        EB_CRYPT_HASH_ALGORITHM_SHA1 = 1,
        
        EB_CRYPT_HASH_ALGORITHM_RIPEMD160 = 2,
        
        EB_CRYPT_HASH_ALGORITHM_MD5 = 3,
        
        EB_CRYPT_HASH_ALGORITHM_MD2 = 4,
    }
    
    /// <summary>
    /// Values skip from 6 to 17, so the schemes do not form one contiguous range for validation.
    /// </summary>
    public enum tagEB_CRYPT_PBE_SCHEMA
    {
        
        EB_CRYPT_PBE_MD2_DES_CBC = 1,
        
        EB_CRYPT_PBE_MD5_DES_CBC = 2,
        
        EB_CRYPT_PBE_MD2_RC2_CBC = 3,
        
        EB_CRYPT_PBE_MD5_RC2_CBC = 4,
        
        EB_CRYPT_PBE_SHA1_DES_CBC = 5,
        
        EB_CRYPT_PBE_SHA1_RC2_CBC = 6,
        
        EB_CRYPT_PBE_SHA1_128BIT_RC4 = 17,
        
        EB_CRYPT_PBE_SHA1_40BIT_RC4 = 18,
        
        EB_CRYPT_PBE_SHA1_3KEY_3DES_CBC = 19,
        
        EB_CRYPT_PBE_SHA1_2KEY_3DES_CBC = 20,
        
        EB_CRYPT_PBE_SHA1_128BIT_RC2 = 21,
        
        EB_CRYPT_PBE_SHA1_40BIT_RC2 = 22,
    }
    
    /// <summary>
    /// Each member equals the public exponent itself; 65537 is 0x10001, the hex form the member
    /// name spells.
    /// </summary>
    public enum tagEB_CRYPT_RSA_KEY_EXPONENT
    {
        
        EB_CRYPT_RSA_KEY_EXPONENT_3 = 3,
        
        EB_CRYPT_RSA_KEY_EXPONENT_10001 = 65537,
    }
    
    public enum tagEB_CRYPT_RSA_KEY_GEN_EVENT
    {
        
        EB_CRYPT_RSA_KEY_GEN_EVENT_NEW_ITERATION = 0,
        
        EB_CRYPT_RSA_KEY_GEN_EVENT_PRIME_FOUND = 1,
        
        EB_CRYPT_RSA_KEY_GEN_EVENT_PRIME_REJECTED = 2,
        
        EB_CRYPT_RSA_KEY_GEN_EVENT_PRIME_ACCEPTED = 3,
    }
    
    /// <summary>
    /// Padding choices start at 1, so 0 is not a valid padding value.
    /// </summary>
    public enum tagEB_CRYPT_RSA_PADDING
    {
        
        EB_CRYPT_RSA_PAD_PKCS1 = 1,
        
        EB_CRYPT_RSA_PAD_SSLV23 = 2,
        
        EB_CRYPT_RSA_PAD_NONE = 3,
        
        EB_CRYPT_RSA_PAD_PKCS1_OAEP = 4,
    }
    
    public enum tagEB_CRYPT_RSA_SIGN_ALGORITHM
    {
        
        EB_CRYPT_RSA_SIGN_ALGORITHM_MD2 = 7,
        
        EB_CRYPT_RSA_SIGN_ALGORITHM_MD5 = 8,
        
        EB_CRYPT_RSA_SIGN_ALGORITHM_SHA1 = 42,
    }
    
    /// <summary>
    /// Read is 1 and write is 5, so the two modes are not adjacent and cannot be checked as a
    /// range.
    /// </summary>
    public enum tagEB_CRYPT_STREAM_MODE
    {
        
        EB_CRYPT_STREAM_MODE_READ = 1,
        
        EB_CRYPT_STREAM_MODE_WRITE = 5,
    }
    
    /// <summary>
    /// Four-byte packed sequential mirror of the SAFEARRAY header: dimension count, feature flags,
    /// element size in bytes, lock count, then a pointer to the element data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [ComConversionLoss()]
    public struct tagSAFEARRAY
    {
        
        public ushort cDims;
        
        public ushort fFeatures;
        
        public uint cbElements;
        
        public uint cLocks;
        
        public System.IntPtr pvData;
        
        /// <summary>
        /// ComConversionLoss marks that this managed field cannot express the native type fully, so
        /// rgsabound is only a raw pointer and any bounds must be marshaled from it as
        /// tagSAFEARRAYBOUND entries.
        /// </summary>
        [ComConversionLoss()]
        public System.IntPtr rgsabound;
    }
    
    /// <summary>
    /// Bounds of one dimension: with cElements 10 and lLbound 1 the valid indices run from 1 to 10,
    /// that is lLbound to lLbound + cElements − 1; lLbound is signed, so a lower bound may be
    /// negative.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tagSAFEARRAYBOUND
    {
        
        public uint cElements;
        
        public int lLbound;
    }
}
