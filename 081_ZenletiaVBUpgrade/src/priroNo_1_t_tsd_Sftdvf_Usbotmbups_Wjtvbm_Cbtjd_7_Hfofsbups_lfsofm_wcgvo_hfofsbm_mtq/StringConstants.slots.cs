// Slots the rules read from StringConstants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_hfofsbm_mtq
{
	partial class StringConstants
	{
		/// <summary>
		/// The Frame and Arguments slots are Compound caches that start null. A rule reading
		/// ExecuteQueryFrame before anything assigns it gets null, not an empty compound.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExecuteQueryFrame = null;
		/// <summary>
		/// The Label atom's text is the field name itself, "ExecuteQueryLabel". Editing the literal
		/// changes what every reader receives while the field name stays the same.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExecuteQueryLabel = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExecuteQueryLabel");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MatchQueryFrame = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchQueryLabel = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MatchQueryLabel");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReplaceQueryFrame = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReplaceQueryLabel = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReplaceQueryLabel");
		/// <summary>
		/// ReplacementArguments is a Compound slot and starts null, unlike its neighbour
		/// ReplacementValue, which is a StringAtom built at type initialization.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReplacementArguments = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReplacementValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReplacementValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SecondaryQueryFrame = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondaryQueryLabel = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondaryQueryLabel");
		/// <summary>
		/// The numbered atoms use the same rule as the named ones: m13956 holds the text "m13956".
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13956 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m13956");
		/// <summary>
		/// The numbered Compound slots m13966 through m14056 start null, like the Frame slots, and
		/// need the same null check before use.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m13966 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m13990 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m13998 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m14000 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m14018 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m14056 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113959 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z113959");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113965 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z113965");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113989 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z113989");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113997 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z113997");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113999 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z113999");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114017 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z114017");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114055 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z114055");
	}
}
