// Slots the rules read from Symbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Closures17
{
	partial class Symbols
	{
		/// <summary>
		/// Each slot is looked up in the symbol table under a string equal to its own field name.
		/// Renaming a field without its string, or the reverse, leaves the slot holding a symbol
		/// whose name differs from the field's, and rules that read the slot get that other symbol.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259666 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259666");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259668 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259668");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259670 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259670");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259674 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259674");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259676 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259676");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259682 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259682");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259684 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259684");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259686 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259686");
		/// <summary>
		/// The slots are public static and not readonly. An assignment anywhere replaces the slot
		/// for every rule that reads it afterwards.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259696 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259696");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259700 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259700");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259702 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259702");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259704 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259704");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259712 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259712");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259722 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259722");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259726 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259726");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259732 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259732");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259752 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259752");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259762 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259762");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259780 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259780");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259792 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259792");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259796 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259796");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259798 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259798");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259802 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259802");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259804 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259804");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259808 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259808");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m259822 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m259822");
		/// <summary>
		/// These initializers run in the order written, before Symbols' static fields are first
		/// used. The language does not fix their order relative to initializers in other parts of
		/// the partial class, so an initializer in another part that reads one of these slots may
		/// see null.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259661 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259661");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259669 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259669");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259673 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259673");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259675 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259675");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259681 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259681");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259683 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259683");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259685 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259685");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259695 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259695");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259699 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259699");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259701 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259701");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259703 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259703");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259707 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259707");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259713 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259713");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259721 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259721");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259725 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259725");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259727 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259727");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259763 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259763");
		/// <summary>
		/// No initializer here reads another field. Each value depends only on its own name string
		/// and the symbol table.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259791 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259791");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259797 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259797");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259803 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259803");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259807 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259807");
		/// <summary>
		/// A slot added here keeps the same form: a SymbolAtom field whose lookup string is exactly
		/// its field name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1259809 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1259809");
	}
}
