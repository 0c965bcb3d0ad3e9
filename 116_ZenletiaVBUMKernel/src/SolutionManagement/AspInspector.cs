/*
 * Reads script-language details from one line of classic ASP markup using case-insensitive regular
 * expressions: the RUNAT, LANGUAGE and TYPE attributes of a <SCRIPT ...> tag, the LANGUAGE of a
 * <%@ ... %> directive, and a javascript: or vbscript: prefix inside a quoted value. Each Extract
 * method runs one pattern and returns one named group, or an empty string when the pattern does
 * not match.
 */
using System.Text.RegularExpressions;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    internal class AspInspector
    {
        private const string TAG_LANGUAGE_NAME = "LanguageName";
        private const string TAG_RUNAT_NAME = "RunAtName";
        private const string TAG_SCRIPT_ONE_LINE = "ScriptOneLineName";
        private const string TAG_SCRIPT_TYPE = "ScriptTypeName";
        private const string TAG_DEFAULT_LANGUAJE_COMPLETE = "DefaultLanguageCompleteName";
        private const string TAG_SCRIPT_COMPLETE = "ScriptCompleteName";
        private const string TAG_VBSCRIPT = "VBScriptName";
        private const string PATTERN_TYPE = @"((?=.*TYPE[^\S]*=[^\S]*(""|\')?\w+/(?<ScriptTypeName>\w+)(""|\')?)[^\S]*)*";
        private const string PATTERN_LANGUAGE = @"((?=.*LANGUAGE[^\S]*=[^\S]*(""|\')?(?<LanguageName>\w+(\b[0-9]*\.*[0-9]+\b)?)(""|\')?)[^\S]*)*";
        private const string PATTERN_RUNAT = @"((?=.*RUNAT[^\S]*=[^\S]*(""|\')?(?<RunAtName>\w+)?(""|\')?)[^\S]*)*";
        /// <summary>
        /// The RUNAT, LANGUAGE and TYPE fragments are lookaheads inside optional repeated groups,
        /// so the attributes are read in any order without being consumed, and a missing one leaves
        /// its group empty instead of failing the match. Each lookahead scans to the end of the
        /// line, not only to the tag's closing &gt;, while ScriptCompleteName takes the tag up to
        /// the first &gt;.
        /// </summary>
        private const string PATTERN_SCRIPT = @"(?<ScriptCompleteName><SCRIPT[^\S]+((?=.*RUNAT[^\S]*=[^\S]*(""|\')?(?<RunAtName>\w+)?(""|\')?)[^\S]*)*((?=.*LANGUAGE[^\S]*=[^\S]*(""|\')?(?<LanguageName>\w+(\b[0-9]*\.*[0-9]+\b)?)(""|\')?)[^\S]*)*((?=.*TYPE[^\S]*=[^\S]*(""|\')?\w+/(?<ScriptTypeName>\w+)(""|\')?)[^\S]*)*.+?>)(.*)";
        private const string PATTERN_DEFAULT_SCRIPT = @"(?<DefaultLanguageCompleteName><%@[^\S]+((?=.*LANGUAGE[^\S]*=[^\S]*(""|\')?(?<LanguageName>\w+(\b[0-9]*\.*[0-9]+\b)?)(""|\')?)[^\S]*)*.+?%>)(.*)";
        private const string PATTERN_ONE_LINE = @".*((""|\')(?=.*(?<ScriptOneLineName>(JAVASCRIPT|VBSCRIPT))[^\S]*:))(.*;?(""|\'))";
        private const string PATTERN_VBSCRIPT = @"(?<VBScriptName><%[^\S@]+.+?(%>)*)(.*)";
        private const RegexOptions REGEX_OPTIONS = RegexOptions.IgnoreCase | RegexOptions.Compiled;

        private Regex setVBScript;
        private Regex setScript;
        private Regex oneLineScript;
        private Regex typeSetScript;
        private Regex setDefaultScript;

        public AspInspector()
        {
            setScript = new Regex(PATTERN_SCRIPT, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            oneLineScript = new Regex(PATTERN_ONE_LINE, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            setDefaultScript = new Regex(PATTERN_DEFAULT_SCRIPT, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            setVBScript = new Regex(PATTERN_VBSCRIPT, RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }

        internal string ScriptRunAtExtract(string line)
        {
            Match matcher = setScript.Match(line);
            // Groups[name] yields an empty Value for a group that did not take part, so a tag
            // without RUNAT also returns an empty string.
            if (!matcher.Success || matcher.Groups[TAG_RUNAT_NAME] == null)
                return "";
            return matcher.Groups[TAG_RUNAT_NAME].Value.ToLower();
        }

        /// <summary>
        /// For &lt;SCRIPT LANGUAGE="JavaScript1.2" RUNAT="Server"&gt; this gives javascript1.2: \w+
        /// takes JavaScript1 and the optional version part adds .2, then the value is lower-cased.
        /// </summary>
        internal string ScriptLanguageExtract(string line)
        {
            Match matcher = setScript.Match(line);
            if (!matcher.Success || matcher.Groups[TAG_LANGUAGE_NAME] == null)
                return "";
            return matcher.Groups[TAG_LANGUAGE_NAME].Value.ToLower();
        }

        internal string ScriptCompleteExtract(string line)
        {
            Match matcher = setScript.Match(line);
            if (!matcher.Success || matcher.Groups[TAG_SCRIPT_COMPLETE] == null)
                return "";
            return matcher.Groups[TAG_SCRIPT_COMPLETE].Value;
        }

        /// <summary>
        /// TYPE="text/javascript" yields javascript, the part after the slash.
        /// </summary>
        internal string ScriptTypeExtract(string line)
        {
            Match matcher = setScript.Match(line);
            if (!matcher.Success || matcher.Groups[TAG_SCRIPT_TYPE] == null)
                return "";
            return matcher.Groups[TAG_SCRIPT_TYPE].Value.ToLower();
        }

        /// <summary>
        /// For onclick="VBScript:Go()" this returns VBScript in its original case; unlike the tag
        /// methods it does not lower-case.
        /// </summary>
        internal string ScriptOneLineExtract(string line)
        {
            Match matcher = oneLineScript.Match(line);
            if (!matcher.Success || matcher.Groups[TAG_SCRIPT_ONE_LINE] == null)
                return "";
            return matcher.Groups[TAG_SCRIPT_ONE_LINE].Value;
        }

        /// <summary>
        /// Needs whitespace after &lt;%@; &lt;%@ LANGUAGE="VBSCRIPT" %&gt; yields vbscript.
        /// </summary>
        internal string DefaultLanguageExtract(string line)
        {
            Match matcher = setDefaultScript.Match(line);
            if (!matcher.Success || matcher.Groups[TAG_LANGUAGE_NAME] == null)
                return "";
            return matcher.Groups[TAG_LANGUAGE_NAME].Value.ToLower();
        }

        /// <summary>
        /// Returns the whole directive as written, from &lt;%@ to the first %&gt;.
        /// </summary>
        internal string DefaultLanguageCompleteExtract(string line)
        {
            Match matcher = setDefaultScript.Match(line);
            if (!matcher.Success || matcher.Groups[TAG_DEFAULT_LANGUAJE_COMPLETE] == null)
                return "";
            return matcher.Groups[TAG_DEFAULT_LANGUAJE_COMPLETE].Value;
        }
    }
}
