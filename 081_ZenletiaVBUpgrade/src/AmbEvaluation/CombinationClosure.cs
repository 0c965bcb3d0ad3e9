/*
 * Implements four built-in procedures in one closure class, and closureid picks which one runs.
 * apply matches the argument list against that procedure's pattern by building a Frame, adjoins it
 * to the captured environment and evaluates the body. A failed match is signalled by
 * KStream.theEmptyStream, and apply then falls back on the call expression. The string-splitting
 * procedure yields one frame for each Dot element in a string, as a lazy stream whose tail is
 * produced through call by a GenericPromise. call is also the flatmap callback that runs the body
 * for each of those frames.
 */
namespace Zenletia.VBUpgrade.AmbEvaluation {
using System;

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


[Serializable]
public class CombinationClosure : ClosureAtom {

	/// <summary>
	/// Label 1 is the flatmap callback from apply's case 2: it adjoins each solution frame and runs
	/// RunCrossJoin. Label 0 resumes InterleaveSegments after the Dot held in state[0], reading the
	/// state slots in the order InterleaveSegments stores them.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
	Flowable retVal = null;
	switch (label) {
		case 1: {
// The adjoined environment is written to the static InternalFunction.addjoinresult, which is
// shared, before it is used.
InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
	retVal = RunCrossJoin(InternalFunction.addjoinresult, (Globals) state[0]);

			break;
		}
		case 0: {
	retVal = InterleaveSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);

			break;
		}
	}
	return retVal;
	} // call


	/// <summary>
	/// Selects the procedure apply runs, from 0 to 3. Any other value leaves tmp and val null, so
	/// apply returns null.
	/// </summary>
	public int closureid = 0;	
	public CombinationClosure(int cid, Environment env, Globals globals):base(env) {
	closureid=cid;
	}

	public override Flowable apply(Compound args,
										  Flowable exp, Globals globals) {

	Flowable val = null;
		Flowable tmp = null;
	bool flag;
	switch (closureid) {
			case 3:
			tmp = BindOperandFrame(args, env, globals);
			flag = tmp==KStream.theEmptyStream;
			if (!flag) {
				val=LookupOperand(env.adjoin((Frame) tmp.getHead()), globals);
			} // if
		break;
			case 2:
			tmp = ProcessFirstArgument(args, env, globals);
			flag = tmp==KStream.theEmptyStream;
			if (!flag) {
				// Under CallXOperator every split is evaluated through flatmap; otherwise only the
				// head of the first solution frame is used.
				flag = exp==UpgradeSymbols.CallXOperator;
				if (!flag) {
					val = RunCrossJoin(env.adjoin((Frame) tmp.getHead()), globals);
				} else {
					val = tmp.flatmap(new GenericInternalFunction(this, 1, new Object[]{globals}));
				} // if
			} // if
		break;
			case 1:
			tmp = BindFirstValue(args, env, globals);
			flag = tmp==KStream.theEmptyStream;
			if (!flag) {
				val = ApplyHeadCross(env.adjoin((Frame) tmp.getHead()), globals);
			} // if
		break;
			case 0:
			// Procedure 0 takes no arguments, so any argument makes the match fail.
			flag = args==Compound.nil;
			if (flag) {
				tmp = PairFrame.nil;
				val = EvaluateQuery(env.adjoin((Frame) tmp.getHead()), globals);

			} else {
				tmp = KStream.theEmptyStream;
			} // if
		break;
	}
	// Fallback on a failed match: under CallXOperator it gives an empty stream with no solutions,
	// a bare symbol evaluates to itself, and anything else raises OutOfTheLanguageException.
	flag = tmp==KStream.theEmptyStream;
	if (flag) {
		flag = exp==UpgradeSymbols.CallXOperator;
		if (flag) {
			val = KStream.theEmptyStream;
		} else {
			flag = exp is SymbolAtom;
			if (flag) {
				val = exp;
			} else {
			throw new OutOfTheLanguageException(exp);
			} // if
		} // if
	} // if
	return val;
	} // method apply

	public override ClosureAtom getcopy(Environment env) {
		// The constructor does not use globals, so null is passed.
		return new CombinationClosure(closureid, env, null);
	}


	/// <summary>
	/// Accepts exactly one argument. nil, or a list with a second element, gives theEmptyStream;
	/// otherwise Expr is bound to the argument.
	/// </summary>
	public Flowable BindOperandFrame(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
	bool flag = exp==Compound.nil||exp.cdr!=Compound.nil;
		if (!flag) {
			frame = frame.addBinding(new Binding(UpgradeSymbols.Expr, (Flowable) exp.car));
			return frame;
		} else {
		return KStream.theEmptyStream;
		} // if

		}

	/// <summary>
	/// Procedure 3 therefore returns its sole argument unchanged.
	/// </summary>
	public Flowable LookupOperand(Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.Expr);
		}

	public Flowable ProcessFirstArgument(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
	bool flag = exp==Compound.nil||exp.cdr!=Compound.nil;
		if (!flag) {
			return ProcessStringOperand(exp.car, frame, env, globals);
		} else {
		return KStream.theEmptyStream;
		} // if

		}

	/// <summary>
	/// A non-string operand fails the match. A string is turned into a list of characters for
	/// segment scanning.
	/// </summary>
	public Flowable ProcessStringOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
		bool flag = exp is StringAtom;
		if (flag) {
			return ProcessSegments(((StringAtom) exp).toCharList(), cframe, env, globals);
		} else {
		return KStream.theEmptyStream;
		} // if

		}

	public Flowable ProcessSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}

	/// <summary>
	/// segSexp, bound to SymbolS, starts at iseg, and its end follows exp forward, so at a Dot it
	/// covers everything before that Dot. The frame SkipKeyword returns there is interleaved with a
	/// promise that restarts the scan after the Dot from the untouched frame values. For a b Dot c
	/// Dot d this yields S = a b with T = c Dot d, then S = a b Dot c with T = d.
	/// </summary>
	public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame values = cframe;
		Flowable tmp = null;
		SegmentAtom segSexp = new SegmentAtom(iseg, exp);
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolS, (Flowable) segSexp));
	{//1
		while (exp!=Compound.nil) {//1
		bool flag = (tmp = SkipKeyword(exp, cframe, env, globals))==KStream.theEmptyStream;
		if (!flag) {
			Flowable v = tmp;
			CombinationClosure dedicated6 = this;
			return v.interleave(new GenericPromise(dedicated6, 0, new Object[]{exp, iseg, values, env, globals}));
		} // if
		exp = exp.cdr;
		segSexp.setEnd(exp);
		}//1
	}//1
	// Reached only with exp at nil, so this yields theEmptyStream, and a string with no Dot has no
	// split.
	return SkipKeyword(exp, cframe, env, globals);

		}

	/// <summary>
	/// Succeeds only when the current element equals Dot, and then binds SymbolT to the rest of the
	/// list after it.
	/// </summary>
	public Flowable SkipKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
		bool flag = exp==Compound.nil||!exp.car.equalp((Sexp)KnownSymbols.Dot);
		if (!flag) {
exp = exp.cdr;

		} else {
		return KStream.theEmptyStream;
		} // if
		return BindRemainingSegment(exp, exp, cframe, env, globals);

		}

	public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// A SegmentAtom whose end is Compound.nil runs from exp to the end of the list.
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolT, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

	/// <summary>
	/// Applies DotMarker to two arguments: IdMarker applied to StringSymbol of the S segment, and
	/// SplitName applied to StringSymbol of the T segment.
	/// </summary>
	public Flowable RunCrossJoin(Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.DotMarker).apply(env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.StringSymbol).apply(env.lookupVariable(UpgradeSymbols.SymbolS).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SplitName).apply(env.lookupVariable(UpgradeSymbols.StringSymbol).apply(env.lookupVariable(UpgradeSymbols.SymbolT).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

	/// <summary>
	/// Uses the same one-argument rule as BindOperandFrame, but binds Name instead.
	/// </summary>
	public Flowable BindFirstValue(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
	bool flag = exp==Compound.nil||exp.cdr!=Compound.nil;
		if (!flag) {
			frame = frame.addBinding(new Binding(UpgradeSymbols.Name, (Flowable) exp.car));
			return frame;
		} else {
		return KStream.theEmptyStream;
		} // if

		}

	public Flowable ApplyHeadCross(Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.Name).crossCons(Compound.nil), null, globals);
		}

	public Flowable EvaluateQuery(Environment env, Globals globals) {
			return EvaluateQueryBody(env, globals);
		}

	/// <summary>
	/// Applies OuterVerifyRightSideCase to Self and takes the first result as key. A nil key ends
	/// with Compound.nil, because CheckEmptyFrame succeeds only on nil. Otherwise key is bound as
	/// NewId and the goal is run.
	/// </summary>
	public Flowable EvaluateQueryBody(Environment env, Globals globals) {
		Sexp key = env.lookupVariable(UpgradeSymbols.OuterVerifyRightSideCase).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(Compound.nil), null, globals).getHead();
		Flowable tmp = null;
		Frame frame = PairFrame.nil;
	bool flag = (tmp = CheckEmptyFrame(key, PairFrame.nil, env, globals))==KStream.theEmptyStream;
		if (!flag) {
		return Compound.nil;
		} // if
		tmp = BindExpressionFrame(key, PairFrame.nil, env, globals);
		flag = tmp==KStream.theEmptyStream;
		if (!flag) {
			env = env.adjoin((Frame) tmp.getHead());
			return ForceAndExecuteGoal(env, globals);
		} // if
		throw new OutOfTheLanguageException((Flowable) KnownSymbols.MatchCaseKeyword);
		}

	public Flowable ForceAndExecuteGoal(Environment env, Globals globals) {
		// Id is set from NewId and all solutions of that assignment are forced first, so
		// SetIsInDot then executes with the updated Id and the argument TRUE.
		env.setVariable(UpgradeSymbols.Id, env.lookupVariable(UpgradeSymbols.NewId)).forceAllSolutions();

		// The one-element list holding TRUE is built once and then reused from
		// KnownSymbols.CachedCompound09.
		return MUtils.the_sexecuting(UpgradeSymbols.SetIsInDot, env.lookupVariable(UpgradeSymbols.Id)).apply((KnownSymbols.CachedCompound09 != null ? KnownSymbols.CachedCompound09 : (KnownSymbols.CachedCompound09 = new Compound(Globals.TRUE, Compound.nil))), null, globals);
		}

	public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.NewId, (Flowable) expr));
			return cframe;
		}

	/// <summary>
	/// The check is inverted: it returns cframe only when expr is nil and fails otherwise.
	/// </summary>
	public Flowable CheckEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
		bool flag = !(expr==Compound.nil);
		if(!flag){
		
		} else {
		return KStream.theEmptyStream;
		} // if
		return cframe;

		}


}
}
