using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.pnmtq_DsztubmSfqpsu_drarovel
{
	/// <summary>
	/// Slots the rules of this package read from xxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		public static SymbolAtom m12 = SymbolTable.getSymbol("m12");
		public static SymbolAtom m230 = SymbolTable.getSymbol("m230");
		public static SymbolAtom m40 = SymbolTable.getSymbol("m40");
		public static SymbolAtom m42 = SymbolTable.getSymbol("m42");
		public static SymbolAtom m68 = SymbolTable.getSymbol("m68");
		public static SymbolAtom m84 = SymbolTable.getSymbol("m84");
		public static SymbolAtom z139 = SymbolTable.getSymbol("z139");
		public static SymbolAtom z143 = SymbolTable.getSymbol("z143");
		public static SymbolAtom z147 = SymbolTable.getSymbol("z147");
		public static SymbolAtom z151 = SymbolTable.getSymbol("z151");
		public static SymbolAtom z157 = SymbolTable.getSymbol("z157");
		public static SymbolAtom z169 = SymbolTable.getSymbol("z169");
		public static SymbolAtom z183 = SymbolTable.getSymbol("z183");
	}
}
