using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.ControlMappings4
{
	/// <summary>
	/// Symbol slots the MSComctlLib panel-style rules look up by name, resolved once through
	/// SymbolTable.getSymbol when the class is first used.
	/// </summary>
	[Serializable()]
	public class Names
	{
		public Names()
		{
		}

		public static SymbolAtom m6298 = SymbolTable.getSymbol("m6298");
		public static SymbolAtom m6302 = SymbolTable.getSymbol("m6302");
		public static SymbolAtom m6306 = SymbolTable.getSymbol("m6306");
		public static SymbolAtom m6316 = SymbolTable.getSymbol("m6316");
		public static SymbolAtom z16275 = SymbolTable.getSymbol("z16275");
		public static SymbolAtom z16303 = SymbolTable.getSymbol("z16303");
		public static SymbolAtom z16383 = SymbolTable.getSymbol("z16383");
		public static SymbolAtom z16389 = SymbolTable.getSymbol("z16389");
	}
}
