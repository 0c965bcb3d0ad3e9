// Slots the rules read from SymbolDefinitions that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ef_njtd_gvodujpot_mtq
{
	partial class SymbolDefinitions
	{
		/// <summary>
		/// Symbols come from SymbolTable.getSymbol rather than a constructor, so the symbol table
		/// decides which instance each slot holds. These calls run when SymbolDefinitions is first
		/// initialized. An exception from any of them fails that initialization, and every later
		/// access to the class then throws TypeInitializationException.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m147830 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m147830");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m147832 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m147832");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m147836 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m147836");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m147842 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m147842");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m147854 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m147854");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m147862 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m147862");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m147872 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m147872");
		/// <summary>
		/// The z1 symbols are looked up by their own names just as the m symbols are, so changing a
		/// string changes which symbol the slot holds.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1147827 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1147827");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1147831 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1147831");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1147837 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1147837");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1147841 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1147841");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1147849 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1147849");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1147867 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1147867");
	}
}
