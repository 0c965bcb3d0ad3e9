using System;
using System.IO;

namespace Miberia.Common.Utils.EncryptionUtils;

/// <summary>
/// Every write call becomes its own encrypted block ending in '~', so the number of blocks follows
/// the number of calls, not the text length.
/// </summary>
public class EncryptedStreamWriter : StreamWriter
{
    /// <summary>
    /// This character is used to separate the encrypted blocks in the file. The encrypted blocks are read separately and then concatenated to form the original file content.
    /// </summary>
    private const char BlockSeparator = '~';

    /// <summary>
    /// The cryptography service used to encrypt the blocks of text.
    /// </summary>
    private readonly AesEncryptionService encryptionService;

    /// <summary>
    /// The AES key used for encrypting the blocks of text.
    /// </summary>
    public byte[] AesKey => encryptionService.AesKey;

    /// <summary>
    /// Creates a new instance of the EncryptedStreamWriter class.
    /// </summary>
    public EncryptedStreamWriter(string path, byte[] aesKey) : base(path) =>
        encryptionService = new AesEncryptionService(aesKey);

    /// <summary>
    /// Creates a new instance of the EncryptedStreamWriter class.
    /// </summary>
    public EncryptedStreamWriter(string path, string base64AesKey) : this(path, Convert.FromBase64String(base64AesKey))
    {
    }

    /// <summary>
    /// Encrypts and writes the provided string to the file.
    /// </summary>
    public override void Write(string? value) =>
        base.Write(Encrypt(value));

    /// <summary>
    /// Encrypts a new block of text and writes it to the file.
    /// </summary>
    public override void WriteLine(string? value) =>
        base.Write(Encrypt(value) + NewLine);

    /// <summary>
    /// Encrypts a new block of text and writes it to the file.
    /// </summary>
    public override void Write(char value) =>
        base.Write(Encrypt(value.ToString()));

    /// <summary>
    /// Encrypts a new block of text and writes it to the file.
    /// </summary>
    public override void Write(char[] buffer)
    {
        if (buffer != null)
        {
            // A null array writes nothing at all, not even an empty block.
            base.Write(Encrypt(new string(buffer)));
        }
    }

    /// <summary>
    /// Encrypts a new block of text and writes it to the file.
    /// </summary>
    public override void Write(char[] buffer, int index, int count)
    {
        // Copies the range into a new array; index plus count must stay within the buffer or the
        // range throws.
        var chars = buffer.Skip(index).Take(count).ToArray();
        Write(chars);
    }

    /// <summary>
    /// Encrypts a new block of text and writes it to the file.
    /// </summary>
    public async Task WriteAsync(ReadOnlyMemory<char> buffer, CancellationToken cancellationToken = new())
    {
        string content = buffer.ToString();
        // The cancellation token is not passed on to the string write.
        await WriteAsync(content);
    }

    /// <summary>
    /// Encrypts the provided string to a new block of text.
    /// </summary>
    protected virtual string Encrypt(string? original)
    {
        // Null produces no output, while an empty string still yields an IV, a padded block and a
        // separator.
        if (original == null)
        {
            return string.Empty;
        }

        // The separator is safe to use because base64 never contains '~'.
        return encryptionService.Encrypt(original) + BlockSeparator;
    }
}
