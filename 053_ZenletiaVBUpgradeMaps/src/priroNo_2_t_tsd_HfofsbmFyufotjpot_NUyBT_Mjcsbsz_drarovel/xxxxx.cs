/*
 * Holds shared static s-expression values: one compound reference that starts as null and three
 * string atoms, each created once when the class is first used.
 */
using System;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_NUyBT_Mjcsbsz_drarovel
{
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Starts as null, so any reader must check for null before use.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
