using System;
using System.IO;

namespace com.pridalin.freedom.util
{
    /// <summary>
    /// Line-by-line comparison of two text files. Lines are matched by unique occurrence, the
    /// matches are extended to neighbouring lines, and deletions, insertions, changes and moves are
    /// written to the output stream.
    /// </summary>
    public class Diff
    {
        private void  InitBlock()
        {
            // Block-length sentinel stored past the last old line.
            UNREAL = System.Int32.MaxValue;
        }
        internal int UNREAL;

        private System.IO.Stream output;
        internal fileInfo oldinfo;
        internal fileInfo newinfo;
        internal int[] blocklen;
        /// <summary>
        /// Values of printstatus. Consecutive lines with the same status share one header.
        /// </summary>
        public const int idle = 0;
        public const int delete = 1;
        public const int insert = 2;
        public const int movenew = 3;
        public const int moveold = 4;
        public const int same = 5;
        public const int change = 6;
        internal int printstatus;
        internal bool anyprinted;

        /// <summary> State of the scan for differences.</summary>
        internal int printoldline;

        internal int printnewline;

        /// <summary> Driver parses arguments and calls difffiles.</summary>
        /// <param name="argstrings">Description of the Parameter
        /// </param>
        [STAThread]
        public static void  Main(System.String[] argstrings)
        {
            if (argstrings.Length != 2)
            {
                System.Console.Error.WriteLine("Usage: diff oldfile newfile");
                System.Environment.Exit(1);
            }
            Diff differ = new Diff();
            differ.doDiff(argstrings[0], argstrings[1]);
        }


        /// <summary> Constructor Diff</summary>
        public Diff()
        {
            InitBlock();
            output = System.Console.OpenStandardOutput();
        }

        /// <summary> Constructor Diff</summary>
        public Diff(Stream output)
        {
            InitBlock();
            this.output = output;
        }
        /// <summary> Do the work, call the input routine, then the analysis engine, then print
        /// all the output.
        /// </summary>
        /// <param name="oldFile">Description of the Parameter
        /// </param>
        /// <param name="newFile">Description of the Parameter
        /// </param>
        public virtual void doDiff(System.String oldFile, System.String newFile)
        {
            println(">>>> Difference of file \"" + oldFile + "\" and file \"" + newFile + "\".\n");
            oldinfo = new fileInfo(oldFile);
            newinfo = new fileInfo(newFile);
            try
            {
                inputscan(oldinfo);
                inputscan(newinfo);
            }
            catch (System.IO.IOException e)
            {
                System.Console.Error.WriteLine("Read error: " + e.GetType().FullName + ": " + e.Message);
            }
            // blocklen is indexed by old line numbers up to maxLine+1, so it must hold the larger
            // file's maxLine plus two.
            blocklen = new int[((oldinfo.maxLine > newinfo.maxLine)?oldinfo.maxLine:newinfo.maxLine) + 2];
            oldinfo.alloc();
            newinfo.alloc();
            transform();
            printout();
        }

        /// <summary>readin routine for initial scan. </summary>
        /// <param name="pinfo">file information
        /// </param>
        internal virtual void inputscan(fileInfo pinfo)
        {
            // Lines are numbered from 1. storeline raises maxLine before using it.
            pinfo.maxLine = 0;
            System.String linebuffer;
            while ((linebuffer = pinfo.file.ReadString()) != null)
            {
                storeline(linebuffer, pinfo);
            }
        }

        /// <summary>Store line information from readin. </summary>
        /// <param name="linebuffer">Description of the Parameter
        /// </param>
        /// <param name="pinfo">Description of the Parameter
        /// </param>
        internal virtual void storeline(System.String linebuffer, fileInfo pinfo)
        {
            int linenum;
            fileInfo InfoTmp = pinfo;
            System.Int32 TempVar;
            TempVar = InfoTmp.maxLine + 1;
            InfoTmp.maxLine = TempVar;
            linenum = TempVar;
            // Input longer than 20000 lines ends the process.
            if (linenum > fileInfo.MAXLINECOUNT)
            {
                System.Console.Error.WriteLine("MAXLINECOUNT exceeded, must stop.");
                System.Environment.Exit(1);
            }
            // The file is told apart by reference to oldinfo, so oldinfo must be assigned before
            // any line is stored.
            pinfo.symbol[linenum] = node.addSymbol(linebuffer, (System.Object) pinfo == (System.Object) oldinfo, linenum);
        }

        /// <summary>Perform the analysis needed for creating output </summary>
        internal virtual void transform()
        {
            int i;
            int newNumber;
            int maxR = oldinfo.maxLine + 2;
            int maxN = newinfo.maxLine + 2;

            /* Set all entries to -1, meaning no match yet. */

            for (i = 0; i < maxR; i++)
                oldinfo.other[i] = - 1;
            // -1 marks a line with no match. The loops run through index maxLine+1 so the
            // sentinels are reset too.
            for (newNumber = 0; newNumber < maxN; newNumber++)
                newinfo.other[newNumber] = - 1;

            /* now do the various scans */
            scanunique();
            // The order matters. Unique matches give the anchors, the next two scans grow runs
            // from them, and scanblocks measures the finished runs.
            scanafter();
            scanbefore();
            scanblocks();
        }

        /// <summary> 1.  Unique lines.  Just Look for symbols that occur exactly once in
        /// each file, and assign the corresponding line indices to the "other"
        /// file.  Positive indices imply this line matches some other.  We assign
        /// line 0 to line 0, and line maxline+1 to maxline+1 to help in the next
        /// processing step.
        /// </summary>
        internal virtual void scanunique()
        {
            int oldline;
            {
                // A symbol is unique only if it occurs exactly once in each file. node.linenum is
                // set only for old-file lines, so it gives the old line to pair with.
                for (int newline = 1; newline <= newinfo.maxLine; newline++)
                {
                    node pnode = newinfo.symbol[newline];
                    if (pnode.symbolIsUnique())
                    {
                        oldline = pnode.linenum;
                        newinfo.other[newline] = oldline;
                        oldinfo.other[oldline] = newline;
                    }
                }
            }
            // The sentinel pairs at 0 and maxLine+1 let scanafter grow a run from the top and
            // scanbefore grow one from the bottom.
            newinfo.other[0] = 0;
            oldinfo.other[0] = 0;
            newinfo.other[newinfo.maxLine + 1] = oldinfo.maxLine + 1;
            oldinfo.other[oldinfo.maxLine + 1] = newinfo.maxLine + 1;
        }

        /// <summary> 2.  Unique follower.  Starting at a pair identified in the last step,
        /// see if the lines following are identical.  If so, declare these lines
        /// also to be matching lines.  This is a heuristic, although
        /// experimentation indicates that it is a textioned one.  Anyway, this
        /// gets rid of many stragglers.
        /// </summary>
        internal virtual void  scanafter()
        {
            int oldline;
            {
                for (int newline = 0; newline <= newinfo.maxLine; newline++)
                {
                    oldline = newinfo.other[newline];
                    if (oldline >= 0)
                    {
                        while (true)
                        {
                            oldline++;
                            if (oldline > oldinfo.maxLine || oldinfo.other[oldline] >= 0)
                                break;
                            // newline advances with the run, so the outer loop resumes after the
                            // extended run.
                            newline++;
                            // Equal lines share one node, because matchsymbol returns the existing
                            // node. A reference comparison therefore compares line content.
                            if (newline > newinfo.maxLine || newinfo.other[newline] >= 0 || newinfo.symbol[newline] != oldinfo.symbol[oldline])
                                break;
                            newinfo.other[newline] = oldline;
                            oldinfo.other[oldline] = newline;
                        }
                    }
                }
            }
        }

        /// <summary> 3.  Unique before.  Reversing the logic above.  Start from a matched
        /// pair and see if the lines immediately preceeding are identical.  If
        /// so, declare these to be matched.
        /// </summary>
        internal virtual void scanbefore()
        {
            int oldline;
            {
                // Starts at the maxLine+1 sentinel so that trailing equal lines get matched.
                for (int newline = newinfo.maxLine + 1; newline > 0; newline--)
                {
                    oldline = newinfo.other[newline];
                    if (oldline >= 0)
                    {
                        while (true)
                        {
                            oldline--;
                            if (oldline <= 0 || oldinfo.other[oldline] >= 0)
                                break;
                            newline--;
                            if (newline <= 0 || newinfo.other[newline] >= 0 || newinfo.symbol[newline] != oldinfo.symbol[oldline])
                                break;
                            newinfo.other[newline] = oldline;
                            oldinfo.other[oldline] = newline;
                        }
                    }
                }
            }
        }

        /// <summary> 4.  Blocks.  Identify large blocks of consecutive lines that have now
        /// been matched.  Save the lengths of these blocks.  These are typically
        /// cases where the lines are identical, but had too many instances for
        /// the simpler techniques.
        /// </summary>
        internal virtual void scanblocks()
        {
            // Marks each run of old lines that maps to consecutive new lines by storing the run
            // length at its first old line, with 0 for the rest. Example: old 3,4,5 matching new
            // 7,8,9 gives blocklen[3]=3 and blocklen[4]=blocklen[5]=0.
            int oldline, newline;
            int firstold = 0;
            int lastold = - 1;
            for (oldline = 1; oldline <= oldinfo.maxLine; oldline++)
                blocklen[oldline] = 0;
            blocklen[oldinfo.maxLine + 1] = UNREAL;
            for (oldline = 1; oldline <= oldinfo.maxLine; oldline++)
            {
                newline = oldinfo.other[oldline];
                if (newline < 0)
                {
                    firstold = 0;
                }
                else
                {
                    if (firstold == 0)
                        firstold = oldline;
                    if (newline != lastold + 1)
                        firstold = oldline;
                    blocklen[firstold]++;
                }
                // Despite its name, lastold holds the previous old line's new line number, used to
                // test continuity.
                lastold = newline;
            }
        }

        /// <summary> Now that we have encoded the diff file information, use that information
        /// to write the interlaced output file.  Data and control went through two
        /// levels of abstraction.  First the diff algorithm isolated program text
        /// (as "node" abstractions) and the correspondences between the two (which
        /// line numbers matched other line numbers).  Second, we constructed a
        /// finite state machine that has no direct access to either of these
        /// structures.  However, both structures are passed to this final routine
        /// so we can traverse them in parallel.  We use the 'other' structure to
        /// represent the correspondences, and the "node" structures to print both
        /// versions in the appropriate cases.
        /// </summary>
        internal virtual void  printout()
        {
            // Walks both files together. blocklen < 0 marks an old block already printed as moved,
            // so it is skipped.
            printstatus = 0;
            anyprinted = false;
            printoldline = printnewline = 1;
            while (true)
            {
                if (printoldline > oldinfo.maxLine)
                {
                    newconsume();
                    break;
                }
                else if (printnewline > newinfo.maxLine)
                {
                    oldconsume();
                    break;
                }
                if (newinfo.other[printnewline] < 0)
                {
                    if (oldinfo.other[printoldline] < 0)
                    {
                        showchange();
                    }
                    else
                    {
                        showinsert();
                    }
                }
                else if (oldinfo.other[printoldline] < 0)
                {
                    showdelete();
                }
                else if (blocklen[printoldline] < 0)
                {
                    skipold();
                }
                else if (oldinfo.other[printoldline] == printnewline)
                {
                    showsame();
                }
                else
                {
                    showmove();
                }
            }
            if (anyprinted)
            {
                println(">>>> End of differences.");
            }
            else
            {
                println(">>>> Files are identical.");
            }
        }

        /// <summary>Finish-up when all the old lines were ripped off.  Just print all the
        /// lines of the new file. 
        /// </summary>
        internal virtual void  newconsume()
        {
            while (true)
            {
                if (printnewline > newinfo.maxLine)
                    break;
                if (newinfo.other[printnewline] < 0)
                {
                    showinsert();
                }
                else
                {
                    showmove();
                }
            }
        }

        /// <summary>Finish-up when all the new lines were ripped off.  Just print all the
        /// lines of the old file.
        /// </summary>
        internal virtual void  oldconsume()
        {
            while (true)
            {
                if (printoldline > oldinfo.maxLine)
                    break;
                // printnewline is set to the current old line's match so the show methods below
                // use the right new line.
                printnewline = oldinfo.other[printoldline];
                if (printnewline < 0)
                {
                    showdelete();
                }
                else if (blocklen[printoldline] < 0)
                {
                    skipold();
                }
                else
                {
                    showmove();
                }
            }
        }

        /// <summary> printout a deleted section; note that there is special logic to combine
        /// successive sections that are continuous.
        /// </summary>
        internal virtual void  showdelete()
        {
            if (printstatus != delete)
            {
                println(">>>> DELETE AT " + printoldline);
            }
            printstatus = delete;
            oldinfo.symbol[printoldline].showSymbol(output);
            anyprinted = true;
            printoldline++;
        }

        /// <summary> printout an inserted section.  Refer to the comment for a deleted section
        /// for combining multiple successive sections.
        /// </summary>
        internal virtual void  showinsert()
        {
            // After a CHANGED FROM section, the new lines are announced as its replacement instead
            // of as an insert.
            if (printstatus == change)
            {
                println(">>>>     CHANGED TO");
            }
            else if (printstatus != insert)
            {
                println(">>>> INSERT BEFORE " + printoldline);
            }
            printstatus = insert;
            newinfo.symbol[printnewline].showSymbol(output);
            anyprinted = true;
            printnewline++;
        }

        /// <summary> display two versions when something changed</summary>
        internal virtual void  showchange()
        {
            if (printstatus != change)
            {
                println(">>>> " + printoldline + " CHANGED FROM");
            }
            printstatus = change;
            oldinfo.symbol[printoldline].showSymbol(output);
            anyprinted = true;
            printoldline++;
        }

        /// <summary> Code to highlight sections that were not shown because of their size ...
        /// not yet supported, but this is a stub for it.
        /// </summary>
        internal virtual void  skipold()
        {
            printstatus = idle;
            // Skips the current old line and every following matched line inside the same block
            // (blocklen 0). Stops at the next block start or unmatched line.
            do 
            {
                printoldline++;
            }
            while (printoldline <= oldinfo.maxLine && oldinfo.other[printoldline] >= 0 && blocklen[printoldline] == 0);
        }

        /// <summary> Code to highlight sections that were not shown because of their size ...
        /// not yet supported, but this is a stub for it.
        /// </summary>
        internal virtual void skipnew()
        {
            int oldline;
            printstatus = idle;
            do 
            {
                if (++printnewline > newinfo.maxLine)
                    break;
                oldline = newinfo.other[printnewline];
            }
            while (oldline >= 0 && blocklen[oldline] == 0);
        }

        /// <summary> display two sections that are just shifted from each other</summary>
        internal virtual void  showsame()
        {
            printstatus = idle;
            // since we should only be called when block lengths are non-zero, this
            // superfluous test can be eliminated.
            if (newinfo.other[printnewline] != printoldline)
            {
                System.Console.Error.WriteLine("BUG IN LINE REFERENCING");
                System.Environment.Exit(1);
            }
            // Both sides advance by the block length; old 3 and new 7 with length 3 move on to 6
            // and 10.
            int len = blocklen[printoldline];
            printoldline += len;
            printnewline += len;
        }

        /// <summary> display two section that are identical, but different from one another</summary>
        internal virtual void  showmove()
        {
            // nlen is the length of the block whose old lines match the current new line. A
            // negative value means that block was already printed.
            int clen = blocklen[printoldline];
            int linenum = newinfo.other[printnewline];
            int nlen = blocklen[linenum];
            if (nlen < 0)
            {
                skipnew();
                return ;
            }
            // If the current old block is not shorter, the new block is printed as moved. Its
            // blocklen becomes -1 so the old-side walk skips it later. Example output: ">>>> 10
            // THRU 12 MOVED TO BEFORE 4". The numbers are old line numbers.
            if (clen >= nlen)
            {
                blocklen[linenum] = - 1;
                println(">>>> " + linenum + " THRU " + (linenum + nlen - 1) + " MOVED TO BEFORE " + printoldline);
                while (nlen > 0)
                {
                    newinfo.symbol[printnewline].showSymbol(output);
                    nlen--;
                    printnewline++;
                }
                anyprinted = true;
                printstatus = idle;
                return ;
            }
            else
                skipold();
        }

        virtual public void  println(System.String s)
        {
            try
            {
                // Appends "\n". Write errors are printed, not thrown.
                sbyte[] sbuff = SupportClass.ToSByteArray(SupportClass.ToByteArray(s + "\n"));
                output.Write(SupportClass.ToByteArray(sbuff), 0, sbuff.Length);
            }
            catch (System.Exception e)
            {
                SupportClass.WriteStackTrace(e, Console.Error);
            }
        }
    }
}
