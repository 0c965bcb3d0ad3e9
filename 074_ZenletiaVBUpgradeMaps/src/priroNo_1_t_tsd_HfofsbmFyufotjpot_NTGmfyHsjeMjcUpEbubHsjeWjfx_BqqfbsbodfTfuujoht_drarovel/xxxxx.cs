using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BqqfbsbodfTfuujoht_drarovel
{
	/// <summary>
	/// Slots the rules of this package read from xxxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		public static StringAtom m42 = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom m44 = new StringAtom("INHERITANCE");
		public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom m48 = new StringAtom("TYPEMAPS");
		public static Compound m50 = null;
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static Compound z143 = null;
		public static Compound z147 = null;
	}
}
