/*
 * Holds public static s-expression values: a compound reference that starts out null, and string
 * atoms built once when the class is first initialized.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_YBssbzECPckfdu_Mjcsbsz_drarovel
{

	[System.Serializable]
	public class xxxxx
	{
		/// <summary>
		/// Starts as null, and nothing in this class assigns it, so a reader may still find null
		/// here.
		/// </summary>
		public static Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
		public static StringAtom m42 = new StringAtom("mapped");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
