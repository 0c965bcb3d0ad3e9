using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Threading.Tasks;

namespace Miberia.Common.Utils.EncryptionUtils;

/// <summary>
/// Reads text written by the encrypted writers: base64 ciphertext blocks each ending in '~',
/// possibly spread over or sharing lines.
/// </summary>
public sealed class EncryptedStreamReader : IDisposable
{
    /// <summary>
    /// This character is used to separate the encrypted blocks in the file. The encrypted blocks are read separately and then concatenated to form the original file content.
    /// </summary>
    private const char BlockSeparator = '~';

    /// <summary>
    /// The internal reader used to read the encrypted file. The reader is used to read the encrypted blocks in the file.
    /// </summary>
    private readonly StreamReader internalReader;

    private readonly AesEncryptionService cryptographyService;
    private string buffer;

    /// <summary>
    /// The key must be the same one the writer used.
    /// </summary>
    public EncryptedStreamReader(string filePath, byte[] aesKey)
    {
        internalReader = new StreamReader(filePath);
        cryptographyService = new AesEncryptionService(aesKey);
        buffer = string.Empty;
    }

    public EncryptedStreamReader(string filePath, string base64EncodedAesKey)
    : this(filePath, Convert.FromBase64String(base64EncodedAesKey))
    {
    }

    /// <summary>
    /// Reads all the text from the file. The text is read in blocks and decrypted. The decrypted blocks are concatenated to form the original text.
    /// </summary>
    public async Task<string> ReadAll()
    {
        // Stops at the first empty block, so an empty decrypted block mid-file also ends the read
        // early.
        StringBuilder allText = new();

        while (true)
        {
            string block = await ReadNextBlock();

            if (string.IsNullOrEmpty(block))
            {
                return allText.ToString();
            }

            allText.Append(block);
        }
    }

    /// <summary>
    /// Reads the next block of text from the file. The block is read from the file and decrypted. If the block is empty, it means that the end of the file has been reached.
    /// </summary>
    public async Task<string> ReadNextBlock()
    {
        var encryptedBlock = await ReadNextEncryptedBlock();

        // A block ending at a line break gets a newline appended, restoring the WriteLine layout;
        // a lone separator at line end yields only a newline.
        return string.IsNullOrEmpty(encryptedBlock.Item1) ?
            encryptedBlock.Item2 ? Environment.NewLine : string.Empty :
            await cryptographyService.Decrypt(encryptedBlock.Item1) + (encryptedBlock.Item2 ? Environment.NewLine : string.Empty);
    }

    private async Task<(string, bool)> ReadNextEncryptedBlock()
    {
        StringBuilder currentBlock = new();

        while (true)
        {
            string? encryptedLine = await ReadLineAsync();

            if (encryptedLine == null)
            {
                // At end of file any text collected without a trailing separator is returned and
                // still decrypted.
                return (currentBlock.ToString(), false);
            }

            if (IncludesBlockSeparator(
                encryptedLine,
                out string? firstPart,
                out string? secondPart))
            {
                // Set the buffer to the second part of the line, since it will contain the next encrypted block.
                buffer = secondPart;

                // Append the first part of the line to the current block.
                currentBlock.Append(firstPart);

                // Return the current block, and flag to break the line if the second part is empty. If the second part is not empty,
                // the next block starts on the same line.
                return (currentBlock.ToString(), string.IsNullOrEmpty(secondPart));
            }

            // Lines without a separator belong to the same block, so their text is joined with no
            // line break.
            currentBlock.Append(encryptedLine);
        }
    }

    private static bool IncludesBlockSeparator(string text, [MaybeNullWhen(false)] out string firstPart, [MaybeNullWhen(false)] out string secondPart)
    {
        int separatorIndex = text.IndexOf(BlockSeparator);

        if (separatorIndex == -1)
        {
            firstPart = null;
            secondPart = null;
            return false;
        }

        // Only the first separator is taken; the remainder, which may hold more separators, is
        // handled through the buffer on the next read.
        firstPart = text[..separatorIndex];
        secondPart = text[(separatorIndex + 1)..];
        return true;
    }

    private async Task<string?> ReadLineAsync()
    {
        // The buffered remainder of a line is served before reading further from the file.
        if (buffer == string.Empty)
        {
            return await internalReader.ReadLineAsync();
        }

        var line = buffer;
        buffer = string.Empty;
        return line;
    }

    public void Dispose()
    {
        internalReader.Dispose();
    }
}
