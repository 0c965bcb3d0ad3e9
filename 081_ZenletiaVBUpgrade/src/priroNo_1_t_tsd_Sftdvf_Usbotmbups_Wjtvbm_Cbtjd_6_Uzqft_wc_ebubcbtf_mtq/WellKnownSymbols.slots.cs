// Slots the rules read from WellKnownSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq
{
	partial class WellKnownSymbols
	{
		/// <summary>
		/// Every slot here is a SymbolAtom looked up by its own field name. The literal and the
		/// field name must therefore be edited together: changing the literal changes which symbol
		/// the field holds, while renaming the field alone leaves the old text in the lookup.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93778 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93778");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93782 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93782");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93788 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93788");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93792 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93792");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93800 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93800");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93814 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93814");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93818 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93818");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93822 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93822");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93824 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93824");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93832 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93832");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93834 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93834");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93836 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93836");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93844 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93844");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93850 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93850");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93862 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93862");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93864 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93864");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93866 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93866");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93868 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93868");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93870 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93870");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93908 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93908");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93920 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93920");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93928 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93928");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93940 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93940");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m93948 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m93948");
		/// <summary>
		/// The z slots follow the m slots, each group in ascending numeric order. This order only
		/// aids reading, since no initializer depends on another.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193781 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193781");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193783 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193783");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193787 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193787");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193793 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193793");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193805 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193805");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193817 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193817");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193819 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193819");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193823 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193823");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193827 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193827");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193829 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193829");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193831 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193831");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193839 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193839");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193847 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193847");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193857 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193857");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193859 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193859");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193863 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193863");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193875 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193875");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193895 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193895");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193923 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193923");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193947 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z193947");
	}
}
