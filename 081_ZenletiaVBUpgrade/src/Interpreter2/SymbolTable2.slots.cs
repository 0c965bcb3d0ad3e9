// Slots the rules read from SymbolTable2 that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Interpreter2
{
	partial class SymbolTable2
	{
		/// <summary>
		/// The fields are sorted as strings, not as numbers, which is why "m1056" comes before
		/// "m406": its second character, '1', sorts ahead of '4'. Keep that ordering when adding a
		/// field so that duplicates stay easy to spot.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1056 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m1056");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m406 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m406");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m412 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m412");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m422 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m422");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m606 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m606");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m648 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m648");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m652 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m652");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m654 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m654");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m674 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m674");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m676 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m676");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m678 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m678");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m682 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m682");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m696 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m696");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m706 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m706");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m714 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m714");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m718 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m718");
		/// <summary>
		/// The z fields follow the same rule as the m fields: name and symbol text match, and
		/// sorting is by string. For example, "z1407" sorts before "z1467".
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1407 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1407");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1467 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1467");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1649 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1649");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1653 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1653");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1675 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1675");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1679 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1679");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1681 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1681");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1683 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1683");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1693 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1693");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1695 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1695");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1697 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1697");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1703 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1703");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1705 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1705");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1707 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1707");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1711 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1711");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1715 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1715");
	}
}
