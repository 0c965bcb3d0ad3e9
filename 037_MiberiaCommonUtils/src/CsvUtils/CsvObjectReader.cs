/*
 * Reads CSV rows through a CsvReader and turns each one into a T with the converter. When the
 * converter's UseHeader is set, the first row is read once and dropped, whether the first call is
 * ReadRow or ReadToEnd.
 */
namespace Miberia.Common.Utils.CsvUtils;

public sealed class CsvObjectReader<T> : IDisposable where T : class
{
    private readonly CsvReader csvReader;
    private readonly ITableRecordConverter<T> converter;

    /// <summary>
    /// Becomes true once the header row has been consumed, so it is skipped only on the first read.
    /// </summary>
    private bool headerSkipped;

    public CsvObjectReader(CsvReader csvReader, ITableRecordConverter<T> converter)
    {
        this.csvReader = csvReader;
        this.converter = converter;
    }

    public CsvObjectReader(string filename, ITableRecordConverter<T> converter)
    : this(new CsvReader(filename), converter)
    {
    }

    public bool EOF => csvReader.EOF;

    public static IEnumerable<T> ReadAll(string filename, ITableRecordConverter<T> converter)
    {
        // Being inside an iterator, the file opens only when enumeration starts and closes when
        // enumeration ends or the enumerator is disposed.
        using var lazyCsvReader = new CsvObjectReader<T>(filename, converter);
        foreach (T item in lazyCsvReader.ReadToEnd())
        {
            yield return item;
        }
    }

    public void Dispose()
    {
        csvReader?.Dispose();
    }

    public string[] GetColumnNames()
    {
        return converter.ColumnNames;
    }

    public T ReadRow()
    {
        if (!headerSkipped && converter.UseHeader)
        {
            // A file holding only a header makes the next ReadRow reach end of stream, and
            // CsvOperations then throws.
            csvReader.ReadRow();
            headerSkipped = true;
        }

        return converter.StringArrayToObject(csvReader.ReadRow());
    }

    public IEnumerable<T> ReadToEnd()
    {
        // The EOF check lets an empty file yield nothing instead of throwing.
        if (!headerSkipped && converter.UseHeader && !csvReader.EOF)
        {
            csvReader.ReadRow();
            headerSkipped = true;
        }

        while (!csvReader.EOF)
        {
            yield return ReadRow();
        }
    }
}
