/*
 * Resolves a fixed set of symbols through SymbolTable.getSymbol once, when the type is first used,
 * and keeps them in public static fields, so callers share the same SymbolAtom objects without
 * repeating the lookup. The fill-style closures use IdSymbol to find the :id function in their
 * environment, and XSymbol as the name their single argument is bound to.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.Maps.FillStyleStrings{
	
	[System.SerializableAttribute()]
	
	public class LanguageSymbols {
		
		public static SymbolAtom IdSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		
		public static SymbolAtom SegmentSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		
		public static SymbolAtom CallXOperatorSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		
		public static SymbolAtom OriginalStructureSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		
		public static SymbolAtom FunctorSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		
		public static SymbolAtom RestSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		
		public static SymbolAtom MapSegmentSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		
		public static SymbolAtom NewRestSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		
		/// <summary>
		/// Renaming this symbol changes the variable that every fill-style closure binds its
		/// argument to.
		/// </summary>
		public static SymbolAtom XSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		
		public static SymbolAtom EvalSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		
		public static SymbolAtom ResultSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		
		public static SymbolAtom EvalDepthFirstSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		
		public static SymbolAtom DeffIndentationSymbol = Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
	
}
