using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_TfmNpefTfuujoht_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from xxxxx. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		public static Compound m566 = null;
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom z1565 = new StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static Compound m568 = null;
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static Compound m570 = null;
	}
}
