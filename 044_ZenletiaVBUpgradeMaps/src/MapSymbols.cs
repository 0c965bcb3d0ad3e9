using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from MapSymbols. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class MapSymbols
	{
		// The named slots hold the symbols that the slot-numbered event maps of this package pass in the same places.
		public static SymbolAtom EmitRule = xxxx.z14359;
		public static SymbolAtom AfterScrollPrimaryMapping = xxxx.m4560;
		public static SymbolAtom PrimaryKind = xxxx.m4360;
		public static SymbolAtom AfterScrollSecondaryMapping = xxxx.z14563;
		public static SymbolAtom SecondaryKind = xxxx.z14365;
		public static SymbolAtom SecondaryFunctor = xxxx.m4364;
		public static SymbolAtom PrimaryFunctor = xxxx.m4358;
		public static SymbolAtom Arguments = xxxx.z14353;
		public static SymbolAtom BeforeScrollPrimaryMapping = xxxx.z14571;
		public static SymbolAtom BeforeScrollSecondaryMapping = xxxx.m4574;
		public static SymbolAtom BeforeCollapsePrimaryMapping = xxxx.z14549;
		public static SymbolAtom BeforeCollapseSecondaryMapping = xxxx.m4552;
		public static SymbolAtom z14353 = SymbolTable.getSymbol("kind");
		public static SymbolAtom z14359 = SymbolTable.getSymbol("list");
		public static SymbolAtom m4360 = SymbolTable.getSymbol("default-rubyeventmigrationfun");
		public static SymbolAtom m4644 = SymbolTable.getSymbol("rubyeventvsflexbeforemousemove-correction");
		public static SymbolAtom z14365 = SymbolTable.getSymbol("default-rubycalleventfun");
		public static SymbolAtom z14647 = SymbolTable.getSymbol("rubycalleventvsflexbeforemousemove-correction");
		public static SymbolAtom m4364 = SymbolTable.getSymbol(">>apply-event-call");
		public static SymbolAtom m4358 = SymbolTable.getSymbol(">>apply-event-decl");
		public static SymbolAtom z14655 = SymbolTable.getSymbol("rubyeventvsflexcombocloseup-correction");
		public static SymbolAtom m4658 = SymbolTable.getSymbol("rubycalleventvsflexcombocloseup-correction");
		public static SymbolAtom m4666 = SymbolTable.getSymbol("rubyeventvsflexkeypressedit-correction");
		public static SymbolAtom z14669 = SymbolTable.getSymbol("rubycalleventvsflexkeypressedit-correction");
	}
}
