using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Patterns the collection-item rules build once and reuse; the compound slot starts null and is
	/// filled by its first caller.
	/// </summary>
	[Serializable()]
	public class CachedPatterns
	{
		public static Compound TrueSegmentPattern = null;
		public static SymbolAtom SegmentPatternSymbol = SymbolTable.getSymbol("segment-pattern");
	}
}
