namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_NTBDBM_Mjcsbsz_drarovel
{
	using System;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using VBUpgrade;

	/// <summary>
	/// Holds mapping atoms as shared static fields, so every instance sees the same values.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Never assigned here, so it stays null until set elsewhere.
		/// </summary>
		public static Compound z143;
		public static StringAtom m42 = new StringAtom("mapped");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");

		public xxxxx()
		{
		}
	}
}
