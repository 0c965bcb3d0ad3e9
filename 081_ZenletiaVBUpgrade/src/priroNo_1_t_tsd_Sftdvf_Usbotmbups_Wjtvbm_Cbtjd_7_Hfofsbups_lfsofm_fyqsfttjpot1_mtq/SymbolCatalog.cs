/*
 * Gathers, as public static fields, the symbol atoms that
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol returns for a fixed list of names, so other
 * code can refer to each symbol through a field instead of repeating its spelling. Each
 * initializer runs once, in declaration order, when the type is initialized, and nothing else in
 * the class reads or changes the fields. Most names take one of a few spellings: a "%" marker, a
 * ":" operator ending in "->", a ":" keyword without the arrow, a plain word, a word ending in
 * "?", or a word between asterisks.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq
{
	/// <summary>
	/// The attribute marks instances as serializable, but every field here is static. Formatters
	/// that honour this attribute write instance fields only, so a serialized SymbolCatalog carries
	/// no symbols. The receiving side gets its atoms from its own static initializers.
	/// </summary>
	[Serializable]
	public class SymbolCatalog
	{
		/// <summary>
		/// The constructor does nothing. An instance holds no state, and every field is reached
		/// through the type name, so no instance is needed to read a symbol.
		/// </summary>
		public SymbolCatalog()
		{
		}
		/// <summary>
		/// Each initializer calls getSymbol once with a literal name and stores the result. The
		/// calls run top to bottom during type initialization, so this lookup comes first. If any
		/// call throws, the runtime raises a TypeInitializationException, and every later access to
		/// any field of this class throws again. One failing name therefore blocks the whole
		/// catalog.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nothing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%is");
		/// <summary>
		/// Names such as ":vb+is-nothing-&gt;" start with a colon, end in "-&gt;" and join their
		/// parts with plus signs; the three vb+is entries and the nine awt+color entries share that
		/// shape. getSymbol receives the string exactly as written. Code that builds or compares
		/// this name as text must use the same spelling, including the plus signs and the arrow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsNothingOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is-nothing->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsNumericOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is-numeric->");
		/// <summary>
		/// The fields are public and not readonly. An assignment anywhere in the program replaces
		/// the atom that every later reader of this field, or of any other field here, sees. The
		/// initializer value holds only until such an assignment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LetterASym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsObjectOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is-object->");
		/// <summary>
		/// Nine color operators follow: gray, black, blue, green, cyan, red, magenta, yellow and
		/// white. Each is ":awt+color+" plus the color word plus "-&gt;", so gray gives
		/// ":awt+color+gray-&gt;". None of the nine has a "%" marker partner in this class, unlike
		/// most arithmetic and comparison operators below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtColorGrayOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+gray->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtColorBlackOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+black->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtColorBlueOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+blue->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtColorGreenOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+green->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtColorCyanOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+cyan->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtColorRedOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+red->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtColorMagentaOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+magenta->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtColorYellowOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+yellow->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtColorWhiteOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":awt+color+white->");
		/// <summary>
		/// NullStringOp (":nullstring-&gt;") and NullOp (":null-&gt;") are two separate names, and
		/// neither has a "%" partner here. CutUnsecureNamespaceSym between them is a plain word
		/// with no prefix or arrow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullStringOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nullstring->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CutUnsecureNamespaceSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cut-unsecure-namespace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":null->");
		/// <summary>
		/// ExprsSym ("exprs"), ExpSym ("exp"), ExpsSym ("exps"), Exp1Sym and Exp2Sym differ by one
		/// or two letters but are separate lookups. Picking the wrong field passes a different name
		/// to getSymbol, and the compiler reports no error.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprsSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exprs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructObjectsSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("construct-objects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlattenSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":list->");
		/// <summary>
		/// FixStringKeyword is a colon name without the trailing arrow, as are ParamKeyword
		/// (":param") and CurlyKeyword (":curly"). ParamKeyword and ParamOp (":param-&gt;") are
		/// therefore two distinct names, though they differ only by "-&gt;".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixStringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":fix-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SizeSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixStringTypeSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fix-string-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		/// <summary>
		/// Names ending in a question mark, "empty-segment?" here and "has-backslash?" further
		/// down, follow the style Lisp dialects use for predicates. The question mark is part of
		/// the string passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignmentsSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assignments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjInitMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%obj-init");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpsSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%curly");
		/// <summary>
		/// From here most constructs come as a pair: a marker of "%" plus a name, and an operator
		/// of ":" plus the same name plus "-&gt;". So "new" yields NewMarker "%new" and NewOp
		/// ":new-&gt;". Pairs are declared side by side, usually marker first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SexprNotNullSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sexpr-not-null");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SexprPotentiallyNullSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sexpr-potentially-null");
		/// <summary>
		/// CoalesceMarker is "%??" and ConditionalMarker below is "%?". They differ only by the
		/// second question mark, as do their operators ":??-&gt;" and ":?-&gt;".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoalesceMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%??");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoalesceOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":??->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SexprFalseSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sexpr-false");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SexprTrueSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sexpr-true");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SexprSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sexpr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConditionalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConditionalOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%concat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":concat->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InfinitMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%infinit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InfinitOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":infinit->");
		/// <summary>
		/// The loop forms come as two pairs, do-until and do-while, with the infinit pair just
		/// before them. CondSym ("cond"), declared between the two pairs, is a plain word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoUntilMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%do-until");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoUntilOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do-until->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoWhileMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%do-while");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoWhileOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do-while->");
		/// <summary>
		/// The four "-simp" pairs put the arithmetic sign before "-simp". For subtraction the sign
		/// is itself a hyphen, so the marker is "%" + "-" + "-simp" = "%--simp". The operator is
		/// ":" + "-" + "-simp" + "-&gt;" = ":--simp-&gt;". The doubled hyphen follows from the
		/// pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivSimpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/-simp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivSimpOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/-simp->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MulSimpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%*-simp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MulSimpOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*-simp->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubSimpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%--simp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubSimpOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":--simp->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSimpMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+-simp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSimpOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+-simp->");
		/// <summary>
		/// The plain arithmetic pairs drop "-simp". For subtraction, ":" + "-" + "-&gt;" gives
		/// ":--&gt;" for SubOp, while SubMarker is just "%-". Division and multiplication give
		/// "%/", ":/-&gt;", "%*" and ":*-&gt;".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MulMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MulOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostRescueExpressionOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":post-rescue-expression->");
		/// <summary>
		/// The numeric literal pairs (dbl, sng, dec, lng, oct and hex) each add "-value" to a
		/// three-letter prefix, giving for example "%dbl-value" and ":dbl-value-&gt;". The hex pair
		/// is split: HexValueMarker is declared before S1Sym and ValueSym, and HexValueOp after
		/// them. This changes only the order of the getSymbol calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dbl-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleValueOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dbl-value->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%sng-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleValueOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":sng-value->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dec-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalValueOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dec-value->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%lng-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongValueOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lng-value->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OctalValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%oct-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OctalValueOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":oct-value->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HexValueMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%hex-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Sym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HexValueOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":hex-value->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIntegerSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-integer");
		/// <summary>
		/// CharMarker, CastMarker and CallMarker have no matching ":...-&gt;" operator in this
		/// class. ParamMarker pairs with ParamOp declared earlier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharCodeValueSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("char-code-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIntLiteralValueSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-int-literal-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasBackslashPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-backslash?");
		/// <summary>
		/// GenerateCSharpFlagSym is written between asterisks, as is DeffIdentationSym at the end.
		/// The asterisks belong to the string passed to getSymbol, so the name without them is a
		/// different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharpFlagSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EscapedCharSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("escaped-char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharValueSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("char-value");
		/// <summary>
		/// CharConstantMarker and ConstantExpressionMarker follow the marker/operator pattern with
		/// hyphenated names, for example "%char-constant" and ":char-constant-&gt;".
		/// CharCodeValueSym, EscapedCharSym and CharValueSym above them are unpaired plain words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharConstantMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char-constant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharConstantOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char-constant->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantExpressionMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%constant-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantExpressionOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constant-expression->");
		/// <summary>
		/// The comparison pairs do not all reuse one spelling. NotEqualMarker is "%!=" but
		/// NotEqualOp is ":&lt;&gt;-&gt;", while greater-or-equal, less-or-equal, greater, less and
		/// equal use the same symbol in both forms, such as "%&gt;=" and ":&gt;=-&gt;". The
		/// not-equal operator therefore cannot be derived from its marker by swapping prefix and
		/// suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%!=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterEqualMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%>=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterEqualOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>=->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessEqualMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%<=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessEqualOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<=->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%<");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParametersSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parameters");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XorMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%xor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XorOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":xor->");
		/// <summary>
		/// OrElseMarker is "%orelse" with no hyphen, while OrElseOp is ":or-else-&gt;" with one.
		/// AndAlsoMarker below keeps the hyphen in both forms, "%and-also" and ":and-also-&gt;".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrElseMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%orelse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrElseOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or-else->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%or");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%and");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAlsoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%and-also");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAlsoOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and-also->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParameterSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%not");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunIdSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("funid");
		/// <summary>
		/// AddressOfMarker has a hyphen, "%address-of", and AddressOfOp has none,
		/// ":addressof-&gt;". This is the reverse of the or-else pair.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddressOfMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%address-of");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddressOfOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":addressof->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2Sym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1Sym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");
		/// <summary>
		/// Among the bitwise pairs only BitShr uses the same word in both forms, "%bitshr" and
		/// ":bitshr-&gt;". Xor, or, and, and not drop the hyphen in the marker but keep it in the
		/// operator, as in "%bitxor" against ":bit-xor-&gt;". Each name must be matched exactly as
		/// written here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitShrMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bitshr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitShrOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bitshr->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitXorMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bitxor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitXorOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-xor->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOrMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bitor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOrOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-or->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitAndMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bitand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitAndOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-and->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitNotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bitnot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitNotOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-not->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2Sym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1Sym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		/// <summary>
		/// ResOp is "res-&gt;", the only arrow name in this class without a leading colon, so it
		/// does not fit the ":" operator pattern. ShrMarker "%&gt;&gt;" and ShrOp ":&gt;&gt;-&gt;"
		/// that follow form a pair separate from BitShr.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShrMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%>>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShrOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":>>->");
		/// <summary>
		/// SegmentSym, MapSegmentSym, SegmentFlattenSym and EmptySegmentPredicate are four separate
		/// names that share the word segment. Choosing among them by field name is the only guard
		/// against passing the wrong one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// DeffIdentationSym is the last initializer, so its getSymbol call runs last during type
		/// initialization. Its name is passed as "*deff-identation*", and it matches only that
		/// exact spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSym = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
