/*
 * Rewrites the file references inside one migrated page. Each doTask call reads the input with the
 * encoding its byte order mark implies and applies an ordered list of ASPFileRegex patterns
 * (include directives, tag attributes, redirects, transfers, meta refresh, some event handlers).
 * It then either sends the text through ASPParser or, for VB files, writes it unchanged to the
 * "updated-file" output. Before matching, the file list, current SourceFile and including files
 * are handed to ASPFileRegex through static fields, so that step must precede the pattern loop.
 * When any pattern matched, the file is added to the shared source file list property.
 */
namespace ZenleTia.Asp2Net.Tasks
{
	using com.pridalin.freedom.common.migration.apitask;
	using com.pridalin.freedom.common.migration.framework.api;
	using com.pridalin.freedom.util;
	using System;
	using System.IO;
	using System.Text;
	using System.Collections;
	using System.Text.RegularExpressions;
	using ZenleTia.Asp2Net.Kernel;

	/// <summary>
	/// Keeps per-call state in fields, so one instance handles one file per doTask call while
	/// reusing its pattern list and parser across calls.
	/// </summary>
	public class ReferencesUpdaterTask : AbstractTask
	{
		protected bool test = false;
		/// <summary>
		/// One parser reused for every file; reInit rebinds its input, output and options before
		/// each parse.
		/// </summary>
		private ASPParser codeFixer = new ASPParser();
		/// <summary>
		/// Local paths of every entry in the source file list, rebuilt by LoadFileList at the start
		/// of each doTask; an input whose path is in it is skipped.
		/// </summary>
		private ArrayList fileList;
		/// <summary>
		/// The cast keeps the list object held in the migration property, so adding to it changes
		/// what later readers of that property see.
		/// </summary>
		private ArrayList sourceList;
		/// <summary>
		/// Built once in the constructor; the entry order is the order in which doTask applies the
		/// patterns.
		/// </summary>
		private IList regExpList;
		/// <summary>
		/// Set from the Context in each doTask and left null when the Context has no SourceFile for
		/// the input, which sends doTask down its fallback branches.
		/// </summary>
		private SourceFile currentSourceFileObject;
		
		#region Constructors
		/// <summary>
		/// Builds the full pattern list once; sourceList is only assigned when doTask calls
		/// LoadFileList.
		/// </summary>
		public ReferencesUpdaterTask() : base()
		{
			fileList = new ArrayList();
			regExpList = CreateRegularExpressions();
			currentSourceFileObject = null;
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Picks an encoding from the byte order mark: EF BB BF gives UTF-8, while FF FE, FE FF and
		/// 00 00 FE FF all give Encoding.Unicode. Anything else keeps Encoding.Default. The stream
		/// is opened outside the try, so a missing or locked file throws. Read errors are swallowed
		/// and return the value chosen so far.
		/// </summary>
		public static Encoding GetFileEncoding(string filePath)
		{
			Encoding enc = Encoding.Default;
			
			FileStream streamVB = new FileStream(filePath, 
				System.IO.FileMode.Open, 
				System.IO.FileAccess.Read, 
				System.IO.FileShare.Read);
			try
			{
				if (streamVB.CanSeek)
				{
					byte[] BOM = new byte[4];
					// A file shorter than four bytes leaves the remaining array slots at zero, so
					// an n-byte file can only match a mark of at most n bytes.
					streamVB.Read(BOM, 0, 4);
				
					if (BOM[0] == 0xef && BOM[1] == 0xbb && BOM[2] == 0xbf)
					{
						enc = Encoding.UTF8;
					}
					else if (BOM[0] == 0xff && BOM[1] == 0xfe)
					{
						enc = Encoding.Unicode;
					}
					else if (BOM[0] == 0xfe && BOM[1] == 0xff)
					{
						enc = Encoding.Unicode;
					}
					else if (BOM[0] == 0x00 && BOM[1] == 0x00 && BOM[2] == 0xfe && BOM[3] == 0xff)
					{
						// This four-byte form starts with 00, so none of the earlier tests, which
						// all need a nonzero first byte, can take it first.
						enc = Encoding.Unicode;
					}
				}
				streamVB.Close();
			}
			catch(Exception)
			{
			}
			finally
			{
				if (streamVB != null)
					streamVB.Close();
			}

			return enc; 
		}
		/// <summary>
		/// Order matters here. LoadFileList must run before the skip test, and
		/// UpdateRegularExpressions must run before the pattern loop, because each of those steps
		/// reads state the call sets.
		/// </summary>
		public override void doTask(MigrationSystem mSystem, TaskResources tResources)
		{
			// Loads the file lists.
			LoadFileList();
			// Gets the current input file.
			string fileName = tResources.TaskIO.getInputURL().LocalPath;
			// Used only for the text of the progress event.
			string relativeFilePath = Context.Instance().GetOriginalRelativeFilePath(fileName);
			
			// Checks if the file was already updated, otherwise, some folders are 
			// scanned returning false positives aspx files.
			DirectoryInfo outputFolder = 
				new DirectoryInfo((string)Context.Instance().GetMigrationProperty("OUTPUT_DIR"));
			
			// Returns with no output when the input path equals one of the source list's LocalPath
			// values, or begins, ignoring case, with the full path of OUTPUT_DIR; with OUTPUT_DIR
			// at C:\out, an input C:\OUT\a.aspx is skipped.
			if (fileList.Contains(tResources.TaskIO.getInputURL().LocalPath)
				|| fileName.ToLower().StartsWith(outputFolder.FullName.ToLower()))
			{
				tResources.RunInfo.debugLow();
				return;
			}
			// DEBUG is static on ASPFileRegex, so once it is set here nothing in this class turns
			// it off for later files.
			if(tResources.RunInfo.DebugHigh)
				
				ASPFileRegex.DEBUG = true;
			
			sendEvent(new ProgressTaskEvent(this, Context.Instance().LocManager.LoadString("TASK_INIT_REFERENCES_UPDATER", 
				new object[]{relativeFilePath})));
			
			// Gets the input file content.
			string textFile = "";

			Uri uri = tResources.TaskIO.getInputURL();
			// The same Encoding object is used later for the output writer, so the written file
			// uses the encoding chosen for reading.
			Encoding original = GetFileEncoding(uri.LocalPath);
			
			StreamReader stream = new StreamReader(uri.LocalPath, original);
						
			textFile = Utils.loadString(stream);
			
			stream.Close();
			// Gets the current processing file.
		    string fileFullName = Context.Instance().GetOriginalFilePath(fileName);
			// Can be null when the Context knows no SourceFile for the path; later uses here
			// branch on null, while UpdateRegularExpressions passes it on as it is.
			SourceFile sourcefileObject = Context.Instance().GetSourceFileObject(fileFullName);
			currentSourceFileObject = sourcefileObject;
		    string currentFile = fileName;
			if(currentSourceFileObject != null)
			    currentFile = currentSourceFileObject.LocalPath;
		    // With a SourceFile the list starts with its LocalPath followed by the files that
		    // include it; without one it holds only the original full path.
		    ArrayList referencingFilesList = null;
            if (currentSourceFileObject != null) {
				referencingFilesList = GetReferencingFiles(currentSourceFileObject);
			} else {
				referencingFilesList = new ArrayList();
				referencingFilesList.Add(fileFullName);
			}
		    // Log entries that follow are filed under the SourceFile's LocalPath, or under the
		    // input path when there is none.
		    Context.Instance().Log.SetFileSection(currentFile);
			Context.Instance().Log.SetSection(LogConstants.STATIC_BLOCK);	
		    // Updates the regular expressions with the info of the current processing file.		
			UpdateRegularExpressions(sourcefileObject, fileList, referencingFilesList);
			bool isFileUpdated = false;
			// Performs the file references update routines.			
			for(System.Collections.IEnumerator iEnum = regExpList.GetEnumerator(); 
				iEnum.MoveNext();) {
				// Each pattern runs on the text already rewritten by the entries before it, so
				// later patterns see earlier replacements.
				ASPFileRegex regExp = (ASPFileRegex) iEnum.Current;
				if(regExp.matches(textFile)) {
					// isFileUpdated only records that some pattern matched; it does not check
					// whether the replacement changed the text.
					textFile = regExp.replaceFileName(textFile);
					isFileUpdated = true;
				}
			}
			// Without a SourceFile, isVBFile stays false and endClassicASPCode stays true, so the
			// text always goes through ASPParser; with one, the flag is true only when the default
			// language is VBScript.
			bool endClassicASPCode = true;
			bool isVBFile = false;
			if(currentSourceFileObject != null) {
		        isVBFile = currentSourceFileObject.isVBFile();
		        endClassicASPCode = 
					currentSourceFileObject.DefaultLanguage == SourceFile.LANGUAGE_VBSCRIPT;
		    }
			
			Stream outputFileFS = tResources.TaskIO.getOutputStream("updated-file");
			// Both branches write through this writer, and it is closed afterwards, so the output
			// is flushed once whichever branch ran.
			StreamWriter outputFile = new StreamWriter(outputFileFS, original);
			if (!isVBFile) {
				StringReader textReader = new StringReader(textFile);
				// The third argument tells the parser whether a SourceFile was found for the
				// input.
				codeFixer.reInit(textReader, 
					outputFile, currentSourceFileObject != null,
					endClassicASPCode,
					referencingFilesList);
				textReader.Close();
				codeFixer.parse();
			} else {
				// VB files keep the regex-rewritten text with no parser pass.
				outputFile.Write(textFile);
			}
			outputFile.Close();
			
			string fileFullname = Context.Instance().GetOriginalFilePath(fileName);
			// A new SourceFile is built just for the lookup, so the Contains test relies on how
			// SourceFile defines equality.
			SourceFile fileIdentifier = new SourceFile(fileFullname);
			if (isFileUpdated && !sourceList.Contains(fileIdentifier)) {
				sourceList.Add(fileIdentifier);
				// The property is set again with the same list object that was just extended.
				Context.Instance().AddMigrationProperty(TasksConstants.PROPERTY_SOURCE_FILELIST, sourceList);
			}
		}
		/// <summary>
		/// Requires the source file list property to hold an ArrayList of SourceFile; a missing
		/// property gives a null list that fails at GetEnumerator.
		/// </summary>
		private void LoadFileList() {
			// Clears the updated file list.
			fileList.Clear();
			// Gets the  file list belonging to the source migration stuff.
			sourceList = (ArrayList)Context.Instance().GetMigrationProperty(
				TasksConstants.PROPERTY_SOURCE_FILELIST);
			
			for (IEnumerator iEnum = sourceList.GetEnumerator(); iEnum.MoveNext();)
			{
				SourceFile context = (SourceFile)iEnum.Current;
				fileList.Add(context.LocalPath);
			}
		}
		/// <summary>
		/// A name ending in ".asp" in any case gets an "X" when its last letter is an uppercase P,
		/// otherwise an "x": "Default.ASP" gives "Default.ASPX", "page.asp" gives "page.aspx", and
		/// "Page.AsP" gives "Page.AsPX". Other names come back unchanged.
		/// </summary>
		public static string mapFileName(string fileName) {
			if(fileName.ToLower().EndsWith(".asp")) {
				if(fileName.EndsWith("P"))
					return fileName + "X";
				return fileName + "x";
			} else return fileName;
		}        
		
		/// <summary>
		/// An absolute path counts as known when the file exists; an exception from FileInfo counts
		/// as unknown. A relative path is resolved against each dependency's location in turn, and
		/// the first existing result returns true. A null or empty list, or no hit, returns false.
		/// </summary>
		public static bool IsAKnownFile(string filePath, IList dependenciesList)
		{

			if (IsAbsolutePath(filePath))
			{	// Absolute path
				try {
					return (new FileInfo(filePath).Exists);
				} catch (Exception) {
					return false;
				}
			}
			else
			{	// Relative path
				if (dependenciesList == null)
				{
					dependenciesList = new ArrayList();
				}
				for (int i = 0; i < dependenciesList.Count; i++)
				{
					string DependencyFile = (string)dependenciesList[i];
					string _filePath = filePath;
					try
					{
						// A dependency string that is not an absolute URI makes new Uri throw, and
						// that entry is skipped without ending the loop.
						_filePath =  Utils.buildUri(new Uri(DependencyFile), _filePath).LocalPath;
						FileInfo fileInfo = new FileInfo(_filePath);
						if (fileInfo.Exists)
						{
							return true;
						}									
					}
					catch(Exception)
					{						
					}
				}
				return false;
			}
		}		
		/// <summary>
		/// Recognises only a drive letter followed by ":\" and at least one more character, or a
		/// path starting with two backslashes plus at least one more character. "C:\a" and "\\srv"
		/// pass, while "C:\", "C:/a", "\\" and null do not.
		/// </summary>
		public static bool IsAbsolutePath(string path)
		{
			if (path != null)
			{
				if ((path.Length > 3 && 
					System.Char.IsLetter(path[0]) && 
					path[1] == ':' &&
					path[2] == '\\') ||
					(path.Length > 2 && 
					path.StartsWith("\\\\")))
				{
					return true;
				}
			}
			return false;
		}		
		public static bool IsURIPath(string path)
		{
			return (path != null && path.Trim().ToLower().StartsWith("http://"));
		}
		/// <summary>
		/// Matches when the lowercased path starts with any entry of the known sites property.
		/// Entries are compared as stored, so one with uppercase letters never matches. The path
		/// must not be null, and the property must hold a list.
		/// </summary>
		public static bool MatchKnowSite(string path)
		{
			IList sites = (IList)Context.Instance().GetMigrationProperty(
				TasksConstants.PROPERTY_KNOWN_SITES_LIST);
			for (IEnumerator iEnum = sites.GetEnumerator(); iEnum.MoveNext();) 
			{
				if (path.ToLower().StartsWith(iEnum.Current.ToString()))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// The last backslash decides first: "a/b\c.asp" gives "c.asp". Without a backslash the
		/// last slash is used, so "site/dir/page.asp" gives "page.asp". A trailing separator gives
		/// an empty name. Only with neither separator does the FileInfo name, or the input itself
		/// if that failed, come back. A null path throws at LastIndexOf.
		/// </summary>
		public static string GetFileName(string filePath)
		{
			string fileName = filePath;
			try
			{
				fileName = new FileInfo(filePath).Name;
			}
			catch (Exception)
			{
			}
			int index = filePath.LastIndexOf("\\");
			if (index >= 0)
			{
				fileName = filePath.Substring(index + 1, filePath.Length - index - 1);
				return fileName;
			}
			index = filePath.LastIndexOf("/");
			if (index >= 0)
			{
				fileName = filePath.Substring(index + 1, filePath.Length - index - 1);
				return fileName;
			}
			return fileName;
		}
		
		/// <summary>
		/// Reads sites only when the "use-uri-file" option exists and parses as true. Boolean.Parse
		/// sits outside the try, so a value other than true or false throws. Any error while
		/// reading is swallowed and returns the lines collected so far.
		/// </summary>
		public static IList LoadSiteList(TaskResources tResources)
		{
			ArrayList siteList = new ArrayList();
			if (tResources.Options.hasOption("use-uri-file") 
				&& Boolean.Parse(tResources.Options.getOption("use-uri-file", "false")) == true)
			{
				try
				{
					Uri uriFile = tResources.TaskIO.getInputURL("uri-file");
					TextReader buffer = tResources.TaskIO.getBufferedReader(uriFile);

					string line = null;
					while ((line = buffer.ReadLine()) != null) 
					{
						// Whitespace-only lines are skipped, but kept lines are stored untrimmed,
						// so spaces stay part of the entry.
						if (line.Trim().Length > 0) 
						{
							if (!line.EndsWith("/"))
							{
								line += "/";
							}							
							// Entries are lowercased and end in "/", so "Site/App" is stored as
							// "site/app/".
							siteList.Add(line.ToLower());
						}
					}
					buffer.Close();
				}
				catch (Exception)
				{						
				}
			}
			return siteList;
		}
		/// <summary>
		/// The first element is the file's own LocalPath. Only for a file used as an include are
		/// the dependency map's keys added when any listed entry equals that path, ignoring case.
		/// The break adds each key at most once, and keys follow Hashtable enumeration order.
		/// </summary>
		public static ArrayList GetReferencingFiles(SourceFile file)
		{
			ArrayList referenceFiles = new ArrayList();
			referenceFiles.Add(file.LocalPath);
			string lowFile = file.LocalPath.ToLower();
			if (file.UsedAsIncludeFile)
			{
				// Each key is a file path and each value an ArrayList of path strings; a missing
				// property fails at GetEnumerator.
				Hashtable includeDependencies = (Hashtable)Context.Instance().GetMigrationProperty(
					TasksConstants.PROPERTY_INCLUDE_DEPENDENCIES_FILELIST);
				for (IDictionaryEnumerator iEnum = includeDependencies.GetEnumerator(); iEnum.MoveNext();) 
				{
					string referencingFile = (string)(iEnum.Key);
					ArrayList referencedList = (ArrayList)(iEnum.Value);
					for (int e = 0; e < referencedList.Count; e++)
					{
						string referencingEntry = (string)(referencedList[e]);
						if (referencingEntry.ToLower().Equals(lowFile))
						{
							referenceFiles.Add(referencingFile);
							break;
						}
					}
				}		
			}
			return referenceFiles;
		}
		/// <summary>
		/// Most attributes get four variants: double-quoted, wrapped in doubled double quotes as
		/// written inside a VBScript string, single-quoted, and unquoted. In each pattern, the
		/// group at the index passed last captures the reference: 5 for include directives, because
		/// four groups come before it, and 2 everywhere else.
		/// </summary>
		private IList CreateRegularExpressions()
		{
			IList regList = new ArrayList();
			// Groups 2 to 4 take the text around #Include and the File or Virtual keyword, so the
			// quoted value is group 5; a value may contain <% %> blocks.
			regList.Add(new ASPFileRegex("Include tags 1", @"(<!--([\d\D]*?)#Include([\d\D]*?)\s(File|Virtual)\s*=\s*""((:?<%.*?%>|.)+?)""[\d\D]*?-->)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 5));
			regList.Add(new ASPFileRegex("Include tags 2", @"(<!--([\d\D]*?)#Include([\d\D]*?)\s(File|Virtual)\s*=\s*""{2}((:?<%.*?%>|.)+?)""{2}[\d\D]*?-->)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 5));
			regList.Add(new ASPFileRegex("Include tags 3", @"(<!--([\d\D]*?)#Include([\d\D]*?)\s(File|Virtual)\s*=\s*'((:?<%.*?%>|.)+?)'[\d\D]*?-->)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 5));
			// The unquoted form starts at a character that is not a quote or whitespace and ends
			// lazily at the next whitespace or the comment close.
			regList.Add(new ASPFileRegex("Include tags 4", @"(<!--([\d\D]*?)#Include([\d\D]*?)\s(File|Virtual)\s*=\s*([^""'\s][^\s]*?)(\s|-->))",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 5));

			// The patterns are case-insensitive; without Singleline, "." stops at line ends while
			// [\d\D] spans them, so tag bodies may cross lines but the captured value may not.
			regList.Add(new ASPFileRegex("Script tag 1", @"(<\s*SCRIPT\s+[\d\D]*?src\s*=\s*""((:?<%.*?%>|.)+?)""[\d\D]*?>)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("Script tag 2", @"(<\s*SCRIPT\s+[\d\D]*?src\s*=\s*""{2}((:?<%.*?%>|.)+?)""{2}[\d\D]*?>)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("Script tag 3", @"(<\s*SCRIPT\s+[\d\D]*?src\s*=\s*'((:?<%.*?%>|.)+?)'[\d\D]*?>)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("Script tag 4", @"(<\s*SCRIPT\s+[\d\D]*?src\s*=\s*([^""'\s][^\s]*?)[\s>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			// Group 2 runs up to the first ?, quote or |, so a query string stays in group 3 and
			// is kept out of the captured path.
			regList.Add(new ASPFileRegex("Response.Redirect", @"(response.redirect\s*[(]+\s*[""|'])([^\?|""|']+)(.*?[\?|""|']\s*[)]+[\d\D]*?(%>|$))",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("Response.Redirect2", @"(response.redirect\s*[(]+\s*[""{2}|'])([^\?|""|']+)(.*?[\?|""{2}|']\s*[)]+[\d\D]*?(%>|$))",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			// This form ends at the first line break or closing parenthesis, without needing a
			// closing quote before it.
			regList.Add(new ASPFileRegex("Response.Redirect3", @"(response.redirect\s*[(]+\s*[""|'])([^\?|""|']+)([\d\D]*?[\n|\r|\)])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			// Group 2 is the lazy value up to the first ?, quote or |; the tail then runs to the
			// end of the line through the closing parenthesis.
			regList.Add(new ASPFileRegex("Server.Transfer", @"(Server.Transfer\s*[(]+\s*[""|'])((:?<%.*?%>|.)+?)([\?|""|']\s*[)]+[\d\D]*?$)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("Server.Transfer2", @"(Server.Transfer\s*[(]+\s*[""{2}|'])((:?<%.*?%>|.)+?)([\?|""{2}|']\s*[)]+[\d\D]*?$)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("Server.Execute", @"(Server.Execute\s*[(]+\s*[""|'])((:?<%.*?%>|.)+?)([\?|""|']\s*[)]+[\d\D]*?$)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("Server.Execute2", @"(Server.Execute\s*[(]+\s*[""{2}|'])((:?<%.*?%>|.)+?)([\?|""{2}|']\s*[)]+[\d\D]*?$)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			// The tail [\d\D]*? is lazy and last, so it matches nothing and the match ends right
			// after the value's terminating character.
			regList.Add(new ASPFileRegex("<A href=''> tag 1", @"(<a\s+[\d\D]*?href\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<A href=''> tag 2", @"(<a\s+[\d\D]*?href\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|(?:""{2}\s+)][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<A href=''> tag 3", @"(<a\s+[\d\D]*?href\s*=\s*'((:?<%.*?%>|.)+?)[\?|(?:'\s+)][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<A href=''> tag 4", @"(<a\s+[\d\D]*?href\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<FORM action=''> tag 1", @"(<form\s+.*action\s*=\s*""((:?<%.*%>|.)+?)"".*)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<FORM action=''> tag 2", @"(<form\s+[\d\D]*?action\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<FORM action=''> tag 3", @"(<form\s+[\d\D]*?action\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<FORM action=''> tag 4", @"(<form\s+[\d\D]*?action\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			regList.Add(new ASPFileRegex("<OBJECT archive=''> tag 1", @"(<OBJECT\s+[\d\D]*?archive\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<OBJECT archive=''> tag 2", @"(<OBJECT\s+[\d\D]*?archive\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<OBJECT archive=''> tag 3", @"(<OBJECT\s+[\d\D]*?archive\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<OBJECT archive=''> tag 4", @"(<OBJECT\s+[\d\D]*?archive\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			// This group and the ones below are built without a name argument and use the same
			// four quoting variants for other tag attributes.
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?codebase\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?codebase\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?codebase\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?codebase\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?data\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?data\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?data\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?data\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?classid\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?classid\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?classid\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?classid\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			regList.Add(new ASPFileRegex(@"(<BLOCKQUOTE\s+[\d\D]*?cite\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<BLOCKQUOTE\s+[\d\D]*?cite\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<BLOCKQUOTE\s+[\d\D]*?cite\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<BLOCKQUOTE\s+[\d\D]*?cite\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));

			regList.Add(new ASPFileRegex(@"(<Q\s+[\d\D]*?cite\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<Q\s+[\d\D]*?cite\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<Q\s+[\d\D]*?cite\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<Q\s+[\d\D]*?cite\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));

			regList.Add(new ASPFileRegex(@"(<DEL\s+[\d\D]*?cite\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<DEL\s+[\d\D]*?cite\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<DEL\s+[\d\D]*?cite\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<DEL\s+[\d\D]*?cite\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));

			regList.Add(new ASPFileRegex(@"(<INS\s+[\d\D]*?cite\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<INS\s+[\d\D]*?cite\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<INS\s+[\d\D]*?cite\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<INS\s+[\d\D]*?cite\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));

			regList.Add(new ASPFileRegex(@"(<AREA\s+[\d\D]*?href\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<AREA\s+[\d\D]*?href\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<AREA\s+[\d\D]*?href\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<AREA\s+[\d\D]*?href\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));

			regList.Add(new ASPFileRegex(@"(<LINK\s+[\d\D]*?href\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<LINK\s+[\d\D]*?href\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<LINK\s+[\d\D]*?href\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<LINK\s+[\d\D]*?href\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));

			regList.Add(new ASPFileRegex(@"(<BASE\s+[\d\D]*?href\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<BASE\s+[\d\D]*?href\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<BASE\s+[\d\D]*?href\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<BASE\s+[\d\D]*?href\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			regList.Add(new ASPFileRegex(@"(<FRAME\s+[\d\D]*?longdesc\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<FRAME\s+[\d\D]*?longdesc\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<FRAME\s+[\d\D]*?longdesc\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<FRAME\s+[\d\D]*?longdesc\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));

			regList.Add(new ASPFileRegex(@"(<IFRAME\s+[\d\D]*?longdesc\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IFRAME\s+[\d\D]*?longdesc\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IFRAME\s+[\d\D]*?longdesc\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IFRAME\s+[\d\D]*?longdesc\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));

			regList.Add(new ASPFileRegex(@"(<IMG\s+[\d\D]*?longdesc\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IMG\s+[\d\D]*?longdesc\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IMG\s+[\d\D]*?longdesc\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IMG\s+[\d\D]*?longdesc\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			regList.Add(new ASPFileRegex(@"(<HEAD\s+[\d\D]*?profile\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<HEAD\s+[\d\D]*?profile\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<HEAD\s+[\d\D]*?profile\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<HEAD\s+[\d\D]*?profile\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			regList.Add(new ASPFileRegex(@"(<INPUT\s+[\d\D]*?src\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<INPUT\s+[\d\D]*?src\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<INPUT\s+[\d\D]*?src\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<INPUT\s+[\d\D]*?src\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			regList.Add(new ASPFileRegex(@"(<FRAME\s+[\d\D]*?src\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<FRAME\s+[\d\D]*?src\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<FRAME\s+[\d\D]*?src\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<FRAME\s+[\d\D]*?src\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));

			regList.Add(new ASPFileRegex(@"(<IFRAME\s+[\d\D]*?src\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IFRAME\s+[\d\D]*?src\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IFRAME\s+[\d\D]*?src\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IFRAME\s+[\d\D]*?src\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));

			regList.Add(new ASPFileRegex(@"(<IMG\s+[\d\D]*?src\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IMG\s+[\d\D]*?src\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IMG\s+[\d\D]*?src\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IMG\s+[\d\D]*?src\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			regList.Add(new ASPFileRegex(@"(<IMG\s+[\d\D]*?usemap\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IMG\s+[\d\D]*?usemap\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IMG\s+[\d\D]*?usemap\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<IMG\s+[\d\D]*?usemap\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			regList.Add(new ASPFileRegex(@"(<INPUT\s+[\d\D]*?usemap\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<INPUT\s+[\d\D]*?usemap\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<INPUT\s+[\d\D]*?usemap\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<INPUT\s+[\d\D]*?usemap\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?usemap\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?usemap\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?usemap\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<OBJECT\s+[\d\D]*?usemap\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			regList.Add(new ASPFileRegex(@"(<BODY\s+[\d\D]*?background\s*=\s*""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<BODY\s+[\d\D]*?background\s*=\s*""{2}((:?<%.*?%>|.)+?)[\?|""{2}][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<BODY\s+[\d\D]*?background\s*=\s*'((:?<%.*?%>|.)+?)[\?|'][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<BODY\s+[\d\D]*?background\s*=\s*([^""'\s][^\s]*?)[\?|\s|>|/\s*>])",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			// Group 1 runs through "URL=" inside a refresh meta tag; group 2 takes the target up
			// to the first ?, #, ;, quote or space.
			regList.Add(new ASPFileRegex(@"(<meta\s+[\d\D]*?http-equiv\s*=\s*[""|']?refresh[""|']?[\d\D]*?content\s*=\s*[""|']?[\d\D]*?URL\s*=\s*)([\d\D]*?)([\?|#|;|""|'| ]+?[\d\D]*?>)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex(@"(<meta\s+[\d\D]*?http-equiv\s*=\s*[""{2}|']?refresh[""{2}|']?[\d\D]*?content\s*=\s*[""|']?[\d\D]*?URL\s*=\s*)([\d\D]*?)([\?|#|;|""|'| ]+?[\d\D]*?>)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			// The value is the first double-quoted text after onClick, which may sit inside a
			// handler call.
			regList.Add(new ASPFileRegex(@"(<button\s+[\d\D]*?onClick\s*=\s*[\d\D]*?""((:?<%.*?%>|.)+?)[\?|""][\d\D]*?)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			// Greedy ".*" on one line makes group 2 the text between the last two single quotes of
			// the line; onchange="f('x', 'b.asp')" captures b.asp.
			regList.Add(new ASPFileRegex("<control onchange =''> # 1", @"(<select\s+.*onchange\s*=\s*"".*'(.*)'.*)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<control onchange =''> # 2", @"(<select\s+.*onchange\s*=\s*'.*""(.*)"".*'.*)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));

			// Same greedy capture as for select, applied to onclick inside input tags.
			regList.Add(new ASPFileRegex("<input onclick =''> # 1", @"(<input\s+.*onclick\s*=\s*"".*'(.*)'.*)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<input onclick =''> # 2", @"(<input\s+.*onclick\s*=\s*'.*""(.*)"".*'.*)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			// This variant requires the single-quoted value to end in .asp and sit between doubled
			// double quotes.
			regList.Add(new ASPFileRegex("<input onclick =''> # 1", @"(<input\s+.*onclick\s*=\s*"""".*'(.*\.asp)'.*"""".*>)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			
			// Needs a space after the closing quote; the next entry drops that need and, being
			// greedy, reaches the last single quote on the line.
			regList.Add(new ASPFileRegex("<input value =''> # 1", @"(<input\s+.*\s+value\s*=\s*'(.*)' .*>)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			regList.Add(new ASPFileRegex("<input value =''> # 2", @"(<input\s+.*value\s*=\s*'(.*)'.*)",
				RegexOptions.Multiline | RegexOptions.IgnoreCase, 2));
			return regList;
		}
		/// <summary>
		/// These are static fields, so every ASPFileRegex instance sees the values of the latest
		/// call, and they stay set after doTask returns.
		/// </summary>
		private void UpdateRegularExpressions(SourceFile currentFile, ArrayList fileNames, ArrayList dependeciesList)
		{
			ASPFileRegex.FileList = fileNames;
			ASPFileRegex.CurrentFile = currentFile;
			ASPFileRegex.DependeciesList = dependeciesList;	
		}
		#endregion

	}
}
