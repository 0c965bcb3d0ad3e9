/*
 * Bootstraps an environment in a fixed order. BuildGlobalFrame binds the cached-terms value and
 * two query closures, then runs the closure bound to StartupSymbol. initialize forces that result,
 * runs a DefinitionSeeder over the same env, and then binds the indexed, special-form, rule, join
 * and pattern closures to their ClauseSymbols names. forceAllSolutions is called on each step's
 * Flowable before the next line runs, so the bindings happen in the order written. Several symbols
 * are defined more than once in a row, each time with a different closure class or id.
 */
using EnvExp = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using FileBase = Zenletia.Kablok.Runtime.utils.FileBase;
using System;
using Global = Zenletia.Kablok.Runtime.evaluator.Globals;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
using CachedTerms = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq.CachedTerms;
using ClauseSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq.ClauseSymbols;
using DefinitionSeeder = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq.DefinitionSeeder;
using IndexedFlowable = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TTSjccpo_Svmft_mtq.IndexedFlowable;

[Serializable]
public class RuntimeBootstrap:FileBase
{
	/// <summary>
	/// Returns 1 whenever it completes; all of its effects come through the defineVariable calls on
	/// env.
	/// </summary>
	public  int  initialize( EnvExp env,  Globals globals)
	{
		// Must come first: StartupSymbol is applied inside BuildGlobalFrame, and forcing here
		// makes that run before the seeder and the definitions below.
		BuildGlobalFrame( env,  globals).forceAllSolutions() ;
		
		// The seeder is built on the same env and globals and forced at once, so whatever it
		// yields is evaluated before any closure below is bound.
		new DefinitionSeeder( env,  globals).forceAllSolutions() ;
		
		// IndexedSymbol gets two definitions in a row, QueryClosure 3 and then IndexedFlowable 0;
		// which one later lookups see depends on how defineVariable treats an already defined
		// symbol, so keep this order.
		env.defineVariable(ClauseSymbols.IndexedSymbol, new QueryClosure(3, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.IndexedSymbol, new IndexedFlowable(0, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.IndexedStepSymbol, new IndexedFlowable(1, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.IndexedLookupSymbol, new IndexedFlowable(2, env, globals)).forceAllSolutions() ;
		// SpecialFormSymbol follows the same pattern, with IndexedFlowable 4 first and
		// SpecialFormClosure 0 second.
		env.defineVariable(ClauseSymbols.SpecialFormSymbol, new IndexedFlowable(4, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.SpecialFormSymbol, new SpecialFormClosure(0, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.SpecialFormHelperSymbol, new SpecialFormClosure(2, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.SpecialFormTailSymbol, new SpecialFormClosure(3, env, globals)).forceAllSolutions() ;
		// The rule closures use ids 0, 2 and 4 for the main, helper and tail symbols respectively.
		env.defineVariable(ClauseSymbols.RuleSymbol, new RuleClosure(0, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.RuleHelperSymbol, new RuleClosure(2, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.RuleTailSymbol, new RuleClosure(4, env, globals)).forceAllSolutions() ;
		// JoinSymbol is defined twice, and PatternSymbol three times: JoinClosure ids 2 and 3 are
		// bound under it before PatternClosure 0.
		env.defineVariable(ClauseSymbols.JoinSymbol, new JoinClosure(0, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.JoinSymbol, new JoinClosure(1, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.PatternSymbol, new JoinClosure(2, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.PatternSymbol, new JoinClosure(3, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.PatternSymbol, new PatternClosure(0, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.PatternHelperSymbol, new PatternClosure(2, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.PatternTailSymbol, new PatternClosure(3, env, globals)).forceAllSolutions() ;
		return 1;
	}
	
	/// <summary>
	/// Binds only CachedTermsSymbol and QuerySymbol itself, since forcing Compound.nil touches no
	/// binding in env; its result is whatever the startup closure returns.
	/// </summary>
	public  Flowable  BuildGlobalFrame( EnvExp env,  Globals globals)
	{
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		// Binds the value read from the static GlobalTerms member, so every environment
		// bootstrapped here shares that same member.
		env.defineVariable(ClauseSymbols.CachedTermsSymbol, CachedTerms.GlobalTerms).forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		// QuerySymbol is defined twice, with QueryClosure 0 and then 1, before anything is
		// applied.
		env.defineVariable(ClauseSymbols.QuerySymbol, new QueryClosure(0, env, globals)).forceAllSolutions() ;
		env.defineVariable(ClauseSymbols.QuerySymbol, new QueryClosure(1, env, globals)).forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		Compound.nil.forceAllSolutions() ;
		// StartupSymbol is not defined anywhere in this class, so env must already bind it; it is
		// called with no arguments and a null second argument, and initialize forces the stream it
		// returns.
		return env.lookupVariable(ClauseSymbols.StartupSymbol).apply(Compound.nil, (Flowable) null, globals) ;
	}
}
