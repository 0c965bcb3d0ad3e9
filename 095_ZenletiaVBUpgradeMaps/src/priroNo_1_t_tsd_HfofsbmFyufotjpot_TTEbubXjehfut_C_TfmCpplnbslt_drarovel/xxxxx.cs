using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TfmCpplnbslt_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from xxxxx. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		public static Compound CompoundMap001 = null;
		public static StringAtom CountName = Zenletia.VBUpgrade.Maps.UpgradeMappings.CountName;
	}
}
