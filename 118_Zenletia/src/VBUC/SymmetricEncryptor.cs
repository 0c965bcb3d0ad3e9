using System;
using System.IO;
using System.Security.Cryptography;

namespace Zenletia.VBUC
{
    public class SymmetricEncryptor : IDisposable
    {
        RijndaelManaged algorithm;
        
        // Definition of Cipher method and PaddingMode
        static CipherMode mode = CipherMode.CBC;
        /// <summary>
        /// PKCS7 always adds padding, so encrypted output is the input rounded up to the next whole
        /// 16-byte block: 20 bytes become 32, 16 become 32, and empty input becomes 16.
        /// </summary>
        static PaddingMode padding = PaddingMode.PKCS7;

        // Constructor
        public SymmetricEncryptor(byte[] key, byte[] iv) 
        {
            // Create an instance of the component RijndaelManaged
            algorithm = new RijndaelManaged();
            // Assign CipherMode to the Algorithm
            algorithm.Mode = mode;
            // Assign PaddingMode to the Algorithm
            algorithm.Padding = padding;
            // Assign the key and the IV to the algorithm
            algorithm.Key = key;
            // The key must be 16, 24 or 32 bytes and the IV 16 bytes, or these setters throw.
            // Every later call reuses them.
            algorithm.IV = iv;
        }

        // Encrypt method receives as a parameter a flow of plain bytes
        public byte[] Encrypt(byte[] plainBytes) 
        {
            // Declaration and instance of the Flow that we're going to save the encrypted bytes
            MemoryStream ms = new MemoryStream();
            // Declaration and instance of the Flow to store the bytes encrypted
            CryptoStream encryptor = new CryptoStream(ms, algorithm.CreateEncryptor(), CryptoStreamMode.Write);
            // Write the flow of bytes to to be encrypted in the flow storing the bytes encrypted
            encryptor.Write(plainBytes, 0, plainBytes.Length);
            // Close the CryptoStream object
            encryptor.Close();
            // Declaration and instance of the byte array to store the encrypted bytes
            byte[] encryptedBytes = ms.ToArray();
            // Close the MemoryStream
            ms.Close();
            // return the encrypted bytes to be stored in the Flow
            return encryptedBytes;
        }

        // Decrypt Method takes as the parameters a flow of encrypted Bytes
        public byte[] Decrypt(byte[] cipherBytes) 
        {
            // Declaration and instance of the stream that will store the encrypted bytes.
            MemoryStream ms = new MemoryStream(cipherBytes);
            CryptoStream decryptor = new CryptoStream(ms, algorithm.CreateDecryptor(), CryptoStreamMode.Read);
            // Declaration and instance of the streams to store a fragment of the decrypted bytes.
            MemoryStream msd = new MemoryStream();
            while (true) 
            {
                byte[] bytes = new byte[256];
                // Read can return fewer than 256 bytes before the end, so only a count of 0 ends
                // the loop. The decryptor strips the PKCS7 padding, and a wrong key, IV or damaged
                // input shows up as a CryptographicException here.
                int count = decryptor.Read(bytes, 0, 256);
                if (count == 0)
                    break;
                msd.Write(bytes, 0, count);
            }
            decryptor.Close();
            ms.Close();
            // Declaration and instance of the byte array to store the decrypted bytes
            byte[] decryptedBytes = msd.ToArray();
            msd.Close();
            // return the decrypted bytes to be stored in the Flow
            return decryptedBytes;
        }
        
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clear releases the algorithm and its key, so this instance must not be used
                // after Dispose.
                algorithm.Clear();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

    }
}
