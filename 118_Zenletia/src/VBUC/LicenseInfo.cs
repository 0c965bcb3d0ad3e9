using System.Security.Cryptography;

namespace Zenletia.VBUC
{
    /// <summary>
    /// Class showing the installation license seed values.
    /// </summary>
    public static class LicenseInfo
    {
        /// <summary>
        /// Includes public and private Key
        /// </summary>
        public const long CSP = 0x0100L;

        /// <summary>
        /// Includes Licensable values e.g. Lines of Code
        /// </summary>
        public const long LIC = 0x1000L;

        /// <summary>
        /// Includes the signature
        /// </summary>
        public const long SGN = 0x010000L;

        #region Key Generation Code
        /// <summary>
        /// Encrypts plain text with a symmetric key
        /// </summary>
        /// <param name="plain">The plain text</param>
        /// <returns>The cypher text</returns>
        public static byte[] SymmetricEncrypt(byte[] plain)
        {            
            // A fresh encryptor is built per call from CreateEncryptor, so encryption and
            // decryption always use the same key and IV.
            SymmetricEncryptor symm = CreateEncryptor();

            return symm.Encrypt(plain);
        }

        /// <summary>
        /// Decrypts plain text with a symmetric key
        /// </summary>
        /// <param name="cypher">The cypher text</param>
        /// <returns>The plain text</returns>
        public static byte[] SymmetricDecrypt(byte[] cypher)
        {
            SymmetricEncryptor symm = CreateEncryptor();

            return symm.Decrypt(cypher);
        }
        #endregion

        #region Serialization Code        
        /// <summary>
        /// This is the only source of the key and IV for both directions. Changing either makes
        /// previously written license blobs undecryptable, because LicenseReader decrypts every
        /// blob with it first.
        /// </summary>
        private static SymmetricEncryptor CreateEncryptor()
        {
            byte[] rgbKey = new byte[] {
                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
                };
            byte[] rgbIV = new byte[] {
                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
                };

            SymmetricEncryptor symm = new SymmetricEncryptor(rgbKey, rgbIV);

            return symm; 
        }
        #endregion
    }    
}
