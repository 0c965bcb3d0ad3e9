/*
 * Collects symbol atoms in public static fields, so other code can name a symbol through a C#
 * field instead of passing its text to SymbolTable.getSymbol each time. Each field is filled by
 * one getSymbol call with a fixed string. These calls run once, during the class's static
 * initialization, in the order the fields are written and before any field is first read. Every
 * reader shares the same field values, and nothing in the class changes them after initialization.
 * The constructor is empty, so the fields are reached through the class name and an instance adds
 * no state.
 */
using System;

namespace Zenletia.VBUpgrade.SpecialForms
{

	/// <summary>
	/// Marks instances as serializable. Every field is static, and static fields are not part of an
	/// object's serialized state, so a serialized instance carries no symbol data. Deserializing
	/// one leaves the shared atoms untouched.
	/// </summary>
	[Serializable()]
	public class SymbolCatalog
	{
		/// <summary>
		/// Creating an instance does not repeat any getSymbol lookup. Those calls belong to type
		/// initialization, which runs once for the type and not once per instance.
		/// </summary>
		public SymbolCatalog()
		{
		}
		/// <summary>
		/// Every field is public, static and not readonly. Its initializer sets it during type
		/// initialization, and any later assignment from other code replaces that atom for all
		/// readers. The class has no static constructor, so the runtime may run these initializers
		/// at any point up to the first field read. If any getSymbol call throws, every later
		/// access to any field of this class fails with TypeInitializationException. BooleanQuery
		/// holds boolean?; a trailing ? in the text becomes Query in the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("boolean?");
		/// <summary>
		/// Value holds value, Val holds val and ValueTypeSymbol holds value-type. These are three
		/// separate getSymbol texts, so using one field in place of another passes a different
		/// string to the symbol table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		/// <summary>
		/// VbStringType holds vb-string-type. VbNumericType and IsVbNumericTypeQuery hold
		/// vb-numeric-type and is-vb-numeric-type?, and each is fetched by its own getSymbol call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbStringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-string-type");
		/// <summary>
		/// The field name drops the hyphens of the text and capitalizes each word, so exp-type
		/// becomes ExpType. Read the string, not the name, to learn the exact text that was looked
		/// up.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-type");
		/// <summary>
		/// Param holds param, Params holds params, ParamKeyword holds :param, TargetParam holds
		/// target-param and AmpParamList holds &amp;param-list. These are five distinct texts built
		/// around the same word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		/// <summary>
		/// StringId holds string-id, which shares no text with StringSymbol; that field holds plain
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIntLiteralValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-int-literal-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conv-enum");
		/// <summary>
		/// IdName holds id-name, AmpId holds &amp;id and IdKeyword holds :id. The word id appears
		/// in this class with three different prefixes, and each prefix gives its own string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
		/// <summary>
		/// The lone letter a in is-a-struct? becomes a capital A in IsAStructQuery, and the
		/// trailing ? becomes Query.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAStructQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
		/// <summary>
		/// TypeSymbol holds plain type, and GetTypeSymbol holds get-type. The suffix Symbol is not
		/// part of either text. AmpType holds &amp;type and AmpFunType holds &amp;fun-type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		/// <summary>
		/// A leading &amp; in the text shows up as Amp in the field name, so AmpDot holds &amp;dot.
		/// DotKeyword holds :dot and CompleteNameToDot holds complete-name-&gt;dot, which are three
		/// different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		/// <summary>
		/// Y holds the one-character text y. B, G, D, E, I, P, C, R, T, S and X are built the same
		/// way, each from its own lowercase letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathFunctionTransformation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("math-function-transformation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom B = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom G = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("g");
		/// <summary>
		/// In get-default-props-to-scalar, the word to is a hyphenated word and the field writes it
		/// as To. In CompleteNameToDot, by contrast, To stands for the arrow -&gt;.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropsToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d");
		/// <summary>
		/// VarNameType holds varnametype with no hyphens, while VarName holds var-name with one.
		/// Both field names use the same capitalization, so the name does not show whether the text
		/// is hyphenated.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarNameType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("varnametype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Time = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("time");
		/// <summary>
		/// LogWasNotUpgradedFunc holds log-was-not-upgraded-func and LogWasNotUpgraded holds
		/// log-was-not-upgraded. The trailing -func makes them separate texts, and one cannot stand
		/// in for the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		/// <summary>
		/// This text names new-net-platform. CurrentMigrationToNetCoreQuery, further down, holds
		/// current-migration-to-net-core?, a different string with the same prefix and the same
		/// trailing ?.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMigrationToNewNetPlatformQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-new-net-platform?");
		/// <summary>
		/// The Keyword suffix does not always mean a leading colon. DefaultKeyword holds plain
		/// default, as do ElseKeyword with else and IntKeyword with int. CurrencyKeyword,
		/// ParamKeyword and most other Keyword fields carry a colon in their text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Section = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("section");
		/// <summary>
		/// appname, like several texts near it, is one lowercase run with no hyphens. AppName
		/// differs from its text only by the capitals the field name adds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("appname");
		/// <summary>
		/// convertduetoduedate and converttodoubleorzero are also unhyphenated. A search for a
		/// hyphenated form such as convert-to-double-or-zero finds neither.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertDueToDueDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convertduetoduedate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertToDoubleOrZero = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converttodoubleorzero");
		/// <summary>
		/// Due, Pv, Pmt, Nper, Rate and Decimals each hold their own name in lowercase as a
		/// single-word text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Due = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("due");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pv");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pmt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nper = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decimals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decimals");
		/// <summary>
		/// Options holds options and Opts holds opts. The two texts differ, so the fields are not
		/// interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
		/// <summary>
		/// The arrow -&gt; inside a text becomes To in the field name, so complete-name-&gt;dot is
		/// CompleteNameToDot and number-&gt;string is NumberToString. ArrowRes holds -&gt;res,
		/// where the arrow comes first and is named Arrow instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteNameToDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->dot");
		/// <summary>
		/// ForceArgTypes, ForceTypes, ForceType, StrictForceType and ForceToScalar hold
		/// force-arg-types, force-types, force-type, strict-force-type and force-to-scalar.
		/// Singular and plural forms are distinct texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceArgTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-arg-types");
		/// <summary>
		/// TypeDot holds &amp;type-dot but leaves out the Amp that other fields use for a leading
		/// &amp;. Its name alone does not show the ampersand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		/// <summary>
		/// TheFormat holds the-format. Format, FormatParam and FormatQuery hold format,
		/// format-param and format?, so four fields carry the word format with different
		/// surrounding text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheFormat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-format");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tristate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tristate");
		/// <summary>
		/// groupdigits, parensfornegative, leadingdigit and numdigits are unhyphenated lowercase
		/// texts. Their field names only add capitals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupDigits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("groupdigits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParensForNegative = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parensfornegative");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeadingDigit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leadingdigit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumDigits = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("numdigits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		/// <summary>
		/// AmpNeg holds &amp;neg; the abbreviation neg is kept as written in both the text and the
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpNeg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&neg");
		/// <summary>
		/// NumberToString holds number-&gt;string, Number holds number and NumberQuery holds
		/// number?. They are three separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fixnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom I = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
		/// <summary>
		/// Two ampersands in the text give AmpAmp, so this field holds &amp;&amp;numeric. That is a
		/// different string from any text starting with a single &amp;.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAmpNumeric = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&numeric");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		/// <summary>
		/// FirstWeekOfYearParam and FirstDayOfWeekParam hold texts ending in -param. Their Query
		/// forms end in ?, and FirstWeekOfYear and FirstDayOfWeek hold the plain words. Each name
		/// therefore yields three texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstWeekOfYearParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstweekofyear-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstDayOfWeekParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstdayofweek-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstDayOfWeekQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstdayofweek?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstWeekOfYearQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstweekofyear?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstWeekOfYear = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstweekofyear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstDayOfWeek = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstdayofweek");
		/// <summary>
		/// Format holds plain format, with no prefix or suffix, unlike FormatParam, FormatQuery and
		/// TheFormat.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RangeNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rangenumber");
		/// <summary>
		/// GreaterSymbol holds :&gt; and QuestionSymbol holds :?, each a colon followed by one
		/// character. The field names describe only the character. MinusKeyword holds :- in the
		/// same pattern but uses the Keyword suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QuestionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6NegativeNumericExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-negative-numeric-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6PositiveNumericExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-possitive-numeric-expression");
		/// <summary>
		/// TargetMethodInvocation holds target-method-invocation; it shares only the word target
		/// with TargetParam.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetMethodInvocation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-method-invocation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-numeric-type");
		/// <summary>
		/// CurrencyKeyword holds :currency and AmpCurrency holds &amp;currency. The colon and the
		/// ampersand make these two different strings for the same word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":currency");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrated-type");
		/// <summary>
		/// Val holds val, a separate text from value held by Value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Compare = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Inc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mtch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mtch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SrcArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("srcarray");
		/// <summary>
		/// ParamKeyword holds :param and ConstructorKeyword holds :constructor. Both follow the
		/// rule that a colon prefix becomes a Keyword suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Destination = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("destination");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Source = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("returntype");
		/// <summary>
		/// ErrorNumber holds errornumber and ErrNum holds errnum. The full and short spellings are
		/// different texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("errornumber");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrNum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("errnum");
		/// <summary>
		/// FileNumber holds filenumber and FileNumberList holds filenumberlist; the longer text is
		/// not derived from the shorter one at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filenumber");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyArithmeticExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
		/// <summary>
		/// The plus sign in sc+method-call is dropped in the field name ScMethodCall. ScFunCall
		/// holds sc+fun-call the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Environ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("environ");
		/// <summary>
		/// Asterisks around a text are dropped in the field name, so StatementsControl holds
		/// *statements-control*. SelectiveRulesManager, ApplyCodeImprovements, Helpers,
		/// GenerateCsharp, SymbolTableVar, CurrentStatement, CurrentExpression, LeftSideType,
		/// MapsTable and DeffIdentation follow the same pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
		/// <summary>
		/// DoEventCall holds doeventcall as one unhyphenated lowercase word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoEventCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("doeventcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
		/// <summary>
		/// AttsFixed, AttsQuery and Atts hold attsfixed, atts? and atts. PathNameFixed,
		/// PathNameQuery and PathName hold pathnamefixed, pathname? and pathname. Each name comes
		/// in three texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttsFixed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attsfixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PathNameFixed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pathnamefixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PathNameQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pathname?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttsQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("atts?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Other = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Atts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("atts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PathName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pathname");
		/// <summary>
		/// LogmErrorVbaDirDiffBehavior and LogmFunctionParameterRemoved begin with logm. LogEwi,
		/// LogWasNotUpgraded and LogDifferentBehaviorEwi begin with log. The extra m is part of the
		/// text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmErrorVbaDirDiffBehavior = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-vba-dir-diff-behavior");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cost = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cost");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Salvage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("salvage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Life = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("life");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Period = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("period");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Factor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("factor");
		/// <summary>
		/// AmpOptional, AmpArg and AmpId hold &amp;optional, &amp;arg and &amp;id. Arg holds arg
		/// and Args holds args, without the ampersand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpOptional = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		/// <summary>
		/// relocate-arguments spells out the word arguments, while translate-args shortens it. The
		/// field names keep the same split.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RelocateArguments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("relocate-arguments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translate-args");
		/// <summary>
		/// Day, Month and Year hold plain lowercase words. Date1 and Date2 keep their digits, as
		/// date1 and date2, and differ from Date, which holds date.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Day = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("day");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Month = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("month");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Year = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("year");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Date1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("date1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Date2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("date2");
		/// <summary>
		/// FirstDayWeekQuery, FirstWeekYearQuery, FirstWeekYear and FirstDayWeek leave out the word
		/// of. Their texts, such as firstdayweek?, are different from firstdayofweek? held by
		/// FirstDayOfWeekQuery.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstDayWeekQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstdayweek?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstWeekYearQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstweekyear?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstWeekYear = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstweekyear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstDayWeek = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("firstdayweek");
		/// <summary>
		/// IntKeyword holds int with no colon. IntegerKeyword holds :integer and AmpInteger holds
		/// &amp;integer.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("int");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntervalMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interval-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Num = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num");
		/// <summary>
		/// Date holds date; AmpDate holds &amp;date.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Date = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SrvName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("srvname");
		/// <summary>
		/// MapCreateObject, MapAppActivate and MapSegment share the prefix map- in their texts:
		/// map-create-object, map-app-activate and map-segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapCreateObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-create-object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-import");
		/// <summary>
		/// AmpSingle, AmpDecimal, AmpDate, AmpCurrency, AmpByte, AmpInteger, AmpLong, AmpDouble,
		/// AmpString, AmpBoolean, AmpVariant, AmpObject and AmpArray are spread through the class.
		/// Nothing here groups them or looks across them; each is one independent getSymbol call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpSingle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileNumberList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filenumberlist");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDecimal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpFunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCurrency = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency");
		/// <summary>
		/// ApplyCodeImprovements holds *apply-code-improvements*. The asterisks are in the text and
		/// not in the name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCodeImprovements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-code-improvements*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpByte = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-to-scalar");
		/// <summary>
		/// Chcode holds chcode and Charcode holds charcode. These are two distinct texts differing
		/// by two letters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Chcode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("chcode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogFunNotSupportedInWfcFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-fun-not-supported-in-wfc-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		/// <summary>
		/// EqualsSymbol holds =, AmpEquals holds &amp;= and EqualQuery holds equal?. A symbol made
		/// only of punctuation gets a descriptive field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
		/// <summary>
		/// StringSymbol holds string. StringAppend holds string-append, CsStringKeyword holds
		/// :cs-string and AmpString holds &amp;string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		/// <summary>
		/// A colon prefix in the text becomes Keyword at the end of the name, so :cs-string is
		/// CsStringKeyword.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CsStringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cs-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Charcode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("charcode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Opts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opts");
		/// <summary>
		/// Index holds index and Idx holds idx; the full and short forms are separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		/// <summary>
		/// IntegerKeyword holds :integer and DoubleKeyword holds :double. CastKeyword, further on,
		/// holds :cast.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
		/// <summary>
		/// MinusKeyword holds :-, a colon followed by a hyphen, the same shape as GreaterSymbol and
		/// QuestionSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Choice = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("choice");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-identifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Drive = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Path = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		/// <summary>
		/// ObjectSymbol holds object, ObjectKeyword holds :object and AmpObject holds &amp;object.
		/// Three prefixes give three strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("procname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("calltype");
		/// <summary>
		/// CallKeyword holds :call and AmpCall holds &amp;call. FuncallKeyword holds :funcall,
		/// CallType holds calltype and CallXOperator holds callxoperator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		/// <summary>
		/// Helpers holds *helpers*; the name drops the asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		/// <summary>
		/// EmptySegmentQuery, SegmentFirst, Segment and MapSegment hold empty-segment?,
		/// segment-first, segment and map-segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmFunctionParameterRemoved = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-function-parameter-removed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		/// <summary>
		/// *generate-csharp* writes csharp as one lowercase word, so the field is GenerateCsharp
		/// with a lowercase s.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
		/// <summary>
		/// SymbolTableVar holds the atom for the text *symbol-table*. It is a value returned by
		/// SymbolTable.getSymbol, not the SymbolTable class, and the suffix Var is not part of the
		/// text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// GetTypeSymbol holds get-type; GetOnlyType holds get-only-type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbNumericTypeQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-numeric-type?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapAppActivate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-app-activate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wait = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wait");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMigrationToNetCoreQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-net-core?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Title = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("title");
		/// <summary>
		/// NullQuery holds null?. NothingKeyword holds :nothing, a separate text with a colon
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
		/// <summary>
		/// AmpDefaultValue holds &amp;default-value, a different text from default held by
		/// DefaultKeyword.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
		/// <summary>
		/// CurlyKeyword and NewKeyword hold :curly and :new, following the colon-to-Keyword rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-expression*");
		/// <summary>
		/// ArrowRes holds -&gt;res. The arrow leads the text here, whereas in CompleteNameToDot and
		/// NumberToString it sits between words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		/// <summary>
		/// AmpVoidArg, AmpVariant, AmpAmbiguousScalar, AmpUnresolvedType and AmpArray hold
		/// &amp;void-arg, &amp;variant, &amp;ambiguous-scalar, &amp;unresolved-type and &amp;array.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVoidArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void-arg");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpAmbiguousScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&ambiguous-scalar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUnresolvedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Idx = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idx");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSideType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*left-side-type*");
		/// <summary>
		/// ArrayType holds array-type, ArrayKeyword holds :array and AmpArray holds &amp;array.
		/// DimensionsKeyword holds :dimensions.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		/// <summary>
		/// ValInArrayKeyword holds :valinarray. The text has no hyphens; the capitals in the field
		/// name are added by the name only.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		/// <summary>
		/// GetOnlyType holds get-only-type, distinct from get-type held by GetTypeSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrictForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strict-force-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDouble = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Number = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// The trailing star in list* becomes Star in ListStar. The asterisk-wrapped texts, by
		/// contrast, drop their stars from the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
		/// <summary>
		/// MapsTable holds *maps-table*. Its asterisks set it apart from MapSegment and the other
		/// map- texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeValuesInTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// callxoperator is unhyphenated lowercase; the capital X in CallXOperator comes only from
		/// the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		/// <summary>
		/// Rest holds rest and NewRest holds new-rest, two different texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// Eval holds eval and EvalDepthFirst holds eval-depth-first. Result holds result.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// As the last initializer, this getSymbol call runs after all the others when the type is
		/// initialized. Its field name follows the text *deff-identation* as written, minus the
		/// asterisks.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
