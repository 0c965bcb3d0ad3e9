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
	public class Names
	{
		public static SymbolAtom ApplySymbol = SymbolTable.getSymbol("apply");
		public static SymbolAtom ArgsSymbol = SymbolTable.getSymbol("args");
		public static SymbolAtom CancelHandlerSymbol = SymbolTable.getSymbol("cancel-handler");
		public static SymbolAtom EventNameSymbol = SymbolTable.getSymbol("event-name");
		public static SymbolAtom FunctorCheckSymbol = SymbolTable.getSymbol("functor-check");
		public static SymbolAtom HandlerSymbol = SymbolTable.getSymbol("handler");
		public static SymbolAtom KeyPressHandlerSymbol = SymbolTable.getSymbol("key-press-handler");
		public static SymbolAtom QuoteSymbol = SymbolTable.getSymbol("quote");
		public static SymbolAtom RegisterSymbol = SymbolTable.getSymbol("register");
		public static SymbolAtom ValueChangedFunctorSymbol = SymbolTable.getSymbol("value-changed-functor");
	}
}
