/*
 * Holds one input of the line comparison: an open reader, the count of stored lines, a symbol slot
 * for each line and the match array. That array stays null until alloc runs after reading.
 */
using System;

namespace com.pridalin.freedom.util
{
    /// <summary> File information class
    /// 
    /// </summary>
    internal class fileInfo
    {
        private void  InitBlock()
        {
            // Lines are stored from index 1, so the two extra slots cover index 0 and the slot
            // past the last allowed line.
            symbol = new node[MAXLINECOUNT + 2];
            other = null;
        }
        internal const int MAXLINECOUNT = 20000;
        internal System.IO.BinaryReader file;
        public int maxLine;
        internal node[] symbol;
        internal int[] other;

        /// <summary> Constructor </summary>
        /// <param name="filename">Description of the Parameter
        /// </param>
        internal fileInfo(System.String filename)
        {
            InitBlock();

            try
            {
                file = new System.IO.BinaryReader(new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read));
            }
            catch (System.IO.IOException e)
            {
                System.Console.Error.WriteLine("Diff can't read file " + filename);
                System.Console.Error.WriteLine("Error Exception was:" + e.GetType().FullName + ": " + e.Message);
                // Failing to open the file ends the process.
                System.Environment.Exit(1);
            }
        }
        internal virtual void  alloc()
        {
            // Sized from symbol.Length rather than maxLine, so it always has MAXLINECOUNT + 4
            // entries.
            other = new int[symbol.Length + 2];
        }
    }
}
