using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Symbols the rules of this package look up in their environment, interned once through
	/// SymbolTable.getSymbol when the class is first used.
	/// </summary>
	[Serializable]
	public class ExpNameConstants
	{
		/// <summary>
		/// The rules find each binding by the symbol text, so changing a string makes their lookups
		/// miss while the field name stays the same. The fields are not readonly; assigning a new
		/// atom changes it for every later reader.
		/// </summary>
		public static SymbolAtom ASSIGNMENT = SymbolTable.getSymbol("assignment");
		public static SymbolAtom CONCATENATE_RESULT = SymbolTable.getSymbol("concatenate-result");
		public static SymbolAtom CONTAINER = SymbolTable.getSymbol("container");
		public static SymbolAtom IDENTIFIER = SymbolTable.getSymbol("identifier");
		public static SymbolAtom MEMBER_ACCESS = SymbolTable.getSymbol("member-access");
		public static SymbolAtom OBJECT = SymbolTable.getSymbol("object");
		public static SymbolAtom PRINTER_OBJECT = SymbolTable.getSymbol("printer-object");
		public static SymbolAtom SCALELEFT_COEREXPR = SymbolTable.getSymbol("scaleleft-coerexpr");
		public static SymbolAtom SCALEMODE_COEREXPR = SymbolTable.getSymbol("scalemode-coerexpr");
		public static SymbolAtom SET_PROPERTY = SymbolTable.getSymbol("set-property");
		public static SymbolAtom STACKLESS_CPS_VECTOR = SymbolTable.getSymbol("stackless-cps-vector");
		public static SymbolAtom XVARIABLE = SymbolTable.getSymbol("xvariable");
		public static SymbolAtom YVARIABLE = SymbolTable.getSymbol("yvariable");
	}
}
