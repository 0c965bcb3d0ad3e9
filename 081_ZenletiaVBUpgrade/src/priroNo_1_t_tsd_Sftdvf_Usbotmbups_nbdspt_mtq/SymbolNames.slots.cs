// Slots the rules read from SymbolNames that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbdspt_mtq
{
	partial class SymbolNames
	{
		/// <summary>
		/// Each field is initialized by getSymbol with a string equal to its own name. Rules reach
		/// the slot by the field name, but the symbol comes from the string, so renaming one
		/// without the other makes them disagree.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165972 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165972");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166004 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166004");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166100 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166100");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m225546 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m225546");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m225550 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m225550");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m225556 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m225556");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m225560 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m225560");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m225568 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m225568");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m225584 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m225584");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m225586 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m225586");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m225592 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m225592");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m225600 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m225600");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m225602 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m225602");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m225604 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m225604");
		/// <summary>
		/// The z-prefixed slots follow the same rule as the m-prefixed ones. The fields are public
		/// and not readonly, so any code can reassign one after initialization, and every later
		/// reader then sees the new atom.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165991 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165991");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165997 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165997");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166033 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166033");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1225549 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1225549");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1225551 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1225551");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1225555 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1225555");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1225561 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1225561");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1225573 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1225573");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1225589 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1225589");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1225591 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1225591");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1225595 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1225595");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1225597 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1225597");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1225601 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1225601");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1225603 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1225603");
	}
}
