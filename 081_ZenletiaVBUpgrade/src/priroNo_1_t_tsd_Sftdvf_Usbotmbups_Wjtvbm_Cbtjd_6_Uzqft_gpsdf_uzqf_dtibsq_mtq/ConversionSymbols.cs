/*
 * Holds shared, ready-made parse-tree atoms for conversion rules. They cover arithmetic operator
 * symbols, fully qualified .NET and VB member names, boolean and numeric literal text, and single
 * characters and integers. There are also 24 compound slots. Every member is a public static
 * field, so each atom is one instance shared by all code that reads it, and any code can reassign
 * it. The class itself carries no instance state.
 */
#pragma warning disable RCS1036, RCS1037, RCS1138, RCS1213, RCS1090, RCS1201, RCS1169, RCS1163

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// Serialization covers instance fields only, and the class has none, so none of these static
    /// atoms are written out with an instance.
    /// </summary>
    [System.Serializable]
    public class ConversionSymbols
    {
        /// <summary>
        /// Parameterless constructor with no body; all useful members are static and need no
        /// instance.
        /// </summary>
        public ConversionSymbols() : base() { }
        /// <summary>
        /// Operator atoms hold the bare one-character operator text.
        /// </summary>
        public static StringAtom DivideSymbol = new StringAtom("/");
        public static StringAtom MultiplySymbol = new StringAtom("*");
        public static StringAtom SubtractSymbol = new StringAtom("-");
        public static StringAtom AddSymbol = new StringAtom("+");
        /// <summary>
        /// The VBRUN and ValmeRia names are the same constants type under two different qualifying
        /// prefixes.
        /// </summary>
        public static StringAtom VbRunMousePointerConstants = new StringAtom("VBRUN.MousePointerConstants");
        public static StringAtom ValmeRiaMousePointerConstants = new StringAtom("ValmeRia.MousePointerConstants");
        public static StringAtom StdolePictureType = new StringAtom("stdole.Picture");
        /// <summary>
        /// These hold the full dotted path of the NumberStyles members as text, not the enum values
        /// themselves.
        /// </summary>
        public static StringAtom AllowExponentStyle = new StringAtom("System.Globalization.NumberStyles.AllowExponent");
        public static StringAtom CurrencyStyle = new StringAtom("System.Globalization.NumberStyles.Currency");
        public static StringAtom DecimalParseMethod = new StringAtom("System.Decimal.Parse");
        public static StringAtom SingleParseMethod = new StringAtom("System.Single.Parse");
        /// <summary>
        /// Both the VBA-qualified and the bare spelling of FormatDateTime are kept, so a name can
        /// be matched in either form.
        /// </summary>
        public static StringAtom VbaFormatDateTimeName = new StringAtom("VBA.Strings.FormatDateTime");
        public static StringAtom FormatDateTimeName = new StringAtom("FormatDateTime");
        public static StringAtom DateTimeParseMethod = new StringAtom("System.DateTime.Parse");
        public static StringAtom DateTimeHelperClass = new StringAtom("UpgradeHelpers.Helpers.DateTimeHelper");
        public static StringAtom DateTimeFromOaDateMethod = new StringAtom("System.DateTime.FromOADate");
        public static StringAtom ConvertToInt64Method = new StringAtom("System.Convert.ToInt64");
        public static StringAtom DateTimeTypeName = new StringAtom("System.DateTime");
        /// <summary>
        /// 255 is the largest value a System.Byte can hold, matching the target of
        /// ConvertToByteMethod below.
        /// </summary>
        public static IntegerAtom MaxByteValue = new IntegerAtom(255);
        public static StringAtom ToOaDateName = new StringAtom("ToOADate");
        /// <summary>
        /// Character atoms, unlike the string atoms around them, wrap a single char.
        /// </summary>
        public static CharacterAtom HashCharacter = new CharacterAtom('#');
        public static CharacterAtom DotCharacter = new CharacterAtom('.');
        public static StringAtom ConvertToInt32Method = new StringAtom("System.Convert.ToInt32");
        public static StringAtom ConvertToInt16Method = new StringAtom("System.Convert.ToInt16");
        public static StringAtom ConvertToByteMethod = new StringAtom("System.Convert.ToByte");
        /// <summary>
        /// Boolean words and their numeric text come in pairs: True with "1" and False with "0".
        /// </summary>
        public static StringAtom TrueLiteral = new StringAtom("True");
        public static StringAtom OneLiteral = new StringAtom("1");
        public static StringAtom FalseLiteral = new StringAtom("False");
        public static StringAtom ZeroLiteral = new StringAtom("0");
        public static StringAtom DoubleParseMethod = new StringAtom("System.Double.Parse");
        public static StringAtom ConvertToBooleanMethod = new StringAtom("System.Convert.ToBoolean");
        public static StringAtom BooleanTryParseMethod = new StringAtom("System.Boolean.TryParse");
        /// <summary>
        /// Fixed local name, together with the Boolean.TryParse and IsTrue names around it.
        /// </summary>
        public static StringAtom TempBoolName = new StringAtom("tempBool");
        public static StringAtom IsTrueName = new StringAtom("IsTrue");
        public static StringAtom UpgradeHelpersClass = new StringAtom("UpgradeHelpers.Helpers");
        /// <summary>
        /// Keyword text ends in an exclamation mark, unlike the member names in this class.
        /// </summary>
        public static StringAtom MatchCaseKeyword = new StringAtom("match-case!");
        public static StringAtom ToStringName = new StringAtom("ToString");
        /// <summary>
        /// Chr appears in four spellings, from bare to fully qualified through
        /// Microsoft.VisualBasic.Strings.
        /// </summary>
        public static StringAtom ChrName = new StringAtom("Chr");
        public static StringAtom StringsName = new StringAtom("Strings");
        public static StringAtom StringsChrName = new StringAtom("Strings.Chr");
        public static StringAtom QualifiedChrName = new StringAtom("Microsoft.VisualBasic.Strings.Chr");
        /// <summary>
        /// QuoteStringLiteral is one single quote. The C# literal "\\'" in EscapedQuoteString gives
        /// two characters, a backslash then a quote.
        /// </summary>
        public static StringAtom QuoteStringLiteral = new StringAtom("'");
        public static StringAtom EscapedQuoteString = new StringAtom("\\'");
        public static CharacterAtom BackslashCharacter = new CharacterAtom('\\');
        public static StringAtom ConvertToCharMethod = new StringAtom("System.Convert.ToChar");
        /// <summary>
        /// Integer atoms for 0 and -1, kept apart from the string literal "0" above.
        /// </summary>
        public static IntegerAtom ZeroInteger = new IntegerAtom(0);
        public static IntegerAtom MinusOneInteger = new IntegerAtom(- 1);
        /// <summary>
        /// Two qualified Array names, one under VBA and one under VBScript_Global.
        /// </summary>
        public static StringAtom VbaArrayName = new StringAtom("VBA._HiddenModule.Array");
        public static StringAtom VbScriptArrayName = new StringAtom("VBScript_Global.GlobalObj.Array");
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// All 24 compound slots start as null, and nothing in this class assigns them. Code
        /// reading a slot sees null until some other code stores a compound there. Since the slots
        /// are static, a compound once stored is shared by every later reader.
        /// </summary>
        public static Compound CachedCompound01 = null;
        public static Compound CachedCompound02 = null;
        public static Compound CachedCompound03 = null;
        public static Compound CachedCompound04 = null;
        public static Compound CachedCompound05 = null;
        public static Compound CachedCompound06 = null;
        public static Compound CachedCompound07 = null;
        public static Compound CachedCompound08 = null;
        public static Compound CachedCompound09 = null;
        public static Compound CachedCompound10 = null;
        public static Compound CachedCompound11 = null;
        public static Compound CachedCompound12 = null;
        public static Compound CachedCompound13 = null;
        public static Compound CachedCompound14 = null;
        public static Compound CachedCompound15 = null;
        public static Compound CachedCompound16 = null;
        public static Compound CachedCompound17 = null;
        public static Compound CachedCompound18 = null;
        public static Compound CachedCompound19 = null;
        public static Compound CachedCompound20 = null;
        public static Compound CachedCompound21 = null;
        public static Compound CachedCompound22 = null;
        public static Compound CachedCompound23 = null;
        public static Compound CachedCompound24 = null;
    }
}
