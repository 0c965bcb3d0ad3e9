/*
 * Rewrites a switch-like expression by finding, inside its segment of clauses, a Case whose
 * condition elements equal those of an earlier Case. It then rebuilds the expression with the
 * later Case passed to Rem after a logging call. Matching runs as a chain of stream steps: the
 * first argument is bound to Expr and checked by a guard, and the second must be a segment, which
 * is split into C1, a first Case, C2, a duplicate Case and C3. When a split point succeeds, a
 * promise keeps the later split points as alternatives, so every matching pair is eventually
 * offered. The numbered continuations in call carry state between steps, and BuildRewrite reads
 * every binding from the environment extended with a matched frame.
 */
using System;
using System.Data.Sql;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
	/// <summary>
	/// One closure class whose behaviour is selected by closureid; in apply, only id 0 does any
	/// matching.
	/// </summary>
	[Serializable()] public class DeadCaseRemovalClosure : ClosureAtom
	{
	public int closureid = 0;
	/// <summary>
	/// The globals argument is not stored, and getcopy passes null for it.
	/// </summary>
	public DeadCaseRemovalClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
		closureid = cid;
	}
	public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable result = null, temp = null;
		switch(closureid)
		{
		case 0:
			temp = MatchArguments(args, env, globals);
			// With a match, a plain call rewrites using only the first frame; when exp is
			// SymbolCallXOperator, every frame goes through continuation 7, giving one rewrite per
			// match.
			if(temp != KStream.theEmptyStream)
				result = (exp != SymbolCatalog.SymbolCallXOperator) ? BuildRewrite(env.adjoin((Frame)temp.getHead()), globals) : temp.flatmap(new GenericInternalFunction(this, 7, globals));
			break;
		default:
			break;
		}
		// Reached when matching failed: the CallX form then gives the empty stream, a symbol comes
		// back unchanged, and any other exp throws OutOfTheLanguageException.
		if(temp == KStream.theEmptyStream)
		{
			if(exp == SymbolCatalog.SymbolCallXOperator)
				result = KStream.theEmptyStream;
			else if(exp is SymbolAtom)
				result = exp;
			else
				throw new OutOfTheLanguageException(exp);
		}
		return result;
	}
	/// <summary>
	/// Continuations created by GenericInternalFunction or GenericPromise; state holds the values
	/// captured at creation, in the order they were passed, and labels 1, 3 and 5 use only state.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch(label)
		{
		case 7:
			// The adjoined environment is also written to the shared static
			// InternalFunction.addjoinresult before the rewrite is built.
			InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			result = BuildRewrite(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
		case 6:
			result = MatchSingleSegmentArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		case 5:
			// Resumes the leading search one element past the split that already matched, with the
			// frame from before C1 was bound, so the alternative does not inherit that C1.
			result = MatchLeadingCases(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			break;
		case 4:
			result = MatchMiddleSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		case 3:
			result = MatchMiddleCases(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			break;
		case 2:
			result = MatchTrailingSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			break;
		case 1:
			result = MatchCondition(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			break;
		case 0:
			// A FALSE guard value drops the frame; any other value passes the frame saved in
			// state[0] through, once per such value.
			if(arg == Globals.FALSE)
				return KStream.theEmptyStream;
			result = (Flowable)state[0];
			break;
		}
		return result;
	}
	/// <summary>
	/// Keeps the closure id but binds the copy to the given environment.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new DeadCaseRemovalClosure(closureid, env, null);
	}
	/// <summary>
	/// An empty argument list matches nothing. Otherwise the first argument becomes Expr, the guard
	/// filters it, and continuation 6 matches each surviving frame against the remaining arguments.
	/// </summary>
	public Flowable MatchArguments(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if(exp != Compound.nil)
			return FilterByGuard(BindExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Requires exactly one remaining argument, and MatchSegment further requires it to be a
	/// SegmentAtom; for arguments (x seg) the leftover list is (seg).
	/// </summary>
	public Flowable MatchSingleSegmentArgument(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			return MatchSegment((Sexp)(exp.car), cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(exp is SegmentAtom)
			return MatchSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchLeadingCases(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Tries each element of the segment in turn as the first Case, binding C1 to everything before
	/// it. The SegmentAtom starts empty, with start and end both at iseg, and setEnd widens it by
	/// one element each time a position fails.
	/// </summary>
	public Flowable MatchLeadingCases(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame exframe = cframe;
		Flowable ret = null;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolC1, seg));
		while(exp != Compound.nil)
		{
			// On the first success, the result is interleaved with a promise for continuation 5,
			// which restarts from exp.cdr with the frame from before C1, so later Case positions
			// are still offered.
			if((ret = MatchCaseAfterLeading(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return ret.interleave(new GenericPromise(this, 5, exp, iseg, exframe, env, globals));
			seg.setEnd(exp = exp.cdr);
		}
		// Reached only with exp empty, where MatchCaseAfterLeading yields the empty stream.
		return MatchCaseAfterLeading(exp, cframe, env, globals);
	}
	/// <summary>
	/// The current element must be a Case form; its frames go to continuation 4, which searches the
	/// elements after it for the duplicate.
	/// </summary>
	public Flowable MatchCaseAfterLeading(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(exp != Compound.nil)
			return MatchFirstCase((Sexp)(exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
		return KStream.theEmptyStream;
	}
	public Flowable MatchMiddleSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchMiddleCases(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same search as MatchLeadingCases, binding C2 to the elements between the first Case and a
	/// candidate duplicate, with continuation 3 resuming at the next position.
	/// </summary>
	public Flowable MatchMiddleCases(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame exframe = cframe;
		Flowable ret = null;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolC2, seg));
		while(exp != Compound.nil)
		{
			if((ret = MatchDuplicateCaseAfterMiddle(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return ret.interleave(new GenericPromise(this, 3, exp, iseg, exframe, env, globals));
			seg.setEnd(exp = exp.cdr);
		}
		return MatchDuplicateCaseAfterMiddle(exp, cframe, env, globals);
	}
	/// <summary>
	/// Frames from a matched duplicate go to continuation 2, which binds the remaining elements as
	/// C3.
	/// </summary>
	public Flowable MatchDuplicateCaseAfterMiddle(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(exp != Compound.nil)
			return MatchDuplicateCase((Sexp)(exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
		return KStream.theEmptyStream;
	}
	public Flowable MatchTrailingSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindTrailingCases(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// C3 takes every element from exp to the end of the list, and the extended frame is returned
	/// as the result.
	/// </summary>
	public Flowable BindTrailingCases(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolC3, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Strips the Case functor through WfeHelper and matches the rest of the form; a non-Case
	/// element gives the empty stream.
	/// </summary>
	public Flowable MatchDuplicateCase(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolCase)) != null))
			return MatchDuplicateCaseBody(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable MatchDuplicateCaseBody(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchDuplicateCondition(exp, cframe, env, globals);
	}
	/// <summary>
	/// Checks that the second Case body begins with exactly the elements of the Condition segment
	/// bound for the first Case. Example: first (Case a b s1) gave Condition [a b]; body (a b s2)
	/// passes and leaves (s2), while (a c s2) fails at c, and (a) fails when the body runs out.
	/// </summary>
	public Flowable MatchDuplicateCondition(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Compound fromexp = null, fromground = null;
		// Condition is bound by MatchCondition earlier on the same frame chain; a value there that
		// is not a segment raises error #3055.
		Sexp cv = cframe.getBinding(SymbolCatalog.SymbolCondition).firstValue();
		if((cv is SegmentAtom))
		{
			SegmentAtom cseg = (SegmentAtom)cv;
			fromexp = cseg.getEnd();
			fromground = cseg.getStart();
		}
		else
			throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
		// Walks the Condition segment from its start to its end, comparing each element with the
		// body's head by equalp.
		while((fromground != fromexp))
		{
			if((!((exp != Compound.nil) && (exp.car.equalp(fromground.car)))))
				return KStream.theEmptyStream;
			fromground = fromground.cdr;
			exp = exp.cdr;
		}
		// After the shared prefix, exactly one element must remain, and it becomes Stat2.
		return BindSecondStatement(exp, cframe, env, globals);
	}
	public Flowable BindSecondStatement(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			return cframe.addBinding(new Binding(SymbolCatalog.SymbolStat2, exp.car));
		return KStream.theEmptyStream;
	}
	public Flowable MatchFirstCase(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolCase)) != null))
			return MatchFirstCaseBody(((Compound)exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	public Flowable MatchFirstCaseBody(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchCondition(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Splits a Case body into Condition and Stat1. Condition starts empty and grows by one element
	/// per failed position; only the position with exactly one element left succeeds. Example: body
	/// (c1 c2 s) fails at c1 and c2, then binds Condition [c1 c2] and Stat1 s; the promise resumes
	/// at the empty tail and adds nothing.
	/// </summary>
	public Flowable MatchCondition(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame exframe = cframe;
		Flowable ret = null;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolCondition, seg));
		while(exp != Compound.nil)
		{
			if((ret = BindFirstStatement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return ret.interleave(new GenericPromise(this, 1, exp, iseg, exframe, env, globals));
			seg.setEnd(exp = exp.cdr);
		}
		return BindFirstStatement(exp, cframe, env, globals);
	}
	/// <summary>
	/// Succeeds only on a one-element list, returning the frame with Stat1 bound to that element.
	/// </summary>
	public Flowable BindFirstStatement(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			return cframe.addBinding(new Binding(SymbolCatalog.SymbolStat1, exp.car));
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Evaluates the guard in the environment extended by the match frame. A single value keeps the
	/// frame unless it is FALSE; several values go through continuation 0, which keeps the frame
	/// once per non-FALSE value; no value, or no match, gives the empty stream.
	/// </summary>
	public Flowable FilterByGuard(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if((matchresult != KStream.theEmptyStream))
		{
		Flowable cchoices = null;
		if((cchoices = EvaluateGuard(env.adjoin((Frame)matchresult), globals)) != KStream.theEmptyStream)
			return ((cchoices.isSingletonStream())
						? ((cchoices != Globals.FALSE)
							? matchresult
							: KStream.theEmptyStream)
						: cchoices.flatmap(new GenericInternalFunction(this, 0, matchresult)));
		return KStream.theEmptyStream;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The guard is the value bound to GenerateCsharp in env; nothing else is tested.
	/// </summary>
	public Flowable EvaluateGuard(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp);
	}
	/// <summary>
	/// Binds Expr to the whole first argument with no structural check.
	/// </summary>
	public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolExpr, exp));
		return cframe;
	}
	/// <summary>
	/// Applies the environment's Switch value to Expr and a Segment of: C1, Case applied to
	/// Condition plus Stat1, C2, LogAndGetEwi applied to LogmDeadcode with the Case and Switch
	/// atoms, Rem applied to Case of Condition plus Stat2, and then C3. Segment bindings are joined
	/// with crossAppend, and single values with crossCons.
	/// </summary>
	public Flowable BuildRewrite(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.SymbolSwitch).apply(env.lookupVariable(SymbolCatalog.SymbolExpr).crossCons(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolC1).crossAppend(env.lookupVariable(SymbolCatalog.SymbolCase).apply(env.lookupVariable(SymbolCatalog.SymbolCondition).crossAppend(env.lookupVariable(SymbolCatalog.SymbolStat1).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolC2).crossAppend(env.lookupVariable(SymbolCatalog.SymbolLogAndGetEwi).apply(env.lookupVariable(SymbolCatalog.SymbolLogmDeadcode).crossCons(((Sexp)AtomLiterals.CaseAtom).crossCons(((Sexp)AtomLiterals.SwitchAtom).crossCons(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolRem).apply(env.lookupVariable(SymbolCatalog.SymbolCase).apply(env.lookupVariable(SymbolCatalog.SymbolCondition).crossAppend(env.lookupVariable(SymbolCatalog.SymbolStat2).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolC3).crossAppend(Compound.nil)))))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
	}
	
	}
}
