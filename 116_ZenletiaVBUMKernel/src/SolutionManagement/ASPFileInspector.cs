/*
 * Counts the lines of one ASP page by the language they belong to: VBScript, JScript, HTML, blank,
 * comment, plus one-line inline script handlers. CountLines opens the file and reads the first
 * line, then passes it to HasSetDefaultScript, which can take the page default language from an
 * "<%@" directive. After that it sends each line to the code-review plugins and to AnalyzeLine.
 * AnalyzeLine pushes a language on scriptStack when it finds an opening "<script" or "<%" tag. It
 * counts the line under the language on top of the stack and pops that language when it sees a
 * closing tag. The caller reads the public counters afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMKernel.SolutionManagement
{

	internal class ASPFileInspector
	{
		private TASPProject project;
		private AspInspector scriptInspector;

		/// <summary>
		/// Public totals read by the caller after CountLines; CountLines does not zero them, so
		/// running it twice on one instance adds to the earlier totals.
		/// </summary>
		public int commentLines;
		public int blankLines;
		public int vbScriptLines;
		public int jScriptLines;
		public int htmlLines;
		public int oneLineJScript;
		public int oneLineVBScript;

		public string filePath = "";
		private bool continueProcessing = true;

		/// <summary>
		/// The top of scriptStack is the language of the block being read; setting a value pushes
		/// it rather than replacing the top, and PopScript undoes one push.
		/// </summary>
		public ScriptLang CurrentScript
		{
			get
			{
				// Seeding an empty stack with none lets Peek succeed, so a line read outside any
				// tag counts as HTML.
				if (scriptStack.Count == 0) scriptStack.Push(ScriptLang.none);
				return scriptStack.Peek();
			}
			set
			{
				scriptStack.Push(value);
			}
		}

		private ScriptLang defaultScript = ScriptLang.vb; //just a default value overwriten by reading the first line.

		public ASPFileInspector(string filename, TASPProject project)
		{
			filePath = filename;
			this.project = project;
			scriptInspector = new AspInspector();
		}

		private Stack<ScriptLang> scriptStack = new Stack<ScriptLang>();

		private void PopScript()
		{
			scriptStack.Pop();
		}

		public void CountLines()
		{
			try
			{
				int lineNumber = 0;
				filePath = Path.GetFullPath(filePath);
				if (File.Exists(filePath))
				{
					using (FileStream fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read))
					{
						// The stack and default language are reset on each run, so the state left
						// by a previous file cannot change how this one is classified.
						scriptStack.Clear();
						CurrentScript = ScriptLang.none;
						defaultScript = ScriptLang.vb;
						StreamReader sr = new StreamReader(fileStream);
						// Only this first line is lowered and trimmed here; later lines reach the
						// plugins as read and are normalized inside AnalyzeLine.
						String line = sr.ReadLine().ToLower().Trim();
						// Must run before the loop because it can rewrite or replace the first
						// line and advance lineNumber when the directive fills the whole line.
						HasSetDefaultScript(ref lineNumber, sr, ref line);
						// Plugins receive the path with the project source path removed.
						String rtrFilepath = filePath.Replace(project.SourcePath, "");
						while (line != null)
						{
							lineNumber = lineNumber + 1;
							if (Global.Plugins.CodeReviewEnabled)
							{
								foreach (ICodeReviewPlugin plugin in Global.Plugins.CodePlugins)
								{
									plugin.ProcessLine(line, rtrFilepath, lineNumber, project);
								}
							}
							AnalyzeLine(line);
							line = sr.ReadLine();
						}
						sr.Close();
					}
				}


			}
			catch (Exception ex)
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Exception counting asp file lines." + ex.Message);
			}
		}

		/// <summary>
		/// A directive naming any language other than VBSCRIPT makes JScript the default for
		/// untagged "&lt;% %&gt;" blocks. If the directive text is only part of the line, it is cut
		/// out and the rest is analyzed. If it fills the line, that line counts as HTML and the
		/// next line is read in its place.
		/// </summary>
		private void HasSetDefaultScript(ref int lineNumber, StreamReader sr, ref string line)
		{
			try
			{
				if (line != null && line.Contains("<%@"))
				{
					string defaultLang = scriptInspector.DefaultLanguageExtract(line);
					if (!String.IsNullOrEmpty(defaultLang))
					{
						if (!defaultLang.Equals("VBSCRIPT", StringComparison.InvariantCultureIgnoreCase))
						{
							defaultScript = ScriptLang.jscript;
						}
						string matchedText = scriptInspector.DefaultLanguageCompleteExtract(line);
						if (line.Length > matchedText.Length)
						{
							line = line.Replace(matchedText, "");
						}
						else
						{
							htmlLines++;
							line = sr.ReadLine();
							lineNumber = lineNumber + 1;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Exception checking for default script language" + ex.Message);
			}
		}

		/// <summary>
		/// Blank lines and lines starting with an apostrophe are only counted. Any other line may
		/// push a language, is then counted under the top of the stack, and pops if it contains
		/// "/script&gt;" or "%&gt;". Example: with the default vb, "&lt;%= x %&gt;" pushes vb, adds
		/// one VBScript line, then pops back to none. Returns false only when an exception was
		/// caught and logged.
		/// </summary>
		public bool AnalyzeLine(String line)
		{
			try
			{
				line = line.Trim();
				line = line.ToLower();
				continueProcessing = true;

				if (String.IsNullOrEmpty(line))
				{
					blankLines++;
				}
				else if (line.StartsWith("'"))
				{
					commentLines++;
				}
				else
				{
					// Lines starting with response.write are counted under the current language
					// but never push or pop, since tags inside the written string are output text.
					if (!line.StartsWith("response.write"))
					{
						if (line.Contains("<script"))
						{
							var match = scriptInspector.ScriptLanguageExtract(line);
							if (!String.IsNullOrEmpty(match) &&
								(line.Contains("jscript") || line.Contains("javascript") || line.Contains("vbscript")))
							{
								// The extracted language is applied only when a known language
								// name also appears in the line; otherwise the type attribute or
								// plain keywords decide.
								SetScriptFromMatch(match);
							}
							else if (line.Contains("text/javascript"))
							{
								match = scriptInspector.ScriptTypeExtract(line);
								if (!String.IsNullOrEmpty(match))
								{
									this.SetScriptFromMatch(match);
								}
							}
							else
							{
								SetScriptLanguage(line);
							}
						}
						else if (line.Contains("javascript:") || line.Contains("vbscript:"))
						{
							// May clear continueProcessing, which keeps the line out of the
							// language counters and the pop below.
							MatchInlineScript(line);
						}
						else if (line.Contains("<%"))
						{
							SetScriptLanguage(line);
						}
					}
					// Counting comes before the pop so that a closing line such as "%>" is still
					// counted under the block it ends.
					if (continueProcessing) CountLine(line);
					if (continueProcessing)
					{
						if (line.Contains("/script>") || line.Contains("%>"))
						{
							if (!line.StartsWith("response.write"))
							{
								PopScript();
							}
						}
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Exception analyzing line: " + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// A recognized inline handler is counted only as a one-liner; any other match leaves the
		/// line to normal counting.
		/// </summary>
		private void MatchInlineScript(string line)
		{
			var match = scriptInspector.ScriptOneLineExtract(line);
			if (!String.IsNullOrEmpty(match))
			{
				if (match.Equals("JAVASCRIPT", StringComparison.InvariantCultureIgnoreCase))
				{
					this.oneLineJScript++;
					this.continueProcessing = false;
				}
				else if (match.Equals("VBSCRIPT", StringComparison.InvariantCultureIgnoreCase))
				{
					this.oneLineVBScript++;
					this.continueProcessing = false;
				}
			}
		}

		/// <summary>
		/// Anything other than vb or jscript, including none, counts as HTML.
		/// </summary>
		private void CountLine(string line)
		{
			var scriptLang = CurrentScript;
			if (scriptLang == ScriptLang.vb)
			{
				vbScriptLines++;
			}
			else if (scriptLang == ScriptLang.jscript)
			{
				jScriptLines++;
			}
			else
			{
				htmlLines++;
			}
		}

		/// <summary>
		/// A language name other than VBSCRIPT, JAVASCRIPT or JSCRIPT falls back to the page
		/// default.
		/// </summary>
		private void SetScriptFromMatch(string newScript)
		{
			if (newScript.Equals("VBSCRIPT", StringComparison.InvariantCultureIgnoreCase))
			{
				this.CurrentScript = ScriptLang.vb;
			}
			else if (newScript.Equals("JAVASCRIPT", StringComparison.InvariantCultureIgnoreCase) ||
					 newScript.Equals("JSCRIPT", StringComparison.InvariantCultureIgnoreCase))
			{
				this.CurrentScript = ScriptLang.jscript;
			}
			else
			{
				this.CurrentScript = this.defaultScript;
			}
		}

		private void SetScriptLanguage(string line)
		{
			if (line.Contains("vbscript"))
			{
				this.CurrentScript = ScriptLang.vb;
			}
			else if (line.Contains("javascript") || line.Contains("jscript"))
			{
				this.CurrentScript = ScriptLang.jscript;
			}
			else
			{
				//Set the script from the default script.  This will be useful
				//when having a tag like: <% .. code .. %> when the
				//current script language is jscript or other.
				this.CurrentScript = this.defaultScript;
			}
		}

		/// <summary>
		/// Builds a text summary of the counters; the first entry prints commentLines, and
		/// blankLines is not included.
		/// </summary>
		public StringBuilder GetReport()
		{
			StringBuilder reportsb = new StringBuilder();
			reportsb.AppendLine("Blank lines and comments: " + commentLines.ToString());
			reportsb.AppendLine("jScriptLines: " + jScriptLines.ToString());
			reportsb.AppendLine("vbScript: " + vbScriptLines.ToString());
			reportsb.AppendLine("htmlLines: " + htmlLines.ToString());
			reportsb.AppendLine("oneLineJscript: " + oneLineJScript.ToString());
			reportsb.AppendLine("oneLineVBscript: " + oneLineVBScript.ToString());
			return reportsb;
		}
	}
}
