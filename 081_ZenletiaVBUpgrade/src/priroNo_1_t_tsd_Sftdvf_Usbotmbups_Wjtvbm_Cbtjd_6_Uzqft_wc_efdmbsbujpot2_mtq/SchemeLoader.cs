/*
 * Sets up the upgrade rules by defining symbols in a supplied Environment and forcing each
 * resulting value at once, so each step takes effect in the written order. initialize first runs
 * CreateStartupStream, which binds the indentation and depth-first evaluation symbols and then
 * starts the stream returned by the function bound to Segment. initialize then binds closures and
 * rule streams, builds the match rules and properties, and ends with the ellipsis pattern for
 * DimNew. The two methods share state only through env and globals.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using FileBase = Zenletia.Kablok.Runtime.utils.FileBase;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;
	
	/// <summary>
	/// Holds no fields, so everything it sets up lives in the Environment and Globals passed to its
	/// methods.
	/// </summary>
	[Serializable]
	public class SchemeLoader:FileBase
	{
		
		/// <summary>
		/// Runs the startup stream before any other definition, so the bindings that
		/// CreateStartupStream makes already exist when the later closures are built. Each
		/// defineVariable result and each new rule object is forced with forceAllSolutions right
		/// away, so the definitions land in env one after another instead of lazily. Returns 1
		/// whenever it completes without throwing.
		/// </summary>
		public  int initialize(Environment env, Globals globals)
		{
			// CreateStartupStream returns its stream without forcing it, so it is forced here.
			CreateStartupStream(env, globals).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.DimSkeletonEvalExtensibilityPoint, new RuleClosure(3, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.SkeletonEvalExtractedDesignControlDecls, new PatternClosure(0, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.BinaryPropertiesInhibitExtraction, Globals.FALSE)).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues, new PatternClosure(1, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues, new PatternClosure(2, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues, new PatternClosure(3, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues, new SpecialFormClosure(0, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues, new SpecialFormClosure(1, env, globals))).forceAllSolutions();
			((Sexp) new NotMatchRule(env, globals)).forceAllSolutions();
			((Sexp) new AllMatchRule(env, globals)).forceAllSolutions();
			((Sexp) new ExistsMatchRule(env, globals)).forceAllSolutions();
			((Sexp) new ApplyMatchProperty(env, globals)).forceAllSolutions();
			((Sexp) new DeferredMatchProperty(env, globals)).forceAllSolutions();
			((Sexp) new SequenceMatchProperty(env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues, new SpecialFormClosure(2, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues, new SpecialFormClosure(3, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues, new RuleStream(0, env, globals))).forceAllSolutions();
			((Sexp) new ChainMatchProperty(env, globals)).forceAllSolutions();
			((Sexp) new RecursiveMatchProperty(env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues, new RuleStream(1, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.GetExtractedDesignControlPropertyValues, new RuleStream(2, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.GetExtractedDesignControlPropertyValues, new RuleStream(3, env, globals))).forceAllSolutions();
			// The DimNew pattern is set up last, through EllipsisPattern's own helper, and its
			// result is forced like the others.
			EllipsisPattern.CreateAndDefine(UpgradeSymbols.DimNew, env, globals).forceAllSolutions();
			return 1;
		}
		
		/// <summary>
		/// Binds DeffIdentation to VbLiteralAtoms.EmptyString and EvalDepthFirst to two rule
		/// closures, in that order. It then applies the function bound to Segment with an empty
		/// argument list and a null expression. Segment is looked up here, not defined, so env must
		/// already bind it when this runs.
		/// </summary>
		public  Flowable CreateStartupStream(Environment env, Globals globals)
		{
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.DeffIdentation, VbLiteralAtoms.EmptyString)).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.EvalDepthFirst, new RuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.EvalDepthFirst, new RuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			// If the value bound to Segment is not a Flowable, the cast throws
			// InvalidCastException.
			return (Flowable) ((Flowable) env.lookupVariable(UpgradeSymbols.Segment)).apply(Compound.nil, null, globals);
		}
	}
}
