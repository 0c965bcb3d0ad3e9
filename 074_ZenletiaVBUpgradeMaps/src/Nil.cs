using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from Nil. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class Nil
	{
		public static StringAtom m970 = new StringAtom("AllowBigSelection");
		public static SymbolAtom m824 = SymbolTable.getSymbol("default-rubyeventmigrationfun");
		public static SymbolAtom m830 = SymbolTable.getSymbol("rubycalleventdefault-correction");
		public static SymbolAtom m964 = SymbolTable.getSymbol("rubycalleventparamvalidateevent-correction");
	}
}
