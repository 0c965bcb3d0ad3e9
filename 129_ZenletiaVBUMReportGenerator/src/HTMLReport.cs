using System.IO;
using System.Text;

namespace Zenletia.VBUMReportGenerator
{
    /// <summary>
    /// An HTML report page: the shared header, a title, the body built through the calls below
    /// (values are HTML and are written as given) and the shared footer. <see cref="Save"/>
    /// writes it to <see cref="ReportPath"/>.
    /// </summary>
    public class HTMLReport
    {
        private readonly StringBuilder body = new StringBuilder();

        public string ReportPath { get; private set; }

        public string Title { get; private set; }

        public HTMLReport(string path, string title)
        {
            ReportPath = path;
            Title = title;
        }

        public void AppendHtml(string html)
        {
            body.AppendLine(html);
        }

        /// <summary>A line of text followed by a line break.</summary>
        public void AppendLine(string text)
        {
            body.AppendLine(text + "<br/>");
        }

        public void AddH2(string text)
        {
            body.AppendLine("<h2>" + text + "</h2>");
        }

        public void AddListHeader(string text)
        {
            body.Append(HTMLExportUtils.AddListHeader(text));
        }

        public void AddListItem(string text)
        {
            body.AppendLine("<li>" + text + "</li>");
        }

        public void AddListItem(HTMLElementExtended item)
        {
            body.AppendLine("<li" + StyleOf(item) + ">" + item.Value + "</li>");
        }

        public void EndList()
        {
            body.AppendLine("</ul>");
        }

        /// <summary>Starts a table with its column titles.</summary>
        public void AddTable(params string[] titles)
        {
            StartTable("report", titles);
        }

        /// <summary>Starts a table, without the margin of <see cref="AddTable"/>, inside a list.</summary>
        public void AddTableNoMargin(params string[] titles)
        {
            StartTable("report noMargin", titles);
        }

        /// <summary>A row; an <see cref="HTMLElementExtended"/> value keeps its style.</summary>
        public void AddTableRow(params object[] values)
        {
            body.Append("<tr>");
            foreach (object value in values)
            {
                HTMLElementExtended element = value as HTMLElementExtended;
                if (element != null)
                    body.Append("<td" + StyleOf(element) + ">" + element.Value + "</td>");
                else
                    body.Append("<td>" + value + "</td>");
            }
            body.AppendLine("</tr>");
        }

        public void EndTable()
        {
            body.AppendLine("</table>");
        }

        public void Save()
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(ReportPath));
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            StringBuilder page = new StringBuilder();
            page.Append(HTMLExportUtils.GetHtmlResource("header"));
            page.AppendLine("<h1>" + Title + "</h1>");
            page.Append(body);
            page.Append(HTMLExportUtils.GetHtmlResource("footer"));
            File.WriteAllText(ReportPath, page.ToString(), Encoding.UTF8);
        }

        private void StartTable(string cssClass, string[] titles)
        {
            body.Append("<table class=\"" + cssClass + "\"><tr>");
            foreach (string title in titles)
                body.Append("<th>" + title + "</th>");
            body.AppendLine("</tr>");
        }

        private static string StyleOf(HTMLElementExtended element)
        {
            return string.IsNullOrEmpty(element.Style) ? "" : " style=\"" + element.Style + "\"";
        }
    }
}
