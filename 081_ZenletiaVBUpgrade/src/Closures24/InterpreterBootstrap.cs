/*
 * Fills an interpreter Environment with bindings for catalog symbols, each bound to a closure or
 * flowable object built from a small index together with the same env and globals. initialize
 * drives the whole sequence. It first runs CreatePrelude and forces the Flowable that returns,
 * then defines the remaining symbols one at a time, calling forceAllSolutions on every
 * defineVariable result in turn. CreatePrelude makes three bindings of its own and ends by
 * applying whatever SegmentSymbol is bound to in env. The env and globals handed to initialize are
 * the only state both methods share, and every constructor call passes an index between 0 and 3.
 */
using System;

namespace Zenletia.VBUpgrade.Closures24
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// The class declares no fields of its own, so its serialized form holds only what FileBase
	/// supplies. initialize is the intended entry point and calls CreatePrelude first, but both are
	/// public and either can be called directly with any environment.
	/// </summary>
	[Serializable]
	public class InterpreterBootstrap : FileBase
	{
		// Initialize globals
		public int initialize(Environment env, Globals globals)
		{
			// The prelude has to run before everything below. Its bindings for
			// DeffIdentationSymbol and EvalDepthFirstSymbol, and its application of SegmentSymbol,
			// all happen before any definition in this method, so the prelude cannot rely on
			// bindings made further down. The Flowable it returns is forced here rather than
			// inside CreatePrelude, which is why the result of the call is chained straight into
			// forceAllSolutions.
			CreatePrelude(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.VbClassModifierSymbol,(Flowable)new QueryClosure2(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.VbModuleModifierSymbol,(Flowable)new OperatorFlowable(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.VbObjectFormModifierSymbol,(Flowable)new OperatorFlowable(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.VbObjectFormModifierSymbol,(Flowable)new OperatorFlowable(2,env,globals))).forceAllSolutions();
			// This lookup and the next are the only steps in initialize that read from env instead
			// of defining into it. Neither symbol is defined anywhere in this file, so their
			// bindings have to come from env as passed in or from work done while the prelude was
			// forced. Their position among the definitions fixes which bindings already exist at
			// the moment each is forced.
			env.lookupVariable(SymbolCatalog.BugKeywordSymbol).forceAllSolutions();
			// This is forced right after the lookup above and before
			// VbObjectWebClassModifierSymbol is defined. Moving either lookup earlier or later
			// changes which of the surrounding closures are already bound when it runs.
			env.lookupVariable(SymbolCatalog.Pridalin6700Symbol).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.VbObjectWebClassModifierSymbol,(Flowable)new OperatorFlowable(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ClassModifierSymbol,(Flowable)new PatternMatchClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.VbObjectUserControlModifierSymbol,(Flowable)new PatternMatchClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol,(Flowable)new PatternMatchClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol,(Flowable)new PatternMatchClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol,(Flowable)new StreamClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol,(Flowable)new StreamClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol,(Flowable)new StreamClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.RemoveUnnecessaryBlankLinesSymbol,(Flowable)new StreamClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.RemoveUnnecessaryBlankLinesSymbol,(Flowable)new RuleClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.IsNewPropertyModifiersSymbol,(Flowable)new RuleClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CheckForEventAndAccessLevelSymbol,(Flowable)new RuleClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetConflictResolutionSchemeSymbol,(Flowable)new QueryClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.RsGetInheritanceModifierSymbol,(Flowable)new QueryClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.RsGetPmeNameSymbol,(Flowable)new QueryClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.SerializeSignatureSymbol,(Flowable)new QueryClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.SerializeSignatureSymbol,(Flowable)new PredicateClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.SerializeSegmentSymbol,(Flowable)new PredicateClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.MapArgTypeSymbol,(Flowable)new PredicateClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.MapVb6TypeToVb7Symbol,(Flowable)new PredicateClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GeneratePmeSignatureSymbol,(Flowable)new MathFlowable(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetArgTypeListSymbol,(Flowable)new MathFlowable(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.IsPropDefInAncestorSymbol,(Flowable)new MathFlowable(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.IsPropDefInAncestorSameTypeSymbol,(Flowable)new MathFlowable(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CondForOverridePropSymbol,(Flowable)new SpecialFormClosure2(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CondForOverrideMethodSymbol,(Flowable)new SpecialFormClosure2(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CondForOverrideEventSymbol,(Flowable)new SpecialFormClosure2(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.PropIncludesBaseCaracSymbol,(Flowable)new SpecialFormClosure2(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.SolveAliasesExtraSymbol,(Flowable)new SpecialFormClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.IsOverridablePropSymbol,(Flowable)new SpecialFormClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.IsVb7SupportedSymbol,(Flowable)new SpecialFormClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.IsShadowablePropSymbol,(Flowable)new SpecialFormClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.IsReservedNameSymbol,(Flowable)new PatternClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetAccessLevelSymbol,(Flowable)new PatternClosure(1,env,globals))).forceAllSolutions();
			// The result is the constant 1 on every path that completes. An exception from any
			// define, lookup or force is not caught here. It propagates to the caller and leaves
			// env with only the bindings made before the failing step.
			return 1;
		}
		/// <summary>
		/// Builds the first part of the environment and returns an unforced Flowable for the caller
		/// to force. Most of its steps call forceAllSolutions on Compound.nil. The only bindings it
		/// makes are DeffIdentationSymbol set to VbTokenTable.PlaceholderAtom and two successive
		/// definitions of EvalDepthFirstSymbol, with QueryClosure2 indices 0 and 1; initialize
		/// later uses index 3 of the same class for VbClassModifierSymbol. Because these
		/// definitions run before the final lookup, whatever SegmentSymbol is bound to can already
		/// find them in env when it is applied.
		/// </summary>
		public Flowable CreatePrelude(Environment env, Globals globals)
		{
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.DeffIdentationSymbol,(Flowable)VbTokenTable.PlaceholderAtom)).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirstSymbol,(Flowable)new QueryClosure2(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirstSymbol,(Flowable)new QueryClosure2(1,env,globals))).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			// Applies the SegmentSymbol binding to an empty argument list (Compound.nil), a null
			// second argument and the shared globals. The resulting Flowable is returned rather
			// than forced, so whatever it does runs only when initialize calls forceAllSolutions
			// on it. SegmentSymbol is not defined in this file, so the binding this lookup reaches
			// has to come from env as it was given to the method.
			return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Flowable)null,globals);
		}
	}
}
