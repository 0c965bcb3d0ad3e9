using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Members the rules read from this table that no part of it declared: symbols and strings spelled
	/// from their names, Compound caches starting null like their neighbours.
	/// </summary>
	public partial class xxxx
	{
		public static SymbolAtom m1148 = SymbolTable.getSymbol("m1148");
		public static SymbolAtom m1176 = SymbolTable.getSymbol("m1176");
		public static SymbolAtom m1178 = SymbolTable.getSymbol("m1178");
		public static SymbolAtom m1180 = SymbolTable.getSymbol("m1180");
		public static SymbolAtom z11175 = SymbolTable.getSymbol("z11175");
	}
}
