using System.IO;
using System.Reflection;

namespace Zenletia.VBUMReportGenerator
{
    /// <summary>
    /// The page header and footer of the HTML reports and the style files they link
    /// (css/ReportStyle.css and css/images/*), kept as resources of this assembly.
    /// </summary>
    public static class HTMLExportUtils
    {
        private const string ResourcePrefix = "Zenletia.VBUMReportGenerator.Resources.";
        private static readonly string[] styleFiles = { "ReportStyle.css", "images.excel.gif" };

        /// <summary>The HTML of the named piece: "header" or "footer".</summary>
        public static string GetHtmlResource(string name)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourcePrefix + name + ".html"))
            {
                if (stream == null)
                    return string.Empty;
                using (StreamReader reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }

        /// <summary>Opens a list under a heading; the list ends with "&lt;/ul&gt;".</summary>
        public static string AddListHeader(string text)
        {
            return "<h3 class=\"listHeader\">" + text + "</h3>\n<ul>\n";
        }

        /// <summary>Writes the style files into &lt;folder&gt;/css, as the report pages link them.</summary>
        public static void CopyStyleFilesToFolder(string folder)
        {
            string cssFolder = Path.Combine(folder, "css");
            foreach (string file in styleFiles)
            {
                string target = Path.Combine(cssFolder, file.StartsWith("images.") ? Path.Combine("images", file.Substring("images.".Length)) : file);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourcePrefix + file))
                using (FileStream output = File.Create(target))
                    stream.CopyTo(output);
            }
        }
    }
}
