using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTYNM2_GsffUisfbefeEPNEpdvnfou_drarovel
{
	/// <summary>
	/// Slots the rules of this package read from xxxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		public static StringAtom m160 = new StringAtom("m160");
		public static StringAtom m44 = new StringAtom("m44");
		public static StringAtom m46 = new StringAtom("m46");
		public static StringAtom m48 = new StringAtom("m48");
		public static StringAtom m698 = new StringAtom("m698");
		public static StringAtom z1165 = new StringAtom("z1165");
		public static StringAtom z141 = new StringAtom("z141");
		public static Compound z14323 = null;
		public static Compound z14325 = null;
		public static Compound z14327 = null;
		public static Compound z14333 = null;
		public static Compound z14337 = null;
	}
}
