using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this package read from xxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		/// <summary>
		/// These fields are set in textual order when the class is first touched. Each holds the
		/// atom that getSymbol returns for the name it carries. Rules compare against the field, so
		/// a field must keep the atom for its own name. Adding a slot adds one more getSymbol call
		/// at type initialisation.
		/// </summary>
		public static SymbolAtom m112 = SymbolTable.getSymbol("m112");
		public static SymbolAtom m120 = SymbolTable.getSymbol("m120");
		public static SymbolAtom m130 = SymbolTable.getSymbol("m130");
		public static SymbolAtom m52 = SymbolTable.getSymbol("m52");
		public static SymbolAtom m606 = SymbolTable.getSymbol("m606");
		public static SymbolAtom m608 = SymbolTable.getSymbol("m608");
		public static SymbolAtom m612 = SymbolTable.getSymbol("m612");
		public static SymbolAtom m630 = SymbolTable.getSymbol("m630");
		public static SymbolAtom m640 = SymbolTable.getSymbol("m640");
		public static SymbolAtom m650 = SymbolTable.getSymbol("m650");
		public static SymbolAtom m94 = SymbolTable.getSymbol("m94");
		public static SymbolAtom z1109 = SymbolTable.getSymbol("z1109");
		public static SymbolAtom z1115 = SymbolTable.getSymbol("z1115");
		public static SymbolAtom z1117 = SymbolTable.getSymbol("z1117");
		public static SymbolAtom z1121 = SymbolTable.getSymbol("z1121");
		public static SymbolAtom z1127 = SymbolTable.getSymbol("z1127");
		public static SymbolAtom z1131 = SymbolTable.getSymbol("z1131");
		public static SymbolAtom z1151 = SymbolTable.getSymbol("z1151");
		public static SymbolAtom z1601 = SymbolTable.getSymbol("z1601");
		public static SymbolAtom z1607 = SymbolTable.getSymbol("z1607");
		public static SymbolAtom z1609 = SymbolTable.getSymbol("z1609");
		public static SymbolAtom z1613 = SymbolTable.getSymbol("z1613");
		public static SymbolAtom z175 = SymbolTable.getSymbol("z175");
		public static SymbolAtom z193 = SymbolTable.getSymbol("z193");
	}
}
