/*
 * Pattern-matching steps for a rule closure: each matcher takes an expression and a binding frame
 * and returns either an extended frame or KStream.theEmptyStream on failure.
 * EvaluateSegmentInterleaved scans successive tails of a list for a place where EvaluateSequence
 * succeeds, binding S0 to the part skipped so far. EvaluateSequence needs a type-checked element
 * followed by an AssignOp form whose arguments are DotKey forms keyed by the CurrControl value and
 * wrapping an IdKey form with one fixed constant. Steps with several results are chained through
 * flatmap and interleave, using continuations that this closure selects by index. EvaluateQuery
 * separately reads the single argument of an IdKey form at the head of Control.
 */
using System;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;

namespace Zenletia.VBUpgrade.Closures16 {

public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

	/// <summary>
	/// Tries each tail of exp in turn; for the list (a b c) it tries (a b c), then (b c), then (c),
	/// and returns the first non-empty result interleaved with a lazy promise built from the
	/// current tail and startFrame.
	/// </summary>
	public Flowable EvaluateSegmentInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame	startFrame;
		Flowable	result;
		// startFrame is kept before S0 is bound, so the promise resumes from a frame without this
		// attempt's segment binding.
		startFrame = cframe;
		result = null;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		// The segment object is bound once and then changed in place by setEnd, so S0 always spans
		// from iseg up to the tail currently being tried.
		cframe = cframe.addBinding(new Binding(RuleSymbols.S0, (Flowable)segment));
		while(!(exp == Compound.nil)) {
			if(!(KStream.theEmptyStream == (result = EvaluateSequence(exp, cframe, env, globals)))) {
				return ((Flowable) result).interleave((Forzable) new GenericPromise( this, 3, new object[] { exp, iseg, startFrame, env, globals }));
			}
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		// Reached only after every tail has failed, when exp is nil, so EvaluateSequence returns
		// the empty stream here.
		return EvaluateSequence(exp, cframe, env, globals);
	}

	/// <summary>
	/// Needs at least two elements: the first must pass CheckType and is bound as Prev, the second
	/// must match EvaluateFlatMapped, and the remaining elements go to continuation 2; a list of
	/// fewer than two elements fails.
	/// </summary>
	public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(!(exp == Compound.nil)) {
			if(KStream.theEmptyStream == CheckType(exp.car, cframe, env, globals)) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(RuleSymbols.Prev, (Flowable)exp.car));
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		if(!(exp == Compound.nil)) {
			return EvaluateFlatMapped(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction( this, 2, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable EvaluateAll(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegment(exp, exp, cframe, env, globals);
	}

	public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// Binds S1 to a segment that runs from exp to the end of the list.
		return cframe = cframe.addBinding(new Binding(RuleSymbols.S1, (Flowable)new SegmentAtom(exp, Compound.nil)));
	}

	/// <summary>
	/// Every frame produced by MatchFunctorTail is passed on to continuation 1 along with the same
	/// exp.
	/// </summary>
	public Flowable EvaluateFlatMapped(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable	matches;
		matches = null;
		matches = MatchFunctorTail(exp, cframe, env, globals);
		return matches.flatmap((InternalFunction) new GenericInternalFunction( this, 1, new object[] { exp, env, globals }));
	}

	public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(RuleSymbols.SortStat, (Flowable)exp));
		return cframe;
	}

	public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// wfeFunctorCheckExpression gives null unless exp is a form headed by AssignOp; on success
		// its cdr is the argument list.
		if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.AssignOp)) == null)) {
			return EvaluateList(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Matches the first argument, then hands each resulting frame and the remaining arguments to
	/// continuation 0; an empty argument list fails.
	/// </summary>
	public Flowable EvaluateList(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(!(exp == Compound.nil)) {
			return MatchFunctorArguments(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction( this, 0, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable CheckSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Succeeds only when exp has exactly one element.
		if(!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.DotKey)) == null)) {
			return MatchBoundValue(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable MatchBoundValue(Compound exp, Frame cframe, Environment env, Globals globals) {
		// The first argument must be equal by equalp to the first value bound to CurrControl, and
		// after it exactly one argument must remain, which has to be an IdKey form.
		if((!(exp == Compound.nil)) && (cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car))) {
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		if(!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			return MatchFunctorOperand(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable MatchFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.IdKey)) == null)) {
			return MatchNilConstant(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable MatchNilConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Passes only for a one-element list whose element equals CompoundCache.m257430 by equalp.
		if(!((exp == Compound.nil) || (exp.cdr != Compound.nil) || (!exp.car.equalp((Sexp) CompoundCache.m257430)))) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable CheckType(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!AMHelper.isType(RuleSymbols.Ewi2064Logged, exp, env, globals)) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}

	public Flowable EvaluateQuery(Environment env, Globals globals) {
		// Only the head of the Control stream is examined, and matching starts from the empty
		// PairFrame.
		Sexp lexp = env.lookupVariable(RuleSymbols.Control).getHead();
		Flowable	result;
		result = null;
		Frame chelper = PairFrame.nil;
		if(!(KStream.theEmptyStream == (result = MatchFunctorHead(lexp, chelper, env, globals)))) {
			// On success the frame binding Name is added to the environment, and Name is then read
			// back through the environment.
			env = env.adjoin((Frame)((Flowable) result).getHead());
			return env.lookupVariable(RuleSymbols.Name);
		}
		result = PairFrame.nil;
		// When the head is not a one-argument IdKey form, the fixed CompoundCache.m257348 value is
		// returned instead.
		return CompoundCache.m257348;
	}

	public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.IdKey)) == null)) {
			return BindSingleValue(((Compound) exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Binds Name to the only argument; a form with zero arguments or with more than one fails.
		if(!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			cframe = cframe.addBinding(new Binding(RuleSymbols.Name, (Flowable)exp.car));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
}

}
