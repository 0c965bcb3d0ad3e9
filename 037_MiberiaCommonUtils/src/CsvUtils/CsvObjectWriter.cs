/*
 * Turns objects into rows with the converter and writes them through a CsvWriter. WriteRow writes
 * the converter's ColumnNames as a header before the first row when UseHeader is set. AppendRow
 * never writes a header and asks for append mode. Objects that the converter maps to null are
 * skipped.
 */
using System.Diagnostics.CodeAnalysis;

namespace Miberia.Common.Utils.CsvUtils;

public sealed class CsvObjectWriter<T> : IDisposable where T : class
{
    private readonly CsvWriter csvWriter;
    private readonly ITableRecordConverter<T> converter;
    private readonly object lockObject;

    /// <summary>
    /// Becomes true after the header row is written, and is read and set under lockObject.
    /// </summary>
    private bool headerWritten;

    public CsvObjectWriter(CsvWriter csvWriter, ITableRecordConverter<T> converter)
    {
        this.csvWriter = csvWriter;
        this.converter = converter;
        lockObject = new();
    }

    public CsvObjectWriter(string filename, ITableRecordConverter<T> converter)
    : this(new CsvWriter(filename), converter)
    {
    }

    public static void WriteAll(string filename, ITableRecordConverter<T> converter, IEnumerable<T> objects)
    {
        // If objects is empty, no row is written, so the CsvWriter never opens the file.
        using var csvObjectWriter = new CsvObjectWriter<T>(filename, converter);
        csvObjectWriter.WriteMany(objects);
    }

    public void Dispose()
    {
        csvWriter?.Dispose();
    }

    public void WriteRow(T obj)
    {
        var writableRecords = converter.ObjectToStringArray(obj);

        // A null array skips the object and also delays the header, so input that maps entirely to
        // null leaves no header.
        if (writableRecords != null)
        {
            WriteHeaderIfRequired();
            csvWriter.WriteRow(writableRecords);
        }
    }

    public void AppendRow(T obj)
    {
        var writableRecords = converter.ObjectToStringArray(obj);

        if (writableRecords != null)
        {
            // Append mode only matters if this is the first write, because CsvWriter keeps the
            // stream it opened first.
            csvWriter.WriteRow(writableRecords, FileMode.Append);
        }
    }

    public void WriteMany(IEnumerable<T> objects)
    {
        foreach (T obj in objects)
        {
            WriteRow(obj);
        }
    }

    [ExcludeFromCodeCoverage]
    public void SetAdditionalOutputPaths(List<string> paths)
    {
        csvWriter?.SetAdditionalOutPutPaths(paths);
    }

    private void WriteHeaderIfRequired()
    {
        if (!headerWritten && converter.UseHeader)
        {
            // This is checked again under the lock, so two threads racing on the first row write
            // the header once.
            lock (lockObject)
            {
                if (!headerWritten && converter.UseHeader)
                {
                    csvWriter.WriteRow(converter.ColumnNames);
                    headerWritten = true;
                }
            }
        }
    }
}
