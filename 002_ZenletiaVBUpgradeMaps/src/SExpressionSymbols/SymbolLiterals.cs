using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.SExpressionSymbols
{
	/// <summary>
	/// Symbols and literals the rules of this package read, interned once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by their first caller.
	/// </summary>
	[Serializable]
	public class SymbolLiterals
	{
		public static Compound EditPropertyArgs = null;
		public static SymbolAtom EditPropertySymbol = SymbolTable.getSymbol("edit-property");
		public static Compound FlagPropertyArgs = null;
		public static SymbolAtom FlagPropertySymbol = SymbolTable.getSymbol("flag-property");
		public static Compound NamePropertyArgs = null;
		public static SymbolAtom NamePropertySymbol = SymbolTable.getSymbol("name-property");
		public static StringAtom NameSuffixLiteral = new StringAtom("NameSuffixLiteral");
		public static StringAtom TextEditTypeLiteral = new StringAtom("TextEditTypeLiteral");
	}
}
