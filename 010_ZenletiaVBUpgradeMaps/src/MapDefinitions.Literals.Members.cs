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
		public partial class Literals
		{
			public static StringAtom VbDouble = new StringAtom("VbDouble");
			public static Compound VbDoubleArguments = null;
			public static StringAtom VbEmpty = new StringAtom("VbEmpty");
			public static Compound VbEmptyArguments = null;
			public static StringAtom VbInteger = new StringAtom("VbInteger");
			public static Compound VbIntegerArguments = null;
			public static StringAtom VbLong = new StringAtom("VbLong");
			public static Compound VbLongArguments = null;
			public static StringAtom VbNull = new StringAtom("VbNull");
			public static Compound VbNullArguments = null;
			public static StringAtom VbSingle = new StringAtom("VbSingle");
			public static Compound VbSingleArguments = null;
			public static StringAtom VbUseDefault = new StringAtom("VbUseDefault");
			public static Compound VbUseDefaultArguments = null;
		}
	}
}
