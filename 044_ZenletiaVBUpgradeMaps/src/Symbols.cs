using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from Symbols. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class Symbols
	{
		// The named slots hold the symbols that the slot-numbered event maps of this package pass in the same places.
		public static SymbolAtom VSFlexGridVariable = xxxx.z14353;
		public static SymbolAtom KeyEditArgs = SymbolTable.getSymbol("KeyEditArgs");
		public static SymbolAtom NativeJsSend = xxxx.z14359;
		public static SymbolAtom NewReceiver = xxxx.m4360;
		public static SymbolAtom KeyEditDefault = SymbolTable.getSymbol("KeyEditDefault");
		public static SymbolAtom TypedReceiver = xxxx.z14365;
		public static SymbolAtom GridFunctor = xxxx.m4364;
		public static SymbolAtom NewFunctor = xxxx.m4358;
		public static SymbolAtom RangeArgs = SymbolTable.getSymbol("RangeArgs");
		public static SymbolAtom RangeDefault = SymbolTable.getSymbol("RangeDefault");
		public static SymbolAtom idSymbol = SymbolTable.getSymbol(":id");
		public static SymbolAtom xSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom extendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom epairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom typeSymbol = SymbolTable.getSymbol("&type");
		public static SymbolAtom constructorSymbol = SymbolTable.getSymbol(":constructor");
	}
}
