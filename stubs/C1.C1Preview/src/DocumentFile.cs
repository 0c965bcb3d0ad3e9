// Stand-in for ComponentOne's C1d document file (a stand-in, not the vendor's code, nor its file format):
// an XML file of the document's texts and tables with their places.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace C1.C1Preview
{
	internal static class DocumentFile
	{
		private static XAttribute[] Place(RenderObject obj)
		{
			RenderObjectLocation l = obj.Location;
			return new[]
			{
				new XAttribute("page", l.PageIndex), new XAttribute("x", l.X), new XAttribute("y", l.Y),
				new XAttribute("width", l.Width), new XAttribute("height", l.Height),
				new XAttribute("font", obj.Style.FontName), new XAttribute("size", obj.Style.FontSize), new XAttribute("bold", obj.Style.FontBold)
			};
		}

		public static void Save(C1PrintDocument document, string fileName)
		{
			XElement root = new XElement("document", new XAttribute("pages", document.Pages.Count));
			// Only direct body children that are texts or tables are saved. The library's C1d file
			// keeps the whole document, including its other objects.
			foreach (RenderObject obj in document.Body.Children)
			{
				RenderText text = obj as RenderText;
				RenderTable table = obj as RenderTable;
				if (text != null)
					root.Add(new XElement("text", Place(obj), text.Text));
				else if (table != null)
					root.Add(new XElement("table", Place(obj),
						Enumerable.Range(0, table.Rows.Count).Select(r => new XElement("row",
							Enumerable.Range(0, table.Cols.Count).Select(c => new XElement("cell", table.Cells[r, c].Text))))));
			}
			root.Save(fileName);
		}

		/// <summary>Adds the saved texts and tables to the document; returns the page count.</summary>
		public static int Load(C1PrintDocument document, string fileName)
		{
			XElement root = XElement.Load(fileName);
			foreach (XElement e in root.Elements())
			{
				RenderObject obj;
				if (e.Name == "text")
					obj = new RenderText(e.Value);
				else
				{
					RenderTable table = new RenderTable();
					int r = 0;
					foreach (XElement row in e.Elements("row"))
					{
						int c = 0;
						foreach (XElement cell in row.Elements("cell"))
							table.Cells[r, c++].Text = cell.Value;
						r++;
					}
					obj = table;
				}
				obj.Style.FontName = (string)e.Attribute("font");
				obj.Style.FontSize = (float)e.Attribute("size");
				obj.Style.FontBold = (bool)e.Attribute("bold");
				document.AddLoaded(obj, new RenderObjectLocation
				{
					PageIndex = (int)e.Attribute("page"), X = (double)e.Attribute("x"), Y = (double)e.Attribute("y"),
					Width = (double)e.Attribute("width"), Height = (double)e.Attribute("height")
				});
			}
			return (int)root.Attribute("pages");
		}
	}
}
