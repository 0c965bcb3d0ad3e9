// The table the rules here read as SerializableMarker, which no file declares: its slots declared as other tables'
// are (a member another table declares under the same name takes that value; other symbols take
// their own names, Compound caches start null).
public partial class SerializableMarker
{
	/// <summary>
	/// Every slot is public, static and writable, so one assignment changes what every reader of
	/// SerializableMarker sees, on any thread. The global:: prefix makes each type name resolve
	/// from the root namespace, whatever other names are in scope.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AltLogSuffixSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alt-log-suffix-symbol");
	/// <summary>
	/// Nothing in this file assigns the List slots. Code that reads one must handle null until a
	/// Compound has been stored in it.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FirstTailList = null;
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstTailSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-tail-symbol");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FourthTailList = null;
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FourthTailSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fourth-tail-symbol");
	/// <summary>
	/// The text "log-suffix-symbol" is a different string from "alt-log-suffix-symbol" above, so
	/// the two fields look up two separate names.
	/// </summary>
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogSuffixSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-suffix-symbol");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SecondTailList = null;
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondTailSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second-tail-symbol");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SlotAList = null;
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SlotASymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("slot-a-symbol");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SlotBList = null;
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SlotBSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("slot-b-symbol");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SlotCList = null;
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SlotCSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("slot-c-symbol");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SlotDList = null;
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SlotDSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("slot-d-symbol");
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ThirdTailList = null;
	public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThirdTailSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("third-tail-symbol");
}
