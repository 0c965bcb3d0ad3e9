using System.Security.Cryptography;
using System.Text;

namespace Miberia.Common.Utils.EncryptionUtils;

public class AesEncryptionService
{
    /// <summary>
    /// AES uses a 16-byte block, so the IV prepended by Encrypt always occupies exactly this many
    /// leading bytes, and Decrypt splits on it.
    /// </summary>
    private const int AesIvSizeInBytes = 16;

    /// <summary>
    /// Generates a fresh random key through Aes.Create; read it back from AesKey to decrypt later,
    /// since it is not stored anywhere else.
    /// </summary>
    public AesEncryptionService()
    {
        using (Aes aesAlg = Aes.Create())
        {
            AesKey = aesAlg.Key;
        }
    }

    /// <summary>
    /// The key is kept as given; its length must be one AES accepts (16, 24 or 32 bytes) or setting
    /// it on the algorithm throws.
    /// </summary>
    public AesEncryptionService(byte[] aesKey)
    {
        AesKey = aesKey;
    }

    public byte[] AesKey { get; }

    /// <summary>
    /// Encrypts a string using the AES algorithm in CBC mode with PKCS7 padding. The result is returned as a base64 encoded string. The IV is generated and added to the beginning of the encrypted data.
    /// </summary>
    /// <param name="plainText"> The string to encrypt.</param>
    public string Encrypt(string plainText)
    {
        byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
        return Convert.ToBase64String(Encrypt(plainBytes));
    }

    /// <summary>
    /// Encrypts a byte array using the AES algorithm in CBC mode with PKCS7 padding. The result is returned as a byte array. The IV is generated and added to the beginning of the encrypted data.
    /// </summary>
    /// <param name="plainBytes"> The byte array to encrypt.</param>
    public byte[] Encrypt(byte[] plainBytes)
    {
        // A new Aes instance per call gets a fresh random IV, so encrypting the same input twice
        // yields different output.
        using (Aes aesAlgorithm = Aes.Create())
        {
            aesAlgorithm.Key = AesKey;

            var encryptor = aesAlgorithm.CreateEncryptor(aesAlgorithm.Key, aesAlgorithm.IV);

            using (var msEncrypted = new MemoryStream())
            {
                // The writer and crypto stream must be disposed before ToArray so the final padded
                // block is flushed into the memory stream.
                using (var csEncrypted = new CryptoStream(msEncrypted, encryptor, CryptoStreamMode.Write))
                using (var swEncrypted = new StreamWriter(csEncrypted))
                {
                    // The plaintext bytes are base64-encoded before encryption, and Decrypt
                    // reverses this; both sides must keep this extra layer in step.
                    swEncrypted.Write(Convert.ToBase64String(plainBytes));
                }

                var encrypted = msEncrypted.ToArray();
                // Output layout is IV (16 bytes) followed by ciphertext; for example, 3 plain
                // bytes become 4 base64 chars, padded to one 16-byte block, giving 32 bytes in
                // total.
                return ConcatByteArrays(aesAlgorithm.IV, encrypted);
            }
        }
    }

    /// <summary>
    /// Decrypts a base64 encoded string using the AES algorithm in CBC mode with PKCS7 padding. The IV is extracted from the beginning of the encrypted data.
    /// </summary>
    /// <param name="encryptedText">The encrypted text, in base64 encoded format.</param>
    public async Task<string> Decrypt(string encryptedText)
    {
        var bytesToDecrypt = Convert.FromBase64String(encryptedText);
        var decoded = await Decrypt(bytesToDecrypt);
        return Encoding.UTF8.GetString(decoded);
    }

    /// <summary>
    /// Decrypts a byte array using the AES algorithm in CBC mode with PKCS7 padding. The IV is extracted from the beginning of the encrypted data.
    /// </summary>
    /// <param name="encryptedBytes">The byte array to decrypt.</param>
    public async Task<byte[]> Decrypt(byte[] encryptedBytes)
    {
        using (Aes aesAlgorithm = Aes.Create())
        {
            aesAlgorithm.Key = AesKey;

            // Input shorter than 16 bytes gives a negative length here and fails; the IV must come
            // first, matching Encrypt.
            var (iv, cipherText) = SeparateByteArray(encryptedBytes, AesIvSizeInBytes);

            aesAlgorithm.IV = iv;

            var decryptor = aesAlgorithm.CreateDecryptor(aesAlgorithm.Key, aesAlgorithm.IV);

            using (var msDecrypt = new MemoryStream(cipherText))
            {
                using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                {
                    using (var srDecrypt = new StreamReader(csDecrypt))
                    {
                        var decrypted = await srDecrypt.ReadToEndAsync();
                        // The decrypted text is the base64 produced in Encrypt, decoded back to
                        // the original bytes.
                        return Convert.FromBase64String(decrypted);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Splits off the first firstPartLength bytes; byteArray must be at least that long.
    /// </summary>
    private static (byte[] firstPart, byte[] secondPart) SeparateByteArray(byte[] byteArray, int firstPartLength)
    {
        int secondPartLength = byteArray.Length - firstPartLength;
        var firstPart = new byte[firstPartLength];
        var secondPart = new byte[secondPartLength];

        Buffer.BlockCopy(byteArray, 0, firstPart, 0, firstPartLength);
        Buffer.BlockCopy(byteArray, firstPartLength, secondPart, 0, secondPartLength);

        return (firstPart, secondPart);
    }

    /// <summary>
    /// Joins the arrays in argument order; the order decides the layout that SeparateByteArray
    /// later undoes.
    /// </summary>
    private static byte[] ConcatByteArrays(params byte[][] byteArrays)
    {
        var totalLength = byteArrays.Sum(byteArray => byteArray.Length);
        var concatenated = new byte[totalLength];
        var index = 0;
        foreach (var byteArray in byteArrays)
        {
            Buffer.BlockCopy(byteArray, 0, concatenated, index, byteArray.Length);
            index += byteArray.Length;
        }

        return concatenated;
    }
}
