// Slots the rules read from CachedLists that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq
{
	partial class CachedLists
	{
		/// <summary>
		/// These fields are static and not readonly, so a rule can build one of these Compound
		/// values once and store it here for later reads. Until then a read gets null, so each
		/// reader has to build the value itself or cope with null. No initializer in this file
		/// reads another field, so C#'s unspecified initialization order across partial-class files
		/// cannot change any value here.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FirstArguments = null;
		/// <summary>
		/// Each StringAtom is created once, during the class's static initialization, and its text
		/// matches the field name: FirstConstant holds "FirstConstant". If the field is renamed
		/// without changing the string, the name and the text no longer match.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstConstant = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstConstant");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FourthArguments = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FourthConstant = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FourthConstant");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SecondArguments = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondConstant = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondConstant");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ThirdArguments = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThirdConstant = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThirdConstant");
		/// <summary>
		/// Numbered slots keep their names exactly as written. A null Compound and a StringAtom
		/// with a nearby number share nothing: each has its own initializer, and neither reads the
		/// other.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m222384 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m222404 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m222418 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m222418");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m222434 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m222450 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m222450");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m222540 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m222540");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m222556 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m222572 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m222572");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m222648 = null;
		/// <summary>
		/// As with m222418, the text is the field name unchanged: z1222383 holds "z1222383".
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1222383 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1222383");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1222403 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1222403");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1222419 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1222433 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1222433");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1222451 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1222541 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1222555 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1222555");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1222573 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1222647 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1222647");
	}
}
