// Slots the rules read from Keywords that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_fyq_svmft_mtq
{
	partial class Keywords
	{
		/// <summary>
		/// The text "Primary" is not this field's own name. Another table declares a member named
		/// PrimaryKeyword, and this slot takes that member's value, so the two have to change
		/// together or they stop matching.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrimaryKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Primary");
		/// <summary>
		/// This follows the same rule as PrimaryKeyword: "Secondary" is the value of the member of
		/// this name in the other table, not a name derived from the field.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondaryKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Secondary");
		/// <summary>
		/// From here on, each atom's text is its own field name. A field renamed without its string
		/// keeps the old text, so rename both at once.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m33672 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m33672");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m33758 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m33758");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m33766 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m33766");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m33796 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m33796");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m33950 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m33950");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m33962 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m33962");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m34040 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m34040");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m34042 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m34042");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m34044 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m34044");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m34046 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m34046");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m34072 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m34072");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m34074 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m34074");
		/// <summary>
		/// This Compound cache starts null and its declaration never fills it. Every reader must
		/// cope with null until some code assigns the slot.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z133759 = null;
		/// <summary>
		/// Every slot is public, static and writable, so a reassignment is seen by all later
		/// readers. C# leaves the order of these initializers unspecified relative to initializers
		/// in other parts of Keywords.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z133769 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z133769");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z133797 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z133855 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z133855");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z134039 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z134039");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z134041 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z134041");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z134043 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z134043");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z134045 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z134045");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z134047 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z134047");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z134063 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z134063");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z134073 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z134073");
	}
}
