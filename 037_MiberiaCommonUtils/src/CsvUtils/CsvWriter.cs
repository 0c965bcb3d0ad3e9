/*
 * Writes CSV rows to a file or stream, formatting each with CsvOperations and flushing after every
 * row. A file writer is opened lazily on the first WriteRow using that call's FileMode, and later
 * calls reuse it. Each row is also copied to any additional paths, each of which is opened and
 * closed for every row.
 */
using System.IO;

namespace Miberia.Common.Utils.CsvUtils;

public sealed class CsvWriter : IDisposable
{
    private readonly object @lock;

    /// <summary>
    /// This is empty for stream-backed writers, where the writer already exists, so the path is
    /// never opened.
    /// </summary>
    private readonly string? outputFilePath;

    /// <summary>
    /// Records the additional paths already written, so only their first row uses the caller's
    /// FileMode and later rows append.
    /// </summary>
    private readonly HashSet<string> replicatedPaths = new();

    private List<string>? additionalOutputPaths;
    private StreamWriter? writer;

    public CsvWriter(string outputFilePath)
    {
        this.outputFilePath = outputFilePath;

        writer = null;

        @lock = new();
    }

    public CsvWriter(Stream stream)
    {
        outputFilePath = string.Empty;

        writer = new StreamWriter(stream);

        @lock = new();
    }

    public static void WriteAll(string filename, IEnumerable<string[]> rows)
    {
        using var csvWriter = new CsvWriter(filename);
        csvWriter.WriteMany(rows);
    }

    public void Dispose()
    {
        writer?.Dispose();
    }

    public void WriteRow(string[] values, FileMode fileMode = FileMode.Create)
    {
        if (values == null)
        {
            throw new ArgumentNullException(nameof(values));
        }

        lock (@lock)
        {
            // The fileMode takes effect only here on the first call. For example, WriteRow(a,
            // Append) followed by WriteRow(b) both go to the same open stream.
            writer ??= new StreamWriter(new FileStream(outputFilePath, fileMode, FileAccess.Write, FileShare.ReadWrite));

            CsvOperations.WriteRow(values, writer);
            // Flushing each row makes sure it reaches the file before the call returns.
            writer.Flush();

            ReplicateToAdditionalPaths(values, fileMode);
        }
    }

    public void WriteMany(IEnumerable<string[]> rows)
    {
        foreach (string[] row in rows)
        {
            WriteRow(row);
        }
    }

    public void SetAdditionalOutPutPaths(List<string> paths)
    {
        additionalOutputPaths = paths;
    }

    private void ReplicateToAdditionalPaths(string[] values, FileMode fileMode)
    {
        if (additionalOutputPaths != null && additionalOutputPaths.Count > 0)
        {
            foreach (var outputPath in additionalOutputPaths)
            {
                // Null, empty and all-space entries are skipped.
                if (outputPath != null && !string.IsNullOrEmpty(outputPath.Replace(" ", string.Empty)))
                {
                    // HashSet.Add returns true only the first time a path is seen. For example,
                    // with Create the first row truncates the copy and later rows append to it.
                    var pathFileMode = replicatedPaths.Add(outputPath) ? fileMode : FileMode.Append;
                    using var fsWriter = new StreamWriter(new FileStream(outputPath, pathFileMode, FileAccess.Write, FileShare.ReadWrite));
                    try
                    {
                        CsvOperations.WriteRow(values, fsWriter);
                        fsWriter.Flush();
                    }
                    finally
                    {
                        if (fsWriter != null)
                        {
                            fsWriter.Flush();
                            fsWriter.Close();
                        }
                    }
                }
            }
        }
    }
}
