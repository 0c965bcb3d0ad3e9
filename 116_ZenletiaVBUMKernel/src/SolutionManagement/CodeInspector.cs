/*
 * Classifies single lines of Visual Basic source as Attribute lines, comments or Declare
 * statements, and pulls the library and exported name from a Declare, or the GUID or name
 * following BEGIN. One shared instance, built when the class is first used and reached through
 * GetInstance, holds the compiled case-insensitive patterns.
 */
using System.Text.RegularExpressions;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    internal class CodeInspector
    {
        /// <summary>
        /// Requires one more non-newline character after the word, so Attribute at the very end of
        /// the text does not match.
        /// </summary>
        private const string PATTERN_ATTRIBUTE = @"^[^\S]*\bAttribute\b[^\n]{1,1}";
        /// <summary>
        /// Leading whitespace, then REM as a whole word or an apostrophe: ' note and Rem note
        /// match, Remark = 1 does not.
        /// </summary>
        private const string PATTERN_COMMENT = @"^[^\S]*(\bREM\b|')";
        private const string PATTERN_NOT_COMMENT = @"^([^\S]*)(?!(\bREM\b|'))([^\S]*)";
        /// <summary>
        /// Accepts an optional Public, Private or Internal before Declare, as in Private Declare
        /// Function GetTickCount Lib "kernel32" () As Long.
        /// </summary>
        private const string PATTERN_API_DECLARATION = @"^[^\S]*(\b(PUBLIC|PRIVATE|INTERNAL)\b)*[^\S]*\bDECLARE\b";
        private const string PATTERN_GUID = @"\{[0-9a-fA-F]{8}(?:-[0-9a-fA-F]{4}){3}-[0-9a-fA-F]{12}\}";
        private const string PATTERN_GUID_OR_NAME = @"\{[0-9a-fA-F]{8}(?:-[0-9a-fA-F]{4}){3}-[0-9a-fA-F]{12}\}|[0-9_\.\w]+";
        private const string PATTERN_API_DECLARATION_FULL = @"(\b(PUBLIC|PRIVATE|INTERNAL)\b)*[^\S]*(?<declareName>\bDECLARE\b[^\S]+\b(FUNCTION|SUB)\b)[^\S]+";
        private const string TAG_COMPONENT_NAME = "guidOrText";
        private const string TAG_FUNCTION_NAME = "functionName";
        private const string TAG_LIB_NAME = "libName";
        private const string TAG_ALIAS_NAME = "aliasName";
        private const string PATTERN_FUNCTION_NAME = @"(?<functionName>\w+)[^\S]+";
        private const string PATTERN_LIB_NAME = @"(LIB)[^\S]+\""(?<libName>.+?)\""+[^\S]+";
        private const string PATTERN_ALIAS_NAME = @"((ALIAS)[^\S]+\""(?<aliasName>.+?)\""+[^\S])*";
        private const string PATTERN_COMPONENT_NAME = @"(BEGIN)[^\S]+(?<guidOrText>\{[0-9a-fA-F]{8}(?:-[0-9a-fA-F]{4}){3}-[0-9a-fA-F]{12}\}|[0-9_\.\w]+)+[^\S]+";
        private const RegexOptions REGEX_OPTIONS = RegexOptions.IgnoreCase | RegexOptions.Compiled;
        private Regex attributeRegex;
        private Regex commentRegex;
        private Regex apiRegex;
        private Regex apiExtractorRegex;
        private Regex patternComponentExtractorRegex;
        private static CodeInspector instance = new CodeInspector();

        public static CodeInspector GetInstance()
        {
            return instance;
        }

        private CodeInspector()
        {
            attributeRegex = new Regex(PATTERN_ATTRIBUTE, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            commentRegex = new Regex(PATTERN_COMMENT, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            apiRegex = new Regex(PATTERN_API_DECLARATION, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // The pieces are joined in order and anchored at the line start: optional visibility,
            // Declare Function or Declare Sub, the name, Lib "..." followed by whitespace, then an
            // optional Alias "..." followed by one whitespace character.
            apiExtractorRegex = new Regex(PATTERN_NOT_COMMENT+PATTERN_API_DECLARATION_FULL+PATTERN_FUNCTION_NAME+PATTERN_LIB_NAME+PATTERN_ALIAS_NAME, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            patternComponentExtractorRegex = new Regex(PATTERN_COMPONENT_NAME, RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }


        internal bool IsAttributeLine(string line)
        {
            return attributeRegex.IsMatch(line);
        }

        internal bool IsComment(string line)
        {
            return commentRegex.IsMatch(line);
        }

        internal bool IsApi(string line)
        {
            return apiRegex.IsMatch(line);
        }

        /// <summary>
        /// For the GetTickCount line, Library is kernel32 and FunctionName GetTickCount; given
        /// Alias "MessageBoxA" the alias wins, being the exported name. A rejected line gives
        /// Unknown for both, with Line still set.
        /// </summary>
        internal ApiSignatureKind ApiExtract(string line, int lineNumber)
        {
            ApiSignatureKind result = new ApiSignatureKind();
            result.Line = lineNumber;
            Match matcher = apiExtractorRegex.Match(line);
            if (!matcher.Success)
            {
                result.FunctionName = "Unknown";
                result.Library = "Unknown";
                return result;
            }

            result.Library = matcher.Groups[TAG_LIB_NAME].Value;
            result.FunctionName = matcher.Groups[TAG_ALIAS_NAME].Value;
            if (result.FunctionName.Length == 0)
                result.FunctionName = matcher.Groups[TAG_FUNCTION_NAME].Value;
            return result;
        }

        /// <summary>
        /// Begin VB.Form frmMain gives VB.Form; the name or GUID must be followed by whitespace, so
        /// a line ending right after it returns an empty string.
        /// </summary>
        internal string ComponentExtract(string line)
        {
            Match matcher = patternComponentExtractorRegex.Match(line);
            if (!matcher.Success || matcher.Groups[TAG_COMPONENT_NAME] == null)
                return "";
            return matcher.Groups[TAG_COMPONENT_NAME].Value;
        }
    }
}
