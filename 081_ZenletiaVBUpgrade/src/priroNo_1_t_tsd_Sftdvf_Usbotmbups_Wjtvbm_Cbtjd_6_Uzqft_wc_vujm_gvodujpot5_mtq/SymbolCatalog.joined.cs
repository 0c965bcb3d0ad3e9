// Members the rules read from SymbolCatalog that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	partial class SymbolCatalog
	{
		/// <summary>
		/// Static field initializers in this file run in textual order. C# defines no order between
		/// the partial files of one class, so no field here may read a field that is initialized in
		/// another part.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActionFunction = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("action-function");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Argument = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argument");
		/// <summary>
		/// Several fields here look up the same name: ArgumentSymbol and Operand ("x"), Prefix and
		/// PrefixSymbol, Rest and RestSymbol, SegmentName and SegmentSymbol. Changing the string in
		/// one field of a pair makes it a different name from its partner, so change both together.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arguments");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignTarget = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=->");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Choice = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("choice");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Collection = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collection");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConcatSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%concat");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Condition = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("condition");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContextSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpectedType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expected-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Form = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");
		/// <summary>
		/// FormSymbol differs from Form only by the leading colon, so the two are looked up as
		/// separate names and cannot stand in for each other.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":form");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmpty = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty?");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item-value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KindSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Last = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModuleVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-var");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Operand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prefix = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrefixSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefix");
		/// <summary>
		/// QuoteSymbol is not a symbol lookup. It is a new IntegerAtom holding 0, so it is its own
		/// instance, and a reference comparison against any other integer atom built elsewhere is
		/// false.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom QuoteSymbol = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Resolved = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resolved");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RuleExpression = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-expression");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<functor>");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypedAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typed-atom");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		/// <summary>
		/// ValueVariable holds the symbol looked up as eval-depth-first. When tracing its uses, go
		/// by that string rather than by the field name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
	}
}
