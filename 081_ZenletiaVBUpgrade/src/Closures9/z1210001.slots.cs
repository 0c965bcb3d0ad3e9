// The table the rules here read as z1210001, which no file declares: its slots declared as other tables'
// are (a member another table declares under the same name takes that value; other symbols take
// their own names, Compound caches start null).
namespace Zenletia.VBUpgrade.Closures9
{
	public partial class z1210001
	{
		/// <summary>
		/// Each field asks getSymbol for a name equal to its own identifier. Renaming a field
		/// leaves the symbol text unchanged unless the string is edited too.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m210004 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m210004");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m210008 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m210008");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m210014 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m210014");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m210018 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m210018");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m210026 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m210026");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m210100 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m210100");
		/// <summary>
		/// These initializers run in text order within this file. The fields are public and not
		/// readonly, so any assignment changes what later readers see.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1210007 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1210007");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1210009 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1210009");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1210013 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1210013");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1210019 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1210019");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1210031 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1210031");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1210169 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1210169");
	}
}
