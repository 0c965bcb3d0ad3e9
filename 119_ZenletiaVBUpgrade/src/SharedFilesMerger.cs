/*
 * Merges several variants of one source file, each belonging to a different project, into one
 * file, and wraps the lines that differ in conditional-compilation blocks named after the
 * projects. The public Merge folds the files in pairwise. Each round diffs the running result
 * against the next file (GetDiffs and its detectors) and rebuilds the lines (MergeFiles,
 * AppendDiff), marking differences with internal #VBUCSTART / #VBUC / #VBUCEND lines. Project1,
 * Project2 and the directive table are shared state that must be set before a round runs. Cleanup
 * then turns the markers into C# or VB directives once, at the very end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;



namespace Zenletia.VBUpgrade
{
    public class SharedFilesMerger
    {
        /// <summary>
        /// Selects the directive token set, the "Then" suffix in Cleanup and the line offset used
        /// by CheckCompilerDirectiveDiff.
        /// </summary>
        bool isCSharp = false;
        /// <summary>
        /// Project1 and Project2 hold the names for the current pairwise round. AppendDiff and
        /// CheckVbucDirective read them when writing marker lines.
        /// </summary>
        string Project1;
        string Project2;
        /// <summary>
        /// Note line that Cleanup emits before every #if it produces. It starts with the language's
        /// comment token so it compiles as a comment.
        /// </summary>
        string ewi_sharedfiles;
        /// <summary>
        /// Maps the language-neutral keys "if", "or", "else", "elif", "comment" and "endif" to the
        /// tokens of the output language.
        /// </summary>
        Dictionary<String, String> preprocessDirectives = new Dictionary<string, string>();

        /// <summary>
        /// Merges the incorporated files into a single file.
        /// </summary>
        /// <param name="filesToMerge">The files to merge.</param>
        /// <param name="outputFileName">The output file.</param>
        public void Merge(FileInfo[] filesToMerge, string outputFileName, bool isCSharp)
        {
            // Both assignments must happen before any diffing, because the detectors and Cleanup
            // look tokens up in the dictionary.
            this.isCSharp = isCSharp;
            FillPreprocessDirectives();

            // The first file becomes the running result. An empty array fails here with an index
            // error.
            string[] fileLines1 = File.ReadAllLines(filesToMerge[0].FullName, Encoding.GetEncoding(1252));
            // The project name is the part of the file name after the last dot, so "Form1.ProjA"
            // gives "ProjA". A name without a dot is used whole, because LastIndexOf returns -1
            // and the substring starts at 0.
            string relProjPath = filesToMerge[0].Name.Substring(filesToMerge[0].Name.LastIndexOf(".") + 1);
            for (var i = 1; i < filesToMerge.Length; i++)
            {
                FileInfo file2Info = filesToMerge[i];
                string[] file2Lines = File.ReadAllLines(file2Info.FullName, Encoding.GetEncoding(1252));
                string relProjPath2 = file2Info.Name.Substring(file2Info.Name.LastIndexOf(".") + 1);
                // Each round merges the next file into everything merged so far. Marker blocks
                // created in earlier rounds are therefore present in fileLines1 and are handled by
                // CheckVbucDirective.
                fileLines1 = Merge(fileLines1, file2Lines, relProjPath, relProjPath2);
                // The names accumulate with spaces, for example "A", then "A B", then "A B C".
                // Lines shared by all earlier projects are tagged with the whole list, which
                // Cleanup later joins with the "or" token.
                relProjPath += " " + relProjPath2;
            }

            // Markers are translated only once, after all rounds, because the intermediate rounds
            // still need the raw #VBUC markers. With a single input file no round runs, and only
            // this step applies.
            fileLines1 = Cleanup(fileLines1);

            // The output is written before the inputs are deleted, so if the write fails the
            // copies are still in place.
            File.WriteAllLines(outputFileName, fileLines1);

            foreach(FileInfo inputFile in filesToMerge)
                inputFile.Delete();
        }

        private void FillPreprocessDirectives()
        {
            if (isCSharp)
            {
                preprocessDirectives["if"] = "#if";
                preprocessDirectives["or"] = "||";
                preprocessDirectives["else"] = "#else";
                preprocessDirectives["elif"] = "#elif";
                preprocessDirectives["comment"] = "//";
                preprocessDirectives["endif"] = "#endif";
            }
            else
            {
                preprocessDirectives["if"] = "#If";
                preprocessDirectives["or"] = "Or";
                preprocessDirectives["else"] = "#Else";
                preprocessDirectives["elif"] = "#ElseIf";
                preprocessDirectives["comment"] = "'";
                preprocessDirectives["endif"] = "#End If";
            }
            // The note depends on the comment token, so it must be built after the branch above
            // has filled the dictionary.
            ewi_sharedfiles = preprocessDirectives["comment"] + "UPGRADE_NOTE: (1707) " 
                + "The resulting shared file would differ depending on whether all or "
                + "some of the projects are migrated. More Information: https://docs.vendor.example/vbuc/ewis/notes#id-1707";
        }

        private string[] Cleanup(string[] file)
        {
            //We check to see if the output language is vbnet. If so,
            //we force to place back the 'Then' word at the end of the if statement
            String thenWord = isCSharp ? "" : " Then";
            List<string> toRet = new List<string>();
            for (int i = 0; i < file.Length; i++)
            {
                //In the cleanup step we check for empty code blocks.
                //In empty code blocks, the #VBUCSTART directive is
                //followed by a #VBUCEND directive. We eliminate empty blocks here.
                if (file[i].StartsWith("#VBUCSTART"))
                {
                    //Check empty block
                    if (file[i + 1].StartsWith("#VBUCEND"))
                    {
                        // Skips both the start and end lines, since the loop increment moves past
                        // the #VBUCEND. The block leaves no output.
                        i++;
                    } 
                    else if (file[i + 1].StartsWith("#VBUC "))
                    {
                        // The first alternative is empty. Its start line is dropped, and the next
                        // "#VBUC Q" is rewritten into "#VBUCSTART Q" so the following iteration
                        // opens the block with that project instead.
                        string project = file[i + 1].Substring(6); // Cut from '#VBUC '
                        file[i + 1] = "#VBUCSTART " + project;
                    }
                    //If no empty block replace the #VBUCSTART directive by #if
                    else
                    {
                        // Length 11 is "#VBUCSTART " including its space. "#VBUCSTART A B" becomes
                        // "#if A || B" in C#, or "#If A Or B Then" in VB.
                        string project = file[i].Substring(11);
                        project = project.Replace(" ", " " + preprocessDirectives["or"] + " ");
                        toRet.Add(ewi_sharedfiles);
                        toRet.Add(preprocessDirectives["if"] + " " + project + thenWord);
                    }
                }
                //Replace #VBUCEND by #endif
                else if (file[i].StartsWith("#VBUCEND"))
                {
                    // Every block closed by a marker yields exactly one end directive, matching
                    // the single opening directive emitted above.
                    toRet.Add(preprocessDirectives["endif"]);
                }
                //Replace #VBUC <project> by #else if <project> except if is the last #VBUC directive
                else if (file[i].StartsWith("#VBUC"))
                {
                    // A "#VBUC" line directly followed by another marker has no lines of its own,
                    // so it is dropped instead of producing an empty #elif branch.
                    if (!file[i + 1].StartsWith("#VBUC"))//IsLastVBUC
                    {
                        string project = file[i].Substring(6); // Cut from '#VBUC '
                        project = project.Replace(" ", " " + preprocessDirectives["or"] + " ");
                        toRet.Add(preprocessDirectives["elif"] + " " + project + thenWord);
                    }
                }
                else toRet.Add(file[i]);
            }
            return toRet.ToArray();
        }

        /// <summary>
        /// One pairwise round. It stores the names for AppendDiff, computes the diff list over the
        /// whole of both files, and rebuilds the merged lines from it.
        /// </summary>
        private string[] Merge(string[] file1Lines, string[] file2Lines, string project1, string project2)
        {
            Project1 = project1;
            Project2 = project2;
            List<Diff> diffs = GetDiffs(file1Lines, file2Lines);
            return MergeFiles(file1Lines, file2Lines, diffs).ToArray();
        }

        private List<Diff> GetDiffs(string[] file1Lines, string[] file2Lines)
        {
            return GetDiffs(file1Lines, 0, file1Lines.Length, file2Lines, 0, file2Lines.Length);
        }

        /// <param name="file1Lines">The File where we are going to apply the diff.</param>
        /// <param name="file2Lines">The File from where we read changes we apply to file1Lines.</param>
        private List<Diff> GetDiffs(string[] file1Lines, int startPos1, int endPos1, string[] file2Lines, int startPos2, int endPos2)
        {
            // The file ranges always end at the array lengths, because every call passes the end
            // positions through unchanged.
            List<Diff> diffs = new List<Diff>();

            // pre is the number of equal lines at the current positions. A value of -1 means the
            // remainders are identical, so no diff is added and MergeFiles copies the rest from
            // file1.
            int pre = Prefix(file1Lines, startPos1, file2Lines, startPos2);
            if (pre >= 0)
            {
                // One side is exhausted after the common prefix. The other side's tail becomes one
                // Merge diff, and the exhausted side's count works out to zero.
                if (startPos1 + pre >= endPos1 || startPos2 + pre >= endPos2)
                {
                    // Example: remaining file1 ["a","b"] and file2 ["a","b","c"] give pre 2, so
                    // Merge(start1+2, 0, start2+2, 1). AppendDiff then writes "#VBUCSTART P2",
                    // "c", "#VBUCEND".
                    diffs.Add(new Diff(Operation.Merge, startPos1 + pre, endPos1 - startPos1 - pre, startPos2 + pre, endPos2 - startPos2 - pre));
                    return diffs;
                }
                //CheckCompilerDirectiveDiff should be before CheckVbucDirective because it
                //needs start1 == startPos1 + pre + 1
                //It's possible to get a wrong value if other check is made before CheckCompilerDirectiveDiff.
                Diff directiveDiff = CheckCompilerDirectiveDiff(file1Lines, startPos1 + pre, endPos1, file2Lines, startPos2 + pre, endPos2);
                if (directiveDiff != null)
                {
                    diffs.Add(directiveDiff);
                    diffs.AddRange(GetDiffs(file1Lines, startPos1 + pre + directiveDiff.count1, endPos1, file2Lines, startPos2 + pre + directiveDiff.count2, endPos2));
                    return diffs;
                }

                // Used when file1 already holds a marker block from an earlier round at this
                // position. The counts of all returned diffs are summed to find where each file
                // resumes.
                List<Diff> vbucDiffs = CheckVbucDirective(file1Lines, startPos1 + pre, endPos1, file2Lines, startPos2 + pre, endPos2);
                if (vbucDiffs != null)
                {
                    diffs.AddRange(vbucDiffs);
                    diffs.AddRange(
                        GetDiffs(file1Lines,
                        startPos1 + pre + vbucDiffs.Sum(x => x.count1),
                        endPos1,
                        file2Lines,
                        startPos2 + pre + vbucDiffs.Sum(x => x.count2),
                        endPos2));
                    return diffs;
                }

                // Fallback: find the next line both files share and mark everything before it as a
                // Merge difference.
                directiveDiff = CheckDeepDiff(file1Lines, startPos1 + pre, endPos1, file2Lines, startPos2 + pre, endPos2);
                if (directiveDiff != null)
                {
                    diffs.Add(directiveDiff);
                    diffs.AddRange(GetDiffs(file1Lines, startPos1 + pre + directiveDiff.count1, endPos1, file2Lines, startPos2 + pre + directiveDiff.count2, endPos2));
                    return diffs;
                }
            }

            // Reached when pre is -1, or when no detector matched. In the second case the rest of
            // file1 is copied unchanged by MergeFiles, and the rest of file2 is left out.
            return diffs;
        }
        
        private int Prefix(string[] fileLines1, int startPos1, string[] fileLines2, int startPos2)
        {
            var pos = 0;
            // Compares up to the shorter remaining length; -1 is returned only when both files
            // remain equal up to the end of the longer one.
            int maxlen = Math.Max(fileLines1.Length - startPos1, fileLines2.Length - startPos2);
            int minlen = Math.Min(fileLines1.Length - startPos1, fileLines2.Length - startPos2);
            // Example: ["a","b"] against ["a","b"] stops at pos 2, which equals maxlen, so -1 is
            // returned. ["a","x"] against ["a","y"] returns 1.
            while (pos < minlen && fileLines1[pos + startPos1].Equals(fileLines2[pos + startPos2]))
                pos++;
            if (pos >= maxlen) return -1;
            return pos;
        }

        /// <summary>
        /// Walks both files forward one line per step, looking for a resynchronizing anchor. The
        /// anchor is a non-blank line in one file that equals a line already passed in the other.
        /// The lines before the anchor form the returned Merge diff. Example: ["x","c","d"] against
        /// ["y","c","d"] finds "c" on the second step and returns Merge(start1, 1, start2, 1).
        /// </summary>
        private Diff CheckDeepDiff(string[] fileLines1, int startPos1, int endPos1, string[] fileLines2, int startPos2, int endPos2)
        {
            int diff1 = 0;
            int diff2 = 0;
            bool diffFound = false;
            bool topReached1 = false;
            bool topReached2 = false;
            // Once a side reaches its last line, its counter stops advancing and its topReached
            // flag is set. The loop ends when both flags are set or an anchor is found.
            while (startPos1 + diff1 < endPos1 || startPos2 + diff2 < endPos2)
            {
                string check;
                if (startPos1 + diff1 < endPos1)
                {
                    check = fileLines1[startPos1 + diff1];

                    // A marker block in file1 is compared by the first lines of its alternatives,
                    // not line by line.
                    if (check.StartsWith("#VBUCSTART"))
                    {
                        int newStart = startPos1 + diff1;
                        List<string> vbuc1LinesMismatch = FindNextLineList(fileLines1, ref newStart);
                        int posToFindVbuc = startPos2 + diff2;
                        // Each pass checks file2 lines from startPos2 up to a bound that grows by
                        // one per pass. After each pass it adds the next alternative or line from
                        // file1 to the candidate set. A hit at file2 offset i ends the diff there.
                        while(newStart < endPos1 && posToFindVbuc < endPos2)
                        {
                            for (var i = 0; startPos2 + i < posToFindVbuc; i++)
                            {
                                if (vbuc1LinesMismatch.Contains(fileLines2[startPos2 + i]))
                                    return new Diff(Operation.Merge, startPos1, diff1, startPos2, i);
                            }
                            posToFindVbuc++;
                            vbuc1LinesMismatch.AddRange(FindNextLineList(fileLines1, ref newStart));
                        }
                    }
                    else
                    {
                        // Searches backwards from diff2 so the anchor is the current file1 line
                        // matched against any file2 line already passed. Blank lines are rejected
                        // as anchors because they match too easily.
                        for (int diff2Iter = diff2; diff2Iter >= 0; diff2Iter--)
                        {
                            if (check.Equals(fileLines2[startPos2 + diff2Iter]) && String.IsNullOrWhiteSpace(check) == false)
                            {
                                diffFound = true;
                                diff2 = diff2Iter;
                                break;
                            }
                        }
                        if (diffFound) break;
                    }
                }

                if (startPos2 + diff2 < endPos2)
                {
                    check = fileLines2[startPos2 + diff2];
                    // The mirror search: the current file2 line against any file1 line already
                    // passed.
                    for (int diff1Iter = diff1; diff1Iter >= 0; diff1Iter--)
                    {
                        if (check.Equals(fileLines1[startPos1 + diff1Iter]) && String.IsNullOrWhiteSpace(check) == false)
                        {
                            diffFound = true;
                            diff1 = diff1Iter;
                            break;
                        }
                    }
                    if (diffFound) break;
                }

                // The counters stay on the last valid index instead of running past the end, so
                // the indexing above stays within bounds.
                if (startPos1 + diff1 + 1 < endPos1)
                {
                    diff1++;
                }
                else topReached1 = true;

                if (startPos2 + diff2 + 1 < endPos2)
                {
                    diff2++;
                }
                else topReached2 = true;

                // No anchor was found anywhere, so both remainders become one Merge diff.
                if (topReached1 && topReached2)
                    return new Diff(Operation.Merge, startPos1, endPos1 - startPos1, startPos2, endPos2 - startPos2);

            }
            // If a side had already stopped at its last line, its count is reported as zero.
            if(diffFound)
                return new Diff(Operation.Merge, startPos1, 
                    topReached1 ? 0 : diff1, startPos2, 
                    topReached2 ? 0 : diff2);
            return null;
        }

        /// <summary>
        /// Returns the candidate lines at startPos and moves startPos past them. On a plain line it
        /// steps one forward and returns that single next line. On a marker block it returns the
        /// first line of each alternative, plus the first line after #VBUCEND when that line does
        /// not open another block.
        /// </summary>
        private List<string> FindNextLineList(string[] fileLines, ref int startPos)
        {
            List<string> newLines = new List<string>();
            if(startPos >= fileLines.Length)
            {
                return newLines;
            }
            // At or after the end of the array the list is empty. Past the last line, the step
            // returns an empty list too.
            if(fileLines[startPos].StartsWith("#VBUCSTART") == false)
            {
                startPos++;
                if (startPos < fileLines.Length)
                    return new List<string>() { fileLines[startPos] };
                else return newLines;
            }

            int newSkip = 0;
            // Every marker line inside the block, including the #VBUCSTART itself, contributes the
            // line that follows it. For an empty alternative, that line is the next marker.
            while (startPos + newSkip < fileLines.Length && fileLines[startPos + newSkip].StartsWith("#VBUCEND") == false)
            {
                if (startPos + newSkip < fileLines.Length && fileLines[startPos + newSkip].StartsWith("#VBUC") == true)
                    newLines.Add(fileLines[startPos + newSkip + 1]);
                newSkip++;
            }
            // After #VBUCEND, the following plain line is taken as well and skipped. startPos
            // moves only when #VBUCEND lies inside the array, so it stays put for an unterminated
            // block.
            if (startPos + newSkip + 1 < fileLines.Length && fileLines[startPos + newSkip + 1].StartsWith("#VBUCSTART") == false)
            {
                newLines.Add(fileLines[startPos + newSkip + 1]);
                startPos = startPos + newSkip + 2;
            } else if(startPos + newSkip < fileLines.Length)
                startPos = startPos + newSkip + 1;

            return newLines;
        }

        /// <summary>
        /// Handles a difference that starts just inside an existing #if or #else/#elif branch.
        /// Whichever file begins that branch with the UPGRADE_TODO (1035) note loses: its branch
        /// body is replaced by the other file's, up to the next branch directive.
        /// </summary>
        private Diff CheckCompilerDirectiveDiff(string[] fileLines1, int startPos1, int endPos1, string[] fileLines2, int startPos2, int endPos2)
        {
            // The directive is expected two lines above the first differing line in C# and one
            // line above in VB.
            int offset = isCSharp ? 2 : 1;
            if (startPos1 > 1 && startPos2 > 1
                && fileLines1[startPos1 - offset].Trim().StartsWith(preprocessDirectives["if"] + " "))
            {
                Operation op = Operation.None;
                // When file1 carries the note, Replace takes file2's lines. When only file2
                // carries it, Keep takes file1's. When neither does, op stays None and the second
                // check below is tried.
                if (fileLines1[startPos1].Trim().StartsWith(preprocessDirectives["comment"] + "UPGRADE_TODO: (1035)"))
                    op = Operation.Replace;
                else if (fileLines2[startPos2].Trim().StartsWith(preprocessDirectives["comment"] + "UPGRADE_TODO: (1035)"))
                    op = Operation.Keep;

                if (op != Operation.None)
                {
                    int nextStart1 = startPos1 + 1;
                    // The range runs up to, but not including, the next #else or #elif, or to the
                    // end of the file. For VB, "#Else" also matches "#ElseIf".
                    for (; nextStart1 < endPos1; nextStart1++)
                    {
                        if (fileLines1[nextStart1].Trim().StartsWith(preprocessDirectives["else"])
                            || fileLines1[nextStart1].Trim().StartsWith(preprocessDirectives["elif"]))
                            break;
                    }

                    int nextStart2 = startPos2 + 1;
                    for (; nextStart2 < endPos2; nextStart2++)
                    {
                        if (fileLines2[nextStart2].Trim().StartsWith(preprocessDirectives["else"])
                            || fileLines2[nextStart2].Trim().StartsWith(preprocessDirectives["elif"]))
                            break;
                    }
                    return new Diff(op, startPos1, nextStart1 - startPos1, startPos2, nextStart2 - startPos2);
                }
            }
            // The same rule inside an #else or #elif branch, which can also end at #endif.
            if (startPos1 > 1 && startPos2 > 1
                && (fileLines1[startPos1 - offset].Trim().StartsWith(preprocessDirectives["else"])
                || fileLines1[startPos1 - offset].Trim().StartsWith(preprocessDirectives["elif"])))
            {
                Operation op = Operation.None;
                if (fileLines1[startPos1].Trim().StartsWith(preprocessDirectives["comment"] + "UPGRADE_TODO: (1035)"))
                    op = Operation.Replace;
                else if (fileLines2[startPos2].Trim().StartsWith(preprocessDirectives["comment"] + "UPGRADE_TODO: (1035)"))
                    op = Operation.Keep;

                if (op != Operation.None)
                {
                    int nextStart1 = startPos1 + 1;
                    for (; nextStart1 < endPos1; nextStart1++)
                    {
                        if (fileLines1[nextStart1].Trim().StartsWith(preprocessDirectives["endif"])
                            || fileLines1[nextStart1].Trim().StartsWith(preprocessDirectives["else"])
                            || fileLines1[nextStart1].Trim().StartsWith(preprocessDirectives["elif"]))
                            break;
                    }

                    int nextStart2 = startPos2 + 1;
                    for (; nextStart2 < endPos2; nextStart2++)
                    {
                        if (fileLines2[nextStart2].Trim().StartsWith(preprocessDirectives["endif"])
                            || fileLines2[nextStart2].Trim().StartsWith(preprocessDirectives["else"])
                            || fileLines2[nextStart2].Trim().StartsWith(preprocessDirectives["elif"]))
                            break;
                    }
                    return new Diff(op, startPos1, nextStart1 - startPos1, startPos2, nextStart2 - startPos2);
                }
            }
            return null;
        }

        /// <summary>
        /// When file1 holds a marker block at the difference, it tries to attach file2's lines to
        /// the block rather than nesting a new block. It returns null when the line is not a block
        /// start.
        /// </summary>
        private List<Diff> CheckVbucDirective(string[] fileLines1, int startPos1, int endPos1, string[] fileLines2, int startPos2, int endPos2)
        {
            if (fileLines1[startPos1].Trim().StartsWith("#VBUCSTART "))
            {
                int count1 = 0;
                int count2 = 0;
                int k = startPos1;
                // Visits each alternative in turn. k is the index of its first body line, and
                // count2 is its body length up to the next marker.
                while (!fileLines1[startPos1 + count1].Trim().StartsWith("#VBUCEND"))
                {
                    count1++;
                    k = startPos1 + count1;
                    count2 = 0;
                    while (!fileLines1[startPos1 + count1].Trim().StartsWith("#VBUC"))
                    {
                        count1++;
                        count2++;
                    }
                    // An alternative whose body equals file2's next count2 lines is shared with
                    // Project2. An alternative with no lines matches without any comparison.
                    if (MatchesBlock(fileLines1, k, endPos1, fileLines2, startPos2, endPos2, count2))
                    {

                        int count3 = 0;
                        while (!fileLines1[startPos1 + count3].Trim().StartsWith("#VBUCEND"))
                            count3++;

                        // The Force diff covers the whole block through #VBUCEND and consumes
                        // count2 file2 lines. It appends Project2 to the alternative's marker
                        // line, for example "#VBUC B" becomes "#VBUC B C", which Cleanup turns
                        // into "#elif B || C".
                        return new List<Diff>() {
                            new Diff(Operation.Force, startPos1, count3 + 1, startPos2, count2, k-1, fileLines1[k-1] +" "+Project2),
                        };
                    }
                }
                // No alternative matched. After the loop, k + count2 is the #VBUCEND index, and
                // CheckDeepDiff from there finds how many file2 lines differ.
                Diff groupDiff = CheckDeepDiff(fileLines1, k + count2, endPos1, fileLines2, startPos2, endPos2);
                // These four diffs rebuild the block with a new alternative before its end. Keep
                // copies the block up to #VBUCEND, Force inserts "#VBUC Project2", Replace copies
                // file2's differing lines, and the final Keep copies #VBUCEND. The file1 counts
                // sum to the block length, so the recursion resumes right after it.
                return new List<Diff>(){
                        new Diff(Operation.Keep, startPos1, groupDiff.start1 - startPos1, startPos2, 0),
                        new Diff(Operation.Force, groupDiff.start1, 0, 0, 0, groupDiff.start1, "#VBUC " + Project2),
                        new Diff(Operation.Replace, groupDiff.start1, 0, groupDiff.start2, groupDiff.count2),
                        new Diff(Operation.Keep, groupDiff.start1, 1, startPos2, 0)};
            }
            return null;
        }

        private bool MatchesBlock(string[] fileLines1, int startPos1, int endPos1, string[] fileLines2, int startPos2, int endPos2, int count)
        {
            // False when file2 has fewer than count lines left, so the comparison loop never
            // indexes past endPos2.
            if (startPos2+count > endPos2) return false;
            for (int i = 0; i < count; i++)
            {
                if (!(fileLines1[startPos1 + i].Equals(fileLines2[startPos2 + i]))) return false;
            }
            return true;
        }

        /// <summary>
        /// None only signals "no match" inside CheckCompilerDirectiveDiff. AppendDiff writes
        /// nothing for it.
        /// </summary>
        private enum Operation { None, Keep, Replace, Merge, Force }
        /// <summary>
        /// A diff replaces count1 lines of file1 at start1 with output built from file2's count2
        /// lines at start2. For Force, forceLine is written in place of the file1 line at
        /// forceIndex.
        /// </summary>
        private class Diff
        {
            public Operation op;
            public int start1;
            public int count1;
            public int start2;
            public int count2;
            public int forceIndex;
            public string forceLine;
            public Diff(Operation op, int start1, int count1, int start2, int count2, int forceIndex = 0, string forceLine = null)
            {
                this.op = op;
                this.start1 = start1;
                this.count1 = count1;
                this.start2 = start2;
                this.count2 = count2;
                this.forceIndex = forceIndex;
                this.forceLine = forceLine;
            }
        }

        /// <summary>
        /// The diffs must be in ascending, non-overlapping start1 order, which the recursion in
        /// GetDiffs produces. File1 lines between diffs are copied as they are, and file2 lines
        /// appear only through diffs.
        /// </summary>
        private List<string> MergeFiles(string[] fileLines1, string[] fileLines2, List<Diff> diffs)
        {
            List<string> toRet = new List<string>();

            int writtenSoFar = 0;

            foreach (Diff d in diffs)
            {

                // writtenSoFar marks the first file1 line not yet emitted. Lines a diff covers are
                // skipped afterwards, so a Keep diff does not duplicate them.
                CopyToList(toRet, fileLines1, writtenSoFar, d.start1 - writtenSoFar);

                AppendDiff(toRet, fileLines1, fileLines2, d);

                writtenSoFar = d.start1 + d.count1;

            }
            CopyToList(toRet, fileLines1, writtenSoFar, fileLines1.Length - writtenSoFar);

            return toRet;
        }

        /// <summary>
        /// Writes the lines one diff contributes, choosing the file1 range, the file2 range, a
        /// marker block or a line substitution by the diff's operation.
        /// </summary>
        private void AppendDiff(List<string> list, string[] fileLines1, string[] fileLines2, Diff diff)
        {
            switch (diff.op)
            {
                case Operation.Keep:
                    CopyToList(list, fileLines1, diff.start1, diff.count1);
                    break;
                case Operation.Replace:
                    CopyToList(list, fileLines2, diff.start2, diff.count2);
                    break;
                case Operation.Merge:
                    var lines1 = string.Join("", fileLines1.Skip(diff.start1).Take(diff.count1));
                    var lines2 = string.Join("", fileLines2.Skip(diff.start2).Take(diff.count2));
                    // Sides are compared after joining, so ranges made only of blank lines count
                    // as empty. When both are empty, the diff writes nothing and those blank lines
                    // are dropped.
                    if (!String.IsNullOrWhiteSpace(lines1) || !String.IsNullOrWhiteSpace(lines2))
                    {
                        if (!String.IsNullOrWhiteSpace(lines1))
                        {
                            // Lines from both sides give "#VBUCSTART P1", lines1, "#VBUC P2",
                            // lines2, "#VBUCEND". With one side empty, only that side's start
                            // marker, lines and end marker are written.
                            list.Add("#VBUCSTART " + Project1);
                            CopyToList(list, fileLines1, diff.start1, diff.count1);
                        }
                        else if (!String.IsNullOrWhiteSpace(lines2))
                        {
                            list.Add("#VBUCSTART " + Project2);
                        }
                        if (!String.IsNullOrWhiteSpace(lines1) && !String.IsNullOrWhiteSpace(lines2))
                        {
                            list.Add("#VBUC " + Project2);
                        }
                        if (!String.IsNullOrWhiteSpace(lines2))
                        {
                            CopyToList(list, fileLines2, diff.start2, diff.count2);
                        }
                        list.Add("#VBUCEND");
                    }
                    break;
                case Operation.Force:
                    var countBefore = diff.forceIndex - diff.start1;
                    // For an insertion with count1 0 and forceIndex equal to start1, countAfter is
                    // -1 and CopyToList copies nothing, so forceLine is added without replacing a
                    // line.
                    var countAfter = diff.count1 - countBefore - 1;
                    CopyToList(list, fileLines1, diff.start1, countBefore);
                    list.Add(diff.forceLine);
                    CopyToList(list, fileLines1, diff.start1+countBefore+1, countAfter);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies count lines starting at start, in order. A zero or negative count copies nothing.
        /// </summary>
        public void CopyToList(List<string> list, string[] source, int start, int count)
        {
            var pos = start;
            for (int i = 0; i < count; i++)
            {
                list.Add(source[pos]);
                pos++;
            }
        }

    }
}
