using System;
using System.IO;

namespace com.pridalin.freedom.util
{
    /// <summary> A writer with methods to help writing pretty printed source code.
    /// 
    /// </summary>
    public class PrettyPrinterWriter
    {
        /// <summary>
        /// Replaces the writer. The indent level and the start-of-line flag are kept.
        /// </summary>
        public virtual System.IO.Stream OutputStream
        {
            set
            {
                printWriter.Flush();
                printWriter = new StreamWriter(value);
            }

        }
        public virtual bool IndentEnabled
        {
            set
            {
                indentEnabled = value;
            }

        }
        public virtual bool NewLine
        {
            get
            {
                return newLine;
            }

        }
        public virtual int Indent
        {
            get
            {
                return indent;
            }

            set
            {
                // Rebuilds the indent from zero; a negative value leaves it at 0.
                indent = 0;
                indentString.Length = 0;
                for (int i = 0; i < value; i++)
                {
                    doIndent();
                }
            }

        }
        private const string INDENT_SPACE = "    ";
        private const string SPACE = " ";

        private StreamWriter printWriter;
        private int indent;
        private System.Text.StringBuilder indentString;
        /// <summary>
        /// Defaults to true, so the first write is indented unless the constructor says otherwise.
        /// </summary>
        private bool newLine = true;
        private bool indentEnabled = true;

        public PrettyPrinterWriter(Stream output)
            : this(new StreamWriter(output))
        {
        }

        public PrettyPrinterWriter(Stream output, bool isBeginOfLine)
            : this(new StreamWriter(output), isBeginOfLine)
        {
        }

        public PrettyPrinterWriter(StreamWriter printWriter)
        {
            this.printWriter = printWriter;
            this.indent = 0;
            this.indentString = new System.Text.StringBuilder("");
        }

        /// <param name="isBeginOfLine">flag indicating whether the printWriter is at the beginning of a
        /// line.  If the printWriter is at the beginning of a line, we need to
        /// indent.
        /// </param>
        public PrettyPrinterWriter(StreamWriter printWriter, bool isBeginOfLine)
        {
            this.printWriter = printWriter;
            this.indent = 0;
            this.indentString = new System.Text.StringBuilder("");
            newLine = isBeginOfLine;
        }

        /// <summary>write some text on the curren line.</summary>
        public virtual PrettyPrinterWriter write(System.String text)
        {
            writeIndent();
            printWriter.Write(text);
            return this;
        }

        /// <summary>write and integer on the current line</summary>
        public virtual PrettyPrinterWriter write(int value)
        {
            writeIndent();
            printWriter.Write(System.Convert.ToString(value));
            return this;
        }

        /// <summary>write a long integer on the current line</summary>
        public virtual PrettyPrinterWriter write(long value)
        {
            writeIndent();
            printWriter.Write(System.Convert.ToString(value));
            return this;
        }

        /// <summary>write some text on the current line and write a newline.</summary>
        public virtual PrettyPrinterWriter writeln(System.String text)
        {
            writeIndent();
            printWriter.Write(text);
            newline();
            return this;
        }

        /// <summary>increase the indent level</summary>
        public virtual PrettyPrinterWriter doIndent()
        {
            indent++;
            indentString.Append(INDENT_SPACE);
            return this;
        }

        /// <summary>decrease the inent level</summary>
        public virtual PrettyPrinterWriter undoIndent()
        {
            if (indent > 0)
            {
                indent--;
                // Does nothing at level 0, so extra undoIndent calls are harmless.
                indentString.Length -= INDENT_SPACE.Length;
            }

            return this;
        }

        /// <summary>write a newline</summary>
        public virtual PrettyPrinterWriter newline()
        {
            // When indenting is disabled, no line break is written either. Only the flush happens.
            if (indentEnabled)
            {
                printWriter.WriteLine();
                newLine = true;
            }
            printWriter.Flush();
            return this;
        }

        /// <summary>write a number of newlines.</summary>
        /// <param name="lines">the number of new lines to write
        /// </param>
        public virtual PrettyPrinterWriter newline(int lines)
        {
            if (indentEnabled)
            {
                for (int i = 0; i < lines; i++)
                {
                    printWriter.WriteLine();
                }
                newLine = true;
            }
            printWriter.Flush();
            return this;
        }

        /// <summary>close the printwriter on which this object is running. </summary>
        public virtual void close()
        {
            printWriter.Close();
        }

        /// <summary>flush the output.  Use this with caution! </summary>
        public virtual void flush()
        {
            printWriter.Flush();
        }

        private void writeIndent()
        {
            if (newLine)
            {
                // With indenting disabled, newLine stays true and no indent is ever written.
                if (indentEnabled)
                {
                    printWriter.Write(indentString.ToString());
                    newLine = false;
                }
            }
        }

        /// <summary>writes text within double quotes</summary>
        public virtual PrettyPrinterWriter writeQuotedString(System.String text)
        {
            // Quotes inside the text are written as they are.
            write("\"").write(text).write("\"");
            return this;
        }

        /// <summary>writes a space. </summary>
        public virtual PrettyPrinterWriter writeSpace()
        {
            write(SPACE);
            return this;
        }
    }
}
