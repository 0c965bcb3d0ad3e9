/*
 * Finds CreateObject calls in Visual Basic source lines and records each on the upgrade project as
 * a dynamic reference. ProcessLine matches the last call on a line, passes its argument text to
 * ReadCreateObjectParameter, then recurses on the text before it. A string-literal ProgID becomes
 * the class id; other arguments get a placeholder, and duplicates are skipped.
 */
using System;
using System.Text.RegularExpressions;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMKernel.Interfaces;

namespace ZenleTia.VBCompanion
{
    public class CreateObjectPlugIn : IPlugin, ICodeReviewPlugin
    {
        /// <summary>
        /// Group 1 matches the text before the call: whole string literals or characters that are
        /// not quotes or apostrophes, ending in a non-alphanumeric. Calls inside strings, after a
        /// comment apostrophe or inside longer names therefore don't match. Group 1 is greedy, so
        /// the match finds the last call. Group 4 is the text after the space or parenthesis.
        /// </summary>
        private const string CreateObjectPattern = @"^((""([^""]|"""")*""|[^'""])*[^'A-Za-z0-9])?CreateObject[ \t]*[ (](.*)$";
        /// <summary>
        /// Group 2 holds the text of a leading string literal, which may follow a parenthesis or
        /// Class:=.
        /// </summary>
        private const string LiteralParameter = @"^\(?[ \t]*([ \t]*Class:=[ \t]*)?""(([^""]|"""")*)"".*";
        private const string ProgIdPattern = @"^[A-Za-z0-9_]+(\.[A-Za-z0-9_]+)?(.[0-9]*)*$";

        public void Initialize()
        {
        }

        public void Dispose()
        {
        }

        private void ReadCreateObjectParameter(string parameter, string pathSourceFile, int lineNumber, int colNumber, TUpgradeProject project)
        {
            Match literalResult = Regex.Match(parameter, LiteralParameter, RegexOptions.IgnoreCase);
            string progIdCandidate = literalResult.Groups[2].Value;
            TDynamicReference dynamicRef = new TDynamicReference();
            dynamicRef.SourceFile = pathSourceFile;
            dynamicRef.LineNumber = lineNumber.ToString();
            // For Set o = CreateObject("Excel.Application"), group 4 starts at index 21, so this
            // gives 23, the one-based column of the E.
            dynamicRef.ColumnNumber = Convert.ToString(colNumber + literalResult.Index + 2);
            // When the literal pattern fails, the candidate is empty and cannot match here, so
            // variables get the placeholder.
            if (Regex.Match(progIdCandidate, ProgIdPattern).Success)
            {
                dynamicRef.ClassId = progIdCandidate;
            }
            else
            {
                dynamicRef.ClassId = "@dynamic-parameter@";
            }
            // Adding is skipped if any dynamic reference has the same class id, file, line and
            // column, ignoring case.
            if (!project.References.Exists(r => r is TDynamicReference &&
                ((TDynamicReference)r).ClassId.Equals(dynamicRef.ClassId, StringComparison.OrdinalIgnoreCase) &&
                ((TDynamicReference)r).SourceFile.Equals(dynamicRef.SourceFile, StringComparison.OrdinalIgnoreCase) &&
                ((TDynamicReference)r).LineNumber.Equals(dynamicRef.LineNumber, StringComparison.OrdinalIgnoreCase) &&
                ((TDynamicReference)r).ColumnNumber.Equals(dynamicRef.ColumnNumber, StringComparison.OrdinalIgnoreCase)))
            {
                project.References.Add(dynamicRef);
            }
        }  
         
        public string Name
        {
            get
            {
                return "CreateObject";
            }
        }

        public void InitFile(SourceFileBasic file)
        {
        }

        public void ProcessLine(string line, string pathSourceFile, int lineNumber, TUpgradeProject project)
        {
            if (!string.IsNullOrEmpty(line))
            {
                // This cheap check spares most lines from the regex.
                if (line.ToLower().Contains("createobject"))
                {
                    MatchCollection coincidences = Regex.Matches(line, CreateObjectPattern, RegexOptions.IgnoreCase);
                    foreach (Match coincidence in coincidences)
                    {
                        this.ReadCreateObjectParameter(coincidence.Groups[4].Value, pathSourceFile, lineNumber, coincidence.Groups[4].Index, project);
                        // Earlier calls are found from right to left; each prefix is shorter, so
                        // the recursion ends.
                        this.ProcessLine(coincidence.Groups[1].Value, pathSourceFile, lineNumber, project);
                    }
                }
            }
        }

        public bool ExtendsCodeReview()
        {
            return true;
        }

        public bool ExtendsInterface()
        {
            return false;
        }
    }
}
