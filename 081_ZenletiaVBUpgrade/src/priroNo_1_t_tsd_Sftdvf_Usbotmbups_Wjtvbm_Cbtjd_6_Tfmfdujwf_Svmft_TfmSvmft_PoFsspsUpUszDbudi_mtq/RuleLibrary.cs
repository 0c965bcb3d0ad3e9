/*
 * Fills an evaluator environment with bindings and then registers one rule with a rules manager
 * found in that environment. initialize first runs DefineCoreBindings and forces its result, then
 * builds and forces a fixed series of forms, then binds many RuleSymbols entries to closure and
 * stream objects. It ends by handing a rule name and a pattern closure to the manager. All state
 * goes through the Environment and Globals arguments, since the class declares no fields of its
 * own. The environment must already hold Segment and SelectiveRulesManager, because both are
 * looked up here but never defined.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
	/// <summary>
	/// Marked serializable and derived from FileBase; it declares no fields, so any state a
	/// serialized instance carries comes from the base class, while the bindings it creates live
	/// only in the Environment passed to initialize.
	/// </summary>
	[Serializable]
	public class RuleLibrary : FileBase 
	{
		/// <summary>
		/// Runs three phases strictly in the order written, because each statement forces its own
		/// result before the next begins. First come the core bindings. Next come thirteen forms
		/// built from env and globals. Then come many defineVariable calls, each cast to Sexp and
		/// forced. Most closure and stream classes are built with each integer from 0 to 3 exactly
		/// once, such as SelectStream 0, 1, 2, 3. SpecialFormClosure2 gets only 0 and 3, and
		/// PatternClosure gets 0 here and 1 in the registration call. Some symbols, such as
		/// OnErrorToTryCatch and IsMemberInvocation, are defined several times in a row.
		/// </summary>
		public int initialize( Environment env, Globals globals)
		{
			// DefineCoreBindings returns an unforced Flowable, and it is forced here. That way the
			// DeffIdentation and EvalDepthFirst bindings and the Segment application all finish
			// before any of the forms below are constructed. Moving this line later would let
			// those forms run against an environment without those bindings.
			DefineCoreBindings(env, globals).forceAllSolutions();
			(new  InterleaveForm(env, globals)).forceAllSolutions();
			(new  SegmentPattern(env, globals)).forceAllSolutions();
			(new  SequencePattern(env, globals)).forceAllSolutions();
			(new  SegmentBinder(env, globals)).forceAllSolutions();
			(new  SingleTypeMatcher(env, globals)).forceAllSolutions();
			(new  SegmentSequenceMatcher(env, globals)).forceAllSolutions();
			(new  ApplyRule(env, globals)).forceAllSolutions();
			(new  SegmentPatternProperty(env, globals)).forceAllSolutions();
			(new  BindingFormSpecial(env, globals)).forceAllSolutions();
			(new  InterleavePattern(env, globals)).forceAllSolutions();
			(new  SequencePattern2(env, globals)).forceAllSolutions();
			(new  BeginRule(env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.ReferencesLabel, new  ArgumentStream(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.ReferencesLabel, new  SelectStream(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.RemoveErrClear, new  SelectStream(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.RemoveErrClear, new  SelectStream(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.RemoveGotosToLabel, new  SelectStream(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.IsConflictiveTryBlock, new  SpecialFormClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.IsConflictiveTryBlock, new  SpecialFormClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.IsConflictiveTryBlock, new  SpecialFormClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.TrimCode, new  SpecialFormClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.TrimCode, new  PairStream(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.ChangeGotosInTryCode, new  PairStream(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.ChangeGotosInTryCode, new  PairStream(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.ChangeGotosInTryCode, new  PairStream(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.ChangeGotosInTryCode, new  PatternMatchClosure2(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.CommentDeadCode, new  PatternMatchClosure2(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.CommentDeadCode, new  PatternMatchClosure2(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.CommentDeadCode, new  PatternMatchClosure2(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.OnErrorToTryCatch, new  ChainStream(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.OnErrorToTryCatch, new  ChainStream(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.OnErrorToTryCatch, new  ChainStream(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.Seq, new  ChainStream(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.OnErrorToTryCatch, new  SpecialFormClosure2(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.OnErrorToTryCatch, new  SpecialFormClosure2(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.ReplaceResumeWithRetryFlag, new  RuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.ReplaceResumeWithRetryFlag, new  RuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.ExtractVariableDeclarationsFromInitCode, new  RuleClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.ExtractVariableDeclarationsFromInitCode, new  RuleClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.DoesCatchCodeHaveRetry, new  MatchClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.DoesCatchCodeHaveRetry, new  MatchClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.RemoveVariableDeclarationsFromInitCode, new  MatchClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.RemoveVariableDeclarationsFromInitCode, new  MatchClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.OnErrorToTryCatch, new  GroupStream(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.HasGotoOrLabel, new  GroupStream(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.HasGotoOrLabel, new  GroupStream(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.HasGotoOrLabel, new  GroupStream(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.StraightenOutCode, new  MatchClosure2(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.StraightenOutCode, new  MatchClosure2(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.OnErrorToTryCatchCurrentType, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.StraightenOutCode, new  MatchClosure2(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.StraightenOutCode, new  MatchClosure2(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.IsMemberInvocation, new  PatternMatchClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.IsMemberInvocation, new  PatternMatchClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.IsMemberInvocation, new  PatternMatchClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.IsMemberInvocation, new  PatternMatchClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.IsMemberInvocation, new  SchemeMatchClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.IsMemberInvocation, new  SchemeMatchClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.OnErrorToTryCatchCleanup, new  SchemeMatchClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.OnErrorToTryCatchCleanup, new  SchemeMatchClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.OnErrorToTryCatchCleanup, new  PatternClosure(0, env, globals))).forceAllSolutions();
			// Looks up SelectiveRulesManager in env and passes it with the RegisterRule symbol to
			// MUtils.the_sexecuting, then applies the result. The argument list is built right to
			// left with crossCons. PatternClosure(1) is consed onto nil, and RuleName is consed
			// onto that, giving the two-item list (RuleName, PatternClosure 1). The second apply
			// argument is null. This must stay last, after every defineVariable above, so that the
			// registration sees the finished environment.
			MUtils.the_sexecuting( RuleSymbols.RegisterRule,  env.lookupVariable( RuleSymbols.SelectiveRulesManager)).apply(((Sexp)ErrorToTryCatchAtoms.RuleName).crossCons( ((Sexp)new PatternClosure(1, env, globals)).crossCons(Compound.nil) ),  null,  globals).forceAllSolutions();
			// Every path that reaches the end returns the constant 1, so the value tells the
			// caller nothing about which bindings were made.
			return 1;
		}
		/// <summary>
		/// Binds DeffIdentation to the empty atom and binds EvalDepthFirst twice, first to
		/// ArgumentStream(0) and then to ArgumentStream(1). It then returns the result of applying
		/// the environment's Segment value. It does not force that result itself; initialize forces
		/// it. Segment is looked up but not defined here, and initialize calls this method before
		/// constructing anything, so Segment must be bound before initialize runs.
		/// </summary>
		public Flowable DefineCoreBindings(Environment env, Globals globals)
		{
			// This long run of statements forces the shared empty-list value Compound.nil. None of
			// them touches env or globals, so none of them adds a binding. The only environment
			// changes in this method are the DeffIdentation and EvalDepthFirst definitions near
			// the end of the run.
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
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.DeffIdentation, ErrorToTryCatchAtoms.EmptyAtom)).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.EvalDepthFirst, new  ArgumentStream(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable( RuleSymbols.EvalDepthFirst, new  ArgumentStream(1, env, globals))).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			// Applies Segment to an empty argument list, passing null as the second argument and
			// the caller's globals as the third. For example, with Segment bound, this call is the
			// same as invoking it with zero arguments, and the Flowable it returns flows back to
			// initialize unforced.
			return env.lookupVariable( RuleSymbols.Segment).apply( Compound.nil,  null,  globals);
		}

	}
}
