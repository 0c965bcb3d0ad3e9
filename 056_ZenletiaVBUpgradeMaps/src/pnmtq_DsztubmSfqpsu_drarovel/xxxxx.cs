using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.pnmtq_DsztubmSfqpsu_drarovel
{
	/// <summary>
	/// Slots the rules of this package read from xxxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		public static StringAtom m102 = new StringAtom("m102");
		public static StringAtom m106 = new StringAtom("m106");
		public static StringAtom m110 = new StringAtom("m110");
		public static StringAtom m114 = new StringAtom("m114");
		public static StringAtom m118 = new StringAtom("m118");
		public static StringAtom m210 = new StringAtom("m210");
		public static StringAtom m214 = new StringAtom("m214");
		public static StringAtom m218 = new StringAtom("m218");
		public static StringAtom m222 = new StringAtom("m222");
		public static StringAtom m226 = new StringAtom("m226");
		public static StringAtom m44 = new StringAtom("m44");
		public static StringAtom m46 = new StringAtom("m46");
		public static StringAtom m48 = new StringAtom("m48");
		public static StringAtom m50 = new StringAtom("m50");
		public static Compound m56 = null;
		public static Compound m58 = null;
		public static StringAtom m62 = new StringAtom("m62");
		public static Compound m64 = null;
		public static StringAtom m70 = new StringAtom("m70");
		public static StringAtom m74 = new StringAtom("m74");
		public static StringAtom m78 = new StringAtom("m78");
		public static StringAtom m82 = new StringAtom("m82");
		public static Compound m86 = null;
		public static Compound m88 = null;
		public static StringAtom m92 = new StringAtom("m92");
		public static Compound m94 = null;
		public static StringAtom m98 = new StringAtom("m98");
		public static StringAtom z141 = new StringAtom("z141");
		public static Compound z145 = null;
		public static Compound z149 = null;
		public static StringAtom z155 = new StringAtom("z155");
		public static Compound z163 = null;
		public static StringAtom z185 = new StringAtom("z185");
		public static StringAtom z187 = new StringAtom("z187");
		public static StringAtom z193 = new StringAtom("z193");
	}
}
