using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from CachedForms. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class CachedForms
	{
		public static StringAtom AddName = Zenletia.VBUpgrade.Maps.UpgradeMappings.AddName;
		public static StringAtom ActiveRowName = Zenletia.VBUpgrade.Maps.UpgradeMappings.ActiveRowName;
		public static Compound CompoundMap004 = null;
		public static StringAtom ClearName = Zenletia.VBUpgrade.Maps.UpgradeMappings.ClearName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkKey = Zenletia.VBUpgrade.Maps.UpgradeMappings.BookmarkKey;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap003 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundMap002 = null;
	}
}
