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
		public static SymbolAtom m1000 = SymbolTable.getSymbol("m1000");
		public static SymbolAtom m1020 = SymbolTable.getSymbol("m1020");
		public static SymbolAtom m1032 = SymbolTable.getSymbol("m1032");
		public static SymbolAtom m1044 = SymbolTable.getSymbol("m1044");
		public static SymbolAtom m1130 = SymbolTable.getSymbol("m1130");
		public static SymbolAtom m1146 = SymbolTable.getSymbol("m1146");
		public static SymbolAtom m644 = SymbolTable.getSymbol("m644");
		public static SymbolAtom m672 = SymbolTable.getSymbol("m672");
		public static SymbolAtom m682 = SymbolTable.getSymbol("m682");
		public static SymbolAtom m980 = SymbolTable.getSymbol("m980");
		public static SymbolAtom z11001 = SymbolTable.getSymbol("z11001");
		public static SymbolAtom z11017 = SymbolTable.getSymbol("z11017");
		public static SymbolAtom z11023 = SymbolTable.getSymbol("z11023");
		public static SymbolAtom z11035 = SymbolTable.getSymbol("z11035");
		public static SymbolAtom z11129 = SymbolTable.getSymbol("z11129");
		public static SymbolAtom z11161 = SymbolTable.getSymbol("z11161");
		public static SymbolAtom z11235 = SymbolTable.getSymbol("z11235");
		public static SymbolAtom z1671 = SymbolTable.getSymbol("z1671");
		public static SymbolAtom z1675 = SymbolTable.getSymbol("z1675");
		public static SymbolAtom z1677 = SymbolTable.getSymbol("z1677");
		public static SymbolAtom z1949 = SymbolTable.getSymbol("z1949");
	}
}
