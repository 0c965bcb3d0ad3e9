/*
 * Finds and rewrites .asp file references inside text using a configurable regular expression. One
 * capture group, chosen by number at construction, holds the referenced name. replaceFileName runs
 * the regex over the text, and replaceFileNameMatchEvaluator swaps that group for the name from
 * ReferencesUpdaterTask.mapFileName while keeping the rest of the match. Optional parallel arrays
 * name further groups whose text is swapped for fixed strings. The static dependency list is
 * shared by all instances and is what unknown local names are checked against before they are
 * logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using ZenleTia.Asp2Net.Kernel;

namespace ZenleTia.Asp2Net.Tasks
{
    class ASPFileRegex
    {
        private Regex regex;
        private RegexOptions regexoptions;
        private string alias;
        /// <summary>
        /// Parallel to otherReplacements: entry i names a group whose text is replaced by
        /// otherReplacements[i]. Both stay null unless the five-argument constructor is used.
        /// </summary>
        private int[] otherGroupNos;
        private string[] otherReplacements;

        public static Boolean DEBUG = false;
        private static ArrayList listFiles;
        /// <summary>
        /// Shared by every instance; passed to IsAKnownFile to decide whether a local .asp name is
        /// logged as unknown.
        /// </summary>
        private static ArrayList dependenciesList;
        private static SourceFile currentFile;
        public string Alias
        {
            get
            {
                return alias;
            }
        }
        public static ArrayList FileList
        {
            set
            {
                listFiles = value;
            }
        }
        public static SourceFile CurrentFile
        {
            get
            {
                return currentFile;
            }
            set
            {
                currentFile = value;
            }
        }
        public static ArrayList DependeciesList
        {
            get
            {
                return dependenciesList;
            }
            set
            {
                dependenciesList = value;
            }
        }

        /// <summary>
        /// Passes no alias, so names matched by this instance are always URL-unescaped before the
        /// known-file check.
        /// </summary>
        public ASPFileRegex(string re, RegexOptions ro, int FileGroupNo)
            : this(null, re, ro, FileGroupNo)
        {
        }

        /// <summary>
        /// Index of the capture group that holds the file name; every constructor overwrites the
        /// initial -1.
        /// </summary>
        int groupNo = -1;
        public ASPFileRegex(string alias, string re, RegexOptions ro, int FileGroupNo)
        {
            this.regexoptions = ro;
            groupNo = FileGroupNo;
            this.regex = new Regex(re, this.regexoptions);
            this.otherGroupNos = null;
            this.otherReplacements = null;
            this.alias = alias;
        }

        /// <summary>
        /// Entry i of other pairs with entry i of otherR. The evaluator walks other's length and
        /// indexes otherR with the same i, so otherR needs at least as many entries.
        /// </summary>
        public ASPFileRegex(
            string re, RegexOptions ro, int FileGroupNo, int[] other, string[] otherR)
            : this(re, ro, FileGroupNo)
        {
            this.otherGroupNos = other;
            this.otherReplacements = otherR;
        }

        public Boolean matches(string textToMatch)
        {
            return this.regex.IsMatch(textToMatch);
        }

        /// <summary>
        /// Returns the file-name group of every match in one array, or null when the regex finds
        /// nothing; the loop body returns on its first pass.
        /// </summary>
        public string[] getMatchedFileNames(string textToMatch)
        {
            ArrayList matchedFiles = new ArrayList();

            while (this.regex.IsMatch(textToMatch))
            {
                MatchCollection matches = this.regex.Matches(textToMatch);
                foreach (Match m in matches)
                {
                    Group g = m.Groups[groupNo];
                    matchedFiles.Add(g.Value);
                }

                string[] files = new string[matchedFiles.Count];
                matchedFiles.CopyTo(files);

                return files;
            }
            return null;
        }

        /// <summary>
        /// Called once per match. It returns the match text unchanged unless the group, after one
        /// leading quote is dropped, ends in .asp, compared case-insensitively.
        /// </summary>
        public string replaceFileNameMatchEvaluator(Match m)
        {
            String result = m.Value;
            String toMap = m.Groups[groupNo].Value;
            if (toMap.StartsWith("\"") && toMap.Length > 1)
            {
                toMap = toMap.Substring(1);
            }

            if (toMap.ToLower().EndsWith(".asp") == false)
            {
                return result;
            }
            string currentName = toMap;
            // Special cases.  Some file names are directly used to generate
            // new file names in other routines.  Therefore, we don't
            // unescape them.
            if (alias != null &&
                (alias.ToLower().StartsWith("include")
                ||
                alias.ToLower().StartsWith("script")))
            { // do nothing
            }
            else
            {
                currentName = unescape(currentName);
            }

            // Local names not found among the dependencies are logged together with their mapped
            // name, but they are still rewritten below.
            if (!ReferencesUpdaterTask.IsURIPath(currentName))
            {
                if (!ReferencesUpdaterTask.IsAKnownFile(currentName, dependenciesList))
                {
                    string FileName = ReferencesUpdaterTask.GetFileName(currentName);
                    EWIMsg EWIErrMsg;
                    EWIErrMsg = Context.Instance().GetEWI(1018);
                    Context.Instance().Log.Log(EWIErrMsg, new string[] { FileName, ReferencesUpdaterTask.mapFileName(FileName) });
                }
            }

            // Rewrites local names, URIs on a recognised site and URIs holding "<%" after their
            // first character; any other URI keeps its original text.
            if (!ReferencesUpdaterTask.IsURIPath(currentName)
                || (ReferencesUpdaterTask.IsURIPath(currentName)
                && ReferencesUpdaterTask.MatchKnowSite(currentName))
                || (ReferencesUpdaterTask.IsURIPath(currentName) && currentName.IndexOf("<%") > 0))
            {
                if (DEBUG) Context.Instance().Message.message("Found reference: " + m.Groups[groupNo].Value + " -> " + ReferencesUpdaterTask.mapFileName(m.Groups[groupNo].Value));
                // Offsets are relative to the match. For the match href='a.asp' (length 12) with
                // the group a.asp starting 6 characters in, start is 6, end is 11 and the tail
                // length is 12-6-5=1, so the result is the prefix, the mapped name and the closing
                // quote.
                int files1Start = m.Groups[groupNo].Index - m.Index;
                int files1End = m.Groups[groupNo].Index + m.Groups[groupNo].Length - m.Index;
                int files1Length = m.Value.Length - files1Start - m.Groups[groupNo].Length;

                result = m.Value.Substring(0, files1Start);
                result += ReferencesUpdaterTask.mapFileName(m.Groups[groupNo].Value);
                result += m.Value.Substring(files1End, files1Length);

                // Each other group's text is replaced wherever it appears in the rebuilt result,
                // not only at its own position.
                if (otherGroupNos != null)
                {
                    for (int i = 0; i < otherGroupNos.Length; i++)
                    {
                        result = result.Replace(
                            m.Groups[otherGroupNos[i]].Value, otherReplacements[i]);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns non-empty text without '%' unchanged; anything else, including empty or null
        /// input, goes through HttpUtility.UrlDecode.
        /// </summary>
        private String unescape(string path)
        {
            if (path != null && path != "" && path.IndexOf('%') < 0)
            {
                return path;
            }
            else
            {
                return HttpUtility.UrlDecode(path);
            }
        }

        /// <summary>
        /// Regex.Replace calls the evaluator for each non-overlapping match and splices its return
        /// value into the result.
        /// </summary>
        public string replaceFileName(string textToReplace)
        {
            string newString = (String)textToReplace.Clone();

            string result = this.regex.Replace(
                newString,
                new MatchEvaluator(this.replaceFileNameMatchEvaluator));
            return result;
        }
    }
}
