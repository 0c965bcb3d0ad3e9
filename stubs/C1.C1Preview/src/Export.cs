// Stand-in for ComponentOne C1Preview export providers (a stand-in, not the vendor's code): HTML, RTF and
// PDF files of a document's texts and tables, page by page.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace C1.C1Preview.Export
{
	public abstract class ExportProvider
	{
		public abstract string DefaultExtension { get; }

		internal abstract void Export(C1PrintDocument document, string fileName, OutputRange range);

		/// <summary>The lines of text of a page: (x, y, font size, text), in inches and points.</summary>
		internal static IEnumerable<Tuple<double, double, float, string>> Lines(C1PrintDocument document, int page)
		{
			// In this stub only texts and table cells give lines, and images, lines and shapes are
			// skipped. The library's exporters render every object on the page.
			foreach (RenderObject obj in document.ObjectsOn(page))
			{
				RenderText text = obj as RenderText;
				RenderTable table = obj as RenderTable;
				if (text != null)
					yield return Tuple.Create(obj.Location.X, obj.Location.Y, text.Style.FontSize, document.Fields(text.Text, page));
				else if (table != null)
				{
					double[] widths = document.ColumnWidths(table, obj.Location.Width);
					double[] heights = document.RowHeights(table, widths);
					double y = obj.Location.Y;
					for (int r = 0; r < heights.Length; r++)
					{
						double x = obj.Location.X;
						for (int c = 0; c < widths.Length; c++)
						{
							string cell = table.Cells[r, c].Text;
							if (!string.IsNullOrEmpty(cell))
								yield return Tuple.Create(x, y, table.Cells[r, c].Style.FontSize, document.Fields(cell, page));
							x += widths[c];
						}
						y += heights[r];
					}
				}
			}
		}

		internal static IEnumerable<int> PagesOf(C1PrintDocument document, OutputRange range)
		{
			return Enumerable.Range(0, Math.Max(1, document.Pages.Count)).Where(range.Contains);
		}
	}

	public class HtmlExportProvider : ExportProvider
	{
		public override string DefaultExtension { get { return "html"; } }

		internal override void Export(C1PrintDocument document, string fileName, OutputRange range)
		{
			StringBuilder html = new StringBuilder("<html><body>\n");
			foreach (int page in PagesOf(document, range))
			{
				foreach (RenderObject obj in document.ObjectsOn(page))
				{
					RenderText text = obj as RenderText;
					RenderTable table = obj as RenderTable;
					if (text != null)
						html.AppendFormat("<p style=\"font-family:{0};font-size:{1}pt\">{2}</p>\n", obj.Style.FontName, obj.Style.FontSize, WebUtility.HtmlEncode(document.Fields(text.Text, page)));
					else if (table != null)
					{
						html.Append("<table border=\"1\">\n");
						for (int r = 0; r < table.Rows.Count; r++)
							html.Append("<tr>").Append(string.Concat(Enumerable.Range(0, table.Cols.Count).Select(c => "<td>" + WebUtility.HtmlEncode(table.Cells[r, c].Text) + "</td>"))).Append("</tr>\n");
						html.Append("</table>\n");
					}
				}
				html.Append("<hr>\n");
			}
			File.WriteAllText(fileName, html.Append("</body></html>\n").ToString());
		}
	}

	public class RtfExportProvider : ExportProvider
	{
		public override string DefaultExtension { get { return "rtf"; } }

		private static string Escape(string s)
		{
			StringBuilder b = new StringBuilder();
			foreach (char ch in s ?? "")
			{
				if (ch == '\\' || ch == '{' || ch == '}') b.Append('\\').Append(ch);
				else if (ch == '\n') b.Append("\\line ");
				else if (ch > 127) b.Append("\\u").Append((int)ch).Append('?');
				else b.Append(ch);
			}
			return b.ToString();
		}

		internal override void Export(C1PrintDocument document, string fileName, OutputRange range)
		{
			StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\n");
			bool first = true;
			foreach (int page in PagesOf(document, range))
			{
				if (!first) rtf.Append("\\page\n");
				first = false;
				foreach (RenderObject obj in document.ObjectsOn(page))
				{
					RenderText text = obj as RenderText;
					RenderTable table = obj as RenderTable;
					if (text != null)
						rtf.AppendFormat("{{\\fs{0}{1} {2}\\par}}\n", (int)(obj.Style.FontSize * 2), obj.Style.FontBold ? "\\b" : "", Escape(document.Fields(text.Text, page)));
					else if (table != null)
						for (int r = 0; r < table.Rows.Count; r++)
						{
							rtf.Append("\\trowd");
							for (int c = 1; c <= table.Cols.Count; c++) rtf.Append("\\cellx").Append(c * 1440);
							rtf.Append(string.Concat(Enumerable.Range(0, table.Cols.Count).Select(c => "\\intbl " + Escape(table.Cells[r, c].Text) + "\\cell"))).Append("\\row\n");
						}
				}
			}
			File.WriteAllText(fileName, rtf.Append("}").ToString());
		}
	}

	public class PdfExportProvider : ExportProvider
	{
		public override string DefaultExtension { get { return "pdf"; } }

		private static string Escape(string s)
		{
			return (s ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", "").Replace("\n", " ");
		}

		/// <summary>Writes a PDF with one page per document page, its text in Helvetica at the laid-out places.</summary>
		internal override void Export(C1PrintDocument document, string fileName, OutputRange range)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			double width = document.PageLayout.PageSettings.PageWidthInches * 72, height = document.PageLayout.PageSettings.PageHeightInches * 72;
			List<int> pages = PagesOf(document, range).ToList();
			// Every page here uses one Helvetica font at the style's size, and ASCII encoding
			// turns any other character into '?'. The library's PDF export draws text in the
			// document's own fonts.
			List<string> objects = new List<string>
			{
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
			};
			foreach (int page in pages)
			{
				StringBuilder content = new StringBuilder();
				foreach (Tuple<double, double, float, string> line in Lines(document, page))
					content.AppendFormat(inv, "BT /F1 {0} Tf {1:0.##} {2:0.##} Td ({3}) Tj ET\n", line.Item3, line.Item1 * 72, height - line.Item2 * 72 - line.Item3, Escape(line.Item4));
				int contentId = objects.Count + 2;
				objects.Add(string.Format(inv, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>", width, height, contentId));
				objects.Add("<< /Length " + Encoding.ASCII.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "endstream");
			}
			using (MemoryStream data = new MemoryStream())
			{
				List<long> offsets = new List<long>();
				Action<string> write = s => { byte[] b = Encoding.ASCII.GetBytes(s); data.Write(b, 0, b.Length); };
				write("%PDF-1.4\n");
				for (int i = 0; i < objects.Count; i++)
				{
					offsets.Add(data.Position);
					write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
				}
				long xref = data.Position;
				write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
				foreach (long offset in offsets)
					write(offset.ToString("0000000000") + " 00000 n \n");
				write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
				File.WriteAllBytes(fileName, data.ToArray());
			}
		}
	}

	public static class ExportProviders
	{
		private static readonly HtmlExportProvider html = new HtmlExportProvider();
		private static readonly RtfExportProvider rtf = new RtfExportProvider();
		private static readonly PdfExportProvider pdf = new PdfExportProvider();

		public static HtmlExportProvider HtmlExportProvider { get { return html; } }
		public static RtfExportProvider RtfExportProvider { get { return rtf; } }
		public static PdfExportProvider PdfExportProvider { get { return pdf; } }
	}
}
