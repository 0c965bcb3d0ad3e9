/*
 * Writes one HTML report page as a collapsible tree and, when closed, puts the stylesheet and icon
 * images the page links to in a "_files" folder beside it. Generate opens the output writer and
 * records the titles and the target folder. The page is then built by calls in document order:
 * GenerateHtmlSection, GenerateHeader, GenerateBody, any nesting of GenerateNode and
 * GenerateLeafNode with one CloseNode per GenerateNode, then CloseBody, CloseHtmlSection and
 * Close. Every writing method shares the one StreamWriter field, so none can run before Generate,
 * and Close writes the support files only after the page stream is closed.
 */
using System;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Text;
using System.Drawing;

namespace Assessment.Report
{
	/// <summary>
	/// Implementing IDisposable here only sets a flag; the output writer is released by Close, not
	/// by Dispose.
	/// </summary>
	public class HtmlGenerator : IDisposable
	{
		/// <summary>
		/// Set by Dispose(true) and read back through IsDisposed; none of the writing methods check
		/// it.
		/// </summary>
		private bool disposed = false;
		/// <summary>
		/// Folder that holds the report file, derived in Generate; it is empty when the path had no
		/// backslash, and then the support folder is created relative to the current directory.
		/// </summary>
		private string destinationPath = string.Empty;
        /// <summary>
        /// GenerateHeader, GenerateNode and GenerateLeafNode hard-code the same "_files" prefix in
        /// their links, so a change here must be made there too.
        /// </summary>
        private const string filesFolder = "_files";
		
		#region Constructors

		#endregion
		
		#region Public Methods and Functions
        
        /// <summary>
        /// Must be the last call: it flushes and closes the page stream, so any later write call
        /// fails on the closed writer, and then it writes the CSS and images next to the page.
        /// </summary>
        public void Close()
        {
            html.Flush();
            html.Close();
            
            //Lets create the files folder and put the files that we need there.
            CopyResourceFiles();
        }

        /// <summary>
        /// Closes the infotable opened by GenerateBody and then the body; call it only after every
        /// open node has been closed by CloseNode.
        /// </summary>
        public void CloseBody()
        {
            html.WriteLine("</table>");
            html.WriteLine("</body>");
        }

        /// <summary>
        /// Closes the html section
        /// </summary>
        public void CloseHtmlSection()
        {
            html.WriteLine("</html>");
        }

        /// <summary>
        /// Closes, innermost first, the nested table, cell and row that GenerateNode left open;
        /// each GenerateNode needs exactly one matching CloseNode or the markup nesting breaks.
        /// </summary>
        public void CloseNode()
        {
            html.WriteLine("</table>");
            html.WriteLine("</td>");
            html.WriteLine("</tr>");
        }

        /// <summary>
        /// Copys the requires files into the _files folder
        /// </summary>
        /// 
        private void CopyResourceFiles()
        {
            // For example, a destinationPath of "C:\out" gives "C:\out\_files".
            string strSourceSupportFileDest = System.IO.Path.Combine(destinationPath, filesFolder);
            // CreateDirectory does nothing if the folder already exists, so repeated reports to
            // the same place reuse it.
            System.IO.Directory.CreateDirectory(strSourceSupportFileDest);

            //Launch the methods that will extract the imagenes, I need to do this because
            //they are going to be small and it's going to be easier
            ExtractGIFFile("_Minus.gif", strSourceSupportFileDest);
            // The plus and minus icons are the pair the changepic script swaps between; their file
            // names must match the links written by GenerateHeader and GenerateNode.
            ExtractGIFFile("_Plus.gif", strSourceSupportFileDest);
            // Node and leaf icons are the ones GenerateNode and GenerateLeafNode link to.
            ExtractBMPFile("_Node.bmp", strSourceSupportFileDest);
            ExtractBMPFile("_Leaf.bmp", strSourceSupportFileDest);
            
            //Extract also the CSS file
            CreateCSSFile("Report.css", strSourceSupportFileDest);
            
        }
        
        /// <summary>
        /// I needs to create the cascading style document in order to get it
        /// going, that's why I need to make this hardcoded methodology
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="strSupportFileDest"></param>
        /// 
        private void CreateCSSFile(String strFileName, String strSupportFileDest)
        {
            // UTF8Encoding(true) makes the file start with a byte order mark.
            Encoding encode = new UTF8Encoding(true);

            // Opened with append set to false, so an existing Report.css is overwritten.
            TextWriter t = new StreamWriter(Path.Combine(strSupportFileDest, strFileName), false, encode);

            //Lets declare the corresponding styles by hand
            string nl = "\r\n";
            // Built in four chained pieces; a piece may end with a bare selector such as
            // ".infotable" or ".issuenone" whose braces start the next piece, so the pieces must
            // stay in this order.
            string strStyles;

            strStyles = @"BODY" + nl +
            @"{" + nl +
            @"	BACKGROUND-COLOR: white;" + nl +
            @"	FONT-FAMILY: ""Verdana"", sans-serif;" + nl +
            @"	FONT-SIZE: 100%;" + nl +
            @"	MARGIN-LEFT: 0px;" + nl +
            @"	MARGIN-TOP: 0px" + nl +
            @"}" + nl +
            @"P" + nl +
            @"{" + nl +
            @"	FONT-FAMILY: ""Verdana"", sans-serif;" + nl +
            @"	FONT-SIZE: 70%;" + nl +
            @"	LINE-HEIGHT: 12pt;" + nl +
            @"	MARGIN-BOTTOM: 0px;" + nl +
            @"	MARGIN-LEFT: 10px;" + nl +
            @"	MARGIN-TOP: 10px" + nl +
            @"}" + nl +
            @".note" + nl +
            @"{" + nl +
            @"	BACKGROUND-COLOR:  #ffffff;" + nl +
            @"	COLOR: #336699;" + nl +
            @"	FONT-FAMILY: ""Verdana"", sans-serif;" + nl +
            @"	FONT-SIZE: 100%;" + nl +
            @"	MARGIN-BOTTOM: 0px;" + nl +
            @"	MARGIN-LEFT: 0px;" + nl +
            @"	MARGIN-TOP: 0px;" + nl +
            @"	PADDING-RIGHT: 10px" + nl +
            @"}" + nl +
            @".infotable" + nl;

				// Starts with the body of the .infotable rule whose selector ended the previous
				// piece.
				strStyles = strStyles + 
            @"{" + nl +
            @"	BACKGROUND-COLOR: #f0f0e0;" + nl +
            @"	BORDER-BOTTOM: #ffffff 0px solid;" + nl +
            @"	BORDER-COLLAPSE: collapse;" + nl +
            @"	BORDER-LEFT: #ffffff 0px solid;" + nl +
            @"	BORDER-RIGHT: #ffffff 0px solid;" + nl +
            @"	BORDER-TOP: #ffffff 0px solid;" + nl +
            @"	FONT-SIZE: 70%;" + nl +
            @"	MARGIN-LEFT: 10px" + nl +
            @"}" + nl +
            @".nodes" + nl +
            @"{" + nl +
            @"	BACKGROUND-COLOR: #ffffe8;" + nl +
            @"	BORDER-COLLAPSE: collapse;" + nl +
            @"	COLOR: #000000;" + nl +
            @"	FONT-SIZE: 100%;" + nl +
            @"	MARGIN-BOTTOM: 10px;" + nl +
            @"	MARGIN-LEFT: 13px;" + nl +
            @"	MARGIN-TOP: 0px" + nl +
            @"}" + nl +
            @".issuetitle" + nl +
            @"{" + nl +
            @"	BACKGROUND-COLOR: #ffffff;" + nl +
            @"	BORDER-BOTTOM: #dcdcdc 1px solid;" + nl +
            @"	BORDER-TOP: #dcdcdc 1px;" + nl +
            @"	COLOR: #003366;" + nl +
            @"	FONT-WEIGHT: normal" + nl +
            @"}" + nl +
            @".header" + nl +
            @"{" + nl +
            @"	BACKGROUND-COLOR: #cecf9c;" + nl +
            @"	BORDER-BOTTOM: #ffffff 1px solid;" + nl +
            @"	BORDER-LEFT: #ffffff 1px solid;" + nl +
            @"	BORDER-RIGHT: #ffffff 1px solid;" + nl +
            @"	BORDER-TOP: #ffffff 1px solid;" + nl +
            @"	COLOR: #000000;" + nl +
            @"	FONT-WEIGHT: bold" + nl +
            @"}" + nl +
            @".issuehdr" + nl +
            @"{" + nl +
            @"	BACKGROUND-COLOR: #E0EBF5;" + nl +
            @"	BORDER-BOTTOM: #dcdcdc 1px solid;" + nl +
            @"	BORDER-TOP: #dcdcdc 1px solid;" + nl +
            @"	COLOR: #000000;" + nl +
            @"	FONT-WEIGHT: normal" + nl +
            @"}" + nl +
            @".issuenone" + nl;

				// Starts with the body of the .issuenone rule whose selector ended the previous
				// piece.
				strStyles = strStyles + 
            @"{" + nl +
            @"	BACKGROUND-COLOR: #ffffff;" + nl +
            @"	BORDER-BOTTOM: 0px;" + nl +
            @"	BORDER-LEFT: 0px;" + nl +
            @"	BORDER-RIGHT: 0px;" + nl +
            @"	BORDER-TOP: 0px;" + nl +
            @"	COLOR: #000000;" + nl +
            @"	FONT-WEIGHT: normal" + nl +
            @"}" + nl +
            @".content" + nl +
            @"{" + nl +
            @"	BACKGROUND-COLOR: #e7e7ce;" + nl +
            @"	BORDER-BOTTOM: #ffffff 1px solid;" + nl +
            @"	BORDER-LEFT: #ffffff 1px solid;" + nl +
            @"	BORDER-RIGHT: #ffffff 1px solid;" + nl +
            @"	BORDER-TOP: #ffffff 1px solid;" + nl +
            @"	PADDING-LEFT: 3px" + nl +
            @"}" + nl +
            @".node" + nl +
            @"{" + nl +
            @"	BACKGROUND-COLOR: #ffffff;" + nl +
            @"	BORDER-BOTTOM: #dcdcdc 1px solid;" + nl +
            @"	BORDER-TOP: #dcdcdc 1px solid;" + nl +
            @"	PADDING-LEFT: 3px" + nl +
            @"}" + nl +
            @"A:link" + nl +
            @"{" + nl +
            @"	COLOR: #cc6633;" + nl +
            @"	TEXT-DECORATION: underline" + nl +
            @"}" + nl +
            @"A:visited" + nl +
            @"{" + nl +
            @"	COLOR: #cc6633;" + nl +
            @"}" + nl +
            @"A:active" + nl +
            @"{" + nl +
            @"	COLOR: #cc6633;" + nl +
            @"}" + nl;

				// The .collapsed rule below sets DISPLAY to none, which hides a node's child row
				// until the outliner script switches its class to expanded.
				strStyles = strStyles + 
            @"A:hover" + nl +
            @"{" + nl +
            @"	COLOR: #cc3300;" + nl +
            @"	TEXT-DECORATION: underline" + nl +
            @"}" + nl +
            @"H1" + nl +
            @"{" + nl +
            @"	BACKGROUND-COLOR: #003366;" + nl +
            @"	BORDER-BOTTOM: #336699 6px solid;" + nl +
            @"	COLOR: #ffffff;" + nl +
            @"	FONT-SIZE: 130%;" + nl +
            @"	FONT-WEIGHT: normal;" + nl +
            @"	MARGIN: 0em 0em 0em -20px;" + nl +
            @"	PADDING-BOTTOM: 8px;" + nl +
            @"	PADDING-LEFT: 30px;" + nl +
            @"	PADDING-TOP: 16px" + nl +
            @"}" + nl +
            @"H2" + nl +
            @"{" + nl +
            @"	COLOR: #000000;" + nl +
            @"	FONT-SIZE: 80%;" + nl +
            @"	FONT-WEIGHT: bold;" + nl +
            @"	MARGIN-BOTTOM: 3px;" + nl +
            @"	MARGIN-LEFT: 10px;" + nl +
            @"	MARGIN-TOP: 20px;" + nl +
            @"	PADDING-LEFT: 0px" + nl +
            @"}" + nl +
            @"H3" + nl +
            @"{" + nl +
            @"	COLOR: #000000;" + nl +
            @"	FONT-SIZE: 80%;" + nl +
            @"	FONT-WEIGHT: bold;" + nl +
            @"	MARGIN-BOTTOM: -5px;" + nl +
            @"	MARGIN-LEFT: 10px;" + nl +
            @"	MARGIN-TOP: 20px" + nl +
            @"}" + nl +
            @"H4" + nl +
            @"{" + nl +
            @"	COLOR: #000000;" + nl +
            @"	FONT-SIZE: 70%;" + nl +
            @"	FONT-WEIGHT: bold;" + nl +
            @"	MARGIN-BOTTOM: 0px;" + nl +
            @"	MARGIN-TOP: 15px;" + nl +
            @"	PADDING-BOTTOM: 0px" + nl +
            @"}" + nl +
            @"UL" + nl +
            @"{" + nl +
            @"	COLOR: #000000;" + nl +
            @"	FONT-SIZE: 70%;" + nl +
            @"	LIST-STYLE: square;" + nl +
            @"	MARGIN-BOTTOM: 0pt;" + nl +
            @"	MARGIN-TOP: 0pt" + nl +
            @"}" + nl +
            @"OL" + nl +
            @"{" + nl +
            @"	COLOR: #000000;" + nl +
            @"	FONT-SIZE: 70%;" + nl +
            @"	LIST-STYLE: square;" + nl +
            @"	MARGIN-BOTTOM: 0pt;" + nl +
            @"	MARGIN-TOP: 0pt" + nl +
            @"}" + nl +
            @"LI" + nl +
            @"{" + nl +
            @"	LIST-STYLE: square;" + nl +
            @"	MARGIN-LEFT: 0px" + nl +
            @"}" + nl +
            @".expandable" + nl +
            @"{" + nl +
            @"	CURSOR: hand" + nl +
            @"}" + nl +
            @".expanded" + nl +
            @"{" + nl +
            @"	color: black" + nl +
            @"}" + nl +
            @".collapsed" + nl +
            @"{" + nl +
            @"	DISPLAY: none" + nl +
            @"}" + nl +
            @".foot" + nl +
            @"{" + nl +
            @"BACKGROUND-COLOR: #ffffff;" + nl +
            @"BORDER-BOTTOM: #cecf9c 1px solid;" + nl +
            @"BORDER-TOP: #cecf9c 2px solid" + nl +
            @"}" + nl +
            @".settings" + nl +
            @"{" + nl +
            @"MARGIN-LEFT: 25PX;" + nl +
            @"}" + nl +
            @".help" + nl +
            @"{" + nl +
            @"TEXT-ALIGN: right;" + nl +
            @"margin-right: 10px;" + nl +
            @"}" + nl;

            // Writes the whole stylesheet in one call; Close then flushes and releases the file.
            t.Write(strStyles);
            t.Close();
        }

        /// <summary>
        /// Routes to Dispose(true) so that an override in a subclass runs on the managed path.
        /// </summary>
        public void Dispose()
        {
            // Dispose of the class.
            this.Dispose(true);

            // Take the object off the Finalization queue to prevent Finalization finalization from occuring, which would be redundant.
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only records that disposal happened; the stream field is left untouched, so Close is
        /// still the call that releases the output file.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                disposed = true;
            }
        }

        /// <summary>
        /// Bitmap(Type, string) reads an embedded image resource named from the type's namespace
        /// and the given file name; it is saved under that same file name in BMP format.
        /// </summary>
        private void ExtractBMPFile(string strFileName, string strSupportFileDest)
        {
            //Extracts the requiere bmp file into a new directory that is goingt to be created
            //Lets extract the bmp image
            Bitmap image = new Bitmap(typeof(HtmlGenerator), strFileName);
            image.Save(System.IO.Path.Combine(strSupportFileDest,strFileName), System.Drawing.Imaging.ImageFormat.Bmp);
        }

        /// <summary>
        /// Same as ExtractBMPFile but saves in GIF format, which the _Plus.gif and _Minus.gif links
        /// expect.
        /// </summary>
        private void ExtractGIFFile(string strFileName, string strSupportFileDest)
        {
            //Extracts the requiere gif file into a new directory that is goingt to be created
            //Lets extract the gif image
            Bitmap image = new Bitmap(typeof(HtmlGenerator), strFileName);
            image.Save(System.IO.Path.Combine(strSupportFileDest,strFileName), System.Drawing.Imaging.ImageFormat.Gif);
        }

        /// <summary>
        /// Must be called before any other writing method, since it creates the writer they all
        /// use; the titles may be empty but not null.
        /// </summary>
        public void Generate(string path, string mainBannerTitle, string htmlTitle)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            if (mainBannerTitle == null)
            {
                throw new ArgumentNullException("mainBannerTitle");
            }

            if (htmlTitle == null)
            {
                throw new ArgumentNullException("htmlTitle");
            }

            // Null was already rejected above, so this branch only catches the empty string.
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException(SR.EmptyParameter("path"));
            }

			// A StreamWriter opened on a path writes UTF-8 and overwrites any existing file,
			// matching the utf-8 charset declared in GenerateHeader.
			html = new StreamWriter(path);
			// The titles are stored as given and written later by GenerateBody and GenerateHeader.
			banner = mainBannerTitle;
			title = htmlTitle;
			// Only a backslash counts as separator: "C:\out\report.htm" gives index 6 and
			// destinationPath "C:\out", while "report.htm" gives -1 and an empty destinationPath.
			int separatorIndex = path.LastIndexOf("\\");
			destinationPath = separatorIndex >= 0 ? path.Substring(0, separatorIndex) : string.Empty;
        }

        /// <summary>
        /// Opens the body with a page-wide click handler that calls outliner, writes the banner as
        /// the H1 heading, and opens the infotable that node rows go into and CloseBody closes.
        /// </summary>
        public void GenerateBody()
        {
            html.WriteLine("<body topmargin=\"0\" leftmargin=\"0\" rightmargin=\"0\" onclick=\"outliner();\">");
            html.WriteLine("<h1>" + banner + "</h1>");
            html.WriteLine("<br>");
            html.WriteLine("<table cellpadding=\"2\" cellspacing=\"0\" width=\"98%\" border=\"0\" bordercolor=\"white\" class=\"infotable\"></TR>");
        }

        /// <summary>
        /// Generates the HTML file header, just essential styles and script
        /// are included
        /// </summary>

        public void GenerateHeader()
        {
				html.WriteLine("<head>");
				html.WriteLine("<META HTTP-EQUIV=\"Content-Type\" content=\"text/html; charset=utf-8\">");
				// The stylesheet link points at the file CopyResourceFiles writes into the folder
				// beside the page.
				html.WriteLine("<link rel=\"stylesheet\" href=\"_files\\Report.css\">");
				html.WriteLine("<title>" + title + "</title>");
				html.WriteLine("<script language=\"javascript\">");
				// outliner runs on every click in the body: it reads the clicked element's child
				// attribute, looks up the element with that id and flips its class between
				// collapsed and expanded; a click with no matching element changes nothing.
				html.WriteLine("function outliner () {");
				html.WriteLine("oMe = window.event.srcElement");
				html.WriteLine("//get child element");
				html.WriteLine("var child = document.all[event.srcElement.getAttribute(\"child\",false)];");
				html.WriteLine("//if child element exists, expand or collapse it.");
				html.WriteLine("if (null != child)");
				html.WriteLine("child.className = child.className == \"collapsed\" ? \"expanded\" : \"collapsed\";");
				html.WriteLine("}");
				// changepic swaps the clicked icon between the plus and minus images by checking
				// whether its lowercased src contains _plus.gif.
				html.WriteLine("function changepic() {");
				html.WriteLine("uMe = window.event.srcElement;");
				html.WriteLine("var check = uMe.src.toLowerCase();");
				html.WriteLine("if (check.lastIndexOf(\"_plus.gif\") != -1)");
				html.WriteLine("{");
				html.WriteLine("uMe.src = \"_files/_Minus.gif\"");
				html.WriteLine("}");
				html.WriteLine("else");
				html.WriteLine("{");
				html.WriteLine("uMe.src = \"_files/_Plus.gif\"");
				html.WriteLine("}");
				html.WriteLine("}");
				html.WriteLine("</script>");
				html.WriteLine("</head>");
        }
		
        ///<summary Name="GenerateHTMLSection">
        /// Generates the opening node
        ///</summary>

        public void GenerateHtmlSection()
        {
            // Must come before GenerateHeader so that the head element sits inside the html
            // element.
            html.WriteLine("<html>");
        }

        /// <summary>
        /// Generates an end node
        /// </summary>

        public void GenerateLeafNode(string nodeName)
        {
            // Writes one row with an empty 9-pixel spacer cell and the leaf icon before the name;
            // it opens nothing, so no CloseNode follows it.
            html.WriteLine("<tr bgcolor=\"#ffffff\">");
            html.WriteLine("<td width = \"9\">&nbsp;</td>");
            html.WriteLine("<td><IMG src=\"_files/_Leaf.bmp\">&nbsp;" + nodeName + "</td>");
            html.WriteLine("</tr>");
        }

        /// <summary>
        /// Generates an open node
        /// </summary>

        public void GenerateNode(string nodeName)
        {
            // Takes the current counter value as the id and then advances it: the first node gets
            // node0 and the second node1, so ids stay unique within one generator.
            string nodeId = Convert.ToString(this.lastNodeId, CultureInfo.CurrentCulture);
            this.lastNodeId++;
            this.html.WriteLine("<tr class=\"row\">");
            // The child attribute names the hidden row written below; outliner looks that id up,
            // and changepic swaps this icon when it is clicked.
            this.html.WriteLine("<td width = \"9\" class=\"node\"><IMG class=\"expandable\" height=\"11\" onclick=changepic() src=\"_files/_Plus.gif\" width=\"9\" child=\"node" + nodeId + "\"></td>");
            this.html.WriteLine("<td class=\"node\"><IMG src=\"_files/_Node.bmp\">&nbsp;" + nodeName + "</td>");
            this.html.WriteLine("</tr>");
            // This row starts with the class collapsed, so its children stay hidden until clicked;
            // its id must equal the child value above.
            this.html.WriteLine("<tr class=\"collapsed\" id=\"node" + nodeId + "\" bgcolor=\"#ffffff\">");
            this.html.WriteLine("<td width=\"9\"></td>");
            this.html.WriteLine("<td>");
            // Children are written inside this nested table, which stays open until CloseNode.
            this.html.WriteLine("<table width=\"97%\" border=\"0\" rules=\"cols\" class=\"nodes\">");
        }
        
        #endregion

        #region Variables

        /// <summary>
        /// Created by Generate and used by every writing method; it is null until then.
        /// </summary>
        StreamWriter html;

        /// <summary>
        /// Starts at 0 and only increases, giving each GenerateNode call its own id.
        /// </summary>
        int lastNodeId;

        String banner = String.Empty;
        
        String title = String.Empty;

        #endregion
        
        #region Accessors

        #endregion

        #region "IDisposable Support"

        /// <summary>
        /// Reports the flag set by Dispose(true).
        /// </summary>
        public bool IsDisposed()
        {
            return disposed;
        }

        #endregion
    }
}
