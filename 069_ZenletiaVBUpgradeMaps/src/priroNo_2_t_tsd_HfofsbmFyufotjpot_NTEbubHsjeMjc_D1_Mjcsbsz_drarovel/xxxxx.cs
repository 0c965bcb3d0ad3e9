/*
 * Holds shared s-expression values as public static fields: three string atoms created when the
 * class's static fields initialize, and one compound that starts null.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_NTEbubHsjeMjc_D1_Mjcsbsz_drarovel 
{
    /// <summary>
    /// Serialization covers only instance state, and the class has none, so these static values are
    /// not written out with instances.
    /// </summary>
    [Serializable()]
	public class xxxxx
	{
		public xxxxx()
		{
		}
		/// <summary>
		/// Code reading this before something assigns it gets null.
		/// </summary>
		static public Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
