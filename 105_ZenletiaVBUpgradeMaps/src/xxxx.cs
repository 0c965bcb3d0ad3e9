/*
 * Holds a fixed set of symbol atoms in public static fields, each set once by passing a name
 * string to SymbolTable.getSymbol. The class has no instance state and no methods, so other code
 * reads these fields directly by type name, not through an object. The initializers run as part of
 * type initialization, before any of these static fields is first read. No field refers to
 * another, so their order matters only for the order in which getSymbol is called.
 */
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// The attribute allows instances to be serialized, but static fields are not part of an
	/// instance's serialized data, so a serialized xxxx carries none of the atoms below.
	/// </summary>
	[System.Serializable()]
	public class xxxx
	{
		/// <summary>
		/// The constructor is empty and does nothing. Reading the static fields never requires
		/// creating an instance, and creating one does not refresh or re-run the symbol lookups.
		/// </summary>
		public xxxx()
		{
		}
		#region Initialize ATOM Symbols
		/// <summary>
		/// The static initializers run in the order they appear, starting here, so getSymbol is
		/// called in this order. If any call throws, the exception comes out wrapped in a
		/// TypeInitializationException, and every later use of xxxx in the same application domain
		/// fails the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13317 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortedcombo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3300  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("annotatepicture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13283 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cycleonclick");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13267 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translate");
		/// <summary>
		/// Some name strings start with a colon, ampersand or asterisk. These characters belong to
		/// the argument given to getSymbol, so the field is set from the full string as written,
		/// punctuation included.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3260  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13257 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3238  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("presentation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13237 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col");
		/// <summary>
		/// The fields are public, static and not readonly. Any code can assign a different atom to
		/// one of them, and every reader then sees that new value because there is only one copy
		/// per field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3230  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13229 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-horizontal-himetric");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3228  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13227 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("evaltwipstopixels");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13217 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3216  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13215 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-pixel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3212  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-conv");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13207 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		/// <summary>
		/// ":call" here, "&amp;call" further down and "callxoperator" are three separate strings,
		/// each passed to its own getSymbol call. Merging them or swapping their fields would
		/// change the atom seen by whatever code reads those fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3192  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		/// <summary>
		/// A name string may end in a question mark, as here, and it is passed on with that mark.
		/// The field name gives no clue to the string, so search by string, not by field, to find a
		/// given symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13137 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-enum-element?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3136  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13135 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3132  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13125 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3122  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13119 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("grid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3118  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		/// <summary>
		/// "log-was-not-upgraded" and "log-was-not-upgraded-func" on a later line are separate
		/// lookups with separate fields. One name is a prefix of the other, which does not join the
		/// two fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13101 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13071 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+extendeddatagridviewnumberformatconstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3070  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+field-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3052  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3046  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-tdbg-leftreadonly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13045 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		/// <summary>
		/// ":funcall" sits close to ":call" in spelling but is its own argument with its own field,
		/// so the two stay separate.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3028  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13027 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resx");
		/// <summary>
		/// Strings made mostly of operator characters, such as ":cast", ":?", "&amp;=", ":==" and
		/// ":=", go to getSymbol in the same way as word-like names. Nothing here treats them
		/// differently.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12945 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2918  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2910  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		/// <summary>
		/// Single-letter names such as "z", "y", "x" and "e" are looked up like any other name.
		/// Each has its own field, and no two of these fields share a string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12907 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12903 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
		/// <summary>
		/// ":id" here matches "&amp;id" from earlier, and ":dot" on a later line matches
		/// "&amp;dot", except for the leading character. Each of these strings is its own argument
		/// with its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2896  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12895 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2894  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12893 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2892  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12891 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2890  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-current-statement");
		/// <summary>
		/// "&amp;call" is separate from the ":call" field, which holds the result of its own
		/// lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2888  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12885 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2880  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12877 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2874  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12871 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// This field and the one for "log-was-not-upgraded" are independent. Reassigning one has
		/// no effect on the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2860  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2854  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12853 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2844  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2842  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2840  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12839 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2838  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12837 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12833 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2832  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12827 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2820  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12819 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		/// <summary>
		/// "map-segment" and the earlier "segment" are separate strings. "new-rest" just below and
		/// the earlier "rest" are another such pair, so each of the four has its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12815 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2814  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2810  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// "eval" and "eval-depth-first" two lines below are looked up separately, and so are
		/// "expr" and "expression" further up.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12809 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2808  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12805 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer and so the last getSymbol call of type initialization. Its
		/// string is passed exactly as written, and a new symbol field added after it would be
		/// looked up after this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2804  = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
		#endregion
	}
}
