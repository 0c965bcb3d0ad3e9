/*
 * Gathers, as public static fields, 172 SymbolAtom values, each fetched from Kablok's SymbolTable
 * by its textual name when the type initializes. Other code reads a field such as
 * ParserSymbols.Add instead of calling getSymbol(":+") wherever it needs the symbol, so each
 * spelling is written in one place. No field is derived from another, yet the strings fall into
 * families: a keyword like ":or" beside an Arrow twin ":or->", comparison operators with both "->"
 * and "=>" suffixes, "+"-joined paths, and bare "r-" names. A new field has to copy its family's
 * spelling by hand, since nothing here checks it.
 */
using System; 

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
	/// <summary>
	/// With no static constructor, the runtime may run the field initializers at any point up to
	/// the first read of a static field, in the textual order below. If any getSymbol call throws,
	/// that read and every later one fails with TypeInitializationException. Static fields are not
	/// serialized, and the empty constructor sets nothing, so an instance, serialized or not,
	/// carries no data.
	/// </summary>
	[Serializable] public class ParserSymbols { public ParserSymbols () {}
	 /// <summary>
	 /// SqlItemExpression sits apart from the other "r-" names further down, such as RExpression
	 /// and RSqlExpression. Its position only changes when its initializer runs relative to the
	 /// others, not how callers reach it.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SqlItemExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-sql-item-expression"); 
	 /// <summary>
	 /// The nine color entries come in pairs: a base name spelled ":awt+color+" plus a color word,
	 /// and an Arrow twin that appends "-&gt;". For example, ":awt+color+gray" pairs with
	 /// ":awt+color+gray-&gt;". The whole "+"-joined string goes to getSymbol as one name, so a
	 /// typo in any segment changes the name passed in.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorGray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+gray"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorGrayArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+gray->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorBlack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+black"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorBlackArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+black->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorBlue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+blue"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorBlueArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+blue->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorGreen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+green"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorGreenArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+green->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorCyan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+cyan"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorCyanArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+cyan->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorRed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+red"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorRedArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+red->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorMagenta = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+magenta"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorMagentaArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+magenta->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorYellow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+yellow"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorYellowArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+yellow->"); 
	 /// <summary>
	 /// White closes the color run. Each of the nine colors has both a base and a "-&gt;" twin, so
	 /// a new color needs two fields to keep that pairing.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorWhite = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+white"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorWhiteArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+white->"); 
	 /// <summary>
	 /// Three "+"-joined segments, like the color names but under a different prefix. The Arrow
	 /// twin below appends "-&gt;" in the same way.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomAttribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":i4gl+frm+custom-att"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CustomAttributeArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":i4gl+frm+custom-att->"); 
	 /// <summary>
	 /// Bare, with no leading colon. "att" and ":i4gl+frm+custom-att" are different strings, so
	 /// Attribute and CustomAttribute cannot stand in for each other even though the longer name
	 /// ends in "att".
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("att"); 
	 /// <summary>
	 /// ":nullstring" and ":null" (two lines down) are separate names, each with its own "-&gt;"
	 /// twin. Picking NullString where Null is meant passes a different symbol.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nullstring"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullStringArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nullstring->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Null = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":null"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":null->"); 
	 /// <summary>
	 /// Keyword and Arrow pair, built the same way as the colors: ":list" plus "-&gt;" gives
	 /// ":list-&gt;".
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom List = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":list"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":list->"); 
	 /// <summary>
	 /// "exprs", "exps", "exp" and "expr" are four bare names that differ by one or two letters and
	 /// sit on separate lines (Exps and Exp just below, Expr much later). Check the exact string
	 /// before choosing one of these fields.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exprs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exprs"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assignments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assignments"); 
	 /// <summary>
	 /// Param is colon-prefixed and singular, while Params is bare and plural. These two are also
	 /// distinct from the later Parametro and Parametros.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params"); 
	 /// <summary>
	 /// Another keyword/Arrow pair: ":new" and ":new-&gt;".
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom New = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object-type"); 
	 /// <summary>
	 /// Curly and CurlyKeyword share the word "curly" and differ only in the leading colon that
	 /// CurlyKeyword's string carries.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Curly = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("curly"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exps"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp"); 
	 /// <summary>
	 /// RType's "r-type" follows the bare "r-" style of the r-*-expression names below, not the
	 /// colon-prefixed keyword style.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-type"); 
	 /// <summary>
	 /// ":??" is distinct from Question's ":?" and from UnknownType's ":unknown-type". The Arrow
	 /// twins append "-&gt;", giving ":??-&gt;" and ":?-&gt;".
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Unknown = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":??"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnknownArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":??->"); 
	 /// <summary>
	 /// Bare hyphenated names with no colon. The "sexpr-" prefix is shared with SexprFalse,
	 /// SexprTrue and the plain "sexpr" below, and each is a separate symbol.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SexprNotNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sexpr-not-null"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SexprPotentiallyNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sexpr-potentially-null"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Question = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QuestionArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?->"); 
	 /// <summary>
	 /// Read as ParserSymbols.GetType, this name resolves to the field holding "get-type", not to
	 /// object.GetType.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SexprFalse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sexpr-false"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SexprTrue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sexpr-true"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sexpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sexpr"); 
	 /// <summary>
	 /// Keyword/Arrow pair: ":funcall" and ":funcall-&gt;".
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Funcall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnknownType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":unknown-type"); 
	 /// <summary>
	 /// Bare hyphenated name, in the same style as "get-type" and "get-maximum-type".
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInsideCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inside-call"); 
	 /// <summary>
	 /// ":id" carries a colon and "name" on the next line does not. The two are unrelated strings
	 /// despite their similar role in the field names.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name"); 
	 /// <summary>
	 /// ConcatArrow is declared before its base Concat further down. Each initializer is
	 /// independent, so the gap only affects initialization order.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":concat->"); 
	 /// <summary>
	 /// With "using System;" in effect, the simple name String inside this class refers to this
	 /// field, not System.String. The same holds for Boolean further down, so code added to the
	 /// class must write the types as string, bool or fully qualified names.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom String = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string"); 
	 /// <summary>
	 /// The "-simp" family appends "-simp" to an operator symbol, then "-&gt;" for the Arrow twin.
	 /// Subtraction therefore reads ":-" + "-simp" = ":--simp" and ":--simp-&gt;", with two hyphens
	 /// in a row by construction.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideSimp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/-simp"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideSimpArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/-simp->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplySimp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*-simp"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplySimpArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*-simp->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubtractSimp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":--simp"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubtractSimpArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":--simp->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSimp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+-simp"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSimpArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+-simp->"); 
	 /// <summary>
	 /// Arrow twins of the plain arithmetic keywords: operator plus "-&gt;". ":/" becomes
	 /// ":/-&gt;", and ":-" becomes ":--&gt;". AddArrow (":+-&gt;") sits a few lines down, after
	 /// SegmentLength and Assign.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplyArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubtractArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length"); 
	 /// <summary>
	 /// A single bare "=" with no colon, distinct from Equality's ":==" and from the ":==-&gt;" and
	 /// ":===&gt;" forms.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("="); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMaximumType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-maximum-type"); 
	 /// <summary>
	 /// Keyword/Arrow pair: ":post-rescue-expression" and ":post-rescue-expression-&gt;".
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostRescueExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":post-rescue-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostRescueExpressionArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":post-rescue-expression->"); 
	 /// <summary>
	 /// Each comparison gets two derived names, operator + "-&gt;" (Arrow) and operator + "=&gt;"
	 /// (Branch). ":&lt;&gt;" gives ":&lt;&gt;-&gt;" and ":&lt;&gt;=&gt;", and ":&gt;=" gives
	 /// ":&gt;=-&gt;" and ":&gt;==&gt;".
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualBranch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>=>"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqualArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>=->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqualBranch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>==>"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqualArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<=->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqualBranch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<==>"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>->"); 
	 /// <summary>
	 /// ":&gt;=&gt;" is ":&gt;" + "=&gt;", the Branch form of Greater, not of GreaterOrEqual, whose
	 /// Branch is ":&gt;==&gt;" two entries up.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterBranch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>=>"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<->"); 
	 /// <summary>
	 /// ":&lt;=&gt;" is ":&lt;" + "=&gt;", the Branch form of Less. It is easy to confuse with
	 /// LessOrEqual's ":&lt;=" or its Branch ":&lt;==&gt;".
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessBranch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<=>"); 
	 /// <summary>
	 /// EqualArrow is Equality's ":==" plus "-&gt;". EqualBranch, two lines down, is ":==" +
	 /// "=&gt;" = ":===&gt;", with DatabaseEnvironment declared between them.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==->"); 
	 /// <summary>
	 /// The surrounding asterisks are part of the name passed to getSymbol, as in DeffIdentation at
	 /// the end of the class.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DatabaseEnvironment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*database-environment*"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualBranch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":===>"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y"); 
	 /// <summary>
	 /// ":or-else" and ":and-also" are separate symbols from ":or" and ":and", and each has its own
	 /// "-&gt;" twin. OrArrow and AndArrow cover the plain forms.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrElse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or-else"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrElseArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or-else->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAlso = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and-also"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAlsoArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and-also->"); 
	 /// <summary>
	 /// The Arrow twin of Not is declared here, while the base ":not" appears much later among the
	 /// other plain operators.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Boolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean"); 
	 /// <summary>
	 /// Four "bit-" keywords (xor, or, and, and not a few lines down), each paired with a "-&gt;"
	 /// twin in the same pattern.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitXor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-xor"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitXorArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-xor->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-or"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOrArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-or->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitAnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-and"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitAndArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-and->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseSeparator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-separator"); 
	 /// <summary>
	 /// Parametros and Parametro are bare names spelled as they stand. They differ from Params
	 /// ("params") and Param (":param").
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parametros = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parametros"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitNot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-not"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitNotArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-not->"); 
	 /// <summary>
	 /// ToStringArrow's string puts "-&gt;" first and has no colon. Every other Arrow field here
	 /// ends its string with "-&gt;", so this pattern cannot be used to derive its name.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToStringArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->string"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Concat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":concat"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parametro = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parametro"); 
	 /// <summary>
	 /// Shift keyword ":&gt;&gt;" and its twin ":&gt;&gt;-&gt;". The twin is ":&gt;&gt;" + "-&gt;",
	 /// not a comparison Branch.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftRight = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>>"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShiftRightArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>>->"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-to"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SqlPrintl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sql-printl"); 
	 /// <summary>
	 /// ":integer" is colon-prefixed, unlike the bare "r-integer-expression" further down.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Integer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-type"); 
	 /// <summary>
	 /// P2 is declared before P1. Textual order only sets the order in which their getSymbol calls
	 /// run.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2"); 
	 /// <summary>
	 /// Start of the typed "r-" family: "r-expression" plus "r-" + type + "-expression" for
	 /// interval, datetime, decimal, time, date, double, smallint and integer. "r-datetime-math"
	 /// breaks the "-expression" ending.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIntervalExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-interval-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RDatetimeExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-datetime-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RDecimalExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-decimal-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RTimeExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-time-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RDateExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-date-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RDoubleExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-double-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RSmallintExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-smallint-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIntegerExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-integer-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RDatetimeMath = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-datetime-math"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SqlReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sql-reference"); 
	 /// <summary>
	 /// "+"-joined three-segment names under ":lang", built like the color entries but with no
	 /// "-&gt;" twins.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSubstring = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+substring"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+string+length"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MathRound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lang+math+round"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s"); 
	 /// <summary>
	 /// Plain comparison keywords, the bases from which the Arrow and Branch names above are built
	 /// by appending "-&gt;" or "=&gt;".
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOrEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>="); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Greater = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<="); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Less = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>"); 
	 /// <summary>
	 /// Equality is the double ":==". The single "=" belongs to Assign.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Equality = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=="); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Not = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Or = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom And = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and"); 
	 /// <summary>
	 /// Plain arithmetic keywords. Their "-&gt;" twins and "-simp" variants are declared earlier in
	 /// the class.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Multiply = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Divide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Subtract = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Add = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constant-expression"); 
	 /// <summary>
	 /// The trailing "?" is part of each name. "boolean?" and "boolean-type?" are distinct from
	 /// each other and from Boolean's ":boolean".
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("boolean?"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTypeQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("boolean-type?"); 
	 /// <summary>
	 /// The "r-" family continues with identifier, literal, and the linq, sql, object, string,
	 /// arithmetic and logic "-expression" names.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-identifier"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RLiteral = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-literal"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RLinqExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-linq-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RSqlExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-sql-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RObjectExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-object-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStringExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RArithmeticExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-arithmetic-expression"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RLogicExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-logic-expression"); 
	 /// <summary>
	 /// "segment" is separate from "segment-length" (SegmentLength) and from "map-segment" a few
	 /// lines down.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment"); 
	 /// <summary>
	 /// All lowercase with no hyphens, unlike the hyphenated bare names around it.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x"); 
	 /// <summary>
	 /// "eval" and "eval-depth-first" are separate symbols, with "result" declared between them.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result"); 
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first"); 
	 /// <summary>
	 /// Last initializer in the class, so its getSymbol call runs after all the others. Its
	 /// asterisks and spelling are part of the name as passed.
	 /// </summary>
	 public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*"); 
	 } 
}
