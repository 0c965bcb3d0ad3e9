/*
 * Converts a flat collection of preview render objects into one HTML page and writes it to a file.
 * HtmlExport walks the collection, passes text objects to GetText and tables to GetTable, and
 * joins their markup in the static body field. GetText and GetTable share the static newLine flag.
 * Consecutive non-empty texts are spliced into the previous paragraph already in body, while an
 * empty text or a table makes the next text open a new paragraph. Because this state is static,
 * HtmlExport resets it before each export.
 */
using C1.C1Preview;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace UpgradeHelpers.C1Report
{
    public class C1PrintHtmlExporter
    {
        /// <summary>
        /// Markup built so far for the current export; GetText reads and edits its tail directly.
        /// </summary>
        static string body = string.Empty;
        /// <summary>
        /// True when the next non-empty text must start a new paragraph rather than join the last
        /// one.
        /// </summary>
        static bool newLine = true;
        /// <summary>
        /// Wraps in a fixed order, bold innermost and italic outermost, so all three flags turn x
        /// into &lt;I&gt;&lt;U&gt;&lt;B&gt;x&lt;/B&gt;&lt;/U&gt;&lt;/I&gt;. Callers pass text that
        /// is already HTML-encoded.
        /// </summary>
        private static string ApplyFontStyle(string textValue, bool isFontBold, bool isFontUnderline, bool isFontItalic)
        {
            if (isFontBold)
            {
                textValue = string.Format("<B>{0}</B>", textValue);
            }
            if (isFontUnderline)
            {
                textValue = string.Format("<U>{0}</U>", textValue);
            }
            if (isFontItalic)
            {
                textValue = string.Format("<I>{0}</I>", textValue);
            }
            return textValue;
        }
        private static string GetTable(RenderTable tableObject)
        {
            // Set so that a text following the table opens its own paragraph instead of being
            // spliced into the table markup.
            newLine = true;
            string htmlText = string.Empty;
            string subHTMLText = string.Empty;
            double tableWidth = GetTableWidth(tableObject);

            htmlText = string.Format("<TABLE {0} WIDTH={1}>\n", GetTableStyle(tableObject.Style), Convert.ToInt32(tableWidth));

            string row = string.Empty;
            int totalRows = tableObject.Rows.Count;
            int totalColumns = tableObject.Cols.Count;
            // Default share for auto-width columns is 100/(columns-1) percent. For example, 5
            // columns gives 25%, a single column gives 100%, and a zero table width gives 0%.
            string colWidth = (tableWidth.Equals(0) ? 0 : totalColumns > 1 ? Convert.ToInt32(tableWidth / (totalColumns - 1) / tableWidth * 100) : 100) + "%";
            // Starts at row 1, so row 0 of the table is never written out.
            for (int rowIndex = 1; rowIndex < totalRows; rowIndex++)
            {

                row += "<TR>\n";
                for (int colIndex = 0; colIndex < totalColumns; colIndex++)
                {
                    if (tableObject.Cols[colIndex] != null)
                    {
                        // colWidth is not reset per column, so an auto-width column after a fixed
                        // one reuses that percentage. For example, a column of width 2 in a table
                        // 960 wide gives 2*96/960*100 = 20%.
                        if (!tableObject.Cols[colIndex].Width.IsAuto)
                            colWidth = (tableWidth.Equals(0) ? 0 : Convert.ToInt32((tableObject.Cols[colIndex].Width.Value * 96 / tableWidth * 100))) + "%";
                    }
                    subHTMLText = ApplyFontStyle(WebUtility.HtmlEncode(tableObject.Cells[rowIndex, colIndex].Text), tableObject.Cells[rowIndex, colIndex].Style.FontBold, tableObject.Cells[rowIndex, colIndex].Style.FontUnderline, tableObject.Cells[rowIndex, colIndex].Style.FontItalic);
                    // A cell without a render object or style yields no align attribute.
                    subHTMLText = string.Format("<FONT FACE=\"{0}\" style=\"font-size: {1}pt;\" COLOR={2}>\n<P{3}>{4}</P>\n</FONT>", tableObject.Cells[rowIndex, colIndex].Style.FontName, tableObject.Cells[rowIndex, colIndex].Style.FontSize, ColorTranslator.ToHtml(tableObject.Cells[rowIndex, colIndex].Style.TextColor), GetTextHorizontalAlignment(tableObject.Cells[rowIndex, colIndex].RenderObject?.Style?.TextAlignHorz), subHTMLText);
                    row += string.Format("<TD VALIGN=\"TOP\" WIDTH=\"{0}\">\n{1}\n</TD>\n", colWidth, subHTMLText);
                }
                row += "</TR>\n";
            }
            htmlText += row;
            htmlText += "</TABLE>\n";
            return htmlText;
        }


        /// <summary>
        /// Uses the top border, or else the bottom one, for colour and width, and turns the border
        /// width into the cell padding. With neither border, the table has no border and zero
        /// padding.
        /// </summary>
        private static string GetTableStyle(Style tableStyle)
        {
            string htmlText = "CELLSPACING = \"0\" CELLPADDING = \"0\"";
            var linePropertiesList = new List<LineDef>() {
                tableStyle.Borders.Top ,
                tableStyle.Borders.Bottom };
            LineDef borderStyle = linePropertiesList.FirstOrDefault(line => line != null);
            if (borderStyle != null)
            {
                htmlText = string.Format("BORDERCOLOR = \"{0}\" BORDER=\"1\" CELLSPACING = \"0\" CELLPADDING = \"{1}\"",
                    ColorTranslator.ToHtml(borderStyle.Color), borderStyle.Width.Value);
            }
            return htmlText;
        }

        private static double GetTableWidth(RenderTable tableObject)
        {
            // An explicit positive width wins and is scaled by 96. A parent-relative or
            // non-positive width falls back to the column sum.
            if (!tableObject.Width.IsParentWidth)
            {
                if (tableObject.Width.Value > 0)
                    return tableObject.Width.Value * 96;

            }
            // With every column auto-sized this sum is 0, and GetTable then emits 0% column
            // widths.
            return tableObject.Cols.Cast<TableCol>().
                Where(column => !column.Width.IsAuto).Select(column => column.Width.Value).Sum() * 96;
        }

        private static string GetText(RenderText textObject)
        {
            string htmlText = string.Empty;
            string value = textObject.Text;
            string fontSize = Convert.ToString(textObject.Style.FontSize);
            string brString = string.Empty;
            if (!string.IsNullOrEmpty(value))
            {
                value = ApplyFontStyle(WebUtility.HtmlEncode(value), textObject.Style.FontBold, textObject.Style.FontUnderline, textObject.Style.FontItalic);
                
                // The previous object was a non-empty text, so this text joins that paragraph and
                // the method returns an empty string.
                if (!newLine)
                {
                    // The offset is the 12 characters of "</P>\n</FONT>" plus the trailing
                    // newline, which puts the insertion point just before the closing tags of the
                    // last paragraph.
                    int index = body.Length - ("</P>\n</FONT>".Length + 1);
                    body = body.Insert(index, value);
                }
                else
                {
                    // The first paragraph of the page gets a rule after its text. A new paragraph
                    // from the collection's last object gets the rule before its text, through the
                    // swap below.
                    if (string.IsNullOrEmpty(body))
                    {
                        brString = "<hr>";
                    }
                    else if (textObject.IndexInOwner == textObject.Collection.Count - 1)
                    {
                        brString = value;
                        value = "<hr>";
                    }
                    htmlText += string.Format("<FONT FACE=\"{0}\" style=\"font-size: {1}pt;\" COLOR ={2}>\n<P>{3}{4}</P>\n</FONT>\n",
                    textObject.Style.FontName, fontSize, ColorTranslator.ToHtml(textObject.Style.TextColor), value, brString);
                }
                newLine = false;
            }
            else
            {
                // An empty text breaks the run, so the next text starts a fresh paragraph.
                newLine = true;
            }
            return htmlText;
        }
        /// <summary>
        /// Only center, right and justify produce an attribute, with a leading space. Left, null
        /// and any other value give an empty string.
        /// </summary>
        private static string GetTextHorizontalAlignment(AlignHorzEnum? value)
        {
            string alignment = " align=";
            switch (value)
            {
                case C1.C1Preview.AlignHorzEnum.Center:
                    alignment += "\"center\"";
                    break;
                case C1.C1Preview.AlignHorzEnum.Right:
                    alignment += "\"right\"";
                    break;
                case C1.C1Preview.AlignHorzEnum.Justify:
                    alignment += "\"justify\"";
                    break;
                default:
                    return string.Empty;
            }
            return alignment;
        }

        public static void HtmlExport(RenderObjectCollection renderCollection, string fileName)
        {
            string title = string.Empty;
            string output = string.Empty;
            string typeName = string.Empty;
            string subBody = string.Empty;
            bool isBrExist = false;
            body = string.Empty;
            newLine = true;
            foreach (RenderObject ro in renderCollection)
            {
                // Dispatches on the exact runtime type name, so any other type, including a
                // subclass, is skipped.
                typeName = ro.GetType().Name;
                switch (typeName)
                {
                    case "RenderText":
                        subBody = GetText((RenderText)ro);
                        body += subBody;
                        // Every second empty text in a row adds a blank paragraph. Two empties
                        // give one, and four give two. A non-empty text or a table restarts the
                        // count.
                        if (string.IsNullOrEmpty(((RenderText)ro).Text))
                        {
                            if (isBrExist)
                            {
                                body += "\n<P>&nbsp;</P>\n";
                                isBrExist = false;
                            }
                            else
                                isBrExist = true;
                        }
                        else
                            isBrExist = false;
                        break;
                    case "RenderTable":
                        isBrExist = false;
                        body += GetTable((RenderTable)ro);
                        break;
                    default:
                        break;
                }
            }

            output = string.Format("<HTML>\n<HEAD>\n<TITLE>{0}</TITLE>\n</HEAD>\n<BODY BGCOLOR=\"#ffffff\">\n\n{1}\n</BODY>\n</HTML>", title, body);
            
            // Runs only over the finished page, including markup. Each space in a run of two or
            // more becomes &nbsp;, so three spaces become three entities, while single spaces
            // stay.
            output = Regex.Replace(output, " {2,}", match => String.Concat(Enumerable.Repeat("&nbsp;", match.Length)));
            // Replaces any existing file at that path.
            File.WriteAllText(fileName, output);
        }
    }
}
