using System;

namespace com.pridalin.freedom.util
{
    /// <summary> node class This is the repository of the symbols for matching.  The data
    /// structure has well-controlled behavior, and is implemented as an
    /// unbalanced binary tree.
    /// 
    /// </summary>
    internal class node
    {
        /// <summary>
        /// Binary tree of distinct lines ordered by CompareTo. Lines that sort after a node go
        /// left. The tree is unbalanced, so sorted input makes it a chain.
        /// </summary>
        internal node pleft, pright;
        internal int linenum;
        internal const int freshnode = 0;
        internal const int oldonce = 1;
        internal const int newonce = 2;
        internal const int bothonce = 3;
        internal const int other = 4;
        internal int linestate;
        internal System.String line;
        /// <summary>
        /// Static, so one tree and its line states are shared by every Diff in the process.
        /// </summary>
        internal static node panchor;

        /// <summary> construct a symbol node</summary>
        /// <param name="pline">Description of the Parameter
        /// </param>
        internal node(System.String pline)
        {
            pleft = pright = null;
            linestate = freshnode;
            line = pline;
        }

        /// <summary> Find a matching line in the tree, or install one if it doesn't exist. </summary>
        /// <param name="pline">Description of the Parameter
        /// </param>
        internal static node matchsymbol(System.String pline)
        {
            int cmp;
            node l = panchor;
            if (panchor == null)
                return panchor = new node(pline);
            while (true)
            {
                cmp = l.line.CompareTo(pline);
                if (cmp == 0)
                    return l;
                if (cmp < 0)
                {
                    if (l.pleft == null)
                    {
                        l.pleft = new node(pline);
                        return (l.pleft);
                    }
                    l = l.pleft;
                }
                if (cmp > 0)
                {
                    if (l.pright == null)
                    {
                        l.pright = new node(pline);
                        return (l.pright);
                    }
                    l = l.pright;
                }
            }
        }

        /// <summary> add a symbol to the tree </summary>
        /// <param name="pline">Description of the Parameter
        /// </param>
        /// <param name="inoldfile">Description of the Parameter
        /// </param>
        /// <param name="linenum">Description of the Parameter
        /// </param>
        internal static node addSymbol(System.String pline, bool inoldfile, int linenum)
        {
            // States move fresh -> oldonce/newonce -> bothonce when the line is seen once in each
            // file. Any further occurrence, or a second one in the same file, gives other.
            node pSymbol = matchsymbol(pline);
            if (pSymbol.linestate == freshnode)
            {
                pSymbol.linestate = inoldfile ? oldonce : newonce;
            }
            else if ((pSymbol.linestate == oldonce && !inoldfile) || (pSymbol.linestate == newonce && inoldfile))
            {
                pSymbol.linestate = bothonce;
            }
            else
            {
                pSymbol.linestate = other;
            }
            // Only old-file lines record a line number, so scanunique can pair a new line with its
            // old counterpart.
            if (inoldfile)
            {
                pSymbol.linenum = linenum;
            }
            return pSymbol;
        }

        /// <summary>see if this is a unique symbol. </summary>
        internal virtual bool symbolIsUnique()
        {
            return linestate == bothonce;
        }

        /// <summary> output this symbol </summary>
        internal virtual void showSymbol(System.IO.Stream output)
        {
            try
            {
                sbyte[] sbuff = SupportClass.ToSByteArray(SupportClass.ToByteArray(line + "\n"));
                output.Write(SupportClass.ToByteArray(sbuff), 0, sbuff.Length);
            }
            catch (System.Exception e)
            {
                SupportClass.WriteStackTrace(e, Console.Error);
            }
        }
    }
}
