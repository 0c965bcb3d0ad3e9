using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.CalendarControlMaps2{
	/// <summary>
	/// Entries the SSYear map reads beside the ones above: the rule lists start null like their
	/// neighbours and are built on first use; the intrinsic key is the VbControlExtender marker.
	/// </summary>
	public partial class CalendarPropertyMap{
		public static Compound ActiveXToIntrinsicMapping = null;
		public static Compound VbControlExtenderMapping = null;
		public static Compound MonthCalendarTypeMapping = null;
		public static Compound DefaultPropertiesMapping = null;
		public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
	}
	/// <summary>
	/// Symbols the SSYear map looks up: map-entry and combine-maps are the epair and extend
	/// symbols above, the argument is x; the two value closures are interned from their names.
	/// </summary>
	public partial class SexpressionSymbols{
		public static SymbolAtom CombineMapsSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom MapEntrySymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ArgumentSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom ExtenderSymbol = SymbolTable.getSymbol("extender");
		public static SymbolAtom TypeMapSymbol = SymbolTable.getSymbol("type-map");
	}
}
