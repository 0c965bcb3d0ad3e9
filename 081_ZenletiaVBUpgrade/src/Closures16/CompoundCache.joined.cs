// Members the rules read from CompoundCache that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.Closures16
{
	partial class CompoundCache
	{
		/// <summary>
		/// Each string atom here is built with new once, when the type initializes. Every rule that
		/// reads ColumnAtom or RowAtom shares that one instance.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsType = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
		/// <summary>
		/// The leading ':' and '%' belong to the symbol names. Dropping them yields the different
		/// symbols "id" and "import".
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImportSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%import");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkerSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m");
		/// <summary>
		/// OneAtom is a single IntegerAtom holding 1, shared by all readers of the field.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sender");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
	}
}
