/*
 * Implements three built-in closures, and apply picks one by closureid; each matches its argument
 * list against a fixed shape and returns values taken from the resulting binding frames. Every
 * check returns either KStream.theEmptyStream for failure or a Frame for success, and flatmap
 * chains pass each surviving frame to the next step through call, where an integer label picks the
 * continuation and an object array carries its arguments. Alternatives between keywords are tried
 * with interleave and a GenericPromise, so later alternatives are built only when the stream asks
 * for them. Predicates run by looking up a procedure in the environment adjoined with the current
 * frame and applying it to a bound variable.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_fyq_svmft_mtq {
[System.Serializable]
public class StreamClosure : ClosureAtom {
	 /// <summary>
	 /// Entry for closureid 2. The first argument must be a form accepted by MatchOperatorForm, and
	 /// each resulting frame goes to ConjunctionStep (label 23) with the remaining arguments. An
	 /// empty argument list gives the empty stream, which apply treats as a failed match.
	 /// </summary>
	 public Flowable EvaluateConjunction(Compound exp,Environment env,Globals globals){
		 Frame cframe = PairFrame.nil;
		if ( exp != Compound.nil){
			return MatchOperatorForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,23,new object[]{exp.cdr,env,globals}));
		} else {
			return KStream.theEmptyStream;
		}
	}
	 /// <summary>
	 /// Exactly one argument must follow the form: for arguments (F y) the rest is (y), and zero or
	 /// several leftover arguments reject the frame. That argument is bound under Symbols.z134091
	 /// and then checked by ContinueConjunction.
	 /// </summary>
	 public Flowable ConjunctionStep(Compound exp,Frame cframe,Environment env,Globals globals){
		if ( !(exp == Compound.nil) &&  (exp.cdr == Compound.nil) ) {
			return ContinueConjunction(BindExpression(exp.car,cframe,env,globals),env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	 /// <summary>
	 /// Filters one frame by the negated predicate. The survivor is the frame itself, not the
	 /// predicate result.
	 /// </summary>
	 public Flowable ContinueConjunction(Flowable matchresult,Environment env,Globals globals){
		if (! (matchresult != KStream.theEmptyStream) ) {
			return KStream.theEmptyStream;
		} else {
			Flowable wfResult = null;
			// Adjoining the frame first lets the lookup of Symbols.z134091 inside
			// NegateCarPredicate read the value bound by BindExpression.
			wfResult = NegateCarPredicate(env.adjoin((Frame)matchresult),globals);
			if (! (wfResult != KStream.theEmptyStream) ) {
				wfResult = KStream.theEmptyStream;
			} else if (! wfResult.isSingletonStream() ) {
				wfResult = wfResult.flatmap(new GenericInternalFunction(this,22,new object[]{matchresult}));
			} else if (! (wfResult != Globals.FALSE) ) {
				wfResult = KStream.theEmptyStream;
			} else {
				wfResult = matchresult;
			}
			return wfResult;
		}
	}
	 /// <summary>
	 /// Applies the procedure bound to Symbols.m34034 to a one-element list holding the value of
	 /// Symbols.z134091, then inverts the head of the result: a head of Globals.FALSE gives
	 /// Globals.TRUE, anything else gives Globals.FALSE. So closureid 2 accepts the argument only
	 /// when that predicate returns Globals.FALSE for it.
	 /// </summary>
	 public Flowable NegateCarPredicate(Environment env,Globals globals){
		if ( env.lookupVariable(Symbols.m34034).apply(env.lookupVariable(Symbols.z134091).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE ) {
			Flowable negated=Globals.FALSE;
			return negated;
		} else
			return Globals.TRUE;
	}
	 /// <summary>
	 /// Success is signalled by returning the extended frame produced by addBinding.
	 /// </summary>
	 public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
		cframe = cframe.addBinding(new Binding(Symbols.z134091,exp));
		return cframe;
	}
	 /// <summary>
	 /// Succeeds only when WfeHelper.wfeFunctorCheckExpression returns a non-null expression for
	 /// functor Symbols.z133725. The operands of that returned compound are matched next.
	 /// </summary>
	 public Flowable MatchOperatorForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z133725)) != null) {
			return EvaluateOperands(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	 /// <summary>
	 /// The form must have exactly one operand. Its frames pass through BindOperand (label 19) and
	 /// are then filtered by label 21, which applies the procedure bound to Symbols.m34084 to that
	 /// operand and keeps the frame unless the result is Globals.FALSE.
	 /// </summary>
	 public Flowable EvaluateOperands(Compound exp,Frame cframe,Environment env,Globals globals){
		if ( !(exp == Compound.nil) &&  (exp.cdr == Compound.nil) ) {
			return EvaluateGoal(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,21,new object[]{env,globals}));
		} else {
			return KStream.theEmptyStream;
		}
	}
	 /// <summary>
	 /// Called from label 21 with the environment already adjoined with the frame from BindOperand,
	 /// so Symbols.z133863 resolves to the matched operand.
	 /// </summary>
	 public Flowable InvokeSymbol(Environment env,Globals globals){
		return env.lookupVariable(Symbols.m34084).apply(env.lookupVariable(Symbols.z133863).crossCons(Compound.nil),null,globals);
	}
	 public Flowable EvaluateGoal(Sexp exp,Frame cframe,Environment env,Globals globals){
		return EvaluateGoalStep(exp,cframe,env,globals);
	}
	 /// <summary>
	 /// Keyword alternatives are matched first, and the operand is bound (label 19, with exp kept
	 /// in the state array) only in frames that matched.
	 /// </summary>
	 public Flowable EvaluateGoalStep(Sexp exp,Frame cframe,Environment env,Globals globals){
		Flowable matchjRes=null;
		matchjRes = InterleaveAlternatives(exp,cframe,env,globals);
		return matchjRes.flatmap(new GenericInternalFunction(this,19,new object[]{exp,env,globals}));
	}
	 public Flowable BindOperand(Sexp exp,Frame cframe,Environment env,Globals globals){
		cframe = cframe.addBinding(new Binding(Symbols.z133863,exp));
		return cframe;
	}
	 /// <summary>
	 /// Tries Keywords.m34072 directly, then lazily Keywords.z134073 (label 18) and Keywords.m34074
	 /// (label 17). cframe2 is captured for the promise so that each alternative starts from the
	 /// same incoming frame, and an operand equal to none of the three yields no frame.
	 /// </summary>
	 public Flowable InterleaveAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals){
		Frame cframe2=cframe;
		Flowable streamInterleaveRes=null;
		streamInterleaveRes = RequireKeywordC(exp,cframe,env,globals);
		return streamInterleaveRes.interleave(new GenericPromise(this,18,new object[]{exp,cframe2,env,globals}));
	}
	 /// <summary>
	 /// Each RequireKeyword method is a single equalp test: a match passes cframe through
	 /// unchanged, and anything else gives the empty stream.
	 /// </summary>
	 public Flowable RequireKeywordA(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.m34074) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 public Flowable RequireKeywordB(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.z134073) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 public Flowable RequireKeywordC(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.m34072) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 /// <summary>
	 /// Produces the result value for closureid 2: the argument bound by BindExpression, read from
	 /// an environment adjoined with a successful frame.
	 /// </summary>
	 public Flowable LookupCarBinding(Environment env,Globals globals){
		return env.lookupVariable(Symbols.z134091);
	}
	 /// <summary>
	 /// Entry for closureid 1. The first argument must be a form accepted by MatchHeadForm, and
	 /// each surviving frame then goes to BindHeadValue (label 15). For arguments (G v), apply
	 /// therefore returns v when G matches.
	 /// </summary>
	 public Flowable EvaluateHeadGoal(Compound exp,Environment env,Globals globals){
		Frame cframe = PairFrame.nil;
		if ( exp != Compound.nil){
			return MatchHeadForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,15,new object[]{exp.cdr,env,globals}));
		} else {
			return KStream.theEmptyStream;
		}
	}
	 /// <summary>
	 /// Requires exactly one further argument and binds it under Symbols.z134067. Unlike
	 /// ConjunctionStep, no predicate is applied, so any single remaining argument is accepted.
	 /// </summary>
	 public Flowable BindHeadValue(Compound exp,Frame cframe,Environment env,Globals globals){
		if ( !(exp == Compound.nil) &&  (exp.cdr == Compound.nil) ) {
			cframe = cframe.addBinding(new Binding(Symbols.z134067,exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	 /// <summary>
	 /// Accepts exp only through WfeHelper.wfeFunctorCheckExpression with functor Symbols.m33702,
	 /// then matches its operand list.
	 /// </summary>
	 public Flowable MatchHeadForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m33702)) != null) {
			return EvaluateHeadOperands(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	 /// <summary>
	 /// The first operand must pass MatchFormHead, and the rest of the operand list goes to
	 /// ContinueHeadStep through label 14.
	 /// </summary>
	 public Flowable EvaluateHeadOperands(Compound exp,Frame cframe,Environment env,Globals globals){
		if ( exp != Compound.nil){
			return MatchFormHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,14,new object[]{exp.cdr,env,globals}));
		} else {
			return KStream.theEmptyStream;
		}
	}
	 /// <summary>
	 /// Requires exactly one operand after the inner form, binds it under Symbols.z134091 and
	 /// filters the frame with ContinueHeadResult.
	 /// </summary>
	 public Flowable ContinueHeadStep(Compound exp,Frame cframe,Environment env,Globals globals){
		if ( !(exp == Compound.nil) &&  (exp.cdr == Compound.nil) ) {
			return ContinueHeadResult(BindCarFrame(exp.car,cframe,env,globals),env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	 /// <summary>
	 /// Uses the same decision order as ContinueConjunction but with ApplyCarPredicate, which is
	 /// not negated. Here the frame survives when the predicate on Symbols.z134091 does not return
	 /// Globals.FALSE, and label 13 handles non-singleton results.
	 /// </summary>
	 public Flowable ContinueHeadResult(Flowable matchresult,Environment env,Globals globals){
		if (! (matchresult != KStream.theEmptyStream) ) {
			return KStream.theEmptyStream;
		} else {
			Flowable wfResult = null;
			wfResult = ApplyCarPredicate(env.adjoin((Frame)matchresult),globals);
			if (! (wfResult != KStream.theEmptyStream) ) {
				wfResult = KStream.theEmptyStream;
			} else if (! wfResult.isSingletonStream() ) {
				wfResult = wfResult.flatmap(new GenericInternalFunction(this,13,new object[]{matchresult}));
			} else if (! (wfResult != Globals.FALSE) ) {
				wfResult = KStream.theEmptyStream;
			} else {
				wfResult = matchresult;
			}
			return wfResult;
		}
	}
	 public Flowable ApplyCarPredicate(Environment env,Globals globals){
		return env.lookupVariable(Symbols.m34034).apply(env.lookupVariable(Symbols.z134091).crossCons(Compound.nil),null,globals);
	}
	 public Flowable BindCarFrame(Sexp exp,Frame cframe,Environment env,Globals globals){
		cframe = cframe.addBinding(new Binding(Symbols.z134091,exp));
		return cframe;
	}
	 /// <summary>
	 /// Mirrors MatchOperatorForm, with the same functor Symbols.z133725 and the same three
	 /// keywords, but continues through its own labels 12, 11, 10, 9 and 8.
	 /// </summary>
	 public Flowable MatchFormHead(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z133725)) != null) {
			return EvaluateFormOperands(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	 public Flowable EvaluateFormOperands(Compound exp,Frame cframe,Environment env,Globals globals){
		if ( !(exp == Compound.nil) &&  (exp.cdr == Compound.nil) ) {
			return EvaluateFormStep(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,12,new object[]{env,globals}));
		} else {
			return KStream.theEmptyStream;
		}
	}
	 public Flowable ApplyOperandPredicate(Environment env,Globals globals){
		return env.lookupVariable(Symbols.m34084).apply(env.lookupVariable(Symbols.z133863).crossCons(Compound.nil),null,globals);
	}
	 public Flowable EvaluateFormStep(Sexp exp,Frame cframe,Environment env,Globals globals){
		return EvaluateFormGoal(exp,cframe,env,globals);
	}
	 public Flowable EvaluateFormGoal(Sexp exp,Frame cframe,Environment env,Globals globals){
		Flowable matchjRes=null;
		matchjRes = InterleaveFormGoals(exp,cframe,env,globals);
		return matchjRes.flatmap(new GenericInternalFunction(this,10,new object[]{exp,env,globals}));
	}
	 public Flowable BindOperandFrame(Sexp exp,Frame cframe,Environment env,Globals globals){
		cframe = cframe.addBinding(new Binding(Symbols.z133863,exp));
		return cframe;
	}
	 /// <summary>
	 /// Alternatives are tried in the order Keywords.m34072, then Keywords.z134073 through label 9,
	 /// then Keywords.m34074 through label 8.
	 /// </summary>
	 public Flowable InterleaveFormGoals(Sexp exp,Frame cframe,Environment env,Globals globals){
		Frame cframe2=cframe;
		Flowable streamInterleaveRes=null;
		streamInterleaveRes = MatchOpenKeyword(exp,cframe,env,globals);
		return streamInterleaveRes.interleave(new GenericPromise(this,9,new object[]{exp,cframe2,env,globals}));
	}
	 public Flowable MatchLeftKeyword(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.m34074) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 public Flowable MatchRightKeyword(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.z134073) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 public Flowable MatchOpenKeyword(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.m34072) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 /// <summary>
	 /// Produces the result value for closureid 1: the last argument bound by BindHeadValue.
	 /// </summary>
	 public Flowable LookupHeadBinding(Environment env,Globals globals){
		return env.lookupVariable(Symbols.z134067);
	}
	 /// <summary>
	 /// Entry for closureid 0. The argument list must hold exactly one element, which is bound
	 /// under Symbols.m34038 in a fresh frame; any other count gives the empty stream.
	 /// </summary>
	 public Flowable BindQueryHead(Compound exp,Environment env,Globals globals){
		Frame cframe = PairFrame.nil;
		if (! (exp == Compound.nil) &&  (exp.cdr == Compound.nil) ) {
			cframe = cframe.addBinding(new Binding(Symbols.m34038,exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	 public Flowable RunQuery(Environment env,Globals globals){
		return RunQueryCore(env,globals);
	}
	 /// <summary>
	 /// Reads the argument back from the environment. It answers Globals.TRUE when the argument is
	 /// a form with functor Symbols.z133725 whose single operand equals one of nine keywords.
	 /// </summary>
	 public Flowable RunQueryCore(Environment env,Globals globals){
		Sexp expr = env.lookupVariable(Symbols.m34038).getHead();
		Flowable checkMatch=null;
		Frame cframe = PairFrame.nil;
		if ( (checkMatch=MatchQueryForm(expr,cframe,env,globals)) != KStream.theEmptyStream ) {
			return Globals.TRUE;
		} else if ( (checkMatch=BindResultFrame(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream ) {
			return Globals.FALSE;
		} else {
			// Reached only if the binding step above returned the empty stream.
			throw new OutOfTheLanguageException(Keywords.z134063);
		}
	}
	 public Flowable BindResultFrame(Sexp expr,Frame cframe,Environment env,Globals globals){
		cframe = cframe.addBinding(new Binding(Symbols.z134061,expr));
		return cframe;
	}
	 public Flowable MatchQueryForm(Sexp exp,Frame cframe,Environment env,Globals globals){
		if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z133725)) != null) {
			return EvaluateQueryClause(((Compound)exp).cdr,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	 public Flowable EvaluateQueryClause(Compound exp,Frame cframe,Environment env,Globals globals){
		if ( !(exp == Compound.nil) &&  (exp.cdr == Compound.nil) ) {
			return InterleaveQueryClauses(exp.car,cframe,env,globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	 /// <summary>
	 /// Tries Keywords.z134039 first, then through labels 7 down to 0 Keywords.m34040, z134041,
	 /// m34042, z134043, m34044, z134045, m34046 and z134047. RunQueryCore checks only whether the
	 /// combined stream is the empty stream.
	 /// </summary>
	 public Flowable InterleaveQueryClauses(Sexp exp,Frame cframe,Environment env,Globals globals){
		Frame cframe2=cframe;
		Flowable streamInterleaveRes=null;
		streamInterleaveRes = MatchQueryKeywordI(exp,cframe,env,globals);
		return streamInterleaveRes.interleave(new GenericPromise(this,7,new object[]{exp,cframe2,env,globals}));
	}
	 public Flowable MatchQueryKeywordA(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.z134047) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 public Flowable MatchQueryKeywordB(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.m34046) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 public Flowable MatchQueryKeywordC(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.z134045) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 public Flowable MatchQueryKeywordD(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.m34044) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 public Flowable MatchQueryKeywordE(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.z134043) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 public Flowable MatchQueryKeywordF(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.m34042) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 public Flowable MatchQueryKeywordG(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.z134041) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 public Flowable MatchQueryKeywordH(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.m34040) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	 public Flowable MatchQueryKeywordI(Sexp exp,Frame cframe,Environment env,Globals globals){
		if (! exp.equalp(Keywords.z134039) ) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	  /// <summary>
	  /// Continuation dispatcher for every GenericInternalFunction and GenericPromise created here.
	  /// The positions in state must match what each case casts. Flatmap labels receive the current
	  /// element as arg, while promise labels (18, 17, 9, 8 and 7 to 0) read everything from state.
	  /// </summary>
	  public override Flowable call(int label, object[] state, Sexp arg){
		Flowable res = null;
		Flowable wfResult = null;
		switch (label){
			case 24: {
				// Maps each successful frame of closureid 2 to its result value. It adjoins to
				// this closure's own env field rather than to an environment from state, and
				// writes the static InternalFunction.addjoinresult before reading through it.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				res = LookupCarBinding(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			}
			case 23: {
				res = ConjunctionStep((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			case 22: {
				// Per-element filter for non-singleton predicate results: the saved frame is kept
				// unless this element is Globals.FALSE.
				if ( arg != Globals.FALSE ) {
					res = (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
				break;
			}
			case 21: {
				// Checks the operand bound by BindOperand. An empty result rejects the frame, a
				// non-singleton result is filtered element-wise through label 20, a singleton
				// Globals.FALSE rejects, and any other singleton returns the frame arg.
				wfResult = InvokeSymbol(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
				if ( wfResult == KStream.theEmptyStream ) {
					res = KStream.theEmptyStream;
				} else if (! wfResult.isSingletonStream() ) {
					res = wfResult.flatmap(new GenericInternalFunction(this,20,new object[]{arg}));
				} else if ( wfResult == Globals.FALSE ) {
					res = KStream.theEmptyStream;
				} else {
					return arg;
				}
				break;
			}
			case 20: {
				if ( arg != Globals.FALSE ) {
					res = (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
				break;
			}
			case 19: {
				res = BindOperand((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			case 18: {
				// Second keyword alternative, with the third interleaved in lazily through label
				// 17.
				res = RequireKeywordB((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,17,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
			}
			case 17: {
				res = RequireKeywordA((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			}
			case 16: {
				// Works like label 24, but for closureid 1, reading Symbols.z134067 through
				// LookupHeadBinding.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				res = LookupHeadBinding(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			}
			case 15: {
				res = BindHeadValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			case 14: {
				res = ContinueHeadStep((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			case 13: {
				if ( arg != Globals.FALSE ) {
					res = (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
				break;
			}
			case 12: {
				// Works like label 21, but uses label 11 for element-wise filtering.
				wfResult = ApplyOperandPredicate(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
				if ( wfResult == KStream.theEmptyStream ) {
					res = KStream.theEmptyStream;
				} else if (! wfResult.isSingletonStream() ) {
					res = wfResult.flatmap(new GenericInternalFunction(this,11,new object[]{arg}));
				} else if ( wfResult == Globals.FALSE ) {
					res = KStream.theEmptyStream;
				} else {
					return arg;
				}
				break;
			}
			case 11: {
				if ( arg != Globals.FALSE ) {
					res = (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
				break;
			}
			case 10: {
				res = BindOperandFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			case 9: {
				res = MatchRightKeyword((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,8,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
			}
			case 8: {
				res = MatchLeftKeyword((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			}
			case 7: {
				// Labels 7 down to 1 each test one keyword and chain the next label as a promise.
				// Label 0 ends the chain with Keywords.z134047 and no further promise.
				res = MatchQueryKeywordH((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,6,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
			}
			case 6: {
				res = MatchQueryKeywordG((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,5,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
			}
			case 5: {
				res = MatchQueryKeywordF((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,4,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
			}
			case 4: {
				res = MatchQueryKeywordE((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,3,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
			}
			case 3: {
				res = MatchQueryKeywordD((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
			}
			case 2: {
				res = MatchQueryKeywordC((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
			}
			case 1: {
				res = MatchQueryKeywordB((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,0,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
				break;
			}
			case 0: {
				res = MatchQueryKeywordA((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			}
			}
		
		return res;
	}
	 /// <summary>
	 /// Selects the matcher in apply (0, 1 or 2) and is carried over by getcopy.
	 /// </summary>
	 public int closureid = 0;
	/// <summary>
	/// globals is accepted but not stored, because apply and the continuations receive Globals as
	/// arguments.
	/// </summary>
	public StreamClosure(int cid,Environment env,Globals globals):base(env){
		closureid = cid;
	}
	 /// <summary>
	 /// Runs the matcher chosen by closureid on args, with exp acting as a mode. When exp is
	 /// Symbols.m33700, ids 1 and 2 return a stream of values from every successful frame;
	 /// otherwise they return only the first frame's value.
	 /// </summary>
	 public override Flowable apply (Compound args , Flowable exp , Globals globals ){
				Flowable res = null;
		Flowable wfResult = null;
		switch(closureid)
		{
			case 2:	
			{
				wfResult = EvaluateConjunction(args,env,globals);
				if(wfResult != KStream.theEmptyStream)
				{
					// Only the head frame is adjoined, so this branch never examines later frames
					// of wfResult.
					if(exp != Symbols.m33700)
					{
						res = LookupCarBinding(env.adjoin((Frame)wfResult.getHead()),globals);
					}
					else
					{
						res = wfResult.flatmap(new GenericInternalFunction(this,24,new object[]{globals}));
					}
				}
			break;
			}
			case 1:	
			{
				wfResult = EvaluateHeadGoal(args,env,globals);
				if(wfResult != KStream.theEmptyStream)
				{
					if(exp != Symbols.m33700)
					{
						res = LookupHeadBinding(env.adjoin((Frame)wfResult.getHead()),globals);
					}
					else
					{
						res = wfResult.flatmap(new GenericInternalFunction(this,16,new object[]{globals}));
					}
				}
			break;
			}
			case 0:	
			{
				// On success closureid 0 ignores exp and returns Globals.TRUE or Globals.FALSE
				// from RunQuery.
				wfResult = BindQueryHead(args,env,globals);
				if(wfResult != KStream.theEmptyStream)
				{
					res = RunQuery(env.adjoin((Frame)wfResult.getHead()),globals);
				}
			break;
			}
			
			}
		// Failure handling shared by all three ids. With Symbols.m33700 the result is the empty
		// stream; otherwise a SymbolAtom exp is returned as the result, and any other exp raises
		// OutOfTheLanguageException carrying it.
		if(wfResult == KStream.theEmptyStream)
		{
			if(exp == Symbols.m33700)
			{
				res = KStream.theEmptyStream;
			}
			else if( exp is SymbolAtom)
			{
				res = exp;
			}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
		
		}
		return res;
		}
	/// <summary>
	/// Rebinds the same matcher to another environment, passing null for globals since the
	/// constructor does not keep it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env){
		return new StreamClosure(closureid,env,null);
	}
}
}
