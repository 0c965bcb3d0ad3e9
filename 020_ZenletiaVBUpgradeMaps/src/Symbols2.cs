/*
 * Holds the symbols that the mapping code refers to, each fetched by name from the runtime symbol
 * table when the class is first initialised. The MouseMove closure reads Kind to find the matched
 * expression, checks heads against ApplyEventDecl and ApplyEventCall, and puts
 * DefaultEventMigrationFunNew, EventMouseUpDownMoveCorrection, DefaultCallEventFun and
 * CallMouseUpDownMoveCorrection into the lists it builds with the function bound to ListSymbol.
 * The fields are public, static and not readonly, so an assignment to one changes it for every
 * reader. Every member is static, so instances carry no state.
 */
namespace Zenletia.VBUpgrade.Maps
{
	namespace GraphControlMappings2
	{
	/// <summary>
	/// Static fields are not written by serialization, so a serialized instance holds no symbol
	/// values.
	/// </summary>
	[System.Serializable]
	public class Symbols2
	{
	/// <summary>
	/// Creating an instance makes no separate copies of the symbols, since every field below is
	/// static.
	/// </summary>
	public Symbols2() { }
	/// <summary>
	/// Third and last element of the list returned for a matched event call, after
	/// DefaultCallEventFun and the event name.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMouseUpDownMoveCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventmouseup&down&move-correction");
	/// <summary>
	/// Sixth and last element of the list returned for a matched event declaration, after the
	/// migration-function symbol and four strings.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventMouseUpDownMoveCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmouseup&down&move-correction");
	/// <summary>
	/// The cursor and annotation entries follow the same split as the mouse pair above: one symbol
	/// for the call form and one for the event form.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallCwGraphCursorChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycall-cwgraph-cursorchange-correction");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventCwGraphCursorChangedCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyevent-cwgraph-cursorchanged-correction");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallCwGraphAnnotationChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycall-cwgraph-annotationchange-correction");
	/// <summary>
	/// First element of the three-element list that RegisterMouseMove returns for an event call.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultCallEventFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
	/// <summary>
	/// Functor that ReadArgumentFrame requires; it is only checked after the declaration functor
	/// has failed to match.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventCwGraphAnnotationChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyevent-cwgraph-annotationchange-correction");
	/// <summary>
	/// First element of the six-element list returned for an event declaration.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultEventMigrationFunNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun-new");
	/// <summary>
	/// Looked up in the environment rather than placed in a list: its binding is applied to the
	/// quoted elements, so rebinding it changes what RegisterMouseMove returns.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
	/// <summary>
	/// Functor that ReadFirstFrame requires; it is tried first, so an expression matching it never
	/// reaches the call check.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
	/// <summary>
	/// Pattern variable bound in apply through MUtils.mmpat and read back in RegisterMouseMove,
	/// where only the head of its value is examined.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Kind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
	/// <summary>
	/// Eleven fields here have names starting with an ampersand: this one, CallType, ParamListType,
	/// IntegerType, AssignType, DotType, BooleanType, StringType, IdType, TypeDotType and TypeType.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x-first");
	/// <summary>
	/// XStepDashed and XStep ask for two name strings that differ only by the hyphen, so they are
	/// two separate symbols.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XStepDashed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x-inc");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XStep = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("xinc");
	/// <summary>
	/// Six fields have names starting with a colon: this one, AssignKeyword, IdKeyword, ValInArray,
	/// DotKeyword and ConstructorKeyword.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-call");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stm");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XData = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x-data");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YData = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y-data");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChartPerRow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bchartperrow");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
	/// <summary>
	/// AssignKeyword and AssignType differ only in their first character, a colon against an
	/// ampersand, so each is fetched as its own symbol.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
	/// <summary>
	/// ResultArrow and Result are separate symbols, since the arrow prefix is part of the name
	/// string.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
	/// <summary>
	/// DotKeyword and DotType follow the same colon and ampersand pairing as the assignment pair.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapColorProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-color-prop");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ESymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddReferencesAndUsing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-national-instruments-references-and-using");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
	/// <summary>
	/// Rest and NewRest, like Segment and MapSegment, are distinct names, so each pair gives two
	/// symbols.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
	/// <summary>
	/// Eval and EvalDepthFirst are fetched under different names and so are separate symbols.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
	/// <summary>
	/// The asterisks are part of the name string, so this symbol is distinct from one fetched under
	/// the same word without them.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
	}
}
