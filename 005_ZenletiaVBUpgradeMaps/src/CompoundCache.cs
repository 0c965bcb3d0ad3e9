using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from CompoundCache. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class CompoundCache
	{
		public static Compound z11353 = null;
		public static StringAtom m1352 = new StringAtom("m1352");
		public static Compound z11419 = null;
		public static StringAtom z1955 = new StringAtom("z1955");
		public static Compound z11347 = null;
		public static StringAtom m1346 = new StringAtom("m1346");
		public static Compound z11383 = null;
		public static StringAtom m474 = new StringAtom("m474");
		public static Compound m1388 = null;
		public static StringAtom m962 = new StringAtom("m962");
		public static Compound z11387 = null;
		public static StringAtom m1386 = new StringAtom("m1386");
		public static Compound m1426 = null;
		public static StringAtom z11425 = new StringAtom("z11425");
		public static Compound z11363 = null;
		public static StringAtom m966 = new StringAtom("m966");
		public static Compound m1350 = null;
		public static StringAtom z11349 = new StringAtom("z11349");
	}
}
