using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.GridUpgradeMaps
{
	/// <summary>
	/// Slots the rules of this namespace read from LibraryConstants. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class LibraryConstants
	{
		public static Compound CachedArgumentList = null;
		public static StringAtom SpareStringAtom = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTTuzmfTfut_drarovel.GridTypeConstants.SpareStringAtom;
		public static StringAtom ActiveXToIntrinsicKeyword = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTTuzmfTfut_drarovel.GridTypeConstants.ActiveXToIntrinsicKeyword;
	}
}
