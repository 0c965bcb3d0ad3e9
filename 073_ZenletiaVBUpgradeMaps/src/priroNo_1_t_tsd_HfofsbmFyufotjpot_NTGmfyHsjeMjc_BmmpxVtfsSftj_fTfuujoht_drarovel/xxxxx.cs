using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjc_BmmpxVtfsSftj_fTfuujoht_drarovel
{
	/// <summary>
	/// Slots the rules of this package read from xxxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static Compound m674 = null;
		public static Compound m676 = null;
		public static Compound m678 = null;
		public static Compound m684 = null;
		public static StringAtom m688 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static Compound m694 = null;
		public static StringAtom m698 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom z1673 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		public static StringAtom z1683 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static Compound z1689 = null;
		public static StringAtom z1693 = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static Compound z1699 = null;
	}
}
