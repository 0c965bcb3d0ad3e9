using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Zenletia.VBUMReportGenerator
{
    /// <summary>
    /// An Excel 2003 XML spreadsheet written through a fluent API: each worksheet has its column
    /// widths, free rows (appended as SpreadsheetML text or built from values) and at most one
    /// table (title row, rows, totals row). <see cref="SaveReport"/> writes the workbook to
    /// <see cref="ReportPath"/>.
    /// </summary>
    public class XMLSpreadsheetReport
    {
        /// <summary>
        /// Rows holds finished SpreadsheetML text. ToXml copies it unchanged into the Table, after
        /// the Column elements.
        /// </summary>
        private class Worksheet
        {
            public string Name;
            public string[] ColumnAttributes;
            public StringBuilder Rows = new StringBuilder();
        }

        private readonly List<Worksheet> worksheets = new List<Worksheet>();

        public string ReportPath { get; private set; }

        public string Title { get; private set; }

        /// <param name="path">File written by SaveReport.</param>
        /// <param name="title">Name of the first worksheet.</param>
        /// <param name="colAttrs">SpreadsheetML attributes of each column of the first worksheet (e.g. ss:Width="40"); null for none.</param>
        public XMLSpreadsheetReport(string path, string title, string[] colAttrs)
        {
            ReportPath = path;
            Title = title;
            // The constructor always adds the first worksheet, so Current never sees an empty
            // list. Title is also that worksheet's name.
            NewWorksheet(title, colAttrs);
        }

        private Worksheet Current
        {
            // Rows always go to the last worksheet added, so no earlier sheet can be filled after
            // NewWorksheet.
            get { return worksheets[worksheets.Count - 1]; }
        }

        /// <summary>Starts a new worksheet; later rows go to it.</summary>
        public XMLSpreadsheetReport NewWorksheet(string name, string[] colAttrs)
        {
            // The array is kept, not copied. Changes made to it before ToXml show up in the Column
            // elements.
            worksheets.Add(new Worksheet { Name = name, ColumnAttributes = colAttrs });
            return this;
        }

        /// <summary>Appends rows already written as SpreadsheetML (see <see cref="ExcelExportUtils"/>).</summary>
        public XMLSpreadsheetReport Append(string rows)
        {
            // A null is skipped. Any other text is added as is, without checks, and each call ends
            // with a line break.
            if (rows != null)
                Current.Rows.AppendLine(rows);
            return this;
        }

        public XMLSpreadsheetReport Append(StringBuilder rows)
        {
            return Append(rows == null ? null : rows.ToString());
        }

        public XMLSpreadsheetReport Append(IEnumerable<string> rows)
        {
            if (rows != null)
            {
                foreach (string row in rows)
                    Append(row);
            }
            return this;
        }

        public XMLSpreadsheetReport AddRow(params object[] values)
        {
            return Append(ExcelExportUtils.GetRow(values));
        }

        /// <summary>A row in the second heading style.</summary>
        public XMLSpreadsheetReport AddRowH2(params object[] cells)
        {
            return Append(ExcelExportUtils.GetStyledRow(ExcelExportUtils.StyleH2, cells));
        }

        /// <summary>A row in the heading style.</summary>
        public XMLSpreadsheetReport AddHeaderRow(params object[] cells)
        {
            return Append(ExcelExportUtils.GetStyledRow(ExcelExportUtils.StyleH1, cells));
        }

        public XMLSpreadsheetReport AddEmptyRow()
        {
            return Append(ExcelExportUtils.GetEmptyRow());
        }

        /// <summary>Starts a table with its column titles.</summary>
        public XMLSpreadsheetReport AddTable(params object[] titles)
        {
            // Header cells get borders, bold text and a grey fill from the "th" style.
            return Append(ExcelExportUtils.GetStyledRow(ExcelExportUtils.StyleTableHeader, titles));
        }

        public XMLSpreadsheetReport AddTableRow(params object[] values)
        {
            return Append(ExcelExportUtils.GetStyledRow(ExcelExportUtils.StyleTableCell, values));
        }

        public XMLSpreadsheetReport AddTableRows(IEnumerable<string[]> rows)
        {
            if (rows != null)
            {
                // A string[] passes as the params object[] itself, so each string becomes one
                // cell. All of these are String cells, even text that holds a number.
                foreach (string[] row in rows)
                    AddTableRow(row);
            }
            return this;
        }

        /// <summary>The closing (totals) row of the table.</summary>
        public XMLSpreadsheetReport AddTableLastRow(params object[] values)
        {
            // The totals row differs from the body rows ("td") by its bold font.
            return Append(ExcelExportUtils.GetStyledRow(ExcelExportUtils.StyleTableTotal, values));
        }

        /// <summary>Writes the workbook; false when it could not be written.</summary>
        public bool SaveReport()
        {
            // Any exception, such as a bad path, denied access or a full disk, gives false, and
            // its cause is not passed on.
            try
            {
                // GetFullPath makes a bare file name resolve against the current directory.
                // Without it, GetDirectoryName would give an empty string, and CreateDirectory
                // would throw on that.
                string dir = Path.GetDirectoryName(Path.GetFullPath(ReportPath));
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                // The XML declaration names no encoding, so XML readers take the file as UTF-8,
                // which matches this encoding.
                File.WriteAllText(ReportPath, ToXml(), Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string ToXml()
        {
            StringBuilder xml = new StringBuilder();
            xml.AppendLine("<?xml version=\"1.0\"?>");
            // This processing instruction marks the file as an Excel spreadsheet, so Windows opens
            // it in Excel.
            xml.AppendLine("<?mso-application progid=\"Excel.Sheet\"?>");
            xml.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:html=\"http://www.w3.org/TR/REC-html40\">");
            xml.AppendLine(" <Styles>");
            xml.AppendLine("  <Style ss:ID=\"Default\" ss:Name=\"Normal\"><Alignment ss:Vertical=\"Bottom\"/><Font ss:FontName=\"Calibri\" ss:Size=\"11\"/></Style>");
            xml.AppendLine("  <Style ss:ID=\"h1\"><Font ss:FontName=\"Calibri\" ss:Size=\"14\" ss:Bold=\"1\"/></Style>");
            xml.AppendLine("  <Style ss:ID=\"h2\"><Font ss:FontName=\"Calibri\" ss:Size=\"12\" ss:Bold=\"1\"/></Style>");
            xml.AppendLine("  <Style ss:ID=\"bold\"><Font ss:FontName=\"Calibri\" ss:Size=\"11\" ss:Bold=\"1\"/></Style>");
            // The IDs here must match the Style constants of ExcelExportUtils. th, td and total
            // all share the Borders string.
            xml.AppendLine("  <Style ss:ID=\"th\">" + Borders + "<Font ss:FontName=\"Calibri\" ss:Size=\"11\" ss:Bold=\"1\"/><Interior ss:Color=\"#D9D9D9\" ss:Pattern=\"Solid\"/></Style>");
            xml.AppendLine("  <Style ss:ID=\"td\">" + Borders + "</Style>");
            xml.AppendLine("  <Style ss:ID=\"total\">" + Borders + "<Font ss:FontName=\"Calibri\" ss:Size=\"11\" ss:Bold=\"1\"/></Style>");
            xml.AppendLine(" </Styles>");
            foreach (Worksheet sheet in worksheets)
            {
                // The sheet name is escaped here. Row text is not, because ExcelExportUtils has
                // already escaped it.
                xml.AppendLine(" <Worksheet ss:Name=\"" + System.Security.SecurityElement.Escape(sheet.Name) + "\">");
                xml.AppendLine("  <Table>");
                // Column elements must come before the rows inside Table. A null entry still
                // writes a bare Column, so the entries after it keep their places.
                if (sheet.ColumnAttributes != null)
                {
                    foreach (string attrs in sheet.ColumnAttributes)
                        xml.AppendLine("   <Column " + (attrs ?? "") + "/>");
                }
                xml.Append(sheet.Rows);
                xml.AppendLine("  </Table>");
                xml.AppendLine(" </Worksheet>");
            }
            xml.AppendLine("</Workbook>");
            return xml.ToString();
        }

        /// <summary>
        /// All four sides are thin continuous lines, so adjacent table cells show a full grid.
        /// </summary>
        private const string Borders = "<Borders><Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/><Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/><Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/><Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/></Borders>";
    }
}
