/*
 * Sets up a rule-evaluation environment by binding rule symbols to numbered closure and rule
 * objects, and by registering two named entries with the selective rules manager that the
 * environment holds. Callers use initialize. It first runs InitializePrelude and forces the
 * Flowable that comes back, then performs each binding, registration and construction in a fixed
 * sequence. Every step is forced at once with forceAllSolutions and its result is dropped. The
 * given env and globals are the shared state: every defineVariable and lookupVariable goes through
 * env, and every closure, matcher and rule constructor receives both.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using ExtractedDesignInfoFeeder;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq {
/// <summary>
/// Serializable class deriving from FileBase. It declares no fields of its own, so all of its work
/// lies in the two methods that fill the given environment.
/// </summary>
[System.Serializable]
public class ScriptFile  : FileBase {
    

	/// <summary>
	/// Several symbols get more than one defineVariable call in a row. For example,
	/// OnErrorToTryCatchSymbol is bound to MatchClosure 1 to 3 and then to RuleClosure 0 and 1.
	/// What a repeated define does is up to Environment, so keep these calls in their present order
	/// when editing. The matchers and rules built without a define are forced and discarded, so any
	/// effect they have comes from constructing or forcing them.
	/// </summary>
	public int  initialize(Environment env,Globals globals) {
		
// InitializePrelude returns its closing SegmentSymbol application unforced. Forcing it here is
// what runs that application, and it happens before any binding below.
this.InitializePrelude(env,globals)
   .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.CommentRemainingSymbol,(((Flowable)new QueryClosure(3,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.CommentRemainingSymbol,(((Flowable)new SpecialFormClosure(0,env,globals)))))
  .forceAllSolutions();

// Looks up the selective rules manager in env and pairs it with RegisterRuleSymbol through
// MUtils.the_sexecuting. The result is applied, with a null second argument, to a two-element list
// built by crossCons onto nil: first CommentRemainingText, then SpecialFormClosure 6. This call
// comes after the two CommentRemainingSymbol definitions above it.
MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol,env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol)).apply(((Sexp)RuleStrings.CommentRemainingText).crossCons(((Sexp)new SpecialFormClosure(6,env,globals)).crossCons((Flowable)Compound.nil)),((Flowable)null),globals)
  .forceAllSolutions();

((Sexp)new TypeGuardMatcher(env,globals))
 .forceAllSolutions();

((Sexp)new SequenceMatcher(env,globals))
 .forceAllSolutions();

((Sexp)new SingleArgumentMatcher(env,globals))
 .forceAllSolutions();

((Sexp)new UntypedExpressionMatcher(env,globals))
 .forceAllSolutions();

((Sexp)new TypedExpressionMatcher(env,globals))
 .forceAllSolutions();

((Sexp)new SplitRule(env,globals))
 .forceAllSolutions();

((Sexp)new CountRule(env,globals))
 .forceAllSolutions();

((Sexp)new ApplyRule(env,globals))
 .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.RemoveErrUpgradeTodoSymbol,(((Flowable)new LogicClosureAtom(0,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.RemoveErrUpgradeTodoSymbol,(((Flowable)new LogicClosureAtom(1,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.ChangeOnErrorResumeNextSymbol,(((Flowable)new LogicClosureAtom(2,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.ChangeOnErrorResumeNextSymbol,(((Flowable)new LogicClosureAtom(3,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.OnErrorResumeNextTryBlocksSymbol,(((Flowable)new TokenRule(0,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.OnErrorResumeNextTryBlocksSymbol,(((Flowable)new TokenRule(1,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.OnErrorResumeNextTryBlocksSymbol,(((Flowable)new TokenRule(2,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.AddEwiToOnErrorElementsSymbol,(((Flowable)new TokenRule(3,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.OnErrorToTryCatchExtendedSymbol,(((Flowable)new MatchClosure(0,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.OnErrorToTryCatchSymbol,(((Flowable)new MatchClosure(1,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.OnErrorToTryCatchSymbol,(((Flowable)new MatchClosure(2,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.OnErrorToTryCatchSymbol,(((Flowable)new MatchClosure(3,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.OnErrorToTryCatchSymbol,(((Flowable)new RuleClosure(0,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.OnErrorToTryCatchSymbol,(((Flowable)new RuleClosure(1,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.RestoreTryCatchSymbol,(((Flowable)new RuleClosure(2,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.RestoreTryCatchSymbol,(((Flowable)new RuleClosure(3,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.AddEwiToTryCatchSymbol,(((Flowable)new QueryClosure2(0,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.AddEwiToTryCatchSymbol,(((Flowable)new QueryClosure2(1,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.TryCatchConflictSymbol,(((Flowable)new QueryClosure2(2,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.TryCatchConflictSymbol,(((Flowable)new QueryClosure2(3,env,globals)))))
  .forceAllSolutions();

// Same registration call as the one for CommentRemainingText, this time giving the list of
// TryCatchConflictMessage followed by RuleClosure2 0. After it, CatchesSymbol is bound first to
// the symbol itself and then to RuleClosure2 1.
MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol,env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol)).apply(((Sexp)RuleStrings.TryCatchConflictMessage).crossCons(((Sexp)new RuleClosure2(0,env,globals)).crossCons((Flowable)Compound.nil)),((Flowable)null),globals)
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.CatchesSymbol,(((Flowable)RuleSymbols.CatchesSymbol))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.CatchesSymbol,(((Flowable)new RuleClosure2(1,env,globals)))))
  .forceAllSolutions();

// No branch leads anywhere else, so a completed call always yields the constant 1. The work of
// initialize shows only in env and in whatever the forced steps changed.
return 1;
}

	/// <summary>
	/// Lays down the base bindings that come before the rule set: a run of nil evaluations, a
	/// DeffIdentationSymbol binding to RuleStrings.BlankString, and two EvalDepthFirstSymbol
	/// bindings to QueryClosure 0 and 1, each forced at once. The final application is returned
	/// without being forced, so the caller decides when it runs; initialize forces it straight
	/// away.
	/// </summary>
	public Flowable InitializePrelude(Environment env,Globals globals) {
		
((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.DeffIdentationSymbol,(((Flowable)RuleStrings.BlankString))))
  .forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.EvalDepthFirstSymbol,(((Flowable)new QueryClosure(0,env,globals)))))
  .forceAllSolutions();

((Sexp)env.defineVariable(RuleSymbols.EvalDepthFirstSymbol,(((Flowable)new QueryClosure(1,env,globals)))))
  .forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

((Sexp)Compound.nil)
.forceAllSolutions();

{
   // Relies on env already holding a binding for SegmentSymbol, since no line in this file defines
   // it. That binding is applied to an empty list with a null second argument.
   return  env.lookupVariable(RuleSymbols.SegmentSymbol).apply((Compound)Compound.nil,((Flowable)null),globals);
}
} 
}

}
