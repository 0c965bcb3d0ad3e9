using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.MapiBindingNames
{
	/// <summary>
	/// Slots the rules of this package read from CachedCompounds. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class CachedCompounds
	{
		public static Compound m158 = null;
		public static Compound m160 = null;
		public static StringAtom m166 = new StringAtom("m166");
		public static Compound m172 = null;
		public static StringAtom m176 = new StringAtom("m176");
		public static StringAtom m44 = new StringAtom("m44");
		public static StringAtom z1157 = new StringAtom("z1157");
		public static Compound z1167 = null;
		public static StringAtom z1171 = new StringAtom("z1171");
		public static Compound z1177 = null;
		public static StringAtom z141 = new StringAtom("z141");
	}
}
