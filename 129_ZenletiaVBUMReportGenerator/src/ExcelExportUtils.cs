using System;
using System.Globalization;
using System.Security;
using System.Text;

namespace Zenletia.VBUMReportGenerator
{
    /// <summary>
    /// Builds rows of an Excel 2003 XML spreadsheet (SpreadsheetML) as text, ready to be appended
    /// to a worksheet of an <see cref="XMLSpreadsheetReport"/>. Numbers become Number cells,
    /// everything else String cells.
    /// </summary>
    public static class ExcelExportUtils
    {
        /// <summary>
        /// These IDs must match the ss:ID values of the Styles block that
        /// XMLSpreadsheetReport.ToXml writes. A cell that names any other ID points to no style in
        /// the file.
        /// </summary>
        public const string StyleH1 = "h1";
        public const string StyleH2 = "h2";
        public const string StyleBold = "bold";
        public const string StyleTableHeader = "th";
        public const string StyleTableCell = "td";
        public const string StyleTableTotal = "total";

        public static string GetRow(params object[] values)
        {
            return GetStyledRow(null, values);
        }

        public static string GetBoldRow(params object[] values)
        {
            return GetStyledRow(StyleBold, values);
        }

        public static string GetEmptyRow()
        {
            return "<Row/>";
        }

        public static string GetHeaderRow(string text)
        {
            return GetStyledRow(StyleH1, text);
        }

        public static string GetRowH2(string text)
        {
            return GetStyledRow(StyleH2, text);
        }

        /// <summary>A row whose cells all take the style given (none when null).</summary>
        public static string GetStyledRow(string style, params object[] values)
        {
            StringBuilder row = new StringBuilder("<Row>");
            if (values != null)
            {
                foreach (object value in values)
                    row.Append(GetCell(style, value));
            }
            row.Append("</Row>");
            return row.ToString();
        }

        public static string GetCell(string style, object value)
        {
            // The style goes in unescaped, so it must be one of the constants above. A null style
            // leaves the attribute out, and the cell falls back to the Default style.
            string styleAttr = style == null ? "" : " ss:StyleID=\"" + style + "\"";
            // A null value still makes an empty cell, so the values after it keep their columns.
            if (value == null)
                return "<Cell" + styleAttr + "/>";
            // Only these six types become Number cells. Types such as byte, uint and ulong become
            // String cells.
            bool number = value is int || value is long || value is short || value is double || value is float || value is decimal;
            // The invariant culture keeps a dot as the decimal separator. For example, 3.5 is
            // written as "3.5" even where the current culture would write "3,5".
            string text = number ? Convert.ToString(value, CultureInfo.InvariantCulture) : value.ToString();
            // Escape turns &, <, >, quotes and apostrophes into entities, so cell text cannot
            // break the markup.
            return string.Format("<Cell{0}><Data ss:Type=\"{1}\">{2}</Data></Cell>", styleAttr, number ? "Number" : "String", SecurityElement.Escape(text));
        }
    }
}
