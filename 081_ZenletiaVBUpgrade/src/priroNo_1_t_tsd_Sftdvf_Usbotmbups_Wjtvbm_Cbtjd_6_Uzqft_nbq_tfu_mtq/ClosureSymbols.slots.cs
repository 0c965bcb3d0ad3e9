// Slots the rules read from ClosureSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_nbq_tfu_mtq
{
	partial class ClosureSymbols
	{
		/// <summary>
		/// Each slot is fetched from SymbolTable by its text rather than built with new, so slots
		/// in different tables that pass the same text ask SymbolTable for the same entry.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m110018 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m110018");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m110022 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m110022");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m110028 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m110028");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m110032 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m110032");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m110040 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m110040");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m110060 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m110060");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m110068 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m110068");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m110082 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m110082");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m110086 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m110086");
		/// <summary>
		/// The string literal repeats the field name, so the two must be edited together: renaming
		/// only the field keeps the old text, and hence the old symbol, in place.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1110021 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1110021");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1110023 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1110023");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1110027 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1110027");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1110033 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1110033");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1110045 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1110045");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1110055 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1110055");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1110065 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1110065");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1110071 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1110071");
	}
}
