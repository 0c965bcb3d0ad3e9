/*
 * Holds Lisp symbols, fetched from SymbolTable by name, and string atoms as public static fields
 * set by static initializers. LpLib___Library__ reads them: it looks up ExtendSymbol and
 * EpairSymbol as variables, binds XSymbol, and builds CachedActiveXCompound from two of the
 * ActiveXConstants names.
 */
using System;
using System.Dynamic;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.LibraryMappings
{
	[Serializable]
	public partial class LibrarySymbols : Object
	{
		/// <summary>
		/// Epair and extend are resolved as variables in the closure's environment at call time, so
		/// whatever functions are bound to those names decide the library's result.
		/// </summary>
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// Name under which LpLib___Library__.apply binds its single argument.
		/// </summary>
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
	[Serializable]
	public partial class ActiveXConstants
	{
		/// <summary>
		/// Null until the first LpLib___Library__.apply call builds the list (ACTIVEXTOINTRINSIC
		/// mapped) and stores it here; later calls reuse that same compound.
		/// </summary>
		public static Compound CachedActiveXCompound = null;
		public static StringAtom MappedName = new StringAtom("mapped");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyName = new StringAtom("");
	}
}
