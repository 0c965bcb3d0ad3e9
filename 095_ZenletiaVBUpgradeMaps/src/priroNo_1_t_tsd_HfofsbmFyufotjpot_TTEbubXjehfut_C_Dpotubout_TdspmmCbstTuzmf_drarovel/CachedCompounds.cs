using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_TdspmmCbstTuzmf_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from CachedCompounds. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class CachedCompounds
	{
		public static Compound m1794 = null;
		public static StringAtom z11793 = Zenletia.VBUpgrade.Maps.UpgradeMappings.z11793;
	}
}
