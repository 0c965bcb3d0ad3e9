// Slots the rules read from ReservedAtoms that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
	partial class ReservedAtoms
	{
		/// <summary>
		/// Unlike the numbered slots, these named atoms carry text that differs from the field
		/// name, such as BlankAtom holding "Blank". Under the header's rule, that text matches the
		/// same-named member of another table, so changing it here splits the two apart.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlankAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Blank");
		/// <summary>
		/// BlankAtomList, FallbackTypeAtomList and UnknownNameList start null and are not built
		/// from BlankAtom or FallbackTypeAtom here. Filling them is left to whichever rule assigns
		/// them.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BlankAtomList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultTypeAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FallbackTypeAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FallbackType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FallbackTypeAtomList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UnknownNameList = null;
		/// <summary>
		/// UnmatchedExpression is the one named atom without an Atom suffix. Use the name as it
		/// stands, since the rules read the slot by that name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnmatchedExpression = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnmatchedExpression");
		/// <summary>
		/// From here on each atom's text is its own field name, so renaming a field without its
		/// string leaves the two out of step.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m143766 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m143766");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m143854 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m143854");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m143884 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m143884");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m143976 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m143976");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m143992 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m143992");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144030 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m144030");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144086 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m144086");
		/// <summary>
		/// Every field in this class is public, static and writable. Assigning any of them,
		/// including these null Compound slots, changes what every later reader sees.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m144140 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m144158 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m144160 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m144162 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m144164 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144166 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m144166");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144198 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m144198");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144720 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m144720");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144722 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m144722");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144732 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m144732");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144788 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m144788");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144790 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m144790");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144792 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m144792");
		/// <summary>
		/// No initializer in this class reads another field, so neither the textual order nor the
		/// unspecified order across partial declarations affects the values.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1143735 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1143735");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1143983 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1143983");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144055 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144055");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144083 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144083");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144091 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144091");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144157 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144157");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144159 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144159");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144161 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144161");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144163 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144163");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144373 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144373");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144693 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144693");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144697 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144697");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144719 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144719");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144721 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144721");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144723 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144723");
		/// <summary>
		/// Every StringAtom here is a new instance made when ReservedAtoms is initialized. An atom
		/// with the same text in another table is a separate object.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1144735 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1144735");
	}
}
