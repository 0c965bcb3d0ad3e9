/*
 * Holds a fixed set of parser symbol atoms, each fetched once by name through
 * SymbolTable.getSymbol and kept in a public static field. The class has no methods, and every
 * member is one of these fields. Other code can read a field instead of repeating the lookup with
 * a literal string. Initializers run in the order they are written, during type initialization and
 * before the first read of any field. The fields depend on nothing but the symbol table they are
 * fetched from.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Dpoofdujpo_drarovel
{
#pragma warning disable
	using System;
	
	
	/// <summary>
	/// Serialization applies only to instances. Every member here is static, so a serialized
	/// instance carries none of these atoms.
	/// </summary>
	[Serializable]
	public class ParserSymbols
	{
		/// <summary>
		/// If any getSymbol call in these initializers throws, the runtime raises a
		/// TypeInitializationException. Every later access to any field of this class then fails
		/// the same way, not just access to the field whose lookup failed.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStatsEmbedded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats-embedded");
		/// <summary>
		/// The fields are not readonly. An assignment from any code replaces the atom that every
		/// later reader of that field receives.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-options");
		/// <summary>
		/// The leading colon is part of the string passed to the lookup. The bare word without the
		/// colon would be a different argument.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		/// <summary>
		/// The ampersand prefix is part of the looked-up text. That prefix is shared by
		/// StringOption, TypeOption and the other fields that end in Option.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
		/// <summary>
		/// The field name differs from its text. The lookup receives "equal?" with the question
		/// mark, never the field name.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqualPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		/// <summary>
		/// The surrounding asterisks are part of the string passed to getSymbol.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		/// <summary>
		/// This lookup is separate from AddPreStatsEmbedded above. The two pass different strings,
		/// and each field holds whatever its own call returned.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCommand = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-command");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheRecordsAffected = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-records-affected");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpVariableDatasetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-variable-dataset-name");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpVariableAdapterName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-variable-adapter-name");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpVariableCommandName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-variable-command-name");
		/// <summary>
		/// LogWasNotUpgradedFunc further down uses a longer string. Code that needs one of the two
		/// must read the matching field.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		/// <summary>
		/// The text here is the two characters "&amp;=". It begins with the same ampersand as the
		/// option names, although the field name does not end in Option.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		/// <summary>
		/// The string is a single letter. The Marker suffix exists only in the C# name, and the
		/// lookup never sees it.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		/// <summary>
		/// ":funcall" and ":call" (CallKeyword) are separate strings and give separate fields.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-method");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStringRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-string-res");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmPmeUpgradedDiffnameNewBehavior = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-pme-upgraded-diffname-new-behavior");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flags = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags");
		/// <summary>
		/// TheParams passes "the-params", while Params below passes "params". Keep the two apart
		/// when editing.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-params");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-expression");
		/// <summary>
		/// The colon form here and the ampersand form in CallOption are two distinct arguments to
		/// getSymbol.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		/// <summary>
		/// The field holds the atom fetched for the one-character text "&gt;". The field name is
		/// only the C# identifier.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// The text "-&gt;res" includes the hyphen and angle bracket exactly as written.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		/// <summary>
		/// DotOption passes "&amp;dot" instead of ":dot". The prefix character decides which string
		/// each field is fetched with.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		/// <summary>
		/// The looked-up string is ":=", a colon followed by an equals sign.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmVerifyConnectionString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-verify-connection-string");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		/// <summary>
		/// This is the ampersand counterpart of CallKeyword's string. The two fields are
		/// initialized by separate calls.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		/// <summary>
		/// BMarker is declared before AMarker. Initializers follow this textual order, so getSymbol
		/// is called for "b" before "a".
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeOption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		/// <summary>
		/// The string "epair" is one lowercase word, while the field name splits it as EPair.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// Unlike most strings here, "callxoperator" has no hyphens. The lookup receives it exactly
		/// as spelled.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		/// <summary>
		/// Rest and NewRest pass "rest" and "new-rest", two different arguments.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// Eval and EvalDepthFirst are fetched by separate calls with different strings.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Initialized last, in textual order. The string keeps the spelling "identation". Renaming
		/// the field leaves the looked-up text unchanged, and changing the text changes the
		/// argument passed to getSymbol.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
