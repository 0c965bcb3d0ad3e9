using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Symbols the rules of this package look up in their environment, interned once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by their first caller.
	/// </summary>
	[Serializable]
	public class MapSymbols
	{
		public static Compound SCALELEFT_ARGS = null;
		public static SymbolAtom SCALELEFT_SYMBOL = SymbolTable.getSymbol("scaleleft-symbol");
		public static Compound SCALEMODE_ARGS = null;
		public static SymbolAtom SCALEMODE_SYMBOL = SymbolTable.getSymbol("scalemode-symbol");
	}
}
