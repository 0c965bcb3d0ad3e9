/*
 * Reads CSV rows from a file or stream through CsvOperations, one string array per row. ReadRow
 * locks, so concurrent callers each get whole rows. ReadToEnd and ReadAll read lazily without the
 * lock.
 */
namespace Miberia.Common.Utils.CsvUtils;

public sealed class CsvReader : IDisposable
{
    private readonly object @lock;

    private readonly StreamReader reader;

    /// <summary>
    /// ReadWrite sharing lets the file be read while another handle, such as a CsvWriter's, holds
    /// it open.
    /// </summary>
    public CsvReader(string filename)
    : this(new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
    {
    }

    public CsvReader(Stream stream)
    {
        reader = new StreamReader(stream);
        @lock = new();
    }

    public bool EOF => reader.EndOfStream;

    public static IEnumerable<string[]> ReadAll(string filename)
    {
        using var lazyCsvReader = new CsvReader(filename);
        foreach (string[] row in lazyCsvReader.ReadToEnd())
        {
            yield return row;
        }
    }

    public void Dispose()
    {
        reader?.Dispose();
    }

    public string[] ReadRow()
    {
        lock (@lock)
        {
            return CsvOperations.ReadRow(reader);
        }
    }

    public IEnumerable<string[]> ReadToEnd()
    {
        while (!reader.EndOfStream)
        {
            yield return CsvOperations.ReadRow(reader);
        }
    }
}
