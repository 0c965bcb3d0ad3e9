// Slots the rules read from CachedTerms that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq
{
	partial class CachedTerms
	{
		/// <summary>
		/// Each field gets its own atom from new, even where another table has an atom with the
		/// same text. A reference comparison keeps these apart; only a comparison by text treats
		/// them as equal.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstantResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConstantResult");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Marker = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Marker");
		/// <summary>
		/// From here on, each atom's text equals its field name, so m262246 holds "m262246". Change
		/// both together.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262246 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m262246");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262252 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m262252");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262256 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m262256");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262478 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m262478");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262480 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m262480");
		/// <summary>
		/// Compound slots start null and hold null until something assigns them. A reader that runs
		/// first gets null, so it must test for null or make sure the slot is filled beforehand.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m262490 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m262492 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262654 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m262654");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262742 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m262742");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262818 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m262818");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1262235 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1262235");
		/// <summary>
		/// Because entries are sorted by name, the Compound caches sit among the string atoms.
		/// Check each field's declared type rather than assuming it from its neighbours: a Compound
		/// cannot be stored in a StringAtom field, or the reverse.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1262247 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1262397 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1262397");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1262475 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1262475");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1262479 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1262481 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1262489 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1262489");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1262491 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1262491");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1262507 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1262507");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1262515 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1262515");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1262813 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1262813");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1262815 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1262815");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1262819 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1262835 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1262835");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1262849 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1262849");
	}
}
