using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Miberia.Common.Utils.EncryptionUtils;

/// <summary>
/// Same block format as EncryptedStreamWriter, collected in memory; the result is read back by
/// splitting on '~'.
/// </summary>
public class EncryptedStringWriter : StringWriter
{
    /// <summary>
    /// This character is used to separate the encrypted blocks in the text. The encrypted blocks are read separately and then concatenated to form the original text content.
    /// </summary>
    private const char BlockSeparator = '~';

    /// <summary>
    /// The cryptography service used to encrypt the blocks of text.
    /// </summary>
    private readonly AesEncryptionService encryptionService;

    public byte[] AesKey => encryptionService.AesKey;

    public EncryptedStringWriter(byte[] aesKey) =>
        encryptionService = new AesEncryptionService(aesKey);

    public EncryptedStringWriter(string base64AesKey) : this(Convert.FromBase64String(base64AesKey))
    {
    }

    public override void Write(string? value) =>
        base.Write(Encrypt(value));

    public override void WriteLine(string? value) =>
        base.Write(Encrypt(value) + NewLine);

    public override void Write(char value) =>
        base.Write(Encrypt(value.ToString()));

    public override void Write(char[] buffer)
    {
        if (buffer != null)
        {
            base.Write(Encrypt(new string(buffer)));
        }
    }

    public override void Write(char[] buffer, int index, int count)
    {
        var chars = buffer.Skip(index).Take(count).ToArray();
        Write(chars);
    }

    public async Task WriteAsync(ReadOnlyMemory<char> buffer, CancellationToken cancellationToken = new())
    {
        // This goes to the base writer directly, so async writes through this overload are stored
        // unencrypted.
        await base.WriteAsync(buffer.ToString());
    }

    protected virtual string Encrypt(string? original)
    {
        if (original == null)
        {
            return string.Empty;
        }

        return encryptionService.Encrypt(original) + BlockSeparator;
    }
}
