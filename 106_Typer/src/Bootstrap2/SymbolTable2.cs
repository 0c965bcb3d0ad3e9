using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Typer.Closures
{
	[Serializable]
	public class SymbolTable2
	{
		public static SymbolAtom m14884 = SymbolTable.getSymbol("m14884");
		public static SymbolAtom m14902 = SymbolTable.getSymbol("m14902");
		/// <summary>
		/// Unlike its neighbours, this field holds the symbol spelled callxoperator, not one
		/// spelled like the field's own name.
		/// </summary>
		public static SymbolAtom m14912 = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom z114891 = SymbolTable.getSymbol("z114891");
		public static SymbolAtom z114895 = SymbolTable.getSymbol("z114895");
		public static SymbolAtom z114975 = SymbolTable.getSymbol("z114975");
		public static SymbolAtom z115015 = SymbolTable.getSymbol("z115015");
	}
}
