using System.Linq;
using System.Text;

namespace Miberia.Common.Utils.CsvUtils;

/// <summary>
/// Reads and writes rows in the common CSV format: comma-separated fields, quoted when needed, with
/// doubled quotes inside quoted fields.
/// </summary>
public static class CsvOperations
{
    private static readonly char[] SpecialCsvChars = [',', '\r', '\n', '\"'];

    public static void WriteRow(string[] row, StreamWriter writer)
    {
        writer.WriteLine(GenerateWritableRecord(row));
    }

    public static string[] ReadRow(StreamReader reader)
    {
        // Callers must check for end of stream before reading; at the end this throws instead of
        // returning an empty row.
        if (reader.EndOfStream)
        {
            throw new EndOfStreamException("Cannot read row because the stream is finished");
        }

        var row = GetRowFromStream(reader);

        return row;
    }

    private static string GenerateWritableRecord(string[] fields)
    {
        // A field such as a"b,c is written as "a""b,c"; a null field becomes empty.
        return string.Join(",", fields.Select(x => NormalizeCsvField(x)));
    }

    private static string NormalizeCsvField(string field)
    {
        if (field == null)
        {
            return string.Empty;
        }

        if (field.Any(c => SpecialCsvChars.Contains(c)))
        {
            field = field.Replace("\"", "\"\"");
            field = $"\"{field}\"";
        }

        return field;
    }

    private static string[] GetRowFromStream(StreamReader reader)
    {
        var row = new List<string>();

        do
        {
            string columnData = ReadColumnData(reader);
            row.Add(columnData);
        }
        while (reader.Peek() == ',' && reader.Read() > -1);

        ConsumeLineFeed(reader);

        return row.ToArray();
    }

    /// <summary>
    /// Method that consumes one or two LF or CR characters, in case this is
    /// present (seen in some files). We can't use StreamReader.ReadLine() to read rows,
    /// because it's not possible to use both StramReader.ReadLine() and StreamReader.Peek() in
    /// conjunction.
    /// The part of the spec that is concerning the line endings reads:
    /// Each record is located on a separate line, delimited by a line
    /// break (CRLF). For example:
    /// However, there are files out in the wild that use CR or LF only, so
    /// we make this tolerant to all of them.
    /// </summary>
    static void ConsumeLineFeed(StreamReader reader)
    {
        // We peek on LF or CR.
        if (reader.Peek() == 0x0D)
        {
            // Consume the CR. If there is an LF, consume that too.
            reader.Read();

            if (reader.Peek() == 0x0A)
            {
                reader.Read();
            }
        }
        else if (reader.Peek() == 0x0A)
        {
            // Consume the LF. If there is a CR, consume that too.
            reader.Read();

            if (reader.Peek() == 0x0D)
            {
                reader.Read();
            }
        }
    }

    /// <summary>
    /// An opening quote is consumed here, so the quoted reader starts on the content.
    /// </summary>
    private static string ReadColumnData(StreamReader reader)
    {
        if (reader.Peek() == '\"' && reader.Read() > -1)
        {
            return ReadValueUntilQuote(reader);
        }

        return ReadValueUntilCommaOrLineFeed(reader);
    }

    private static string ReadValueUntilCommaOrLineFeed(StreamReader reader)
    {
        static bool IsValid(char nextChar) => nextChar != ',' && nextChar != 13 && nextChar != 10;

        var textBuilder = new StringBuilder();

        // Stops before a comma or line break and leaves it in the stream, so the row loop can tell
        // a field end from a row end.
        while (!reader.EndOfStream && IsValid((char)reader.Peek()))
        {
            textBuilder.Append((char)reader.Read());
        }

        return textBuilder.ToString();
    }

    private static string ReadValueUntilQuote(StreamReader reader)
    {
        var textBuilder = new StringBuilder();

        while (!reader.EndOfStream)
        {
            // Embedded line breaks and commas are kept as text until a closing quote that is not
            // doubled.
            var nextChar = (char)reader.Read();
            if (nextChar == '\"')
            {
                char isSecondQuote = (char)reader.Peek();
                const int doubleQuoteInt32 = 34;

                // A lone quote closes the field; any text after it before the comma is read as
                // another field start by the caller.
                if (isSecondQuote != doubleQuoteInt32)
                {
                    break;
                }

                _ = reader.Read();
            }

            textBuilder.Append(nextChar);
        }

        return textBuilder.ToString();
    }
}
