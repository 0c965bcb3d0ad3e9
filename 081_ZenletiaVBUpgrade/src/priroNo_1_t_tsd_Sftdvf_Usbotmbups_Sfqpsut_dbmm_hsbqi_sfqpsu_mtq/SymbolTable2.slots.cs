// Slots the rules read from SymbolTable2 that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq
{
	partial class SymbolTable2
	{
		/// <summary>
		/// Each slot gets its atom from the shared SymbolTable.getSymbol under a name equal to the
		/// field name, rather than building one with new as ConstantTable does. Whether two lookups
		/// of the same name return one object is settled inside that lookup, not here, so any rule
		/// that compares these atoms by reference relies on it. The quoted name and the field name
		/// must change together: a mismatch compiles, but the slot then stands for a different
		/// symbol. None of these initializers reads another field, from this class or any other
		/// table. So they give the same result in whatever order the static initializers of the
		/// separate partial files run, and C# does not fix that order across parts. An initializer
		/// added here that read a slot declared in another file could find it still null. The
		/// fields are not readonly, so an assignment anywhere changes the atom for every rule that
		/// reads the slot afterwards.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181482 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181482");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181484 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181484");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181488 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181488");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181494 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181494");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181498 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181498");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181506 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181506");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181512 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181512");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181520 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181520");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181522 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181522");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181548 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181548");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181556 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181556");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181572 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181572");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181580 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181580");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181588 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181588");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181592 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181592");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181608 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181608");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181626 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181626");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181640 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181640");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181668 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181668");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181670 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181670");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181674 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181674");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181684 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181684");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181694 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181694");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181698 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181698");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181708 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181708");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181716 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181716");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181738 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181738");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181742 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181742");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181748 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181748");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181772 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181772");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181804 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181804");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m181822 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m181822");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182102 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182102");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182110 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182110");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182112 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182112");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182118 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182118");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182120 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182120");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182126 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182126");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182128 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182128");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182132 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182132");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182154 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182154");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182160 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182160");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182162 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182162");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182168 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182168");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182176 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182176");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m182178 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m182178");
		/// <summary>
		/// The z1 slots follow the same rule as the m slots above. Every slot in this file takes
		/// its own name and none copies a value from another table, so none of them depends on
		/// another table being initialised first. Names stay in ascending order within each prefix.
		/// Declaring a name that another part of SymbolTable2 already declares is a compile error,
		/// so a duplicate slot shows up at build time instead of shadowing the earlier one.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181487 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181487");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181489 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181489");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181493 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181493");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181499 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181499");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181511 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181511");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181521 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181521");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181533 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181533");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181541 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181541");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181555 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181555");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181563 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181563");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181573 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181573");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181589 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181589");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181595 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181595");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181603 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181603");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181607 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181607");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181609 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181609");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181617 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181617");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181625 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181625");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181669 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181669");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181713 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181713");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181715 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181715");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181735 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181735");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181737 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181737");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181749 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181749");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181781 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181781");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181787 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181787");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181789 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181789");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1181797 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1181797");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182109 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182109");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182111 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182111");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182123 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182123");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182129 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182129");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182157 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182157");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182159 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182159");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182161 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182161");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182173 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182173");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182175 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182175");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182177 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182177");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182181 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182181");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182185 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182185");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182191 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182191");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1182207 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1182207");
	}
}
