using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.ControlSymbols
{
	/// <summary>
	/// Members the rules read from this table that no part of it declared: symbols and strings spelled
	/// from their names, Compound caches starting null like their neighbours.
	/// </summary>
	public partial class UpgradeSymbolTable
	{
		public static StringAtom m1904 = new StringAtom("m1904");
		public static Compound m5114 = null;
		public static StringAtom m632 = new StringAtom("m632");
		public static StringAtom m736 = new StringAtom("m736");
		public static StringAtom z15113 = new StringAtom("z15113");
	}
}
