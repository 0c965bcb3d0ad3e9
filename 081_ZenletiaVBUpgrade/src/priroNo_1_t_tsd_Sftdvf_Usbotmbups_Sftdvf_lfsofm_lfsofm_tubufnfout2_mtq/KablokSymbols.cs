/*
 * Gathers in one class, as public static fields, the SymbolAtom that
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol returns for each name in a fixed list, so
 * each atom is fetched once and then read by field name. The class has no methods. Each field is
 * set by its initializer, and C# runs those initializers in declaration order inside the type
 * initializer, no later than the first read of any field. Most names take the form :lang+group+op,
 * and most of those come paired with the same text plus ->. The rest are bare words, colon
 * keywords and two names wrapped in asterisks.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq {
	/// <summary>
	/// Static fields are not part of an instance's serialized state, and the class declares no
	/// instance fields, so a serialized instance carries none of these atoms.
	/// </summary>
	[Serializable()]
	public class KablokSymbols {
		/// <summary>
		/// The constructor reads no static field, so creating an instance is not what fetches the
		/// atoms. With no static constructor declared, the runtime may run the field initializers
		/// at any point up to the first field read.
		/// </summary>
		public KablokSymbols() {
		}
		/// <summary>
		/// Each field is public static and not readonly, so an assignment from anywhere replaces
		/// the atom that every later reader of that field gets. If getSymbol throws for any name in
		/// this class, type initialization fails, and each later access to any field here raises
		/// TypeInitializationException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIntegerExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-integer-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStringExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RObjectExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-object-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RDoubleExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-double-expression");
		/// <summary>
		/// The seven r- names at the top are plain hyphenated words with no leading colon, unlike
		/// the :lang+ operation names that follow, so they are separate lookups from them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RSqlExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-sql-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RLogicExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-logic-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
		/// <summary>
		/// First :lang+ pair: the operation name and the same string with -&gt; appended, here
		/// :lang+string+set-char-at and :lang+string+set-char-at-&gt;. The field whose name ends in
		/// Result holds the suffixed name, so swapping the two fields would hand readers the other
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSetCharAt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+set-char-at");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSetCharAtResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+set-char-at->");
		/// <summary>
		/// No initializer in this class reads another field. Reordering the declarations therefore
		/// changes only the order of the getSymbol calls, not the name each field is looked up
		/// with.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringCharAt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+char-at");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringCharAtResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+char-at->");
		/// <summary>
		/// matches has three forms: the bare name, the -&gt; name in StringMatchesResult, and a
		/// =&gt; name in StringMatchesArrow, declared after DatabaseEnvironment. Because -&gt; and
		/// =&gt; are different strings, each form gets its own getSymbol call and field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringMatches = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+matches");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringMatchesResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+matches->");
		/// <summary>
		/// The asterisks are part of the name string passed to getSymbol, as with *deff-identation*
		/// at the end of the class. Dropping them would look up a different name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DatabaseEnvironment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*database-environment*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringMatchesArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+matches=>");
		/// <summary>
		/// expr, exp, expression, expressions and expression-type are kept apart only by their
		/// exact text, and each gets its own field. A field cannot stand in for another whose
		/// string is merely similar.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathPow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+pow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathPowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+pow->");
		/// <summary>
		/// command-line, wait? and var?, declared right after the system+run pair, are bare names
		/// without :lang+. The question mark is part of the string given to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SystemRun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+system+run");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SystemRunResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+system+run->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommandLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("command-line");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WaitFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wait?");
		/// <summary>
		/// var? here and var at Var differ only by the trailing question mark, so they are two
		/// separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var?");
		/// <summary>
		/// binstring+tonumber here and number+tobinstring further down both name the group first
		/// and the operation second. This is the same :lang+group+op layout that every :lang+ field
		/// in this class follows.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BinstringToNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+binstring+tonumber");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BinstringToNumberResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+binstring+tonumber->");
		/// <summary>
		/// Like every pair here, random+nextint and its -&gt; partner are two full literals in two
		/// fields. No name in this class is built from another at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RandomNextInt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+random+nextint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RandomNextIntResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+random+nextint->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SystemGetUserId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+system+getuserid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SystemGetUserIdResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+system+getuserid->");
		/// <summary>
		/// Reading RuntimeExit or its partner only yields an atom for a name; a static field read
		/// does nothing else beyond triggering type initialization the first time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RuntimeExit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+runtime+exit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RuntimeExitResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+runtime+exit->");
		/// <summary>
		/// number+upk and number+pck, declared apart, each have their own name and name-&gt; fields
		/// under the number group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberUpk = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+number+upk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberUpkResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+number+upk->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAscii = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+ascii");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAsciiResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+ascii->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToBinstring = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+number+tobinstring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToBinstringResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+number+tobinstring->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+number+str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberStrResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+number+str->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPck = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+number+pck");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPckResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+number+pck->");
		/// <summary>
		/// string+xor, string+or, string+and and string+not all sit in the string group. Each is a
		/// distinct name with its own -&gt; partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringXor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+xor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringXorResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+xor->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringUpperCase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+upper-case");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringUpperCaseResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+upper-case->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTrim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+trim");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTrimResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+trim->");
		/// <summary>
		/// The bare word string here and :string at StringKeyword differ only by the leading colon.
		/// Picking the wrong field gives the other atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToHex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+tohex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToHexResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+tohex->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToAscii = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+toascii");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringToAsciiResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+toascii->");
		/// <summary>
		/// After the substring pair come the bare names index2, index1 and index, declared in that
		/// order, which has no effect on their values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSubstring = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+substring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSubstringResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+substring->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index2");
		/// <summary>
		/// The + inside each :lang+ name is only a character of that longer string. PlusSymbol
		/// holds the separate two-character name :+, and MinusSymbol holds :-.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
		/// <summary>
		/// use-separator is a bare hyphenated name with no colon, like var and index around it, and
		/// has no -&gt; partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseSeparator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-separator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		/// <summary>
		/// rtrim, rpad, lpad and trim are four separate string operations. Each has its own pair,
		/// and none is derived from another here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringRtrim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+rtrim");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringRtrimResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+rtrim->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringRpad = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+rpad");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringRpadResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+rpad->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPosition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+position");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPositionResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+position->");
		/// <summary>
		/// The colon keywords :boolean, :string, :integer, :double and :object-type are spelled
		/// differently from the r- names at the top; for example, :integer versus
		/// r-integer-expression.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
		/// <summary>
		/// positem and position share a prefix but are separate operation names, each with its own
		/// pair of fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPositem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+positem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPositemResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+positem->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringOr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+or");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringOrResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+or->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringNot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+not");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringNotResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+not->");
		/// <summary>
		/// parametro here and parametros at Parametros differ only by the final s and are two
		/// separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parametro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parametro");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringLpad = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+lpad");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringLpadResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+lpad->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringLengthResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+length->");
		/// <summary>
		/// bbxnextsegment and bbxformat are string-group operations with -&gt; partners. The bare
		/// segment and map-segment near the end are distinct names and not part of these pairs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringBbxNextSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+bbxnextsegment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringBbxNextSegmentResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+bbxnextsegment->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringFormat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+format");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringFormatResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+format->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringFill = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+fill");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringFillResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+fill->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringCvs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+cvs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringCvsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+cvs->");
		/// <summary>
		/// string+concat is a :lang+ operation with a -&gt; partner, while the keyword :concat at
		/// Concat is a different name with no partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringConcat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+concat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringConcatResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+concat->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringBbxFormat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+bbxformat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringBbxFormatResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+bbxformat->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+and");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAndResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+and->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
		/// <summary>
		/// Exp, declared inside the trunc pair, holds the bare name exp. That string differs from
		/// the :lang+math+exp operation name further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathTrunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+trunc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathTruncResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+trunc->");
		/// <summary>
		/// tan, sqrt, sin, sign, round, mod, min, max, log, ln, cos, atan, asin, acos and abs each
		/// have a name field and a name-&gt; field in the math group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathTan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+tan");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathTanResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+tan->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathSqrt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+sqrt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathSqrtResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+sqrt->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathSin = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+sin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathSinResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+sin->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathSign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+sign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathSignResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+sign->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathRound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+round");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathRoundResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+round->");
		/// <summary>
		/// -&gt;string puts the arrow before the word, whereas each field ending in Result has
		/// -&gt; at the end. The two patterns are distinct strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToStringArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Concat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":concat");
		/// <summary>
		/// sql-printl is a bare hyphenated name with no -&gt; partner, separate from
		/// r-sql-expression at RSqlExpression.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SqlPrintl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sql-printl");
		/// <summary>
		/// Holds the atom for the one-letter name y; XSymbol below holds the one for x.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathMod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+mod");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathModResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+mod->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expressions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expressions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathMin = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+min");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathMinResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+min->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathMax = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+max");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathMaxResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+max->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+log");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathLogResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+log->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathLn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+ln");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathLnResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+ln->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathExptResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+expt->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathCos = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+cos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathCosResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+cos->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathAtan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+atan");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathAtanResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+atan->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathAsin = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+asin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathAsinResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+asin->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathAcos = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+acos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathAcosResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+acos->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parametros = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parametros");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathAbs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+abs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathAbsResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+abs->");
		/// <summary>
		/// res-to is a bare hyphenated name. Like the other bare names, it has no -&gt; partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-to");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// From segment down to eval-depth-first, every name is a bare word such as functor, rest
		/// or new-rest, none with a :lang+ prefix or a -&gt; partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		/// <summary>
		/// new-rest and rest are two lookups; the new- prefix makes a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		/// <summary>
		/// Result holds the bare name result, not a -&gt; name, even though the other fields ending
		/// in Result hold the -&gt; form of an operation.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Last initializer in the class. Since initializers run in declaration order, this
		/// getSymbol call is the final one, and type initialization completes only after it
		/// returns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
