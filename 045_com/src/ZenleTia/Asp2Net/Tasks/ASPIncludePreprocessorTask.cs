namespace ZenleTia.Asp2Net.Tasks
{
	public class ASPIncludePreprocessorTask:com.pridalin.freedom.common.migration.apitask.AbstractTask
	{
		private bool debugOn;
		private System.IO.FileInfo sourceFile;
		private System.IO.DirectoryInfo sourceFolder;
		private System.Collections.ArrayList filesVisited;
		private System.Collections.ArrayList sourceFiles;
		private System.Collections.Hashtable fileMap;
		private com.pridalin.freedom.common.migration.framework.api.TaskResources tResources;
		private string targetLanguage;
		private bool recursiveReference = false;
		private System.Collections.ArrayList includeList = new System.Collections.ArrayList();
		private System.Collections.Stack currentFileStack = new System.Collections.Stack();
		//inicialmente el pageDefaultLanguage ya que en VBScript es valido escribir <script language="vb" ...></script> lo cual causa error de mapping en .net
		private string defaultPageLanguage = "VBSCRIPT";
		private System.Collections.Generic.IList<string> webSites = new System.Collections.Generic.List<string>();
		
		public ASPIncludePreprocessorTask()
		{
			this.fileMap = new System.Collections.Hashtable();

			this.targetLanguage = ZenleTia.Asp2Net.Kernel.Context.Instance().GeneratingCS? "C#":"VB";
			GetIisSites();
		}
		
		private string PreProcessComments(string expression)
		{
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("<%(?<code1>[^%]*)<!--(?<comment>.*?)-->(?<code2>[^%]*)%>", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.Compiled);
			
			string returnString = expression;
			
			// Each pass rewrites every current match and the loop repeats until none is left,
			// since one replace can leave or reveal another script-comment pair inside the same
			// block.
			while (r.IsMatch(returnString))
			{
				string code = r.Match(returnString).Groups["code1"].Value;
				code = code.Substring(code.LastIndexOf('\n') + 1);
				
				// The quotes before the comment on its own line are counted; an even count means
				// the "<!--" is code, so it becomes a VB quote comment. An odd count means it sits
				// inside a string literal, so it is shielded with temporary markers and restored
				// afterwards.
				int count = code.Split(new char[]{'"'}).Length - 1;
				
				if ((count % 2) == 0)
					returnString = r.Replace(returnString, "<%${code1}'${comment}${code2}%>");
				else
					returnString = r.Replace(returnString, "<%${code1}&PRIDALIN@TEMP_COMMENT_BEGIN&${comment}&PRIDALIN@TEMP_COMMENT_END&${code2}%>");
			}
			// The markers are turned back into "<!--" and "-->" only after the loop ends;
			// restoring them inside the loop would make the regex match the same text again and
			// never stop.
			returnString = returnString.Replace("&PRIDALIN@TEMP_COMMENT_BEGIN&", "<!--");
			returnString = returnString.Replace("&PRIDALIN@TEMP_COMMENT_END&", "-->");
			return returnString;
		}
		
		private string PreProcessSubs(string expression)
		{
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("^[ \\t]*(?<completeSub>((Public|Private)[ \\t]+)?Sub[ \\t]+(?<methodName>\\w+))", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.Compiled);
			
			string returnString = expression;

			System.Text.RegularExpressions.MatchCollection matches = r.Matches(returnString);
			// The replace count is limited to the number of matches found before replacing, so
			// each Sub declaration gets the tag exactly once.
			returnString = r.Replace(returnString, TasksConstants.ASP_SCRIPT_CODE_SUB_DECL_TAG + "\n${completeSub}", matches.Count);

			return returnString;
		}

		/// <summary>
		/// Finds and expands all include statements found in the expression. All the includes
		/// are searched and expanded recursively.
		/// </summary>
		/// <param name="expression">Expression is a simple ASP file(or a section of it) that might contain
		/// some "include" statements</param>
		/// <returns>An expression equivalent to the input, where all the "include" statements
		/// have been expanded</returns>
		private string findAndExpandAllIncludes(string expression)
		{
			expression = findAndFixIncludes(expression);
			defaultPageLanguage = findDefaultPageLanguage(expression);
			expression = findAndFixScripts(expression);
			return expression;
		}
		
		public string findDefaultPageLanguage(string fileContent)
		{
			string _defaultPageLanguage = "VBSCRIPT"; //default script language for ASP pages
			/*
			 * we have to find the language attribute in the '<%@ language="....." %>' tag.
			 * This atribute may be '<%@ language="VBScript" %>', '<%@ Language = "script language" %> or <%@
			 * language = script language %> or '<%@ Language = "" %>' (meaning 'script languages are not allowed
			 * in this page), and so on...
			 */
			System.Text.RegularExpressions.Regex languageRegExp;
			System.Text.RegularExpressions.Regex scriptLanguageRegExp;
			string regExString;
			
			//first we have to identify the tag '<%@ ..... %>' in file
			regExString = "<%\\s*@([^%]*)%>";
			languageRegExp = new System.Text.RegularExpressions.Regex(regExString, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
			System.Text.RegularExpressions.Match matchResult;
			matchResult = languageRegExp.Match(fileContent);
			//if a <%@ ... %> tag was found, we search for the language attribute to fin what kind of scriptting is used for this page
			if (matchResult.Success)
			{
				//now we match the language atribute
				regExString = "language\\s*=\\s*(\"[^\"]*\"|'[^']*'|[^\\s%]*)";
				scriptLanguageRegExp = new System.Text.RegularExpressions.Regex(regExString, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
				matchResult = scriptLanguageRegExp.Match(matchResult.Groups[1].Value.Trim());
				
				if (matchResult.Success)
				{
					_defaultPageLanguage = matchResult.Groups[1].Value.Trim();
					//We found languege=""...[note the extreme quotes] this enforces that [in this page] scripting it not allowed	
					if (_defaultPageLanguage == "\"\"")
					{
						_defaultPageLanguage = "";
					}
						//We found the language identifier inside quotes (single or double)
					else if ((_defaultPageLanguage.StartsWith("\"") && _defaultPageLanguage.EndsWith("\"")) ||
						(_defaultPageLanguage.StartsWith("'") && _defaultPageLanguage.EndsWith("'")))
					{
						//extract the quotes
						_defaultPageLanguage = _defaultPageLanguage.Substring(1, _defaultPageLanguage.Length - 2);
					}
				}
			}

			// Anything other than VBScript, including an empty language, is reduced to
			// LANGUAGE_OTHER.
			if (_defaultPageLanguage.ToUpper().Equals(ZenleTia.Asp2Net.Kernel.SourceFile.LANGUAGE_VBSCRIPT))
				return ZenleTia.Asp2Net.Kernel.SourceFile.LANGUAGE_VBSCRIPT;
			else
				return ZenleTia.Asp2Net.Kernel.SourceFile.LANGUAGE_OTHER;
		}
		
		
		private bool isWellFormed(string includeFileName)
		{
			bool flag = true;
			// A value with an opening quote and no matching closing quote, or a value of one
			// character or less, counts as malformed.
			if (includeFileName.StartsWith("\"") && !includeFileName.EndsWith("\"") || includeFileName.Length <= 1)
				flag = false;
			if (includeFileName.StartsWith("'") && !includeFileName.EndsWith("'"))
				flag = false;
			return flag;
		}
		
		private System.Uri buildUri(System.Uri basePath, string includeFileName, bool isScript)
		{
			System.Uri url;
			try
			{
				if (isScript)
				{
					//if it is a ASP.Script file we must	use it's dirrectory as a base path
					System.IO.FileInfo file = new System.IO.FileInfo(basePath.LocalPath);
					string completePath = file.Directory.FullName + "\\" + includeFileName;
					System.IO.FileInfo finalFile = new System.IO.FileInfo(completePath);
					url = new System.Uri(finalFile.FullName);
				}
				else
				{
					//if it is a ASP file we must start finding it at a root directory
					System.IO.DirectoryInfo rootDirectory = new System.IO.FileInfo(basePath.LocalPath).Directory;
					if (includeFileName.StartsWith("\\") || includeFileName.StartsWith("/"))
						includeFileName = includeFileName.Substring(1);
					System.IO.FileInfo file = new System.IO.FileInfo(System.IO.Path.Combine(rootDirectory.FullName, includeFileName));
					// Walks up through parent directories until the relative include path exists;
					// reaching a directory with no parent counts as failure and drops into the
					// catch.
					while (!file.Exists && rootDirectory.Parent != null)
					{
						rootDirectory = rootDirectory.Parent;
						file = new System.IO.FileInfo(System.IO.Path.Combine(rootDirectory.FullName, includeFileName));
					}
					if (rootDirectory.Parent != null)
						url = new System.Uri(file.FullName);
					else
						throw new System.Exception();
				}
			}
			catch
			{
				try
				{
					url = new System.Uri(includeFileName);
				}
				catch
				{
					url = null;
				}
			}
			return url;
		}
		
		private bool isExistingFile(System.Uri includeFileURL)
		{
			bool flag = false;
			if (includeFileURL != null && includeFileURL.IsFile)
			{
				System.IO.FileInfo file = new System.IO.FileInfo(includeFileURL.LocalPath);
				flag = System.IO.File.Exists(file.FullName);
			}
			return flag;
		}
		
		private bool isFileInsideSourceProject(System.Uri includeFileURL)
		{
			bool flag = false;

			if (includeFileURL != null)
			{
				System.IO.FileInfo includedFile = new System.IO.FileInfo(includeFileURL.LocalPath);
				System.IO.FileInfo solutionFile = new System.IO.FileInfo(System.Convert.ToString(ZenleTia.Asp2Net.Kernel.Context.Instance().GetMigrationProperty("SOLUTION_FILE")));
				// Containment is a case-insensitive prefix test on directory names, so a sibling
				// folder whose name starts with the solution folder name also passes.
				flag = includedFile.Directory.FullName.ToLower().StartsWith(solutionFile.DirectoryName.ToLower());
			}
			
			return flag;
		}
		
		/// <summary>
		/// Fix all include statements to look for includes at root directory level
		/// (using the sourceFolder as a base URI) and effectively includes those files
		/// into the <paramref name="expression"/>
		/// </summary>
		/// <param name="expression">Expression is a simple ASP file that might contain
		/// some "include" statements</param>
		/// <returns>An expression equivalent to the input, where all the "include" statements
		/// have been expanded, including expansion of includes inside those include files</returns>
		private string findAndFixIncludes(string expression)
		{
			System.Text.RegularExpressions.MatchEvaluator evaluator = new System.Text.RegularExpressions.MatchEvaluator(this.includeMatchEvaluator);
			//Change the fileName atribute of include tags to parameter $FILE without changes in other atributes
			string regExString = "(<!--([^(-->)]*?)#Include([^(-->)]*?)\\s(File|Virtual)\\s*=\\s*(\"[\\d\\D]+?\"|'[\\d\\D]+?'|[^(\\s+|(-->))]+)([\\d\\D]*?)-->)";

			System.Text.RegularExpressions.Regex regExp = new System.Text.RegularExpressions.Regex(regExString, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);

			// A newline is prepended and stripped again after the replace, so the first include in
			// the content is handled the same way as any later one; the strip assumes the result
			// is not empty.
			expression = regExp.Replace("\n" + expression, evaluator);
			if (expression[0] == '\n')
				expression = expression.Substring(1);
			return expression;
		}
		
		private string includeMatchEvaluator(System.Text.RegularExpressions.Match match)
		{
			System.Uri fileUri = null;
			if (this.currentFileStack.Count == 0)
				return match.Value;
			else
				fileUri = (System.Uri) this.currentFileStack.Peek();
			System.Text.StringBuilder includeReplacement = new System.Text.StringBuilder();

			string fourthCaptureGroup, fifthCaptureGroup;
			string firstCaptureGroup = match.Groups[2].Value.Trim();
			string secondCaptureGroup = match.Groups[3].Value.Trim();
			fourthCaptureGroup = match.Groups[4].Value;
			fifthCaptureGroup = match.Groups[5].Value;
			string thirdCaptureGroup = match.Groups[6].Value.Trim();
			
			bool processIncludeFile = false;
			// Only the top-level source file has exactly one entry in filesVisited, so warnings
			// are logged and source files are registered only there; nested include files just get
			// the inline marks.
			bool fileIsUsed = this.filesVisited.Count == 1;
			bool isWellFormedInclude = isWellFormed(fifthCaptureGroup);
			bool isRecurent = false;
			//if this is the processed source file we initialise the RECURSIVE_REFERENCE property
			if (fileIsUsed)
				this.recursiveReference = false;
				
			//Remove the quotes from the FILE atribute
			if (fifthCaptureGroup.StartsWith("\"") && fifthCaptureGroup.EndsWith("\"") || fifthCaptureGroup.StartsWith("'") && fifthCaptureGroup.EndsWith("'"))
			{
				// Dropping the first character and then the last one only when more than one is
				// left means a value that is a single quote character stays as it is; the check
				// further below depends on that.
				fifthCaptureGroup = fifthCaptureGroup.Substring(1, fifthCaptureGroup.Length - 1);
				if (fifthCaptureGroup.Length > 1)
					fifthCaptureGroup = fifthCaptureGroup.Substring(0, fifthCaptureGroup.Length - 1);
			}
			
			//eliminate the spaces at the left and at the right of the fifth capture
			fifthCaptureGroup = fifthCaptureGroup.Trim();
			string originalFileName = fifthCaptureGroup;
			
			if (isWellFormedInclude)
			{
				System.Uri includeFileURL = null; //the path includeFileName give us
				
				
				if (fourthCaptureGroup.ToLower().Equals("virtual"))
				{
					// A Virtual include is first resolved through the local web server; if that
					// mapping fails it falls back to the same directory-walk lookup used for File
					// includes.
					string path = this.MapVirtualPathToLocalPath(fifthCaptureGroup, "localhost");
					if (path != null)
					{
						fifthCaptureGroup = path;
						includeFileURL = new System.Uri(fifthCaptureGroup);
					}
					else
						includeFileURL = this.buildUri(fileUri, fifthCaptureGroup, false);
				}
				else
				{
					includeFileURL = this.buildUri(fileUri, fifthCaptureGroup, false);
				}
				
				
				bool existingFile = this.isExistingFile(includeFileURL);
				
				//if the the included file does not exits we must log a warning message
				if (!existingFile)
				{
					includeReplacement.Append("<%  '" + ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1011, new string[]{"#INCLUDE"}) + "  %>" + "\n");
					if (fileIsUsed)
					{
						ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWI(1011), new string[]{"#INCLUDE"});
					}
					if (fifthCaptureGroup.Length > 0)
					{
						includeReplacement.Append("<%  '" + ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1003, new string[]{originalFileName}) + "  %>" + "\n");
						if (fileIsUsed)
						{
							ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWI(1003), new string[]{originalFileName});
						}
					}
					else
					{
						includeReplacement.Append("<%  '" + ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1004, new string[]{"#INCLUDE"}) + "  %>" + "\n");
						if (fileIsUsed)
						{
							ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWI(1004), new string[]{"#INCLUDE"});
						}
					}
				}
				//this is a recursive reference
				else if (includeFileURL != null && this.filesVisited.Contains(includeFileURL.LocalPath))
				{
					isRecurent = true;
					this.recursiveReference = true;
				}
				
				string includeFileContent = "";
				// Include content is inlined only when includes are not turned into a module, the
				// file exists and it is not recursive. The non-short-circuit "&" still evaluates
				// both sides.
				if (!ZenleTia.Asp2Net.Kernel.Context.Instance().IncludesToModule & existingFile && !isRecurent)
				{
					// The stack top is the base for resolving relative paths in nested includes,
					// and the log section is pointed at the included file while it is expanded.
					// Both are restored to the including file afterwards.
					this.currentFileStack.Push(includeFileURL);
					ZenleTia.Asp2Net.Kernel.Context.Instance().Log.SetFileSection(includeFileURL.LocalPath);
					ZenleTia.Asp2Net.Kernel.Context.Instance().Log.SetSection(ZenleTia.Asp2Net.Kernel.LogConstants.STATIC_BLOCK);
					this.filesVisited.Add(includeFileURL.LocalPath);
					includeFileContent = findAndExpandAllIncludes(getIncludeFileContent(includeFileURL));
					// Removing the path after expansion means filesVisited holds only the current
					// chain. A file included twice through separate branches is therefore not a
					// cycle; IsFileAlreadyIncluded handles that case.
					this.filesVisited.Remove(includeFileURL.LocalPath);
					if (this.currentFileStack.Count > 0)
						this.currentFileStack.Pop();
					ZenleTia.Asp2Net.Kernel.Context.Instance().Log.SetFileSection(fileUri.LocalPath);
					ZenleTia.Asp2Net.Kernel.Context.Instance().Log.SetSection(ZenleTia.Asp2Net.Kernel.LogConstants.STATIC_BLOCK);
					if (this.recursiveReference & fileIsUsed)
					{
						includeReplacement.Append("<%  '" + ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1002, null) + "  %>" + "\n");
						ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWI(1002));
					}
				}

				// A bare quote left after stripping comes from an include built from an
				// expression, so the original directive is kept unchanged.
				if (fifthCaptureGroup.Equals("\"") || fifthCaptureGroup.Equals("'"))
				{
					// #include files="&(session("album_order"))&"
					includeReplacement.Append(match.Value);
				}
				else
				{
					string commentIndicator = "";
					commentIndicator = "<!-- #INCLUDE " + fourthCaptureGroup.ToUpper() + "=\"" + originalFileName.Trim() + "\" -->\n";
					includeReplacement.Append(commentIndicator);
					
					if (firstCaptureGroup != "" || secondCaptureGroup != "" || thirdCaptureGroup != "")
					{
						commentIndicator = "<!-- " + firstCaptureGroup + " " + secondCaptureGroup + " " + thirdCaptureGroup.Trim() + " -->\n";
						includeReplacement.Append(commentIndicator);
					}
				}
				
				if (existingFile && !isRecurent)
				{
					// Check after been expanded, to avoid include the same file multiple times

					bool includeIt = !IsFileAlreadyIncluded(includeFileURL.LocalPath);
					if (includeIt)
					{
						// Now include the code proceesed
						string comment=com.pridalin.freedom.util.Utils.replaceString(TasksConstants.FormatVBComment(TasksConstants.HTML_INCLUDE_BEGIN_TAG), "$FILE$",includeFileURL.LocalPath); 
						includeReplacement.Append(comment+"\n");
						includeReplacement.Append(includeFileContent);
						comment=com.pridalin.freedom.util.Utils.replaceString(TasksConstants.FormatVBComment(TasksConstants.HTML_INCLUDE_END_TAG), "$FILE$",includeFileURL.LocalPath); 
						includeReplacement.Append(comment+"\n");
						this.includeList.Add(includeFileURL.LocalPath);
					}
				}
				
				//all include files are always VBScript source code files, even when we don't know nothing about their content
				if (existingFile & fileIsUsed)
				{
					//The file may exit inside this source file directory but be from outside this project solution
					ZenleTia.Asp2Net.Kernel.SourceFile incFile = new ZenleTia.Asp2Net.Kernel.SourceFile(includeFileURL.LocalPath);
					
					//Add file to source files only if it doesn't exit in the source file list
					if (!this.sourceFiles.Contains(incFile))
					{
						this.sourceFiles.Add(incFile);
					}
					else
					{
						// When the file is already listed, the existing entry is updated rather
						// than adding a duplicate, and it is marked as an ASP page.
						incFile = (ZenleTia.Asp2Net.Kernel.SourceFile) this.sourceFiles[this.sourceFiles.IndexOf(incFile)];
						incFile.FileType = ZenleTia.Asp2Net.Kernel.SourceFileType.TYPE_ASP;
					}
					
					incFile.UsedAsIncludeFile = true;
				}
			}
			else
			{
				string[] parameters = new string[]{"#INCLUDE"};
				includeReplacement.Append("<%  '" + ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1004, parameters) + "  %>" + "\n");
				if (fileIsUsed)
				{
					ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWI(1004), parameters);
				}
				string commentIndicator = "";
				commentIndicator = "<!-- #INCLUDE " + fourthCaptureGroup.ToUpper() + "=" + originalFileName + " -->\n";
				includeReplacement.Append(commentIndicator);
				
				if (firstCaptureGroup != "" || secondCaptureGroup != "" || thirdCaptureGroup != "")
				{
					commentIndicator = "<!-- " + firstCaptureGroup + " " + secondCaptureGroup + " " + thirdCaptureGroup.Trim() + " -->\n";
					includeReplacement.Append(commentIndicator);
				}
			}
			
			return includeReplacement.ToString();
		}
		
		private bool IsFileAlreadyIncluded(string fileName)
		{
			fileName = fileName.ToLower();
			System.Collections.IEnumerator it = this.includeList.GetEnumerator();
			while (it.MoveNext())
			{
				string element = it.Current.ToString().ToLower();
				if (fileName.Equals(element))
					return true;
			}
			return false;
		}
		
		private string replaceLanguage(string scriptTag)
		{
			string languageDeclarationRegExp = "(<\\s*SCRIPT\\s+[\\d\\D]*?)(language\\s*=\\s*(\"\\s*VBSCRIPT\\s*\"|'\\s*VBSCRIPT\\s*'|VBSCRIPT))([\\d\\D]*)";
			System.Text.RegularExpressions.Regex languageDeclarationRegExpRE = new System.Text.RegularExpressions.Regex(languageDeclarationRegExp, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
			
			string tagRegExp = "(<\\s*SCRIPT\\s+[\\d\\D]*?)(>[\\d\\D]*)";
			System.Text.RegularExpressions.Regex tagRegExpRE = new System.Text.RegularExpressions.Regex(tagRegExp, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
			
			string formerTag, laguageAtributeValue, laterTag;
			if (languageDeclarationRegExpRE.Match(scriptTag).Success)
			{
				System.Text.RegularExpressions.Match match = languageDeclarationRegExpRE.Match(scriptTag);
				formerTag = match.Groups[1].Value;
				laguageAtributeValue = match.Groups[2].Value;
				string a_delim = match.Groups[3].Value;
				laterTag = match.Groups[4].Value;
				// Whatever VBScript language attribute was there is replaced with language="VB";
				// if the tag had none, one is inserted right after the tag name.
				scriptTag = formerTag.Trim() + " language=\"VB\" " + laterTag;
			}
			else
			{
				System.Text.RegularExpressions.Match match = tagRegExpRE.Match(scriptTag);
				formerTag = match.Groups[1].Value;
				laterTag = match.Groups[2].Value;
				scriptTag = formerTag.Trim() + " language=\"VB\" " + laterTag;
			}
			return scriptTag;
		}
		
		/// <summary>
		/// find the scripting language of the &lt;script&gt; tag
		/// </summary>
		/// <param name="scriptTag"></param>
		/// <param name="defaultPageLanguage">the language defined in the page directive (i.e. &lt;%@ Language = "vbscript"%&gt;). This language is used is the language of the &lt;script&gt; tag is not set</param>
		/// <returns></returns>
		private string getLanguageVbScript(string scriptTag, string defaultPageLanguage)
		{
			string pattern = "<\\s*SCRIPT\\s+[\\d\\D]*?(language\\s*=\\s*([^\\s]*?))(>|\\s[\\d\\D]*?>)";
			System.Text.RegularExpressions.Regex  languageDeclarationRegExpRE = new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
			
			string ans = "";
			if (languageDeclarationRegExpRE.Match(scriptTag).Success)
			{
				string s = languageDeclarationRegExpRE.Match(scriptTag).Groups[2].Value;
				// Quotes are trimmed only when more than two characters remain, so a bare "" is
				// caught by the next check and turns into an empty language.
				if (s.Length > 2)
				{
					//trim quotes  "" or ''
					if ((s.StartsWith("\"") && s.EndsWith("\"")) || (s.StartsWith("'") && s.EndsWith("'")))
						s = s.Substring(1, s.Length - 2);
				}
				if (s == "\"\"")
					s = "";
				ans = s.ToUpper();
			}
			else
			{
				ans = defaultPageLanguage;
			}
			return ans.ToUpper();
		}
		
		private string findAndFixScripts(string expression)
		{
			System.Text.RegularExpressions.MatchEvaluator evaluator = new System.Text.RegularExpressions.MatchEvaluator(scriptMatchEvaluator);

			/*
			 * <tag>			<script ...attributes...>	(not preceded by a quote)
			 * <code>			the script body
			 * <endtag>			</script>	(not followed by a quote)
			 */

			string regExString = "(?<tag>(?<!(\"|')\\s*)<\\s*SCRIPT(\\s+.+?\\s*=\\s*[\"|']?.+?[\"|']?)+?\\s*>)(?<code>[\\d\\D]*?)(?<endtag></SCRIPT>(?!\\s*(\"|')))";
			System.Text.RegularExpressions.Regex regExp = new System.Text.RegularExpressions.Regex(regExString, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);

			// Only the first script tag is checked for an odd number of quotes earlier on its
			// line; if it looks like it is inside a string, no tag in the expression is rewritten.
			if (regExp.IsMatch(expression))
			{
				//get code inside the <script> tag
				string code = ">" + regExp.Match(expression).Groups["code"].Value + "</SCRIPT>";
				//get the string that begins the script tag
				string formerScript = expression.Substring(0, expression.IndexOf(code, System.StringComparison.CurrentCultureIgnoreCase));
				//find the last EOL so we can get the annotation that must not be expresion
				formerScript = formerScript.Substring(formerScript.LastIndexOf('\n') + 1);
				int count = formerScript.Split(new char[]{'"'}).Length - 1;
				if ((count % 2) == 0)
				{
					expression = regExp.Replace(expression, evaluator);
				}
			}
			
			return expression;
		}
		
		private string scriptMatchEvaluator(System.Text.RegularExpressions.Match match)
		{
			System.Uri fileUri = null;
			if (this.currentFileStack.Count == 0)
				return match.Value;
			else
				fileUri = (System.Uri) this.currentFileStack.Peek();
			System.Text.StringBuilder scriptReplacement = new System.Text.StringBuilder();
			
			string runAtServerDetectorPatron = "<\\s*SCRIPT\\s[\\d\\D]*?(runat\\s*=\\s*(\"\\s*server\\s*\"|'\\s*server\\s*'|server))(>|\\s[\\d\\D]*?>)[\\d\\D]*?$";
			System.Text.RegularExpressions.Regex runAtServerDetectorPatronRE = new System.Text.RegularExpressions.Regex(runAtServerDetectorPatron, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
			
			string srcExpression = "src\\s*=\\s*(\"[\\d\\D]+?\"|'[\\d\\D]+?'|[^\\s>]+)";
			System.Text.RegularExpressions.Regex regExp = new System.Text.RegularExpressions.Regex(srcExpression, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
			
			string srcFile;
			string scriptTag = match.Groups["tag"].Value;
			string scriptCode = match.Groups["code"].Value;
			
			bool fileIsUsed = this.filesVisited.Count == 1;
			bool runAtServer = runAtServerDetectorPatronRE.Match(scriptTag).Success;
			string language = getLanguageVbScript(scriptTag, this.defaultPageLanguage); //get language attribute. look in "<%@ language=... %>" directive if none is specified in this <script> tag
			bool externalSource = regExp.Match(scriptTag).Success;
			bool isRecurent = false;
			
			//if this is the processed source file we initialise the RECURSIVE_REFERENCE property
			if (fileIsUsed)
				this.recursiveReference = false;
				
			if (runAtServer && language != "VBSCRIPT" && fileIsUsed)
			{
				scriptReplacement.Append("<%  '" + ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1005, null) + "  %>\n");
				ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWI(1005));
			}
			
			if (externalSource)
			{
				srcFile = regExp.Match(scriptTag).Groups[1].Value;
				
				bool isWellFormedInclude = isWellFormed(srcFile);
				
				//eliminate the quotes...
				if ((srcFile.Length > 1 && srcFile.StartsWith("\"") && srcFile.EndsWith("\"")) || srcFile.StartsWith("'") && srcFile.EndsWith("'"))
				{
					srcFile = srcFile.Substring(1, srcFile.Length - 2);
				}
				
				if (scriptCode.Trim() != "" && fileIsUsed && runAtServer)
				{
					scriptReplacement.Append("<%  '" + ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1006, null) + "  %>" + "\n");
					ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWI(1006));
				}
				
				System.Uri includeFileURL = this.buildUri(fileUri, srcFile, true);
				if (isWellFormedInclude && includeFileURL != null)
				{
					//SCRIPT files should be inserted inside &lt;##>..&lt;/##&gt; tags
					scriptReplacement.Append(TasksConstants.EWI_1012_MARK + includeFileURL.LocalPath + "#%>\n");
					
					bool existingFile = this.isExistingFile(includeFileURL);
					bool insideSolution = false;
					if (existingFile)
						insideSolution = this.isFileInsideSourceProject(includeFileURL);
					
					//if the the included file does not exist we must log a warning message
					if ((!existingFile || !insideSolution) && fileIsUsed)
					{
						string[] parameters = new string[]{"SCRIPT"};
						scriptReplacement.Append("<%  '" + ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1011, parameters) + "  %>" + "\n");
						scriptReplacement.Append("<%  '" + ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1003, new string[]{srcFile}) + "  %>" + "\n");
						ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWI(1011), parameters);
						ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWI(1003), new string[]{srcFile});
					}
					//this is a recurent reference
					else if (this.filesVisited.Contains(includeFileURL.LocalPath))
					{
						isRecurent = true;
						this.recursiveReference = true;
					}
					
					string includeFileContent = "";

					//if the script file existed and was inside the project solution directory and it runs at server and the language is VbScript, find includes inside it an expand recursively
					if (existingFile && insideSolution && !isRecurent && runAtServer && language == "VBSCRIPT")
					{
						this.filesVisited.Add(includeFileURL.LocalPath);
						includeFileContent = findAndExpandAllIncludes(getIncludeFileContent(includeFileURL));
						this.filesVisited.Remove(includeFileURL.LocalPath);
						if (this.recursiveReference && fileIsUsed)
						{
							scriptReplacement.Append("<%  '" + ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1002, null) + "  %>" + "\n");
							ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWI(1002));
						}
					}

					// Nested server tags are dropped, since their content is wrapped by the outer
					// block; client-side tags are always kept.
					if (fileIsUsed || !runAtServer)
					{
						//replace language="VBScript" with language="VB" only if the script is server side
						if (runAtServer && language == "VBSCRIPT")
							scriptReplacement.Append(replaceLanguage(scriptTag));
						//if language="VBScript" is the client script [inside &lt;script&gt; tag] and is inside the HTML, we leave the tag unchanged. No runs on server -but on clients's machine-
						else
							scriptReplacement.Append(scriptTag);
					}

					if (existingFile && insideSolution && !isRecurent && runAtServer && language == "VBSCRIPT")
					{
						//Add the <script language="vb" runeat="server">  ... </script>
						string comment=com.pridalin.freedom.util.Utils.replaceString(TasksConstants.FormatVBComment(TasksConstants.HTML_INCLUDE_BEGIN_TAG),"$FILE$",includeFileURL.LocalPath);
						scriptReplacement.Append(" "+comment+"\n");
						// The inlined content is wrapped in a server script block in the target
						// language chosen when the task was created.
						scriptReplacement.Append("<script language=\"" + this.targetLanguage + "\" runat=\"server\">\n");
						scriptReplacement.Append(includeFileContent);
						scriptReplacement.Append("</script>\n");
						comment=com.pridalin.freedom.util.Utils.replaceString(TasksConstants.FormatVBComment(TasksConstants.HTML_INCLUDE_END_TAG),"$FILE$",includeFileURL.LocalPath);
						scriptReplacement.Append(" "+comment+"\n");
					}
					
					if (existingFile && insideSolution && runAtServer && language == "VBSCRIPT" && fileIsUsed)
					{
						//the script should be added to the list of included scripts
						this.includeList.Add(includeFileURL.LocalPath);
						
						//this is always a original VBScript source code, even when we don't know its content
						ZenleTia.Asp2Net.Kernel.SourceFile incFile = new ZenleTia.Asp2Net.Kernel.SourceFile(includeFileURL.LocalPath, ZenleTia.Asp2Net.Kernel.SourceFileType.TYPE_VB);
						
						//Add file to source files only if it doesn't exit in the source file list
						if (!this.sourceFiles.Contains(incFile))
						{
							this.sourceFiles.Add(incFile);
						}
						else
						{
							((ZenleTia.Asp2Net.Kernel.SourceFile) this.sourceFiles[this.sourceFiles.IndexOf(incFile)]).FileType = ZenleTia.Asp2Net.Kernel.SourceFileType.TYPE_VB;
						}
					}
				}
				else
				{
					//Not well formatted file or it wan't in HTML-SCRIPT tag
					if (fileIsUsed)
					{
						string[] parameters = new string[]{"SCRIPT"};
						scriptReplacement.Append("<%  '" + ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWIForCode(1004, parameters) + "  %>" + "\n");
						ZenleTia.Asp2Net.Kernel.Context.Instance().Log.Log(ZenleTia.Asp2Net.Kernel.Context.Instance().GetEWI(1004), parameters);
					}
					if (fileIsUsed)
					{
						//replace language="VBScript" with language="VB" only if the script is server side
						if (runAtServer && language == "VBSCRIPT")
							scriptReplacement.Append(replaceLanguage(scriptTag));
						else
							scriptReplacement.Append(scriptTag);
					}
				}
			}
			else
			{
				//an HTML <script> tag which doesn't have external source is always an inside source scriptting. If it is a VBScript code should be replaced with VB
				if (fileIsUsed && runAtServer && language == "VBSCRIPT")
				{
					//replace language="VBScript" with language="VB"
					scriptReplacement.Append(replaceLanguage(scriptTag));
				}
				else
					scriptReplacement.Append(scriptTag);
			}
			
			scriptReplacement.Append(scriptCode);
			scriptReplacement.Append(match.Groups["endtag"].Value);
			// The pattern defines no preScript group, so that group's value is empty here.
			return match.Groups["preScript"].Value + scriptReplacement.ToString();
		}
		
		public string getIncludeFileContent(System.Uri includeFileURL)
		{
			System.IO.StreamReader reader = this.tResources.TaskIO.getBufferedReader(includeFileURL);
			
			string content = com.pridalin.freedom.util.Utils.loadString(reader);

			reader.Close();

			// Every file read through this method gets its Sub declarations tagged before any
			// include expansion.
			content = PreProcessSubs(content);
			return content;
		}
		
		public override void doTask(com.pridalin.freedom.common.migration.framework.api.MigrationSystem mSystem, com.pridalin.freedom.common.migration.framework.api.TaskResources tResources)
		{
			this.tResources = tResources;

            this.sourceFiles = (System.Collections.ArrayList) (ZenleTia.Asp2Net.Kernel.Context.Instance().GetMigrationProperty(TasksConstants.PROPERTY_SOURCE_FILELIST));

			this.debugOn = tResources.RunInfo.DebugLow;
			this.sourceFolder = new System.IO.DirectoryInfo(ZenleTia.Asp2Net.Kernel.Context.Instance().GetMigrationProperty("PROJECT_PATH").ToString());

			for (int i = 0; i < this.sourceFiles.Count && !mustStop; i++)
			{
				// The include list and file stack are reset for each source file; the stack bottom
				// is the page's own URI and is the base for all relative includes.
				this.includeList = new System.Collections.ArrayList();
				this.currentFileStack.Clear();
				System.IO.StreamWriter output = null;

                string fileName = "";
				try
				{
					ZenleTia.Asp2Net.Kernel.SourceFile sourceFile = (ZenleTia.Asp2Net.Kernel.SourceFile) this.sourceFiles[i];
					
					fileName = sourceFile.LocalPath;
					System.Uri sourceUrl = new System.Uri(fileName);
					this.tResources.TaskIO.setInputURL(sourceUrl);
					this.currentFileStack.Push(sourceUrl);
					
					ZenleTia.Asp2Net.Kernel.Context.Instance().Log.SetFileSection(fileName);
					ZenleTia.Asp2Net.Kernel.Context.Instance().Log.SetSection(ZenleTia.Asp2Net.Kernel.LogConstants.STATIC_BLOCK);
					
					string originalFileName = ZenleTia.Asp2Net.Kernel.Context.Instance().GetOriginalRelativeFilePath(fileName);
					this.sendEvent(new com.pridalin.freedom.common.migration.apitask.ProgressTaskEvent(this, ZenleTia.Asp2Net.Kernel.Context.Instance().LocManager.LoadString("TASK_INIT_INCLUDE_PREPROCESSOR", new object[]{originalFileName})));
					
					this.sourceFile = new System.IO.FileInfo(fileName);
					System.Uri fileURL = new System.Uri(fileName);
					
					output = this.tResources.TaskIO.getBufferedWriter("prep");
					
					System.IO.StreamReader input = tResources.TaskIO.getBufferedReader();
					string content = com.pridalin.freedom.util.Utils.loadString(input);
					input.Close();
					// filesVisited starts with only the page itself, which is what makes the
					// top-level checks that compare Count with 1 work.
					this.filesVisited = new System.Collections.ArrayList();
					this.filesVisited.Add(fileName);
					
					if (sourceFile.isASPFile())
					{
						// Comments are converted before includes are expanded, so this conversion
						// applies only to the page text, not to the inlined include content.
						content = this.PreProcessComments(content);
						content = findAndExpandAllIncludes(content);
						//set default language in the asp file as it appears in the page
						sourceFile.DefaultLanguage = findDefaultPageLanguage(content).ToUpper();
						//prepend global_variables at the source file with including==true, global_variables will not manipulate this file.
						if (ZenleTia.Asp2Net.Kernel.Context.Instance().IncludesToModule && !sourceFile.UsedAsIncludeFile)
						{
							// When includes become a module, every page that is not itself an
							// include gets a reference to the shared globals file added at the
							// top.
							content = "<!-- #INCLUDE FILE=\"global_variables.aspx\" -->\n" + content;
						}
					}
					output.Write(content);
				}
				catch (System.Exception)
				{
                    ZenleTia.Asp2Net.Kernel.Context.Instance().Message.ErrorMessage("Error processing file: " + fileName);
				}
				finally
				{
					if (output != null)
						output.Close();
				}
				
				if (this.includeList.Count > 0)
				{
					// Dependencies are keyed by the lower-cased input path, so the key does not
					// depend on the letter case of the path.
					SupportClass.PutElement(this.fileMap, tResources.TaskIO.getInputURL().LocalPath.ToLower(), this.includeList);
				}
				// The dependency file is rewritten in full after every source file, so it always
				// reflects every file processed so far.
				this.saveIncludeDependencies(this.fileMap, this.tResources.TaskIO.getBufferedWriter("inc-info"), this.tResources.RunInfo.debugHigh());
			}
		}
		
		private void saveIncludeDependencies(System.Collections.Hashtable includeDependecies, System.IO.StreamWriter output, bool debugHigh)
		{
			ZenleTia.Asp2Net.Kernel.Context.Instance().AddMigrationProperty(TasksConstants.PROPERTY_INCLUDE_DEPENDENCIES_FILELIST, includeDependecies);
			System.Collections.IEnumerator it = new SupportClass.SetSupport(includeDependecies.Keys).GetEnumerator();
			while (it.MoveNext())
			{
				System.Text.StringBuilder theLine = new System.Text.StringBuilder(it.Current.ToString() + ">");
				System.Collections.ArrayList relatedFiles = (System.Collections.ArrayList) includeDependecies[it.Current];
				for (int i = 0; i < relatedFiles.Count; i++)
				{
					theLine.Append((string) relatedFiles[i]);
					if (i < relatedFiles.Count - 1)
						theLine.Append("|");
				}
				theLine.Append("\n");
				output.Write(theLine);
			}
			output.Close();
		}
		
		private void GetIisSites()
		{
			this.webSites.Clear();
			try
			{
				// Any failure talking to the web server's metabase leaves the site list empty, and
				// virtual paths then fall back to directory lookup.
				using (System.DirectoryServices.DirectoryEntry root = new System.DirectoryServices.DirectoryEntry("IIS://localhost/W3SVC"))
				{
					root.RefreshCache();
					foreach (System.DirectoryServices.DirectoryEntry site in root.Children)
						if (site.SchemaClassName == "IIsWebServer")
						{
							this.webSites.Add(site.Name);
						}
				}
			}
			catch (System.Exception)
			{
			}
		}
		
		/// <summary>
		/// Maps a virtual path to a local path as defined in the virtual dir in IIS
		/// </summary>
		/// <param name="webServerName">name of the web server in IIS eg: localhost</param>
		/// <param name="path">virtual url</param>
		/// <returns>the local path eg: c:\inetpub\site or null if it can not be mapped</returns>
		private string MapVirtualPathToLocalPath(string path, string webServerName)
		{
			System.DirectoryServices.DirectoryEntry root;
			
			// Only backslashes separate the directory from the file name; a path written with
			// forward slashes ends up with an empty virtual directory. For example,
			// "\app\inc\x.asp" gives virtual directory "app/inc" and file "x.asp".
			int pos = path.LastIndexOf("\\");
			string virtualdir = "";
			string actual_path = path;
			if (pos > 0)
			{
				virtualdir = path.Substring(0, pos);
				actual_path = path.Substring(pos + 1);
			}
			if (virtualdir.StartsWith("\\"))
				virtualdir = virtualdir.Substring(1);
			virtualdir = virtualdir.Replace("\\", "/");
			
			// The site list is reloaded on each call, so a site created during the run is found.
			this.GetIisSites();
			
			foreach (string site in this.webSites)
			{
				string entryPath = "IIS://" + webServerName + "/W3svc/" + site + "/Root/" + virtualdir;
				try
				{
					if (System.DirectoryServices.DirectoryEntry.Exists(entryPath))
					{
						root = new System.DirectoryServices.DirectoryEntry(entryPath);
						if (!root.SchemaClassName.Equals("IIsWebVirtualDir"))
							continue;
						System.DirectoryServices.PropertyValueCollection pathProperty = root.Properties["Path"];
						if (pathProperty == null)
							continue;
						return new System.IO.FileInfo(pathProperty.Value.ToString() + "\\" + actual_path).FullName;
					}

					//fall back to the root of the default web site
					entryPath = "IIS://" + webServerName + "/W3svc/1/Root";
					System.DirectoryServices.DirectoryEntry defaultRoot = new System.DirectoryServices.DirectoryEntry(entryPath);
					if (defaultRoot.SchemaClassName.Equals("IIsWebVirtualDir"))
					{
						System.DirectoryServices.PropertyValueCollection rootPathProperty = defaultRoot.Properties["Path"];
						if (rootPathProperty == null)
							continue;
						string localPath = rootPathProperty.Value.ToString() + "\\" + virtualdir + "\\" + actual_path;
						if (System.IO.File.Exists(localPath))
							return new System.IO.FileInfo(localPath).FullName;
						return null;
					}
					System.Console.WriteLine("No");
				}
				catch
				{
				}
			}
			return null;
		}
	}
}
