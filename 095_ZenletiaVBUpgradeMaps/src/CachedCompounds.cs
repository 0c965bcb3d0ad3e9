using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from CachedCompounds. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class CachedCompounds
	{
		public static Compound ScrollBarsStyleEnvPairArgs = null;
		public static StringAtom QualifierSymbol = new StringAtom("QualifierSymbol");
		public static StringAtom ScrollBarsStyleSymbol = new StringAtom("ScrollBarsStyleSymbol");
		public static StringAtom TypeLabel = new StringAtom("TypeLabel");
		public static Compound TypeMarkerArgs = null;
		public static StringAtom TypeMarkerArgument = new StringAtom("TypeMarkerArgument");
		public static StringAtom ConstructorLabel = new StringAtom("ConstructorLabel");
		public static Compound ConstructorArgs = null;
		public static Compound BothArgs = null;
		public static StringAtom BothSymbol = new StringAtom("BothSymbol");
		public static Compound HorizontalArgs = null;
		public static StringAtom HorizontalSymbol = new StringAtom("HorizontalSymbol");
		public static Compound NoneArgs = null;
		public static StringAtom NoneSymbol = new StringAtom("NoneSymbol");
		public static Compound VerticalArgs = null;
		public static StringAtom VerticalSymbol = new StringAtom("VerticalSymbol");
	}
}
