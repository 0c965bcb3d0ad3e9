// Slots the rules read from ConstantTable that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq
{
	partial class ConstantTable
	{
		/// <summary>
		/// Each slot builds its own StringAtom with new, so every field holds a separate instance,
		/// made once when ConstantTable's static fields are initialised. The text passed in must
		/// stay equal to the field name. Renaming only one side still compiles, but the rules then
		/// get a different string from the slot.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m181534 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m181534");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m181630 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m181630");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m181714 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m181714");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m181722 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m181722");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m181724 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m181724");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m181726 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m181726");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m181728 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m181728");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m181778 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m181778");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m181818 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m181818");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m181948 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m181948");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m181956 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m181956");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m182124 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m182124");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m182180 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m182180");
		/// <summary>
		/// The z1 slots follow the same rule as the m slots above. Names stay in ascending order
		/// within each prefix. Declaring a name that another part of ConstantTable already declares
		/// fails to compile, so a clash shows up at build time rather than as one value silently
		/// replacing another.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181483 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1181483");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181621 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1181621");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181717 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1181717");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181721 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1181721");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181723 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1181723");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181725 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1181725");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181727 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1181727");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1181855 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1181855");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1182125 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1182125");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1182127 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1182127");
	}
}
