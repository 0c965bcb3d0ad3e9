/*
 * Decrypts a license blob, locates its key, info and signature sections from a header, checks the
 * signature against a verification key, and turns the info section into a dictionary. The public
 * overloads only differ in where the blob and the verification key come from. Each one ends in the
 * overload that takes bytes and a provider, which holds all the parsing. Logging goes through
 * LicenseValidator.Log at each stage.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Security.Cryptography;

namespace Zenletia.VBUC
{
    public class LicenseReader
    {
        /// <summary>
        /// The verification key here is the base64 CSP blob embedded below. It is imported into a
        /// 2048-bit provider that uses the machine key store, as AsymmetricEncryptor does.
        /// </summary>
        public static Dictionary<string, object> ReadLicense(byte[] licenseBlob)
        {
            #region Code Hiding
            LicenseValidator.Log("Creating rsa crypto provider");

            string keyPublicTransmit = "BgIAAACkAABSU0ExAAgAAAEAAQA/CYNVacpnFW3JZmF+sEzGwIEKo0AuMdJ1pkMXHObtQu47uUZBBsFn/Z2CeoBcEPnjs+yZt2rvCwUX8CBh2b9crrRpO+vm8hThetFFEnQHW4AM/RJh5ZXnpGBZOa19uZArQLJAZXlyd0PB9dW/B2LAd4FGFh+Yxu/B/whwbIIAew/Q0mi7GclK5/xeu7vDkzX67jTXp38XkB3Qtg3awS8IvuygNXgBRiYQK2zy7084qu123va9PIPbbbgSpsfhvtT1py3mk+/mbixB9RMj8987bFsJR0EoqmQgDVKDTRqcv+ub3euKIGC6UblzqxfZy2tHWHtR7OprTbwsfv0JJeXg";

            CspParameters cp = new CspParameters();
            cp.Flags = CspProviderFlags.UseMachineKeyStore;
            RSACryptoServiceProvider rsaForSign = new RSACryptoServiceProvider(2048, cp);
            LicenseValidator.Log("Success creating rsa crypto provider");

            rsaForSign.ImportCspBlob(Convert.FromBase64String(keyPublicTransmit));
            LicenseValidator.Log("Success loading rsa crypto provider");
            LicenseValidator.Log("Starting to read blob");
            return ReadLicense(licenseBlob, rsaForSign);
            #endregion
        }

        /// <summary>
        /// Reads the whole file, then verifies with the embedded key through the byte overload.
        /// </summary>
        public static Dictionary<string, object> ReadLicense(string licenseFile)
        {
            #region Code Hiding
            return ReadLicense(ReadFileToBytes(licenseFile));
            #endregion
        }

        private static byte[] ReadFileToBytes(string licenseFile)
        {
            #region Code Hiding
            // The file is opened read-only with FileShare.Read, so other readers of the same
            // license file are not blocked while it is loaded.
            Stream stream = new FileStream(licenseFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] licenseBlob = StreamExtender.ReadBytesFromStream(stream);
            stream.Close();
            return licenseBlob;
            #endregion
        }

        #region private methods

        /// <summary>
        /// AsymmetricEncryptor.ReadRSAFromFile returns null when the key file does not exist.
        /// ValidateSign then returns false for a null provider, so this call yields null.
        /// </summary>
        public static Dictionary<string, object> ReadLicense(string licenseFile, string rsaKeyFile)
        {
            #region Code Hiding
            RSACryptoServiceProvider rsaForSign = AsymmetricEncryptor.ReadRSAFromFile(rsaKeyFile);

            return ReadLicense(ReadFileToBytes(licenseFile), rsaForSign);
            #endregion
        }

        public static Dictionary<string, object> ReadLicense(byte[] licenseBlob, string rsaKeyFile)
        {
            #region Code Hiding
            RSACryptoServiceProvider rsaForSign = AsymmetricEncryptor.ReadRSAFromFile(rsaKeyFile);

            return ReadLicense(licenseBlob, rsaForSign);
            #endregion
        }

        /// <summary>
        /// Reads a License into a Dictionary of objects
        /// </summary>
        /// <param name="licenseBlob">The encrypted license with all the needed information</param>
        /// <param name="rsaForSign">The RSA crypto provider with the signing key</param>
        /// <returns>A dictionary making the key the name and the value the object. Being a license it would need to be convert to the respective casting</returns>
        public static Dictionary<string, object> ReadLicense(byte[] licenseBlob, RSACryptoServiceProvider rsaForSign)
        {
            #region Code Hiding
            // This stays null unless the signature verifies, so null is the single failure signal
            // to callers.
            Dictionary<string, object> info = null;
            try
            {
                LicenseValidator.Log("Decrypting sym blob");
                // The whole blob is decrypted first, so the header offsets below are positions in
                // the decrypted bytes.
                byte[] clearBlob = LicenseInfo.SymmetricDecrypt(licenseBlob);
                LicenseValidator.Log("Decrypted");

                MemoryStream stream = new MemoryStream(clearBlob);
                BinaryReader reader = new BinaryReader(stream);

                // The header is an Int64 block count, followed by one entry per block of three
                // Int64 values: size, offset, tag.
                long numberOfBlocks = reader.ReadInt64();
                bool isPublicKey = false;
                bool isSignature = false;
                bool isInfo = false;

                long pkOffset = 0;
                long pkSize = 0;

                long sgOffset = 0;
                long sgSize = 0;

                long infoOffset = 0;
                long infoSize = 0;


                for (int i = 0; i < numberOfBlocks; i++)
                {
                    long size = reader.ReadInt64();
                    long offset = reader.ReadInt64();
                    // 0x0100 is the tag of the csp element = 256.
                    //And 0x1000 is the tag of the info element = 4096.
                    long tag = reader.ReadInt64();
                    // Unknown tags are skipped. If a tag repeats, the last entry wins, because
                    // each match overwrites the stored size and offset.
                    if (tag == LicenseInfo.LIC)
                    {
                        isInfo = true;
                        infoSize = size;
                        infoOffset = offset;

                    }
                    else if (tag == LicenseInfo.SGN)
                    {
                        isSignature = true;
                        sgSize = size;
                        sgOffset = offset;
                    }
                    else if (tag == LicenseInfo.CSP)
                    {
                        isPublicKey = true;
                        pkSize = size;
                        pkOffset = offset;
                    }
                }
                LicenseValidator.Log("Blocks were read");

                byte[] signature = null;
                byte[] encInfo = null;
                byte[] publicKey = null;

                // Each section found is read by seeking to its absolute offset. A missing section
                // leaves its array null.
                if (isPublicKey)
                {
                    stream.Seek(pkOffset, SeekOrigin.Begin);
                    publicKey = StreamExtender.ReadBytesFromStream(stream, pkSize);
                }


                if (isInfo)
                {
                    stream.Seek(infoOffset, SeekOrigin.Begin);
                    encInfo = StreamExtender.ReadBytesFromStream(stream, infoSize);
                }
                if (isSignature)
                {
                    stream.Seek(sgOffset, SeekOrigin.Begin);
                    signature = StreamExtender.ReadBytesFromStream(stream, sgSize);
                }

                stream.Seek(0, SeekOrigin.Begin);
                // The signed region runs from byte 0 for pkOffset + pkSize + infoSize bytes. This
                // covers the header and assumes the info section sits right after the key. For
                // example, pkOffset 100, pkSize 600 and infoSize 300 give the first 1000 bytes.
                byte[] info2Sign = StreamExtender.ReadBytesFromStream(stream, pkOffset + pkSize + infoSize);

                stream.Close();


                LicenseValidator.Log("Reading signature");

                // The key stored inside the license is the one that decrypts the info section.
                // rsaForSign only checks the signature.
                RSACryptoServiceProvider rsa = AsymmetricEncryptor.ReadRSAFromCsp(publicKey);
                LicenseValidator.Log("RSA Ok");

                bool validSignature = AsymmetricEncryptor.ValidateSign(info2Sign, signature, rsaForSign);

                if (validSignature)
                {
                    LicenseValidator.Log("Confirmed signature");
                    // The info section is split into modulus-sized chunks, and each chunk is
                    // decrypted separately by BlockDecrypt.
                    byte[] binaryInfo = AsymmetricEncryptor.BlockDecrypt(rsa, encInfo);
                    LicenseValidator.Log("Decrypted info correctly");

                    MemoryStream ms = new MemoryStream(binaryInfo);
                    BinaryFormatter bf = new BinaryFormatter();
                    object obj = bf.Deserialize(ms);
                    // The cast throws if the serialized object is not a Dictionary<string,
                    // object>. That exception is caught below, and null is returned.
                    info = (Dictionary<string, object>)obj;
                    LicenseValidator.Log("Info confirmed");
                    // info is already assigned at this point. If the dictionary already has an
                    // "RSA" key, Add throws, and the dictionary is returned without the provider.
                    info.Add("RSA", rsa);
                }

            }
            catch (Exception e)
            {
                // Every failure is only logged here, whether it comes from decryption, a short
                // header, a bad offset or deserialization. The caller just sees null.
                LicenseValidator.Log("Exception occurred:" + e.Message);
            }

            return info;

            #endregion
        }
        #endregion
    }
}
