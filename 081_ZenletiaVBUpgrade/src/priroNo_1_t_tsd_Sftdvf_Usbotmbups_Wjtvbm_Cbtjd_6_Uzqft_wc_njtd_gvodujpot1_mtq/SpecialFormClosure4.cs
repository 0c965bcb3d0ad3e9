/*
 * Implements four rule bodies as one serializable closure, with closureid choosing the body when
 * apply receives a one-element argument list. Each body binds that argument to NumSymbol in a new
 * frame, adjoins it to the captured environment, and applies rule functions it looks up there by
 * symbol. Bodies 3, 1 and 0 first reduce the argument against a constants table and match the
 * reduced value clause by clause; body 2 matches the raw value. Each clause joins an eager
 * equality test and a deferred Id-functor test with interleave, and the deferred halves return
 * through call by integer label. The first clause whose stream is not theEmptyStream decides the
 * result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
	/// <summary>
	/// A ClosureAtom whose behaviour is fixed by closureid, with 0 to 3 selecting a body in apply,
	/// and whose environment goes to the base constructor. Every helper returns a Flowable: a Frame
	/// for a successful match, KStream.theEmptyStream for a failed one, or the value of an applied
	/// rule function.
	/// </summary>
	[System.Serializable()]
	public class SpecialFormClosure4 : ClosureAtom {
		/// <summary>
		/// Entry binder for case 3. The test passes only when exp is non-empty and its cdr is
		/// Compound.nil, so exactly one element is required.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals){
			Frame result = PairFrame.nil;
			// Example: for (x) the result is a frame with one binding, NumSymbol to x; for () or
			// (x y) the method returns theEmptyStream, which apply treats as no match.
			if(!((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil))){
				result = result.addBinding(new Binding(RuleSymbols.NumSymbol, (Flowable)exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of case 3. Applies the function bound to ReduceConstExpSymbol to the list (Num,
		/// MsMaskClipModeConstants), defines the result as NumRedSymbol and forces all its
		/// solutions, so the reduction has run before EvaluateClauses reads NumRedSymbol. The
		/// clauses then match the reduced value, not the raw argument.
		/// </summary>
		public Flowable DefineAndEvaluate(Environment env, Globals globals){
			((Sexp)env.defineVariable(RuleSymbols.NumRedSymbol, env.lookupVariable(RuleSymbols.ReduceConstExpSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(((Sexp)VbConstantMappings.MsMaskClipModeConstants).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
			return EvaluateClauses(env, globals);
		}
		/// <summary>
		/// Tries two clauses against the head of NumRed in order, then two fallbacks.
		/// DeferBranchChain is built to accept ZeroValue or (Id MskIncludeLiterals) and leads to
		/// IdKeyword of MaskFormatIncludeLiterals. DeferAlternatives accepts OneValue or (Id
		/// MskExcludeLiterals) and leads to IdKeyword of MaskFormatExcludePromptAndLiterals.
		/// Example: a head equalp OneValue fails the first clause, passes the second and returns
		/// there.
		/// </summary>
		public Flowable EvaluateClauses(Environment env, Globals globals){
			Sexp expr = env.lookupVariable(RuleSymbols.NumRedSymbol).getHead();
			Flowable res = null;
			// matchFrame is the empty frame each clause starts from. The matchers return it
			// unchanged and add no bindings, so a match only selects the branch.
			Frame matchFrame = PairFrame.nil;
			// res keeps the clause's stream, and a reference compare with theEmptyStream is the
			// only failure test. On success the frame at its head is adjoined, so the branch runs
			// in an environment one frame deeper.
			if((!(((object)(res = DeferBranchChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				// The one-element argument list is built on first use and kept in the static
				// VbConstantMappings.CompoundRule31, so later calls reuse the same Compound.
				return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule31 != null ? VbConstantMappings.CompoundRule31 : (VbConstantMappings.CompoundRule31 = new Compound((Sexp)VbConstantMappings.MaskFormatIncludeLiterals, (Compound)Compound.nil)), null, globals);
			}
			// Reached only when the first clause's stream is theEmptyStream. The order matters
			// because the first clause that succeeds returns at once.
			if((!(((object)(res = DeferAlternatives(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule33 != null ? VbConstantMappings.CompoundRule33 : (VbConstantMappings.CompoundRule33 = new Compound((Sexp)VbConstantMappings.MaskFormatExcludePromptAndLiterals, (Compound)Compound.nil)), null, globals);
			}
			// Fallback when no clause matched. env is extended with the head of PairFrame.nil, the
			// same step the matched branches take with their match head, and the tests below read
			// the raw NumSymbol value.
			res = PairFrame.nil;
			env = env.adjoin((Frame)res.getHead());
			// Only a head that is reference-equal to Globals.FALSE counts as false. Globals.TRUE
			// or any other head takes the constant path through EvaluateTestBranch; a FALSE head
			// returns ArrowRes applied to the raw Num.
			if((((object)env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead() == (object)Globals.FALSE))){
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), null, globals);
			}
			return EvaluateTestBranch(env, globals);
		}
		/// <summary>
		/// Handles a constant NumSymbol. It defines ConstValueSymbol as GetConstValue applied to
		/// (Num) and forces it, so the definition is complete before the lookups on the next line
		/// read it.
		/// </summary>
		public Flowable EvaluateTestBranch(Environment env, Globals globals){
			((Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			// When IntegerPredicate gives Globals.FALSE for the constant, the raw Num goes to
			// ArrowRes, as in the non-constant case. Any other answer passes the constant to
			// GetMaskedBoxClipMode.
			return (((object)env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead() == (object)Globals.FALSE) ? env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.GetMaskedBoxClipModeSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable)Compound.nil), null, globals));
		}
		/// <summary>
		/// Second clause of EvaluateClauses. MatchKeywordFrame tests exp against OneValue now. The
		/// Id-functor test is stored, with exp, the starting frame, env and globals, in a
		/// GenericPromise with label 23, which call turns into ForwardDeferredAlternatives;
		/// interleave joins the two results.
		/// </summary>
		public Flowable DeferAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchKeywordFrame(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 23, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 23 in call; runs the Id-functor half of the second clause.
		/// </summary>
		public Flowable ForwardDeferredAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchFunctorForm(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with the incoming frame, unchanged, when exp equalp
		/// VbConstantMappings.OneValue; otherwise returns theEmptyStream.
		/// </summary>
		public Flowable MatchKeywordFrame(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.OneValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Passes only when wfeFunctorCheckExpression returns non-null for exp and IdSymbol. The
		/// cdr of the returned expression, its argument list, goes to MatchNoArguments; a null
		/// result gives theEmptyStream.
		/// </summary>
		public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchNoArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskExcludeLiterals. The negated test fails when
		/// the list is empty, has a second element, or has a car that differs. Example:
		/// (MskExcludeLiterals) returns cframe, while () or (MskExcludeLiterals x) returns
		/// theEmptyStream.
		/// </summary>
		public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskExcludeLiterals)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// First clause of EvaluateClauses, laid out like DeferAlternatives. MatchBranchKeyword
		/// tests ZeroValue eagerly, and label 22 defers MatchFunctorBody through
		/// ForwardBranchChain.
		/// </summary>
		public Flowable DeferBranchChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchBranchKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 22, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 22 in call.
		/// </summary>
		public Flowable ForwardBranchChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchFunctorBody(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp ZeroValue.
		/// </summary>
		public Flowable MatchBranchKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.ZeroValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test for the first clause; its argument list goes to MatchBodyEmptiness.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchBodyEmptiness(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskIncludeLiterals, by the same test as
		/// MatchNoArguments. For example (MskIncludeLiterals) succeeds, while (MskIncludeLiterals
		/// MskIncludeLiterals) fails the cdr check.
		/// </summary>
		public Flowable MatchBodyEmptiness(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskIncludeLiterals)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry binder for case 2, with the same one-element rule as BindSingleArgument: (x) binds
		/// NumSymbol to x, and any other length yields theEmptyStream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals){
			Frame result = PairFrame.nil;
			if(!((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil))){
				result = result.addBinding(new Binding(RuleSymbols.NumSymbol, (Flowable)exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of case 2. It adds no step of its own and goes straight to EvaluateTwoStage.
		/// </summary>
		public Flowable ForwardBindFirstArgument(Environment env, Globals globals){
			return EvaluateTwoStage(env, globals);
		}
		/// <summary>
		/// Unlike the other bodies, matches the head of NumSymbol itself, with no ReduceConstExp
		/// step. ZeroValue or Globals.FALSE lead to IdKeyword of
		/// MaskFormatExcludePromptAndLiterals, Globals.TRUE leads to IdKeyword of
		/// MaskFormatIncludePromptAndLiterals, and anything else goes to DefineAndCheckCondition.
		/// Example: a head equalp Globals.TRUE fails the first clause and stops at the second.
		/// </summary>
		public Flowable EvaluateTwoStage(Environment env, Globals globals){
			Sexp expr = env.lookupVariable(RuleSymbols.NumSymbol).getHead();
			Flowable res = null;
			Frame matchFrame = PairFrame.nil;
			// The cached list in CompoundRule33 is shared with the second clause of
			// EvaluateClauses, which returns the same IdKeyword result.
			if((!(((object)(res = DeferTrueLiteralMatch(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule33 != null ? VbConstantMappings.CompoundRule33 : (VbConstantMappings.CompoundRule33 = new Compound((Sexp)VbConstantMappings.MaskFormatExcludePromptAndLiterals, (Compound)Compound.nil)), null, globals);
			}
			// This clause calls MatchTrueLiteral directly, with no deferred half and with
			// PairFrame.nil as its frame.
			if((!(((object)(res = MatchTrueLiteral(expr, PairFrame.nil, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule32 != null ? VbConstantMappings.CompoundRule32 : (VbConstantMappings.CompoundRule32 = new Compound((Sexp)VbConstantMappings.MaskFormatIncludePromptAndLiterals, (Compound)Compound.nil)), null, globals);
			}
			// No literal matched: env is extended as in the matched branches, and
			// DefineAndCheckCondition decides whether Num reduces to a constant.
			res = PairFrame.nil;
			env = env.adjoin((Frame)res.getHead());
			return DefineAndCheckCondition(env, globals);
		}
		/// <summary>
		/// Defines ConstPredicateSymbol as IsConst applied to (Num) and EnumPredicateSymbol as
		/// IsEnumElement applied to (Num). Each is forced, so both exist before the flatmap below
		/// and the label 20 callback read them.
		/// </summary>
		public Flowable DefineAndCheckCondition(Environment env, Globals globals){
			((Sexp)env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			// flatmap sends each ConstPredicate value to ReduceConditionValue (label 21), which
			// falls back to EnumPredicate when the value is Globals.FALSE. The head is therefore
			// FALSE only when both predicates give FALSE. A non-FALSE head goes to
			// EvaluateConditionDefine. Otherwise Conditional is applied to ForceType(Boolean(),
			// Num), GetMaskedBoxPromptInclude(TRUE) and GetMaskedBoxPromptInclude(FALSE); the last
			// two argument lists are cached in CompoundRule211 and CompoundRule210.
			return ((((object)env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap(new GenericInternalFunction(this, 21, new object[] { env, globals })).getHead() != (object)Globals.FALSE)) ? EvaluateConditionDefine(env, globals) : env.lookupVariable(RuleSymbols.ConditionalSymbol).apply(env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.BooleanSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.GetMaskedBoxPromptIncludeSymbol).apply(VbConstantMappings.CompoundRule211 != null ? VbConstantMappings.CompoundRule211 : (VbConstantMappings.CompoundRule211 = new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.GetMaskedBoxPromptIncludeSymbol).apply(VbConstantMappings.CompoundRule210 != null ? VbConstantMappings.CompoundRule210 : (VbConstantMappings.CompoundRule210 = new Compound((Sexp)Globals.FALSE, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals));
		}
		/// <summary>
		/// Label 21 callback for each value of ConstPredicate. A symbolic value cannot decide the
		/// branch, so it throws UnknownErrorException. Globals.FALSE hands the decision to
		/// EnumPredicate through label 20, and any other value is returned and counts as true.
		/// </summary>
		public Flowable ReduceConditionValue(Sexp arg, Environment env, Globals globals){
			if(((arg.symbolicP()))){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			// Reference compare: only the Globals.FALSE object triggers the fallback to
			// EnumPredicate.
			if(((((object)arg == (object)Globals.FALSE)))){
				return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap(new GenericInternalFunction(this, 20, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Label 20 callback for each value of EnumPredicate. A symbolic value throws; any other
		/// value is returned, Globals.FALSE included, so a FALSE here makes the whole test FALSE.
		/// </summary>
		public Flowable ReduceConditionConstant(Sexp arg, Environment env, Globals globals){
			if(((arg.symbolicP()))){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(((((object)arg == (object)Globals.FALSE)))){
				return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Reached when Num is a constant or an enum element. ConstValueSymbol comes from
		/// GetValueFromEnumMember when ConstPredicate's head is Globals.FALSE, which means only the
		/// enum test passed, and from GetConstValue otherwise; it is forced before use.
		/// </summary>
		public Flowable EvaluateConditionDefine(Environment env, Globals globals){
			((Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, (((object)env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == (object)Globals.FALSE)) ? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			// When BooleanPredicate gives Globals.FALSE for the value, the result is ForceType
			// applied to (Boolean(), Num), the same form as the non-constant path in
			// DefineAndCheckCondition. Any other answer passes the value to
			// GetMaskedBoxPromptInclude.
			return (((object)env.lookupVariable(RuleSymbols.BooleanPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead() == (object)Globals.FALSE) ? env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.BooleanSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil)), null, globals) : env.lookupVariable(RuleSymbols.GetMaskedBoxPromptIncludeSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable)Compound.nil), null, globals));
		}
		/// <summary>
		/// Succeeds with cframe only when expr equalp Globals.TRUE.
		/// </summary>
		public Flowable MatchTrueLiteral(Sexp expr, Frame cframe, Environment env, Globals globals){
			if(!((expr.equalp(Globals.TRUE)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// First clause of EvaluateTwoStage. MatchQuoteKeyword tests ZeroValue now and label 19
		/// defers MatchFalseLiteral, so the clause is built to accept ZeroValue or Globals.FALSE.
		/// </summary>
		public Flowable DeferTrueLiteralMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchQuoteKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 19, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 19 in call; succeeds with cframe when exp equalp Globals.FALSE.
		/// </summary>
		public Flowable MatchFalseLiteral(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(Globals.FALSE)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp ZeroValue.
		/// </summary>
		public Flowable MatchQuoteKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.ZeroValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Entry binder for case 1, with the one-element rule of BindSingleArgument.
		/// </summary>
		public Flowable BindRestArgument(Compound exp, Environment env, Globals globals){
			Frame result = PairFrame.nil;
			if(!((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil))){
				result = result.addBinding(new Binding(RuleSymbols.NumSymbol, (Flowable)exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of case 1. Reduces Num against MsMaskBorderStyleConstants through ReduceConstExp,
		/// defines and forces NumRedSymbol, then matches the reduced value in
		/// EvaluateAlternateBranches.
		/// </summary>
		public Flowable DefineAndEvaluateAlternate(Environment env, Globals globals){
			((Sexp)env.defineVariable(RuleSymbols.NumRedSymbol, env.lookupVariable(RuleSymbols.ReduceConstExpSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(((Sexp)VbConstantMappings.MsMaskBorderStyleConstants).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
			return EvaluateAlternateBranches(env, globals);
		}
		/// <summary>
		/// Two clauses on the reduced value, then a constant test. ZeroValue or (Id MskNode) leads
		/// to ArrowRes of (Id MskNone), and OneValue or (Id MskFixedSingle) leads to ArrowRes of
		/// (Id MskFixedSingle). Otherwise a constant Num goes to EvaluateBranchDefine and any other
		/// value to ForceType(TypeDot(Id MsMask, Id BorderStyleConstants), Num).
		/// </summary>
		public Flowable EvaluateAlternateBranches(Environment env, Globals globals){
			Sexp expr = env.lookupVariable(RuleSymbols.NumRedSymbol).getHead();
			Flowable res = null;
			Frame matchFrame = PairFrame.nil;
			if((!(((object)(res = DeferAlternateMatch(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				// The inner Id call builds the value that ArrowRes receives as its only argument;
				// Id's own argument list is cached in CompoundRule37.
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule37 != null ? VbConstantMappings.CompoundRule37 : (VbConstantMappings.CompoundRule37 = new Compound((Sexp)VbConstantMappings.MskNone, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			if((!(((object)(res = DeferAlternateChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule36 != null ? VbConstantMappings.CompoundRule36 : (VbConstantMappings.CompoundRule36 = new Compound((Sexp)VbConstantMappings.MskFixedSingle, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			// No clause matched: env is extended with the head of PairFrame.nil, as in the matched
			// branches.
			res = PairFrame.nil;
			env = env.adjoin((Frame)res.getHead());
			// The layout is the reverse of EvaluateClauses: a head that is not reference-equal to
			// Globals.FALSE takes EvaluateBranchDefine. The FALSE case builds the ForceType call
			// inline, with its two Id argument lists cached in CompoundRule35 and CompoundRule34.
			return ((((object)env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead() != (object)Globals.FALSE)) ? EvaluateBranchDefine(env, globals) : env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeDotSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule35 != null ? VbConstantMappings.CompoundRule35 : (VbConstantMappings.CompoundRule35 = new Compound((Sexp)VbConstantMappings.MsMask, (Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule34 != null ? VbConstantMappings.CompoundRule34 : (VbConstantMappings.CompoundRule34 = new Compound((Sexp)VbConstantMappings.BorderStyleConstants, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		/// <summary>
		/// Defines and forces ConstValueSymbol from GetConstValue(Num) before it is read.
		/// </summary>
		public Flowable EvaluateBranchDefine(Environment env, Globals globals){
			((Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			// An integer, by IntegerPredicate, goes to GetBorderStyleMaskedBox. A non-integer gets
			// the same ForceType(TypeDot(Id MsMask, Id BorderStyleConstants), Num) result as a
			// non-constant in EvaluateAlternateBranches, reusing the cached lists.
			return (((env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead() != (object)Globals.FALSE)) ? env.lookupVariable(RuleSymbols.GetBorderStyleMaskedBoxSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable)Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeDotSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule35 != null ? VbConstantMappings.CompoundRule35 : (VbConstantMappings.CompoundRule35 = new Compound((Sexp)VbConstantMappings.MsMask, (Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule34 != null ? VbConstantMappings.CompoundRule34 : (VbConstantMappings.CompoundRule34 = new Compound((Sexp)VbConstantMappings.BorderStyleConstants, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil)), null, globals));
		}
		/// <summary>
		/// Second clause of EvaluateAlternateBranches: OneValue is tested now, and label 18 defers
		/// MatchAlternateFunctor.
		/// </summary>
		public Flowable DeferAlternateChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchAlternateKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 18, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 18 in call.
		/// </summary>
		public Flowable ForwardAlternateBranch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchAlternateFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp OneValue.
		/// </summary>
		public Flowable MatchAlternateKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.OneValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchAlternateArguments.
		/// </summary>
		public Flowable MatchAlternateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchAlternateArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskFixedSingle; otherwise returns theEmptyStream.
		/// </summary>
		public Flowable MatchAlternateArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskFixedSingle)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// First clause of EvaluateAlternateBranches: ZeroValue is tested now, and label 17 defers
		/// MatchElseFunctor.
		/// </summary>
		public Flowable DeferAlternateMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchElseKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 17, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 17 in call.
		/// </summary>
		public Flowable ForwardElseMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchElseFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp ZeroValue.
		/// </summary>
		public Flowable MatchElseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.ZeroValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchElseArguments.
		/// </summary>
		public Flowable MatchElseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchElseArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskNode. The branch this selects in
		/// EvaluateAlternateBranches returns ArrowRes of (Id MskNone).
		/// </summary>
		public Flowable MatchElseArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskNode)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry binder for case 0, with the same one-element rule as the other binders.
		/// </summary>
		public Flowable BindLastArgument(Compound exp, Environment env, Globals globals){
			Frame result = PairFrame.nil;
			if(!((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil))){
				result = result.addBinding(new Binding(RuleSymbols.NumSymbol, (Flowable)exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of case 0. Reduces Num against MsMaskMousePointerConstants, defines and forces
		/// NumRedSymbol, then runs the clause chain in EvaluateSequenceBranches.
		/// </summary>
		public Flowable DefineAndEvaluateSequence(Environment env, Globals globals){
			((Sexp)env.defineVariable(RuleSymbols.NumRedSymbol, env.lookupVariable(RuleSymbols.ReduceConstExpSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(((Sexp)VbConstantMappings.MsMaskMousePointerConstants).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
			return EvaluateSequenceBranches(env, globals);
		}
		/// <summary>
		/// Tries seventeen clauses on the reduced value in a fixed order. Each is built to accept
		/// one keyword constant or an (Id K) form with exactly one argument K, and the first that
		/// succeeds returns. Fourteen return ArrowRes of (Id K) directly; the FourValue, FiveValue
		/// and NinetyNineValue clauses go through helper methods. Example: a head equalp ThreeValue
		/// misses the ZeroValue, OneValue and TwoValue clauses and returns ArrowRes of (Id
		/// MskIBeam).
		/// </summary>
		public Flowable EvaluateSequenceBranches(Environment env, Globals globals){
			Sexp expr = env.lookupVariable(RuleSymbols.NumRedSymbol).getHead();
			Flowable res = null;
			Frame matchFrame = PairFrame.nil;
			if((!(((object)(res = DeferSequenceMatch(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule53 != null ? VbConstantMappings.CompoundRule53 : (VbConstantMappings.CompoundRule53 = new Compound((Sexp)VbConstantMappings.MskDefault, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			if((!(((object)(res = DeferLetMatch(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule52 != null ? VbConstantMappings.CompoundRule52 : (VbConstantMappings.CompoundRule52 = new Compound((Sexp)VbConstantMappings.MskArrow, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			if((!(((object)(res = DeferLetBodyMatch(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule51 != null ? VbConstantMappings.CompoundRule51 : (VbConstantMappings.CompoundRule51 = new Compound((Sexp)VbConstantMappings.MskCross, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			if((!(((object)(res = DeferNamedLetMatch(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule50 != null ? VbConstantMappings.CompoundRule50 : (VbConstantMappings.CompoundRule50 = new Compound((Sexp)VbConstantMappings.MskIBeam, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			// FourValue or (Id MskIcon): EvaluateLookupBranch logs before it returns.
			if((!(((object)(res = DeferCondMatch(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return EvaluateLookupBranch(env, globals);
			}
			// FiveValue or (Id MskSize): EvaluateLambdaBranch logs and returns ArrowRes of (Id
			// MskSizeAll).
			if((!(((object)(res = DeferLambdaMatch(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return EvaluateLambdaBranch(env, globals);
			}
			if((!(((object)(res = DeferDefineChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule47 != null ? VbConstantMappings.CompoundRule47 : (VbConstantMappings.CompoundRule47 = new Compound((Sexp)VbConstantMappings.MskSizeNesw, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			if((!(((object)(res = DeferSetChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule46 != null ? VbConstantMappings.CompoundRule46 : (VbConstantMappings.CompoundRule46 = new Compound((Sexp)VbConstantMappings.MskSizeNs, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			if((!(((object)(res = DeferBeginChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule45 != null ? VbConstantMappings.CompoundRule45 : (VbConstantMappings.CompoundRule45 = new Compound((Sexp)VbConstantMappings.MskSizeNwse, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			if((!(((object)(res = DeferWhenChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule44 != null ? VbConstantMappings.CompoundRule44 : (VbConstantMappings.CompoundRule44 = new Compound((Sexp)VbConstantMappings.MskSizeEw, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			if((!(((object)(res = DeferUnlessChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule43 != null ? VbConstantMappings.CompoundRule43 : (VbConstantMappings.CompoundRule43 = new Compound((Sexp)VbConstantMappings.MskUpArrow, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			if((!(((object)(res = DeferDoChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule42 != null ? VbConstantMappings.CompoundRule42 : (VbConstantMappings.CompoundRule42 = new Compound((Sexp)VbConstantMappings.MskHourGlass, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			if((!(((object)(res = DeferLoopChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule41 != null ? VbConstantMappings.CompoundRule41 : (VbConstantMappings.CompoundRule41 = new Compound((Sexp)VbConstantMappings.MskNoDrop, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			if((!(((object)(res = DeferCaseChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule40 != null ? VbConstantMappings.CompoundRule40 : (VbConstantMappings.CompoundRule40 = new Compound((Sexp)VbConstantMappings.MskArrowHourGlass, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			if((!(((object)(res = DeferGuardChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule39 != null ? VbConstantMappings.CompoundRule39 : (VbConstantMappings.CompoundRule39 = new Compound((Sexp)VbConstantMappings.MskArrowQuestion, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			// FifteenValue or (Id MskSizeAll). It reuses CompoundRule48, the same cached list
			// EvaluateLambdaBranch uses.
			if((!(((object)(res = DeferAssertChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule48 != null ? VbConstantMappings.CompoundRule48 : (VbConstantMappings.CompoundRule48 = new Compound((Sexp)VbConstantMappings.MskSizeAll, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
			}
			// NinetyNineValue or (Id MskCustom): EvaluateTerminalBranch logs, may remove the
			// current statement, and returns IdKeyword of MskCustom instead of an ArrowRes.
			if((!(((object)(res = DeferRaiseChain(expr, matchFrame, env, globals)) == KStream.theEmptyStream)))){
				env = env.adjoin((Frame)res.getHead());
				return EvaluateTerminalBranch(env, globals);
			}
			// No clause matched. A Num whose IsConst head is Globals.FALSE goes to
			// EvaluateFalseBranchAlternate; any other goes to EvaluateSimpleBranch.
			res = PairFrame.nil;
			env = env.adjoin((Frame)res.getHead());
			return ((((object)env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead() == (object)Globals.FALSE)) ? EvaluateFalseBranchAlternate(env, globals) : EvaluateSimpleBranch(env, globals));
		}
		/// <summary>
		/// Defines and forces ConstValueSymbol from GetConstValue(Num). An integer value goes to
		/// GetCursorMaskedBox; a non-integer goes to EvaluateFalseBranch, which logs and forces a
		/// MousePointerConstants type on Num.
		/// </summary>
		public Flowable EvaluateSimpleBranch(Environment env, Globals globals){
			((Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			return (((object)env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable)Compound.nil), null, globals).getHead() == (object)Globals.FALSE) ? EvaluateFalseBranch(env, globals) : env.lookupVariable(RuleSymbols.GetCursorMaskedBoxSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable)Compound.nil), null, globals));
		}
		/// <summary>
		/// Fallback for a constant that is not an integer. It runs a forced report, an optional
		/// statement removal and a type coercion, in that order, and only the coercion is returned.
		/// </summary>
		public Flowable EvaluateFalseBranch(Environment env, Globals globals){
			// Reports through LogEwi with LogmErrorControlMouseIcon and the results of
			// RsGetObjectType, RsGetObjectName and RsGetPme, forced so the report runs now. The
			// next statement forces Globals.TRUE, which does nothing, when IsDesignModeSymbol's
			// head is Globals.FALSE. Otherwise it forces what MUtils.the_sexecuting returns for
			// RemoveCurrentStatementSymbol and the StatementsControlSymbol value, applied to no
			// arguments.
			env.lookupVariable(RuleSymbols.LogEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogmErrorControlMouseIconSymbol).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectTypeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectNameSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.RsGetPmeSymbol).apply(Compound.nil, null, globals).crossCons((Flowable)Compound.nil)))), null, globals).forceAllSolutions();
			(((object)env.lookupVariable(RuleSymbols.IsDesignModeSymbol).getHead() == (object)Globals.FALSE) ? Globals.TRUE : MUtils.the_sexecuting(RuleSymbols.RemoveCurrentStatementSymbol, env.lookupVariable(RuleSymbols.StatementsControlSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions();
			// Result: ForceType applied to Type(MousePointerConstants) and Num, with the Type
			// argument list cached in CompoundRule150.
			return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule150 != null ? VbConstantMappings.CompoundRule150 : (VbConstantMappings.CompoundRule150 = new Compound((Sexp)VbConstantMappings.MousePointerConstants, (Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Runs the same three steps as EvaluateFalseBranch. EvaluateSequenceBranches uses it when
		/// Num is not a constant at all.
		/// </summary>
		public Flowable EvaluateFalseBranchAlternate(Environment env, Globals globals){
			env.lookupVariable(RuleSymbols.LogEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogmErrorControlMouseIconSymbol).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectTypeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectNameSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.RsGetPmeSymbol).apply(Compound.nil, null, globals).crossCons((Flowable)Compound.nil)))), null, globals).forceAllSolutions();
			(((object)env.lookupVariable(RuleSymbols.IsDesignModeSymbol).getHead() == (object)Globals.FALSE) ? Globals.TRUE : MUtils.the_sexecuting(RuleSymbols.RemoveCurrentStatementSymbol, env.lookupVariable(RuleSymbols.StatementsControlSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule150 != null ? VbConstantMappings.CompoundRule150 : (VbConstantMappings.CompoundRule150 = new Compound((Sexp)VbConstantMappings.MousePointerConstants, (Compound)Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Branch for NinetyNineValue or (Id MskCustom). It runs the same report and conditional
		/// statement removal as EvaluateFalseBranch, each forced before the result is built.
		/// </summary>
		public Flowable EvaluateTerminalBranch(Environment env, Globals globals){
			env.lookupVariable(RuleSymbols.LogEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogmErrorControlMouseIconSymbol).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectTypeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectNameSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.RsGetPmeSymbol).apply(Compound.nil, null, globals).crossCons((Flowable)Compound.nil)))), null, globals).forceAllSolutions();
			(((object)env.lookupVariable(RuleSymbols.IsDesignModeSymbol).getHead() == (object)Globals.FALSE) ? Globals.TRUE : MUtils.the_sexecuting(RuleSymbols.RemoveCurrentStatementSymbol, env.lookupVariable(RuleSymbols.StatementsControlSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions();
			// Returns IdKeyword of MskCustom, with its list cached in CompoundRule38, rather than
			// wrapping an Id call in ArrowRes.
			return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule38 != null ? VbConstantMappings.CompoundRule38 : (VbConstantMappings.CompoundRule38 = new Compound((Sexp)VbConstantMappings.MskCustom, (Compound)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Last clause of EvaluateSequenceBranches: NinetyNineValue is tested now, and label 16
		/// defers DeferRaiseMatch through ForwardRaiseMatch. In this and the following clause
		/// groups, the Forward method is the call target and the method it calls does the Id check.
		/// </summary>
		public Flowable DeferRaiseChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchRaiseKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 16, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 16 in call.
		/// </summary>
		public Flowable ForwardRaiseMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return DeferRaiseMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp NinetyNineValue.
		/// </summary>
		public Flowable MatchRaiseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.NinetyNineValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchRaiseArguments.
		/// </summary>
		public Flowable DeferRaiseMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchRaiseArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskCustom: (MskCustom) returns cframe, while ()
		/// returns theEmptyStream.
		/// </summary>
		public Flowable MatchRaiseArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskCustom)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// FifteenValue clause; label 15 defers the Id test through ForwardAssertMatch.
		/// </summary>
		public Flowable DeferAssertChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchAssertKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 15, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 15 in call.
		/// </summary>
		public Flowable ForwardAssertMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return DeferAssertMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp FifteenValue.
		/// </summary>
		public Flowable MatchAssertKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.FifteenValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchAssertArguments.
		/// </summary>
		public Flowable DeferAssertMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchAssertArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskSizeAll.
		/// </summary>
		public Flowable MatchAssertArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskSizeAll)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// FourteenValue clause; label 14 defers the Id test through ForwardGuardMatch.
		/// </summary>
		public Flowable DeferGuardChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchGuardKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 14, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 14 in call.
		/// </summary>
		public Flowable ForwardGuardMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return DeferGuardMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp FourteenValue.
		/// </summary>
		public Flowable MatchGuardKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.FourteenValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchGuardArguments.
		/// </summary>
		public Flowable DeferGuardMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchGuardArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskArrowQuestion.
		/// </summary>
		public Flowable MatchGuardArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskArrowQuestion)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// ThirteenValue clause; label 13 defers the Id test through ForwardCaseMatch.
		/// </summary>
		public Flowable DeferCaseChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchCaseKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 13, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 13 in call.
		/// </summary>
		public Flowable ForwardCaseMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return DeferCaseMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp ThirteenValue.
		/// </summary>
		public Flowable MatchCaseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.ThirteenValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchCaseArguments.
		/// </summary>
		public Flowable DeferCaseMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchCaseArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskArrowHourGlass.
		/// </summary>
		public Flowable MatchCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskArrowHourGlass)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// TwelveValue clause; label 12 defers the Id test through ForwardLoopMatch.
		/// </summary>
		public Flowable DeferLoopChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchLoopKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 12, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 12 in call.
		/// </summary>
		public Flowable ForwardLoopMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return DeferLoopMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp TwelveValue.
		/// </summary>
		public Flowable MatchLoopKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.TwelveValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchLoopArguments.
		/// </summary>
		public Flowable DeferLoopMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchLoopArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskNoDrop.
		/// </summary>
		public Flowable MatchLoopArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskNoDrop)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// ElevenValue clause; label 11 defers the Id test through ForwardDoMatch.
		/// </summary>
		public Flowable DeferDoChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchDoKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 11, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 11 in call.
		/// </summary>
		public Flowable ForwardDoMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return DeferDoMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp ElevenValue.
		/// </summary>
		public Flowable MatchDoKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.ElevenValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchDoArguments.
		/// </summary>
		public Flowable DeferDoMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchDoArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskHourGlass.
		/// </summary>
		public Flowable MatchDoArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskHourGlass)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// TenValue clause; label 10 defers the Id test through ForwardUnlessMatch.
		/// </summary>
		public Flowable DeferUnlessChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchUnlessKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 10, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 10 in call.
		/// </summary>
		public Flowable ForwardUnlessMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return DeferUnlessMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp TenValue.
		/// </summary>
		public Flowable MatchUnlessKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.TenValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchUnlessArguments.
		/// </summary>
		public Flowable DeferUnlessMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchUnlessArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskUpArrow.
		/// </summary>
		public Flowable MatchUnlessArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskUpArrow)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// NineValue clause; label 9 defers the Id test through ForwardWhenMatch.
		/// </summary>
		public Flowable DeferWhenChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchWhenKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 9, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 9 in call.
		/// </summary>
		public Flowable ForwardWhenMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return DeferWhenMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp NineValue.
		/// </summary>
		public Flowable MatchWhenKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.NineValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchWhenArguments.
		/// </summary>
		public Flowable DeferWhenMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchWhenArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskSizeEw.
		/// </summary>
		public Flowable MatchWhenArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskSizeEw)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// EightValue clause; label 8 defers the Id test through ForwardBeginMatch.
		/// </summary>
		public Flowable DeferBeginChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchBeginKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 8, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 8 in call.
		/// </summary>
		public Flowable ForwardBeginMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return DeferBeginMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp EightValue.
		/// </summary>
		public Flowable MatchBeginKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.EightValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchBeginArguments.
		/// </summary>
		public Flowable DeferBeginMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchBeginArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskSizeNwse.
		/// </summary>
		public Flowable MatchBeginArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskSizeNwse)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// SevenValue clause; label 7 defers the Id test through ForwardSetMatch.
		/// </summary>
		public Flowable DeferSetChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchSetKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 7, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 7 in call.
		/// </summary>
		public Flowable ForwardSetMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return DeferSetMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp SevenValue.
		/// </summary>
		public Flowable MatchSetKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.SevenValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchSetArguments.
		/// </summary>
		public Flowable DeferSetMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchSetArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskSizeNs.
		/// </summary>
		public Flowable MatchSetArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskSizeNs)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// SixValue clause; label 6 defers the Id test through ForwardDefineMatch.
		/// </summary>
		public Flowable DeferDefineChain(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchDefineKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 6, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 6 in call.
		/// </summary>
		public Flowable ForwardDefineMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return DeferDefineMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp SixValue.
		/// </summary>
		public Flowable MatchDefineKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.SixValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchDefineArguments.
		/// </summary>
		public Flowable DeferDefineMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchDefineArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskSizeNesw.
		/// </summary>
		public Flowable MatchDefineArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskSizeNesw)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Branch for FiveValue or (Id MskSize). It first reports through LogWorksDiffInWfcFunc
		/// with the MousePointer list cached in CompoundRule162, forced so the report runs before
		/// the result is built.
		/// </summary>
		public Flowable EvaluateLambdaBranch(Environment env, Globals globals){
			env.lookupVariable(RuleSymbols.LogWorksDiffInWfcFuncSymbol).apply(VbConstantMappings.CompoundRule162 != null ? VbConstantMappings.CompoundRule162 : (VbConstantMappings.CompoundRule162 = new Compound((Sexp)VbConstantMappings.MousePointer, (Compound)Compound.nil)), null, globals).forceAllSolutions();
			// The returned constant is MskSizeAll, built from CompoundRule48, the list the
			// FifteenValue clause also returns.
			return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule48 != null ? VbConstantMappings.CompoundRule48 : (VbConstantMappings.CompoundRule48 = new Compound((Sexp)VbConstantMappings.MskSizeAll, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
		}
		/// <summary>
		/// FiveValue clause, tested by MatchAssignKeyword. Label 5 defers DeferAssignMatch through
		/// ForwardAssignMatch, and that method checks arguments with MatchCondArguments.
		/// </summary>
		public Flowable DeferLambdaMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchAssignKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 5, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 5 in call.
		/// </summary>
		public Flowable ForwardAssignMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return DeferAssignMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp FiveValue.
		/// </summary>
		public Flowable MatchAssignKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.FiveValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchCondArguments.
		/// </summary>
		public Flowable DeferAssignMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchCondArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskSize.
		/// </summary>
		public Flowable MatchCondArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskSize)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Branch for FourValue or (Id MskIcon). It runs the same forced LogWorksDiffInWfcFunc
		/// report as EvaluateLambdaBranch, sharing CompoundRule162, then returns ArrowRes of (Id
		/// MskIcon).
		/// </summary>
		public Flowable EvaluateLookupBranch(Environment env, Globals globals){
			env.lookupVariable(RuleSymbols.LogWorksDiffInWfcFuncSymbol).apply(VbConstantMappings.CompoundRule162 != null ? VbConstantMappings.CompoundRule162 : (VbConstantMappings.CompoundRule162 = new Compound((Sexp)VbConstantMappings.MousePointer, (Compound)Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(VbConstantMappings.CompoundRule49 != null ? VbConstantMappings.CompoundRule49 : (VbConstantMappings.CompoundRule49 = new Compound((Sexp)VbConstantMappings.MskIcon, (Compound)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
		}
		/// <summary>
		/// FourValue clause; label 4 defers the Id test through ForwardCondMatch to
		/// MatchNamedLetFunctor.
		/// </summary>
		public Flowable DeferCondMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchCondKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 4, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 4 in call.
		/// </summary>
		public Flowable ForwardCondMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchNamedLetFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp FourValue.
		/// </summary>
		public Flowable MatchCondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.FourValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchNamedLetArguments.
		/// </summary>
		public Flowable MatchNamedLetFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchNamedLetArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskIcon.
		/// </summary>
		public Flowable MatchNamedLetArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskIcon)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// ThreeValue clause; label 3 defers the Id test through ForwardNamedLetMatch to
		/// MatchLetNameFunctor.
		/// </summary>
		public Flowable DeferNamedLetMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchNamedLetKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 3, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 3 in call.
		/// </summary>
		public Flowable ForwardNamedLetMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchLetNameFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp ThreeValue.
		/// </summary>
		public Flowable MatchNamedLetKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.ThreeValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchLetNameArguments.
		/// </summary>
		public Flowable MatchLetNameFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchLetNameArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskIBeam.
		/// </summary>
		public Flowable MatchLetNameArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskIBeam)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// TwoValue clause; label 2 defers the Id test through ForwardLetBodyMatch to
		/// MatchLetBodyFunctor.
		/// </summary>
		public Flowable DeferLetBodyMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchLetBodyKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 2, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 2 in call.
		/// </summary>
		public Flowable ForwardLetBodyMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchLetBodyFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp TwoValue.
		/// </summary>
		public Flowable MatchLetBodyKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.TwoValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchLetBodyArguments.
		/// </summary>
		public Flowable MatchLetBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchLetBodyArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskCross.
		/// </summary>
		public Flowable MatchLetBodyArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskCross)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// OneValue clause; label 1 defers the Id test through ForwardLetMatch to MatchLetFunctor.
		/// </summary>
		public Flowable DeferLetMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchLetKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 1, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 1 in call.
		/// </summary>
		public Flowable ForwardLetMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchLetFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp OneValue.
		/// </summary>
		public Flowable MatchLetKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.OneValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchLetArguments.
		/// </summary>
		public Flowable MatchLetFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchLetArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskArrow.
		/// </summary>
		public Flowable MatchLetArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskArrow)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// First clause of EvaluateSequenceBranches: ZeroValue is tested now, and label 0 defers
		/// MatchSequenceFunctor through ForwardSequenceMatch.
		/// </summary>
		public Flowable DeferSequenceMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame cframe1 = cframe;
			Flowable res = null;
			res = MatchSequenceKeyword(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 0, new object[] { exp, cframe1, env, globals }));
		}
		/// <summary>
		/// Target of label 0 in call.
		/// </summary>
		public Flowable ForwardSequenceMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchSequenceFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with cframe when exp equalp ZeroValue.
		/// </summary>
		public Flowable MatchSequenceKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp.equalp(VbConstantMappings.ZeroValue)))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id-functor test; the argument list goes to MatchSequenceArguments.
		/// </summary>
		public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol))) != null)){
				return MatchSequenceArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, equalp MskDefault: (MskDefault) returns cframe, while
		/// (MskDefault MskDefault) fails the cdr check.
		/// </summary>
		public Flowable MatchSequenceArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((((object)exp == (object)Compound.nil || ((object)exp.cdr != (object)Compound.nil)) || !((exp.car.equalp(VbConstantMappings.MskDefault)))))){
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumes deferred steps by label. Labels 0 to 19, 22 and 23 come from GenericPromise
		/// objects whose state is exp, frame, env and globals in that order, and they ignore arg.
		/// Labels 20 and 21 come from GenericInternalFunction objects given to flatmap with state
		/// env and globals, and they take the mapped value as arg. A new deferred step needs a
		/// label that is free here and the same state layout at its creation site.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg){
			Flowable res = null;
			switch (label){
				case 23:
					res = ForwardDeferredAlternatives(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 22:
					res = ForwardBranchChain(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				// arg is one value of ConstPredicateSymbol's stream, supplied by flatmap in
				// DefineAndCheckCondition.
				case 21:
					res = ReduceConditionValue(arg, ((Environment)state[0]), ((Globals)state[1]));
				break;
				// arg is one value of EnumPredicateSymbol's stream, reached only from
				// ReduceConditionValue.
				case 20:
					res = ReduceConditionConstant(arg, ((Environment)state[0]), ((Globals)state[1]));
				break;
				case 19:
					res = MatchFalseLiteral(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 18:
					res = ForwardAlternateBranch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 17:
					res = ForwardElseMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 16:
					res = ForwardRaiseMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 15:
					res = ForwardAssertMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 14:
					res = ForwardGuardMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 13:
					res = ForwardCaseMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 12:
					res = ForwardLoopMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 11:
					res = ForwardDoMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 10:
					res = ForwardUnlessMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 9:
					res = ForwardWhenMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 8:
					res = ForwardBeginMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 7:
					res = ForwardSetMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 6:
					res = ForwardDefineMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 5:
					res = ForwardAssignMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 4:
					res = ForwardCondMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 3:
					res = ForwardNamedLetMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 2:
					res = ForwardLetBodyMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 1:
					res = ForwardLetMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
				case 0:
					res = ForwardSequenceMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
				break;
			}
			// A label with no case leaves res null.
			return res;
		}
		/// <summary>
		/// Selects the body that apply runs: 3 runs DefineAndEvaluate, 2 runs EvaluateTwoStage
		/// through ForwardBindFirstArgument, 1 runs DefineAndEvaluateAlternate, and 0 runs
		/// DefineAndEvaluateSequence. The constructor sets it and getcopy carries it over.
		/// </summary>
		public int closureid = (int)0;
		/// <summary>
		/// The environment goes to the ClosureAtom base and is what apply reads as env; globals is
		/// not stored.
		/// </summary>
		public SpecialFormClosure4(int cid, Environment env, Globals globals): base(env){
			closureid = cid;
		}
		/// <summary>
		/// Binds args for the body chosen by closureid, adjoins the frame holding the NumSymbol
		/// binding to the captured env, and runs that body in the extended environment. For a
		/// closureid outside 0 to 3, matches stays null, no branch runs, and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result = null;
			Flowable matches = null;
			switch (closureid){
				case (int)3:
					matches = BindSingleArgument(args, env, globals);
					if((((object)matches != (object)KStream.theEmptyStream))){
						result = DefineAndEvaluate(env.adjoin((Frame)matches.getHead()), globals);
					}
				
				break;
				case (int)2:
					matches = BindFirstArgument(args, env, globals);
					if((((object)matches != (object)KStream.theEmptyStream))){
						result = ForwardBindFirstArgument(env.adjoin((Frame)matches.getHead()), globals);
					}
				
				break;
				case (int)1:
					matches = BindRestArgument(args, env, globals);
					if((((object)matches != (object)KStream.theEmptyStream))){
						result = DefineAndEvaluateAlternate(env.adjoin((Frame)matches.getHead()), globals);
					}
				
				break;
				case (int)0:
					matches = BindLastArgument(args, env, globals);
					if((((object)matches != (object)KStream.theEmptyStream))){
						result = DefineAndEvaluateSequence(env.adjoin((Frame)matches.getHead()), globals);
					}
				
				break;
			}
			// Shared failure path for all four cases, taken when the argument list did not have
			// exactly one element.
			if(((((object)matches == (object)KStream.theEmptyStream)))){
				// Reference compare: exp must be the CallXOperatorSymbol object itself, and then
				// the closure yields theEmptyStream.
				if((((object)exp == (object)RuleSymbols.CallXOperatorSymbol))){
					result = KStream.theEmptyStream;
				}
				else{
					// Any other SymbolAtom in exp is returned as the result unchanged.
					if(((((object)exp is SymbolAtom)))){
						result = exp;
					}
					else{
						// Anything else, including a null exp, raises OutOfTheLanguageException
						// carrying exp.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same closureid to another environment. Passing null for globals makes no
		/// difference, because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new SpecialFormClosure4(closureid, env, null);
		}
	}
}
