using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Symbols the tab-control maps look up. Those another table of this package already interns are
	/// shared with it; the others are interned from their names, as their neighbours are.
	/// </summary>
	[Serializable()]
	public class TabControlSymbols
	{
		public static SymbolAtom ArgumentSymbol = Literals.SchemeSymbols.ArgumentSymbol;
		public static SymbolAtom EpairSymbol = Literals.SchemeSymbols.EpairSymbol;
		public static SymbolAtom ExtendSymbol = Literals.SchemeSymbols.ExtendSymbol;
		public static SymbolAtom InheritanceValueSymbol = SymbolTable.getSymbol("inheritance-value");
		public static SymbolAtom TypeMapsValueSymbol = SymbolTable.getSymbol("type-maps-value");
		public static SymbolAtom MemberLookupSymbol = SymbolTable.getSymbol("member-lookup");
		public static SymbolAtom PropertyMapperSymbol = SymbolTable.getSymbol("property-mapper");
		public static SymbolAtom ValueArgumentSymbol = SymbolTable.getSymbol("value-argument");
	}
}
