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
	public partial class MapDefinitions
	{
		public partial class Symbols
		{
			public static SymbolAtom Argument = SymbolTable.getSymbol("argument");
			public static SymbolAtom ConstantMapper = SymbolTable.getSymbol("constant-mapper");
		}
	}
}
