using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DTUfyuMjcUpObujwfOfu_tjunFeju_drarovel
{
	/// <summary>
	/// Members the rules read from this table that no part of it declared: symbols and strings spelled
	/// from their names, Compound caches starting null like their neighbours.
	/// </summary>
	public partial class xxxxx
	{
		public static StringAtom m42 = new StringAtom("m42");
		public static StringAtom m44 = new StringAtom("m44");
		public static StringAtom m46 = new StringAtom("m46");
		public static StringAtom m48 = new StringAtom("m48");
		public static Compound m50 = null;
		public static StringAtom m56 = new StringAtom("m56");
		public static StringAtom z141 = new StringAtom("z141");
		public static Compound z143 = null;
		public static Compound z147 = null;
	}
}
