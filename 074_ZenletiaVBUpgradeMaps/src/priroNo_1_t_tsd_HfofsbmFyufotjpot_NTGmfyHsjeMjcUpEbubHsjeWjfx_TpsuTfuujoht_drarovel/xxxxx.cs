using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from xxxxx. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		public static StringAtom z1487 = new StringAtom("flexSortNumericAscending");
		public static Compound z1489 = null;
		public static StringAtom m488 = new StringAtom("SortNumericAscending");
		public static StringAtom m460 = new StringAtom("SortSettings");
		public static StringAtom m494 = new StringAtom("flexSortNumericDescending");
		public static Compound m496 = null;
		public static StringAtom z1495 = new StringAtom("SortNumericDescending");
		public static Compound z1511 = null;
		public static StringAtom m510 = new StringAtom("SortStringAscending");
		public static Compound z1501 = null;
		public static StringAtom m500 = new StringAtom("SortStringNoCaseAscending");
		public static Compound m506 = null;
		public static StringAtom z1505 = new StringAtom("SortStringNoCaseDescending");
	}
}
