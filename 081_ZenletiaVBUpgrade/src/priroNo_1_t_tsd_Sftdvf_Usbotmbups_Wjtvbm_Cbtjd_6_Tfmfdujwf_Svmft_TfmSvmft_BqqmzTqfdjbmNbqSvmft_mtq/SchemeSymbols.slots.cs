// Slots the rules read from SchemeSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq
{
	partial class SchemeSymbols
	{
		/// <summary>
		/// Each slot holds the SymbolAtom that getSymbol returns for a string equal to the field's
		/// own name, as the header rule requires. A rule that reads m193672 therefore gets the
		/// symbol named m193672. Changing the field name or the literal without the other makes
		/// that rule see a different symbol.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193672 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193672");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193684 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193684");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193702 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193702");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193712 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193712");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193714 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193714");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193716 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193716");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193720 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193720");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193738 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193738");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193744 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193744");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193766 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193766");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193772 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193772");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193780 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193780");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193782 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193782");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193784 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193784");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193794 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193794");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193808 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193808");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193810 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193810");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193814 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193814");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193816 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193816");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193818 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193818");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193822 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193822");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193824 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193824");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193828 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193828");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193832 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193832");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193876 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193876");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193886 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193886");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193922 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193922");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193924 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193924");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193928 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193928");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193932 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193932");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193934 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193934");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193942 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193942");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m193982 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m193982");
		/// <summary>
		/// The z1 entries follow the m entries, and each group runs in ascending numeric order.
		/// Keeping new slots in that order makes a repeated name easy to spot. A name that another
		/// part of SchemeSymbols already declares will not compile here, so a slot belongs in this
		/// list only while no other part declares it.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193679 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193679");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193701 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193701");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193703 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193703");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193707 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193707");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193711 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193711");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193713 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193713");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193715 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193715");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193717 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193717");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193741 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193741");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193765 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193765");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193767 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193767");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193779 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193779");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193781 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193781");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193783 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193783");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193785 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193785");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193809 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193809");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193811 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193811");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193813 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193813");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193815 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193815");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193817 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193817");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193825 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193825");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193831 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193831");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193851 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193851");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193919 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193919");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193923 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193923");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193925 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193925");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193929 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193929");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193933 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193933");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193965 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193965");
		/// <summary>
		/// The fields are public, static and not readonly, so any code can replace a slot, and
		/// every rule reading it sees the replacement from then on. A slot can be removed only once
		/// nothing names it; a removed field that is still referenced fails the build rather than
		/// the run.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1193981 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1193981");
	}
}
