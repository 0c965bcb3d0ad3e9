// Slots the rules read from PatternSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
	partial class PatternSymbols
	{
		/// <summary>
		/// Static field initializers in different parts of a partial class run in no set order
		/// relative to each other. None of these may read a field declared in another part of
		/// PatternSymbols, and each one only passes a literal to getSymbol. The global:: path keeps
		/// getSymbol bound to the runtime SymbolTable class even where a member of that name is in
		/// scope, as the SymbolTable field in MigrationSymbols shows can happen.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-functor");
		/// <summary>
		/// This spelling and "call-functor" above are hyphenated, while their C# names are not.
		/// Rules match on the strings, not on the field names.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-segment");
		/// <summary>
		/// From here on, each spelling is its field name copied character for character, with the
		/// leading letters and digits kept. Renaming a field without its string leaves rules
		/// matching the old name. Changing the string alone gives a different symbol.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137750 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137750");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137754 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137754");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137760 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137760");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137764 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137764");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137772 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137772");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137784 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137784");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137788 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137788");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137814 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137814");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137822 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137822");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137824 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137824");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137832 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137832");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137834 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137834");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137890 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137890");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137966 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137966");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m137974 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m137974");
		/// <summary>
		/// None of these fields is readonly. An assignment anywhere in the program replaces the
		/// atom that every later reader of PatternSymbols sees.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137753 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137753");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137755 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137755");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137759 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137759");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137765 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137765");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137777 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137777");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137783 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137783");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137785 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137785");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137799 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137799");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137809 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137809");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137817 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137817");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137819 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137819");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137827 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137827");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137829 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137829");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137833 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137833");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137835 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137835");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137863 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137863");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137899 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137899");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137969 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137969");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1137975 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1137975");
	}
}
