/*
 * Implements a closure for the Kablok matcher and evaluator. apply uses closureid to pick one of
 * four bodies, matches the argument list into a binding frame, and evaluates that body in the
 * closure's environment extended by the frame. Each match step takes the expression still to be
 * matched and the frame built so far, and returns either the extended frame or
 * KStream.theEmptyStream to signal failure. Steps that must run once per stream element are packed
 * as GenericInternalFunction objects that carry this closure, a numeric label and a state array.
 * The stream later calls back into call, which routes the label to the right step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using static Zenletia.Kablok.Runtime.evaluator.Globals;
using static Zenletia.Kablok.Runtime.matcher.WfeHelper;
using static Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
public partial class QueryClosureAtom : ClosureAtom {
	/// <summary>
	/// Selects which of the four bodies apply runs (0 to 3); any other value makes apply return
	/// null. getcopy carries it over to the copy.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Only cid and env are kept; env goes to the ClosureAtom base, and apply later reads it back
	/// as env.
	/// </summary>
	public QueryClosureAtom(int cid, Environment env, Globals globals) : base (env) {
		closureid = cid;
	}
	public Flowable ExtractSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
		{
		bool ifresult__1;
		// Succeeds only for a list of exactly one element, so nil fails and so does any list whose
		// cdr is not nil. For (a) the frame gains Y = a; for (a b) the empty stream is returned.
		ifresult__1 = exp == Compound.nil || exp.cdr != Compound.nil;
		if(!ifresult__1) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable)exp.car));
		return cframe;
		}
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Filters one match frame through a predicate: the frame survives only if the call in
	/// ApplyToEmptyMatch yields something other than FALSE.
	/// </summary>
	public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals) {
		{
		bool ifresult__2;
		// A failed match (the empty stream) is passed straight through without calling the
		// predicate.
		ifresult__2 = matchresult == KStream.theEmptyStream;
		if(ifresult__2)
		return KStream.theEmptyStream;
		}
		Flowable v;
		v = null;
		// The predicate runs with the match frame adjoined, so it sees the variables that the
		// match bound, such as X.
		v = ApplyToEmptyMatch(env.adjoin((Frame)matchresult), globals);
		{
		bool ifresult__3;
		ifresult__3 = v == KStream.theEmptyStream;
		if(ifresult__3)
		v = KStream.theEmptyStream;
		else
		 {
		bool ifresult__4;
		ifresult__4 = v.isSingletonStream();
		// When the predicate yields a stream that is not a singleton, each element is mapped
		// through label 0 of call. That label gives back matchresult for every non-FALSE element
		// and the empty stream for FALSE, and flatmap joins these results.
		if(!ifresult__4) {
		v = v.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
		} else
		 {
		bool ifresult__5;
		// For a single value, FALSE drops the frame; any other value keeps matchresult itself
		// rather than the predicate's value.
		ifresult__5 = v == FALSE;
		if(!ifresult__5)
		v = matchresult;
		else
		v = KStream.theEmptyStream;
		}
		}
		}
		return v;
	}
	public Flowable ApplyToEmptyMatch(Environment env, Globals globals) {
		// Looks up the predicate bound to IsExpressionTruedbgridToComponentOne and the value bound
		// to SymbolX in env. It builds an argument list from that value with crossCons onto nil,
		// then applies the predicate with a null expression.
		return env.lookupVariable(SymbolCatalog.IsExpressionTruedbgridToComponentOne).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals);
	}
	public Flowable BindWholeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// Always succeeds: binds X to the whole expression and returns the extended frame.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp));
		return cframe;
	}
	public Flowable CheckFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// wfeFunctorCheckExpression returns null when it rejects exp. On success exp is replaced
		// by its result, whose cdr holds the operands.
		if((exp = wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
		return BindOperandList(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable BindOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {
		{
		bool ifresult__6;
		// An empty operand list fails. Otherwise X is bound to the first operand before the rest
		// is checked.
		ifresult__6 = exp == Compound.nil;
		if(!ifresult__6) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
		exp = exp.cdr;
		} else
		return KStream.theEmptyStream;
		}
		{
		bool ifresult__7;
		// Exactly one operand must remain, so the whole list must have two elements. For (a b), X
		// = a and b goes on to CheckSecondFunctor, while (a) and (a b c) both fail.
		ifresult__7 = exp == Compound.nil || exp.cdr != Compound.nil;
		if(!ifresult__7)
		return CheckSecondFunctor(exp.car, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// Same check as in CheckFunctorHead, this time against IdType, with the cdr of the
		// accepted compound passed on.
		if((exp = wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
		return FrameIfNoArguments(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable FrameIfNoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		{
		bool ifresult__8;
		// Succeeds only when the operand list is exactly one element that is equalp to
		// VbRuntimeNames.Bold. The frame comes back unchanged, with no binding added.
		ifresult__8 = exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbRuntimeNames.Bold);
		if(!ifresult__8)
		return cframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Callback entry for GenericInternalFunction. label picks the step, state holds the values
	/// captured when the function was built, and arg is the current stream element, cast to Frame
	/// for the match steps. A label with no case leaves t null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable t;
		t = null;
		switch(label)
		{
		case 41:
		// Label 41 is the only step that takes its frame from state[1] rather than from arg, and
		// it ignores arg entirely.
		t = CheckGoalExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
		break;
		case 40:
		t = MatchGoalHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 39:
		t = MatchGoalTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 38:
		t = BindFinalArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 37:
		t = BindArgumentValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 36:
		t = CheckArgumentExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 35:
		t = BeginArgumentList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 34:
		t = BindArgumentHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 33:
		t = MatchArgumentHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 32:
		t = BindArgumentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 31:
		t = MatchArgumentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 30:
		t = BeginArgumentMatch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 29:
		t = EvaluateFirstArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 28:
		t = EvaluateSecondArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 27:
		t = BindThirdArgument2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 26:
		bool ifresult__9;
		// Labels 26, 13 and 0 are the same filter: a non-FALSE element yields the frame stored in
		// state[0], and FALSE yields the empty stream.
		ifresult__9 = arg == FALSE;
		if(!ifresult__9)
		t = (Flowable)state[0];
		else
		return KStream.theEmptyStream;
		break;
		case 25:
		t = BindSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 24:
		t = BindFirstArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 23:
		t = CheckNotFailure((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 22:
		t = CheckAtomArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 21:
		t = BindSecondArgument2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 20:
		t = ParseSegmentForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 19:
		t = BindThirdArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 18:
		t = EvaluateSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 17:
		t = EvaluateSingleArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 16:
		t = EvaluateSingleHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 15:
		t = EvaluateUnaryForm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 14:
		t = BindSingleFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 13:
		bool ifresult__10;
		ifresult__10 = arg == FALSE;
		if(!ifresult__10)
		t = (Flowable)state[0];
		else
		return KStream.theEmptyStream;
		break;
		case 12:
		t = BindSingleVariable((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 11:
		t = BindBodyVariable((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 10:
		t = RequireNoFailure((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 9:
		t = MatchSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 8:
		t = BindFirstElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 7:
		t = BeginSegmentMatch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 6:
		t = BindSingleBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 5:
		t = BeginBodyMatch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 4:
		t = MatchSingleAtom((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 3:
		t = MatchSingleTemplate((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 2:
		t = MatchFirstElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 1:
		t = ExtractSingleBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		break;
		case 0:
		bool ifresult__11;
		// Label 0 is the filter that ContinueWithMatch builds, with state[0] holding its match
		// frame.
		ifresult__11 = arg == FALSE;
		if(!ifresult__11)
		t = (Flowable)state[0];
		else
		return KStream.theEmptyStream;
		break;
		}
		return t;
	}
	/// <summary>
	/// Each case matches args into a stream of frames. On success it evaluates its body using only
	/// the first frame (getHead) adjoined to the closure's environment, so any later frames are
	/// ignored.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable t;
		t = null;
		Flowable matchresult__12;
		matchresult__12 = null;
		switch(closureid)
		{
		case 3:
		matchresult__12 = BindQueryArguments(args, env, globals);
		{
		bool ifresult__13;
		ifresult__13 = matchresult__12 != KStream.theEmptyStream;
		if(ifresult__13)
		t = EvaluateQuery(env.adjoin((Frame)matchresult__12.getHead()), globals);
		}
		break;
		case 2:
		matchresult__12 = BindGoalArgument(args, env, globals);
		{
		bool ifresult__14;
		ifresult__14 = matchresult__12 != KStream.theEmptyStream;
		if(ifresult__14)
		t = SolveGoal(env.adjoin((Frame)matchresult__12.getHead()), globals);
		}
		break;
		case 1:
		matchresult__12 = CreateBindingFrame(args, env, globals);
		{
		bool ifresult__15;
		ifresult__15 = matchresult__12 != KStream.theEmptyStream;
		if(ifresult__15)
		t = RunQuery(env.adjoin((Frame)matchresult__12.getHead()), globals);
		}
		break;
		case 0:
		matchresult__12 = BindEmptyFrame(args, env, globals);
		{
		bool ifresult__16;
		ifresult__16 = matchresult__12 != KStream.theEmptyStream;
		if(ifresult__16)
		t = Run(env.adjoin((Frame)matchresult__12.getHead()), globals);
		}
		break;
		// An unknown closureid leaves matchresult__12 null, so the failure branch below is skipped
		// and null is returned.
		default:
		break;
		}
		{
		bool ifresult__17;
		// When no pattern matched, CallXOperator as exp gives the empty stream and a symbol exp is
		// returned as it stands. Any other exp raises OutOfTheLanguageException.
		ifresult__17 = matchresult__12 == KStream.theEmptyStream;
		if(ifresult__17) {
		{
		bool ifresult__18;
		ifresult__18 = exp == SymbolCatalog.CallXOperator;
		if(ifresult__18)
		t = KStream.theEmptyStream;
		else {
		{
		bool ifresult__19;
		ifresult__19 = exp is SymbolAtom;
		if(ifresult__19)
		t = exp;
		else
		throw new OutOfTheLanguageException(exp);
		}
		}
		}
		}
		}
		return t;
	}
	public override ClosureAtom getcopy(Environment env) {
		// The copy keeps closureid but is bound to the given env; globals is not passed on.
		return new QueryClosureAtom(closureid, env, null);
	}
}
}
