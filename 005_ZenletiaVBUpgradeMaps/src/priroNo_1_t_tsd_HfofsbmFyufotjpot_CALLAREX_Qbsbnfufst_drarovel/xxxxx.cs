using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_CALLAREX_Qbsbnfufst_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from xxxxx. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		public static Compound z143 = null;
		public static StringAtom m42 = new StringAtom("m42");
		public static StringAtom z141 = new StringAtom("z141");
		public static Compound z147 = null;
		public static StringAtom m46 = new StringAtom("m46");
		public static StringAtom m44 = new StringAtom("m44");
		public static Compound m50 = null;
		public static StringAtom m48 = new StringAtom("m48");
		public static Compound z157 = null;
		public static StringAtom m56 = new StringAtom("m56");
	}
}
