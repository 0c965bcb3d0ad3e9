using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;

namespace Zenletia.VBUC
{
    /// <summary>
    /// Static helpers around RSACryptoServiceProvider: loading keys from CSP blobs, chunked PKCS#1
    /// v1.5 encryption and decryption, and hash-then-sign. Sign and ValidateSign must both use
    /// HASHALG, or no signature will verify.
    /// </summary>
    public static class AsymmetricEncryptor
    {



        private const string HASHALG = "SHA1";
        /// <summary>
        /// Key size for providers created here. Importing a blob replaces the key, so chunk sizes
        /// in BlockEncrypt and BlockDecrypt follow the modulus actually loaded: 256 bytes for a
        /// 2048-bit key.
        /// </summary>
        private const int bitStrength = 2048;

        /// <summary>
        /// Reads an RSA crypto provider with either just public key, or both private and public keys
        /// </summary>
        /// <param name="cspInfo">The Cryptographic provider stored as bytes</param>
        /// <returns>The resulting RSA</returns>
        public static RSACryptoServiceProvider ReadRSAFromCsp(byte[] cspInfo)
        {
            #region Code Hiding

            LicenseValidator.Log("Creating csp");
            CspParameters cp = new CspParameters();
            // Uses the machine-level key container instead of the current user's.
            cp.Flags = CspProviderFlags.UseMachineKeyStore;
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(bitStrength, cp);
            LicenseValidator.Log("Importing csp");
            try
            {
                // The blob decides which keys are present. A public-only blob gives a provider
                // that can encrypt and verify but cannot decrypt or sign.
                rsa.ImportCspBlob(cspInfo);
            }
            catch (Exception e)
            {
                if (e.InnerException != null)
                {
                    LicenseValidator.Log("Inner exception is:\n" + e.InnerException.Message + "Inners sStack is:\n" + e.InnerException.StackTrace +
                        "Inner source is:\n" + e.InnerException.Source);
                }
                LicenseValidator.Log("Exception is:\n" + e.Message + "Stack is:\n" + e.StackTrace + "Source is:\n" + e.Source);
                // Rethrows after logging, so callers see the failure instead of getting a null
                // provider.
                throw e;
            }
            LicenseValidator.Log("Csp correct");

            return rsa;

            #endregion
        }

        /// <summary>
        /// Reads an RSA crypto provider with either just public key, or both private and public keys
        /// </summary>
        /// <param name="keyfile">The file where the crypto provider is stored</param>
        /// <returns>The resulting RSA</returns>
        public static RSACryptoServiceProvider ReadRSAFromFile(string keyfile)
        {
            #region Code Hiding
            RSACryptoServiceProvider rsa = null;

            // A missing file returns null instead of throwing. BlockEncrypt, BlockDecrypt and
            // ValidateSign all treat a null provider as failure.
            if (File.Exists(keyfile))
            {
                Stream stream = new FileStream(keyfile, FileMode.Open);
                MemoryStream buffer = new MemoryStream();
                int bufferSize = 256;
                byte[] cache = new byte[bufferSize];

                // Reads in 256-byte pieces until Read returns 0, because one Read may return fewer
                // bytes than requested.
                int readBytes = stream.Read(cache, 0, bufferSize);
                while (readBytes > 0)
                {
                    buffer.Write(cache, 0, readBytes);
                    readBytes = stream.Read(cache, 0, bufferSize);
                }
                stream.Close();

                byte[] cspInfo = buffer.ToArray();

                rsa = ReadRSAFromCsp(cspInfo);

                buffer.Close();
            }

            return rsa;
            #endregion
        }


        /// <summary>
        /// Generate an RSA Key. Wrapper for the .net class
        /// </summary>
        /// <param name="publicAndPrivateKeys">out Both keys</param>
        /// <param name="justPublicKey">out Public Key</param>
        /// <returns>RSA provider instance ready to be using passed keys</returns>
        public static RSACryptoServiceProvider GenerateRSAKeyPairs(out byte[] publicAndPrivateKeys, out byte[] justPublicKey) 
        {
            #region Code Hiding
            CspParameters cp = new CspParameters();
            cp.Flags = CspProviderFlags.UseMachineKeyStore;

            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(bitStrength, cp);

            publicAndPrivateKeys = rsa.ExportCspBlob(true);
            justPublicKey = rsa.ExportCspBlob(false);	    
	
            return rsa;
            #endregion
        }

        /// <summary>
        /// Encrypts a block of code with an RSA provider in blocks
        /// </summary>
        /// <param name="rsa">The RSA crypto provider instance.</param>
        /// <param name="pbBuffer">The block to encrypt</param>
        /// <returns>The encrypted block</returns>
        public static byte[] BlockEncrypt(RSACryptoServiceProvider rsa, byte[] pbBuffer)
        {
            #region Code Hiding
            if (rsa == null)
            {
                return null;
            }

            MemoryStream msOut = new MemoryStream();
            // PKCS#1 v1.5 padding (fOAEP false) takes 11 bytes per block, so each plaintext chunk
            // is the modulus length minus 11. For a 256-byte modulus that is 245 bytes.
            int buffSize = rsa.ExportParameters(false).Modulus.Length - 11;
            // Ceiling division: 500 bytes in 245-byte chunks gives 3 chunks (245, 245, 10). An
            // empty buffer gives 0 chunks and an empty result.
            int capacity = pbBuffer.Length % buffSize == 0 ? pbBuffer.Length / buffSize : pbBuffer.Length / buffSize + 1;
            int size = 0;
            for (int i = 0; i < capacity; i++)
            {
                int length = i == capacity - 1 ? pbBuffer.Length - i * buffSize : buffSize; 
                byte[] temp = new byte[length];
                Array.Copy(pbBuffer, i * buffSize, temp, 0, length);
                // Each chunk encrypts to exactly one modulus-length block, and BlockDecrypt relies
                // on that to split the ciphertext.
                byte[] result = rsa.Encrypt(temp, false);
                msOut.Write(result, 0, result.Length);
                size += result.Length;
            }
            byte[] pbOut = new byte[size];
            msOut.Seek(0L, SeekOrigin.Begin);
            msOut.Read(pbOut, 0, size);
            return pbOut;
            #endregion
        }

        /// <summary>
        /// Decrypts a block of code with an RSA provider in blocks
        /// </summary>
        /// <param name="rsa">The RSA crypto provider instance.</param>
        /// <param name="pbBuffer">The block to decrypt</param>
        /// <returns>The decrypted block</returns>
        public static byte[] BlockDecrypt(RSACryptoServiceProvider rsa, byte[] pbBuffer)
        {
            #region Code Hiding
            if (rsa == null)
            {
                return null;
            }

            MemoryStream msOut = new MemoryStream();
            // Input must be a whole number of modulus-length blocks, as BlockEncrypt produces. For
            // a 256-byte modulus, 768 bytes decrypt as 3 blocks.
            int buffSize = rsa.ExportParameters(false).Modulus.Length;
            int capacity = pbBuffer.Length % buffSize == 0 ? pbBuffer.Length / buffSize : pbBuffer.Length / buffSize + 1;
            int size = 0;
            for (int i = 0; i < capacity; i++)
            {
                int length = i == capacity - 1 ? pbBuffer.Length - i * buffSize : buffSize;
                byte[] temp = new byte[length];
                Array.Copy(pbBuffer, i * buffSize, temp, 0, length);
                byte[] result = rsa.Decrypt(temp, false);
                msOut.Write(result, 0, result.Length);
                size += result.Length;
            }
            byte[] pbOut = new byte[size];
            msOut.Seek(0L, SeekOrigin.Begin);
            msOut.Read(pbOut, 0, size);
            return pbOut;
            #endregion
        }

        /// <summary>
        /// Creates the Hash of a buffer
        /// Being used for signing purposes, using this algorithm: <see cref="HASHALG"/>
        /// </summary>
        /// <param name="plainBytes">The bytes</param>
        /// <returns>The hash algorithm's hash</returns>
        private static byte[] Hash(byte[] plainBytes)
        {
            #region Code Hiding
            // The algorithm is created by name, and Sign and ValidateSign pass the OID of the same
            // name, so the digest and the declared algorithm always match.
            HashAlgorithm algorithm = HashAlgorithm.Create(HASHALG);
            return algorithm.ComputeHash(plainBytes);
            #endregion

        }

        /// <summary>
        /// Sign a message.
        /// </summary>
        /// <param name="message">Message to hash and sign</param>
        /// <param name="rsa">The rsa crypot provider with private key</param>
        /// <returns>The signature on the Hash algorithms digest data</returns>
        public static byte[] Sign(byte[] message, RSACryptoServiceProvider rsa)
        {
            #region Code Hiding
            // The digest is what gets signed, so ValidateSign must hash exactly the same message
            // bytes.
            byte[] signature = Hash(message);                      
            byte[] hash = rsa.SignHash(signature, CryptoConfig.MapNameToOID(HASHALG));
                        
            return hash;
            #endregion
        }

        /// <summary>
        /// Validates the signature of a message.
        /// </summary>
        /// <param name="message">Message to hash and validate</param>
        /// <param name="sign">The signature to check</param>
        /// <param name="rsa">The rsa crypot provider with the public key</param>
        /// <returns>True if the signature matches the Hash algorithms digest data</returns>
        public static bool ValidateSign(byte[] message, byte[] sign, RSACryptoServiceProvider rsa)
        {
            #region Code Hiding
            // A null provider, for example from a missing key file in ReadRSAFromFile, counts as
            // an invalid signature instead of throwing.
            if (rsa == null)
            {
                return false;
            }

            byte[] signature = Hash(message);

            bool hash = rsa.VerifyHash(signature, CryptoConfig.MapNameToOID(HASHALG), sign);

            return hash;
            #endregion
        }

    }
}
