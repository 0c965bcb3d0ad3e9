// Slots the rules read from AtomConstants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout4_mtq
{
	partial class AtomConstants
	{
		/// <summary>
		/// Compound slots start null and nothing in this part assigns them. A rule reading one must
		/// test for null or be sure some earlier step has filled it. The fields are public and not
		/// readonly, so any assignment is seen by every reader of the slot.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m12404 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m12424 = null;
		/// <summary>
		/// Each StringAtom is a new object built from its own field name, so m12438 holds the text
		/// "m12438". Renaming the field without changing the literal leaves the atom's text behind.
		/// Any two atoms built from the same text are still two objects.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12438 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m12438");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m12452 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12468 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m12468");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12476 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m12476");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12482 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m12482");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12488 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m12488");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12496 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m12496");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m12504 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12506 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m12506");
		/// <summary>
		/// The z-prefixed atoms follow the same rule as the m-prefixed ones: z112403 carries
		/// "z112403". The m and z groups are told apart only by that exact text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112403 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z112403");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112423 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z112423");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112431 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z112431");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112443 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z112443");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112451 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z112451");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z112469 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z112477 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z112483 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z112489 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z112497 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112499 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z112499");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112503 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z112503");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z112507 = null;
	}
}
