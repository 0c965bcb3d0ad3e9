/*
 * Sets up a Kablok runtime environment for map-set code. A table of static symbol atoms and one
 * shared string constant supply the names and values, and the file class binds them into an
 * environment. initialize drives LoadDefinitions and forces every solution of the Flowable it
 * returns before reporting 1. LoadDefinitions binds the indentation variable and two goal closures
 * under eval-depth-first, then hands control to whatever is bound to segment, applying it to the
 * empty list.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_nbq_tfu_mtq
{
	#region internal symbols and global const
	[Serializable()]
	public partial class ClosureSymbols
	{
		/// <summary>
		/// Each field holds the atom that SymbolTable.getSymbol returns for the quoted name,
		/// computed once during static initialization. The fields are public static and not
		/// readonly, so assigning one replaces that atom for every later reader.
		/// </summary>
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom X = SymbolTable.getSymbol("x");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom Elements = SymbolTable.getSymbol("elements");
		public static SymbolAtom GetValue = SymbolTable.getSymbol("get-value");
		public static SymbolAtom Key = SymbolTable.getSymbol("key");
		public static SymbolAtom Key2 = SymbolTable.getSymbol("key2");
		public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
		public static SymbolAtom Value = SymbolTable.getSymbol("value");
		public static SymbolAtom SetValue = SymbolTable.getSymbol("set-value");
		public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
		public static SymbolAtom Elems = SymbolTable.getSymbol("elems");
		public static SymbolAtom Prev = SymbolTable.getSymbol("prev");
		public static SymbolAtom GetElementValue = SymbolTable.getSymbol("get-element-value");
		public static SymbolAtom SetElementValue = SymbolTable.getSymbol("set-element-value");
		public static SymbolAtom GetAllValues = SymbolTable.getSymbol("get-all-values");
		/// <summary>
		/// The &gt;&gt; prefix makes MapSetType and MapSet two different symbols, not aliases of
		/// one name.
		/// </summary>
		public static SymbolAtom MapSetType = SymbolTable.getSymbol(">>map-set");
		public static SymbolAtom MapSet = SymbolTable.getSymbol("map-set");
	} //End of class ClosureSymbols
	#endregion

	#region internal symbols and dynamic constants
	[Serializable()]
	public partial class MigrationConstants
	{
		/// <summary>
		/// This is one shared instance, and LoadDefinitions binds *deff-identation* to it, so that
		/// variable starts out bound rather than undefined.
		/// </summary>
		public static StringAtom EmptyString = new StringAtom("");
	} //End of class MigrationConstants
	#endregion
	#region User code
	[Serializable()]
	public class MapSetPropertiesFile : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Forces all solutions of the returned Flowable so that the deferred segment call runs to
		/// completion. The result is always 1, whatever those solutions produced.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			LoadDefinitions(env, globals).forceAllSolutions();
			return 1;
		}
		/// <summary>
		/// Each defineVariable result is forced at once so its binding exists before the next step
		/// runs. The order matters because the final lookup reads the same env. Precondition: env
		/// must already bind segment, since this method never defines it. The returned Flowable is
		/// left unforced, so the caller decides when to run it.
		/// </summary>
		public Flowable LoadDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			env.defineVariable(ClosureSymbols.DeffIdentation, MigrationConstants.EmptyString).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// Binds eval-depth-first twice in a row, first with GoalClosure index 0 and then with
			// index 1, both capturing this env and globals. The index is the only difference
			// between them, and the second define starts only after the first has been forced.
			env.defineVariable(ClosureSymbols.EvalDepthFirst, new GoalClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(ClosureSymbols.EvalDepthFirst, new GoalClosure(1, env, globals)).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// Applies the closure bound to segment to the empty list, with a null second argument.
			// Nothing in segment runs until initialize forces the result.
			return env.lookupVariable(ClosureSymbols.Segment).apply(Compound.nil, null, globals);
		}
	}
	#endregion
}
