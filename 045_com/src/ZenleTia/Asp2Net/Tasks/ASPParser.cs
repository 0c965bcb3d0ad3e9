using System;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;
using ZenleTia.Asp2Net.Kernel;
using com.pridalin.freedom.util;

namespace ZenleTia.Asp2Net.Tasks
{

    public class ASPParser
    {

        /// <summary>
        /// Matches a render block that prints Chr(34) &amp; expr &amp; Chr(34), such as &lt;%=
        /// Chr(34) &amp; x &amp; Chr(34) %&gt;, so the two Chr(34) calls can be dropped and the
        /// value wrapped in real quotes by ConsumeProperty.
        /// </summary>
        private static Regex reChar34 = new Regex(@"(?<init><%=?\s*)(Chr\s*\(34\s*\))\s*&(?<middle>.*?)&\s*(Chr\s*\(34\s*\))(?<end>\s*%>)", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

        public ASPParser()
        {
            this.charBuffer = null;
            this.currentIndex = -1;
            this.isInsideScriptCode = false;
            this.isDefaultVBSCode = true;
            this.lastWriten = -1;
        }
        protected char GetCurrentChar()
        {
            return this.GetCurrentChar(0);
        }
        protected char GetCurrentChar(int off)
        {
            int index = currentIndex + off;
            // Reading past the end gives '\0' instead of throwing, so callers may peek up to three
            // characters ahead at any point.
            if (index < charBuffer.Length)
            {
                return charBuffer[index];
            }
            else
            {
                return '\0';
            }
        }
        protected char NextChar()
        {
            currentIndex++;
            return GetCurrentChar();
        }
        protected char NextChar(int off)
        {
            currentIndex += off;
            return GetCurrentChar();
        }
        protected int GetCurrentIndex()
        {
            return this.currentIndex;
        }
        protected void SetCurrentIndex(int index)
        {
            this.currentIndex = index;
        }
        protected bool Eof()
        {
            // Index at or beyond the buffer length counts as end of input; NextChar(off) may jump
            // past the end.
            return (this.currentIndex >= this.charBuffer.Length);
        }

        /// <summary>
        /// Must be called before parse; the whole input is read into memory and output starts at
        /// index 0.
        /// </summary>
        public void reInit(TextReader reader, StreamWriter output, bool isASPFile, bool isVBSCode, ArrayList dependeciesList)
        {
            this.output = output;
            this.charBuffer = reader.ReadToEnd().ToCharArray();
            this.currentIndex = 0;
            this.isInsideScriptCode = false;
            this.isDefaultVBSCode = isVBSCode;
            this.lastWriten = 0;
            this.dependeciesList = dependeciesList;
        }

        private string indentation = "";




        public void parse()
        {
            while (!this.Eof())
            {
                if (this.GetCurrentChar() == '<')
                {
                    if (this.GetCurrentChar(1) == '%')
                    {
                        this.ConsumeRenderCode(this.isDefaultVBSCode, false);
                    }
                    else if (char.IsLetter(this.GetCurrentChar(1)) || this.GetCurrentChar(1) == '/')
                    {
                        int lastOff = this.GetCurrentIndex();
                        HtmlTagNode tagNode = this.ConsumeHtmlTag();
                        // Tag names are compared trimmed and lower-cased, so <SCRIPT> and <Script>
                        // take the same path.
                        if ((tagNode.Text != null) && tagNode.Text.Trim().ToLower().Equals("script"))
                        {
                            this.isInsideScriptCode = true;
                            this.DoIndent();

                            PropertyNode propLang = this.GetPropery(tagNode.Properties, "language");
                            PropertyNode propType = this.GetPropery(tagNode.Properties, "type");
                            bool isVB = this.IsValueEquals(propLang, "vb") || this.IsValueEquals(propLang, "vbscript") || this.IsValueEquals(propType, "text/vbscript");
                            bool isJavaScript = this.IsValueEquals(propLang, "javascript") || this.IsValueEquals(propType, "text/javascript");

                            this.ConsumeRenderCode(isVB, isJavaScript);

                            HtmlTagNode endTag = null;
                            // ConsumeRenderCode already consumed a "</script>" end tag, so this
                            // second tag read only happens when the body ended some other way.
                            if (this.GetCurrentChar() == '<' && !tagNode.IsSingleNode)
                            {
                                endTag = this.ConsumeHtmlTag();
                            }
                            if ((endTag != null) && (endTag.Text != null) && !endTag.Text.ToLower().Equals("script"))
                            {
                                this.PrintErrorMessage("Expected </script>");
                            }
                            this.UndoIndent();
                            this.PrintErrorMessage("End Script");
                            this.isInsideScriptCode = false;
                        }
                        else if ((tagNode.Text != null) && tagNode.Text.Trim().ToLower().Equals("object"))
                        {
                            PropertyNode aspAtRunat = this.GetPropery(tagNode.Properties, "runat");
                            if (aspAtRunat != null && this.IsValueEquals(aspAtRunat, "server"))
                            {
                                String newAttrValue = null;
                                String attrValue = null;
                                PropertyNode aspAtProgId = this.GetPropery(tagNode.Properties, "progid");
                                if (aspAtProgId != null)
                                {
                                    attrValue = Utils.removeQuotes(aspAtProgId.Value);
                                    newAttrValue = attrValue;
                                }
                                else
                                {
                                    PropertyNode aspAtClassID = this.GetPropery(tagNode.Properties, "classid");
                                    if (aspAtClassID != null)
                                    {
                                        attrValue = Utils.removeQuotes(aspAtClassID.Value);
                                        // A classid is translated to a type name before lookup; a
                                        // progid is looked up as written.
                                        newAttrValue = ASPSplitTask.GetTypeFromObjectClsId(attrValue);
                                    }
                                }
                                String targetClassName;
                                if (Context.Instance().isValidType(newAttrValue, out targetClassName))
                                {
                                    // Flush the source up to the tag's '<', then write the tag
                                    // with its classid or progid attribute swapped for
                                    // CLASS="target", and move lastWriten past the tag so the
                                    // original is not copied again.
                                    this.WriteToOutput(this.charBuffer, this.lastWriten, lastOff - this.lastWriten);
                                    string inStr = new string(this.charBuffer, lastOff, this.GetCurrentIndex() - lastOff);
                                    this.lastWriten = this.GetCurrentIndex();

                                    // This pattern only matches double-quoted values, so a
                                    // single-quoted or unquoted classid or progid is left
                                    // unchanged.
                                    Regex reClassIdOrProgId = new Regex("(classid|progid)\\s*=\\s*\".*?\"", RegexOptions.IgnoreCase);

                                    inStr = reClassIdOrProgId.Replace(inStr, "CLASS=\"" + targetClassName + "\"");
                                    this.WriteToOutput(inStr);
                                }
                                else if (attrValue != null)
                                {
                                    // For an unknown component the tag itself is kept; a warning
                                    // is logged and a server-side comment holding the message is
                                    // written just before it.
                                    this.WriteToOutput(this.charBuffer, this.lastWriten, lastOff - this.lastWriten);
                                    this.lastWriten = lastOff;
                                    EWIMsg msgWarning = Context.Instance().GetEWI(1016);
                                    String[] errorInsertion = { attrValue };
                                    Context.Instance().Log.Log(msgWarning, errorInsertion);
                                    // The message becomes a VBScript comment inside a render
                                    // block, so the page still runs unchanged.
                                    String commentInvalidObject = "\n<%'" + msgWarning.GetMsgForCode(errorInsertion) + "%>\n";
                                    this.WriteToOutput(commentInvalidObject);
                                }
                            }

                        }
                    }
                    else if (this.GetCurrentChar(1) == '!' && this.GetCurrentChar(2) == '-' && this.GetCurrentChar(3) == '-')
                    {
                        this.ConsumeHtmlComment();
                    }
                }
                NextChar();
            }
            // Copies whatever follows the last rewritten spot through to the end of input.
            this.WriteToOutput(this.charBuffer, this.lastWriten, this.charBuffer.Length - this.lastWriten);
        }

        protected void ConsumeRenderCode(bool isVBSCode, bool isJavaScriptCode)
        {
            this.ConsumeRenderCode(isVBSCode, isJavaScriptCode, true);
        }
        protected void ConsumeRenderCode(bool isVBSCode, bool isJavaScriptCode, bool writeToOut)
        {
            int tmpOff = this.GetCurrentIndex();

            this.PrintDebugMessage("Begin RenderCode");
            this.DoIndent();

            while (!this.Eof())
            {
                // Outside a <script> element, "%>" ends the block; inside one the end is
                // "</script>" instead, checked below.
                if (!this.isInsideScriptCode && this.GetCurrentChar() == '%' && this.GetCurrentChar(1) == '>')
                {
                    // Leaves the index on '>' so that parse's trailing NextChar moves past the
                    // whole delimiter.
                    this.NextChar();
                    break;
                }
                else if (this.GetCurrentChar() == '"')
                {
                    // VBScript escapes a quote by doubling it, other script by a backslash.
                    ConsumeString('"', isVBSCode ? '"' : '\\', writeToOut);
                }
                else if (isJavaScriptCode && this.GetCurrentChar() == '\'')
                {
                    ConsumeString('\'', '\\', writeToOut);
                }
                else if (isVBSCode && this.GetCurrentChar() == '\'')
                {
                    ConsumeLineComment();
                }
                else if (isJavaScriptCode && this.GetCurrentChar() == '/' && this.GetCurrentChar(1) == '/')
                {
                    ConsumeLineComment();
                }
                else if (isJavaScriptCode && this.GetCurrentChar() == '/' && this.GetCurrentChar(1) == '*')
                {
                    ConsumeBlockComment();
                }
                else if (this.isInsideScriptCode && this.IsEndScript())
                {
                    // Leaves the index on the '>' of the end tag, or at the buffer length when
                    // there is none, so parse's NextChar steps past it.
                    this.SetCurrentIndex(this.ConsumeUntil(this.charBuffer, this.GetCurrentIndex() + 1, '>'));
                    break;
                }
                this.NextChar();
            }
            this.UndoIndent();

            this.PrintDebugMessage("End RenderCode");
        }

        protected bool IsEndScript()
        {
            // Recognises "</script>" case-insensitively, with optional whitespace after "</" and
            // before '>'.
            if (this.GetCurrentChar() == '<' && this.GetCurrentChar(1) == '/')
            {
                int off = this.GetCurrentIndex() + 2;
                for (; (off < this.charBuffer.Length) && Char.IsWhiteSpace(this.charBuffer[off]); off++) ;
                if (!ASPParser.MatchString(charBuffer, off, "script"))
                {
                    return false;
                }
                off += "script".Length;
                for (; (off < this.charBuffer.Length) && Char.IsWhiteSpace(this.charBuffer[off]); off++) ;
                if ((off < this.charBuffer.Length) && this.charBuffer[off] == '>')
                {
                    return true;
                }
            }
            return false;
        }
        protected HtmlTagNode ConsumeHtmlTag()
        {
            this.PrintDebugMessage("Begin HtmlTag");
            this.DoIndent();

            // Skips the '<'; the tag name begins on the next character.
            this.NextChar();
            int off = this.GetCurrentIndex();
            string name = this.ConsumeName();
            HtmlTagNode tagNode = new HtmlTagNode(name);
            while (!Eof())
            {
                this.ConsumeWhiteSpaces();
                // Attributes are read until '>' or "/>"; at end of input the loop also ends.
                if (this.GetCurrentChar() == '>' || (this.GetCurrentChar() == '/' && this.GetCurrentChar(1) == '>'))
                {
                    break;
                }
                PropertyNode prop = this.ConsumeProperty();
                tagNode.AddProperty(prop);
            }

            // A trailing "/>" marks a self-closing tag, so parse doesn't look for a matching end
            // tag.
            if (this.GetCurrentChar() == '/')
            {
                tagNode.IsSingleNode = true;
                this.NextChar();
            }

            // Leaves the index just past '>', unlike the other consumers; parse then moves one
            // more and never tests that next character for '<'.
            this.NextChar();

            this.UndoIndent();

            this.PrintDebugMessage("End HtmlTag");
            return tagNode;
        }

        protected void ConsumeHtmlComment()
        {
            int off = this.GetCurrentIndex();
            while (!this.Eof())
            {
                // The index ends just past "-->", or at the buffer length when the comment never
                // closes.
                if (this.GetCurrentChar() == '-' && this.GetCurrentChar(1) == '-' && this.GetCurrentChar(2) == '>')
                {
                    this.NextChar(3);
                    break;
                }
                this.NextChar();
            }
            string text = new string(this.charBuffer, off, this.GetCurrentIndex() - off);
            this.PrintDebugMessage("Html Commnet: " + text);
        }

        protected String ConsumeString(char delimiter, char scape)
        {
            return ConsumeString(delimiter, scape, true);
        }
        protected String ConsumeString(char delimiter, char scape, bool writeToOut)
        {
            // Step past the opening delimiter first, so the flush below copies the source up to
            // and including that quote and the literal's content starts at the new index.
            this.NextChar();
            if (writeToOut)
                this.WriteToOutput(this.charBuffer, this.lastWriten, this.GetCurrentIndex() - this.lastWriten);

            int off = this.GetCurrentIndex();
            System.Text.StringBuilder buff = new System.Text.StringBuilder();
            // A string stops at its delimiter, at a newline or at end of input, so an unterminated
            // literal never runs past its line.
            for (char c = GetCurrentChar(); !Eof() && c != delimiter && c != '\n'; c = this.NextChar())
            {
                buff.Append(c);
                // An escape is detected one character ahead: for "a""b" in VBScript, after
                // appending 'a' the scape-plus-delimiter pair is appended and the index jumps two,
                // so the loop's NextChar lands on 'b' and the doubled quote doesn't end the
                // string.
                if (this.GetCurrentChar(1) == scape && this.GetCurrentChar(2) == delimiter)
                {
                    buff.Append(scape);
                    buff.Append(delimiter);
                    NextChar(2);
                }
            }

            this.PrintDebugMessage("String Literal: " + buff.ToString());

            // Only the text between the quotes goes through file-name mapping; the source
            // characters between lastWriten and the opening quote were already flushed above.
            if (writeToOut)
                this.WriteToOutput(ProcessAspx(buff.ToString()));

            // Every consume routine leaves currentIndex on its last character, so the caller's
            // NextChar moves past it. Here the index sits on the closing delimiter, so the quote
            // is copied verbatim in the next flushed span while only the content between quotes
            // was rewritten.
            this.lastWriten = this.GetCurrentIndex();
            return buff.ToString();
        }

        protected string ConsumeName()
        {
            int off = this.GetCurrentIndex();
            // A name stops at '=', '>', whitespace or end of input, so name=value pairs without
            // spaces still split.
            for (char c = this.GetCurrentChar(); !this.Eof() && c != '=' && c != '>' && !char.IsWhiteSpace(c); c = this.NextChar()) ;
            string name = new string(this.charBuffer, off, this.GetCurrentIndex() - off);
            this.PrintDebugMessage("Name: " + name);
            return name;
        }

        protected void ConsumeWhiteSpaces()
        {
            int off = this.GetCurrentIndex();
            while (!this.Eof() && char.IsWhiteSpace(this.GetCurrentChar()))
                this.NextChar();
        }

        protected PropertyNode ConsumeProperty()
        {
            this.PrintDebugMessage("Begin Property");
            this.DoIndent();

            string name = this.ConsumeName();
            this.ConsumeWhiteSpaces();

            string value = null;
            if (this.GetCurrentChar() == '=')
            {
                NextChar();
                if (!Eof())
                {
                    int off = this.GetCurrentIndex();
                    if (this.GetCurrentChar() == '\'')
                    {
                        // ConsumeUntil returns the closing quote's index, or the buffer length
                        // when none exists; the +1 makes the value include both quotes.
                        SetCurrentIndex(ConsumeUntil(this.charBuffer, off + 1, '\'') + 1);
                        value = new string(charBuffer, off, GetCurrentIndex() - off);
                    }
                    else if (this.GetCurrentChar() == '"')
                    {
                        SetCurrentIndex(ConsumeUntil(this.charBuffer, off + 1, '"') + 1);
                        value = new string(charBuffer, off, GetCurrentIndex() - off);
                    }
                    else if (this.GetCurrentChar() == '<' && this.GetCurrentChar(1) == '%')
                    {
                        //print buffereado
                        this.WriteToOutput(this.charBuffer, this.lastWriten, this.GetCurrentIndex() - this.lastWriten);
                        this.lastWriten = this.GetCurrentIndex();

                        NextChar(2);
                        // writeToOut is false so strings inside the attribute's render block are
                        // not flushed on their own, which would break the single write of the
                        // whole value below.
                        ConsumeRenderCode(isDefaultVBSCode, false, false);
                        // ConsumeRenderCode stops on the '%' of "%>"; this step moves onto '>', so
                        // the captured value runs from "<%" to just before it and lastWriten keeps
                        // the '>' for the next flush.
                        NextChar();
                        value = new string(charBuffer, off, GetCurrentIndex() - off);

                        //Fix de Chr(34) en impresión de tag
                        if (reChar34.IsMatch(value))
                        {
                            // <%= Chr(34) & x & Chr(34) %> becomes <%= x %>; the quotes are then
                            // supplied by the wrapping below.
                            value = reChar34.Replace(value, "${init}${middle}${end}");
                        }

                        // Use single quotes when the render code itself contains a double quote,
                        // so the emitted attribute value stays well formed.
                        if (value.IndexOf("\"") >= 0)
                        {
                            value = "'" + value + "'";
                        }
                        else
                        {
                            value = "\"" + value + "\"";
                        }

                        this.WriteToOutput(value);
                        this.lastWriten = this.GetCurrentIndex();

                    }
                    else
                    {
                        // An unquoted value ends at whitespace or '>', so in <a href=x> the value
                        // is "x".
                        for (; !this.Eof() && !char.IsWhiteSpace(this.GetCurrentChar()) && this.GetCurrentChar() != '>'; NextChar());
                        value = new string(charBuffer, off, GetCurrentIndex() - off);
                    }
                    this.PrintDebugMessage("Value: " + value);
                }
            }

            this.UndoIndent();
            this.PrintDebugMessage("End Property");
            return new PropertyNode(name, value);
        }


        private void ConsumeLineComment()
        {
            int off = this.GetCurrentIndex();
            while (!this.Eof() && this.GetCurrentChar() != '\n')
            {
                // The check looks one character ahead so the comment stops before "%>", leaving
                // that delimiter for ConsumeRenderCode to end the block.
                if (GetCurrentChar(1) == '%' && GetCurrentChar(2) == '>')
                {
                    break;
                }
                this.NextChar();
            }

            string codeComment = new string(this.charBuffer, off, this.GetCurrentIndex() - off);
            if (GetCurrentChar(1) == '%')
            {
                codeComment = new string(this.charBuffer, off, this.GetCurrentIndex() - off + 1);
            }

            this.PrintDebugMessage("Code Commnet: " + codeComment);
        }

        private void ConsumeBlockComment()
        {
            int off = this.GetCurrentIndex();
            while (!this.Eof())
            {
                if (this.GetCurrentChar() == '*' && this.GetCurrentChar(1) == '/')
                {
                    break;
                }
                this.NextChar();
            }
            if (!Eof())
            {
                this.NextChar(2);
            }

            string codeComment = new string(this.charBuffer, off, this.GetCurrentIndex() - off);

            this.PrintDebugMessage("Code Commnet: " + codeComment);
        }

        private int ConsumeUntil(char[] buff, int index, char c)
        {
            for (; index < buff.Length && buff[index] != c; index++) ;
            return index;
        }

        private PropertyNode GetPropery(PropertyNode[] properties, string name)
        {
            for (int i = 0; i < properties.Length; i++)
            {
                // Names are trimmed and lower-cased before comparing, so callers must pass
                // lower-case names; the first match wins.
                if (properties[i].Text.ToLower().Trim().Equals(name))
                {
                    return properties[i];
                }
            }
            return null;
        }


        public static bool MatchString(char[] buff, int index, string pattern)
        {
            int j = 0;
            for (; (index < buff.Length) && (j < pattern.Length); j++, index++)
            {
                if (char.ToLower(buff[index]) != char.ToLower(pattern[j]))
                {
                    return false;
                }
            }
            // Returns false when the buffer ends before the pattern is fully matched.
            return j == pattern.Length;
        }

        private bool IsValueEquals(PropertyNode prop, string value)
        {
            if (prop != null && prop.Value != null)
            {
                // Trims, lower-cases and strips one pair of surrounding quotes, so
                // language="VBScript" equals "vbscript".
                string tmp = prop.Value.Trim().ToLower();
                if (tmp.StartsWith("\""))
                {
                    tmp = tmp.Substring(1);
                    if (tmp.EndsWith("\""))
                    {
                        tmp = tmp.Substring(0, tmp.Length - 1);
                    }
                }
                else if (tmp.StartsWith("'"))
                {
                    tmp = tmp.Substring(1);
                    if (tmp.EndsWith("'"))
                    {
                        tmp = tmp.Substring(0, tmp.Length - 1);
                    }
                }
                return tmp.Equals(value);
            }
            return false;
        }

        System.Text.RegularExpressions.Regex rgExpAsp = new Regex(TasksConstants.REGEXP_STRING_FILE_NAME, RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private ArrayList dependeciesList;

        private string ProcessAspx(string inStr)
        {
            string returnStr = inStr;

            if (this.rgExpAsp.IsMatch(inStr))
            {
                returnStr = rgExpAsp.Replace(inStr,new MatchEvaluator(AspxTagsMatchEvaluator));
            }
            return returnStr;
        }

        public string AspxTagsMatchEvaluator(System.Text.RegularExpressions.Match m)
        {
            // Relative paths not in the dependency list are logged as unknown but still mapped
            // below.
            string fileName = m.Groups["filename"].Value;
            if (!ReferencesUpdaterTask.IsURIPath(fileName))
            {
                if (!ReferencesUpdaterTask.IsAKnownFile(fileName, this.dependeciesList))
                {
                    EWIMsg ewiWarnKnowFile = (EWIMsg)Context.Instance().GetEWI(1018);
                    Context.Instance().Log.Log(ewiWarnKnowFile, new string[] { fileName, ReferencesUpdaterTask.mapFileName(fileName) });
                }
            }

            // its is a valid URI, a known site or not an URI path
            if (!ReferencesUpdaterTask.IsURIPath(fileName) || (ReferencesUpdaterTask.IsURIPath(fileName) && ReferencesUpdaterTask.MatchKnowSite(fileName)))
            {
                return m.Groups["begin"].Value + ReferencesUpdaterTask.mapFileName(fileName) + m.Groups["end"].Value;
            }
            else
            {
                return m.Value;
            }
        }

        protected void WriteToOutput(char[] buff, int off, int len)
        {
            string text = new string(buff, off, len);
            this.WriteToOutput(text);
        }

        protected void WriteToOutput(string text)
        {
            this.output.Write(text);
        }

        protected void DoIndent()
        {
        }

        protected void UndoIndent()
        {
        }

        protected void PrintDebugMessage(string message)
        {
        }
        protected void PrintErrorMessage(string message)
        {
            PrintDebugMessage(message);
        }

        char[] charBuffer;
        int currentIndex;
        bool isInsideScriptCode;
        bool isDefaultVBSCode;
        System.IO.StreamWriter output;
        int lastWriten;
    }

    public abstract class Node
    {
        private string text;

        protected Node(string text)
        {
            this.text = text;
        }

        public string Text
        {
            get { return text; }
        }
    }


    public class PropertyNode : Node
    {
        private string value;

        public PropertyNode(string name, string value)
            : base(name)
        {
            this.value = value;
        }


        public string Value
        {
            get { return value; }
        }
    }


    public class HtmlTagNode : Node
    {
        private ArrayList properties;
        private bool singleNode;


        public PropertyNode[] Properties
        {
            // ToArray with the element type gives a typed PropertyNode array; each call builds a
            // new array.
            get { return (PropertyNode[])properties.ToArray(new PropertyNode("dummy", null).GetType()); }
        }

        public bool IsSingleNode
        {
            get { return singleNode; }
            set { singleNode = value; }
        }

        public HtmlTagNode(string name)
            : base(name)
        {
            this.properties = new ArrayList();
        }

        public void AddProperty(PropertyNode property)
        {
            this.properties.Add(property);
        }
        public void AddProperty(string name, string value)
        {
            this.AddProperty(new PropertyNode(name, value));
        }

    }
}
