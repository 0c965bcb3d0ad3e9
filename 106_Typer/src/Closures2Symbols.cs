using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Typer.Closures2
{
	[Serializable]
	public class z128355
	{
		public static SymbolAtom m28462 = SymbolTable.getSymbol("m28462");
		public static SymbolAtom m28480 = SymbolTable.getSymbol("m28480");
		public static SymbolAtom m28482 = SymbolTable.getSymbol("m28482");
		public static SymbolAtom z128457 = SymbolTable.getSymbol("z128457");
		public static SymbolAtom z128465 = SymbolTable.getSymbol("z128465");
		public static SymbolAtom z128477 = SymbolTable.getSymbol("z128477");
		/// <summary>
		/// Unlike its neighbours, this field holds the symbol spelled callxoperator, not one
		/// spelled like the field's own name.
		/// </summary>
		public static SymbolAtom z128697 = SymbolTable.getSymbol("callxoperator");
	}
}
