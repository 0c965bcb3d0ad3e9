// Slots the rules read from AdoConstantTable that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ef_njtd_gvodujpot_mtq
{
	partial class AdoConstantTable
	{
		/// <summary>
		/// Each atom's text is its field's own name, so renaming a field without changing its
		/// string leaves the two out of step. No initializer here reads another field. That keeps
		/// every value independent of the unspecified order in which the static initializers of
		/// separate partial declarations run.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m147864 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m147864");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m147874 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m147874");
		/// <summary>
		/// Compound slots are writable and hold nothing until a rule assigns one. A reader that
		/// runs before that assignment sees null, not an empty compound.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m147882 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m147884 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m147884");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m147892 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m147892");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m147900 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m147902 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m147902");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m147916 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m147916");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m147924 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m147924");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m147932 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m147932");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m147946 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m147946");
		/// <summary>
		/// These five Compound slots are independent fields, so filling one leaves the others null.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m147954 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m147962 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m147970 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m147978 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m147986 = null;
		/// <summary>
		/// The z1 slots follow the same rules as the m slots above. Prefix and number stay exactly
		/// as written because the rules read these slots by name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147863 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1147863");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147873 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147875 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1147875");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147883 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1147883");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147891 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147893 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1147893");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147901 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1147901");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147909 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147923 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147931 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147939 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147947 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1147947");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147955 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1147955");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147963 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1147963");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147971 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1147971");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147979 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1147979");
	}
}
