/*
 * Matches rule-pattern expressions as streams of binding frames: a returned Frame is one match and
 * KStream.theEmptyStream is none. A seq form is scanned position by position, and the first
 * position that yields frames is interleaved with a promise for the other positions. An if form
 * first consumes a leading run of RModifier elements and then matches the arguments after it.
 * Steps are chained by flatmap through numbered GenericInternalFunction and GenericPromise
 * continuations on this instance, and progress is recorded by binding RuleSymbols names to
 * SegmentAtom values or expressions.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures15 {

	/***********************************************
	 * ATOM (EVALUATOR) DEFINITIONS
	 ***********************************************/

	[Serializable]
	public partial class ClosureMatchers : ClosureAtom {
		/// <summary>
		/// Only a one-element list matches, binding XSymbol to its element in a fresh frame; nil or
		/// longer lists give the empty stream.
		/// </summary>
		public Flowable BindHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvalWithEmptyArgs(Environment env, Globals globals)
		{
			// Applies ProcessDir to a one-element argument list, built by crossCons onto
			// Compound.nil, holding the current value of XSymbol.
			return env.lookupVariable(RuleSymbols.ProcessDir).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}

		public Flowable EvalEachArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return ForwardEval(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 26, env, globals));
			return KStream.theEmptyStream;
		}

		public Flowable IsNotMatch(Environment env, Globals globals)
		{
			Flowable ret;
			// Inverts the answer of IsReferenceModified applied to DirRef and Step2: any head
			// other than Globals.FALSE gives FALSE, and FALSE gives TRUE.
			if (env.lookupVariable(RuleSymbols.IsReferenceModified).apply(env.lookupVariable(RuleSymbols.DirRef).crossCons(env.lookupVariable(RuleSymbols.Step2).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
				Flowable falseValue = Globals.FALSE;
				ret = falseValue;
			} else ret = Globals.TRUE;
			return ret;
		}

		public Flowable ForwardEval(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalTail(exp, cframe, env, globals);
		}

		public Flowable EvalTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a form headed by SeqKeyword matches, and only its argument list (the cdr) is
			// scanned.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqKeyword)) != null)
				return EvalSegment((exp as Compound).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable EvalSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegments2(exp, exp, cframe, env, globals);
		}

		public Flowable InterleaveSegments2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// tmp keeps the caller's frame without the Step1 binding; that frame is what promise
			// 24 receives.
			Frame tmp = cframe;
			Flowable cdred = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// The bound SegmentAtom is the same object that setEnd later moves, so Step1 spans the
			// elements skipped before the position being tried. For (a b c), a is tried with an
			// empty prefix, and if it fails, b is tried with Step1 spanning (a).
			cframe = cframe.addBinding(new Binding(RuleSymbols.Step1, (Flowable)seg));

			while (exp != Compound.nil)
			{
				if ((cdred = FlatMapHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return cdred.interleave(new GenericPromise(this, 24, exp, iseg, tmp, env, globals));
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// Reached only after every position failed, so exp is nil and FlatMapHead returns the
			// empty stream.
			return FlatMapHead(exp, cframe, env, globals);
		}

		public Flowable FlatMapHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return EvalFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}

		public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding2(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentBinding2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Step4 spans from exp to the end of the list.
			return cframe.addBinding(new Binding(RuleSymbols.Step4, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable EvalFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IfKeyword)) != null)
				return ExpandSegments((exp as Compound).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ExpandSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalSegmentsWithHead(exp, exp, cframe, env, globals);
		}

		public Flowable EvalSegmentsWithHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable cdred = null;
			// tmp is threaded through the modifier checks without the Mod binding, while cframe
			// carries it.
			Frame tmp = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// Mod's end advances past each leading element that passes CheckType. For (m1 m2 x y)
			// with two modifiers, Mod ends at (x y) and EvalFirstArg starts at x.
			cframe = cframe.addBinding(new Binding(RuleSymbols.Mod, (Flowable)seg));

			while (exp != Compound.nil)
			{
				if ((cdred = CheckType(exp.car, tmp, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					// A single result frame lets the loop continue in place; several frames each
					// go to continuation 22 with the remaining list.
					if (cdred.isSingletonStream())
						tmp = cdred.getHead() as Frame;
					else return cdred.flatmap(new GenericInternalFunction(this, 22,
						exp, iseg, env, globals));
				} else return EvalFirstArg(exp, cframe, env, globals);
				seg.setEnd(exp);
			}
			// Every element was a modifier, so exp is nil and the empty stream results.
			return EvalFirstArg(exp, cframe, env, globals);
		}

		public Flowable CheckType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame passes unchanged when the element is of type RModifier; otherwise there is
			// no match.
			if (!AMHelper.isType(RuleSymbols.RModifier, exp, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable EvalFirstArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchArgumentsFlat(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}

		public Flowable EvalFirstFlowable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return EvalTailSegments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}

		public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddTailBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// RestIf spans from exp to the end of the list.
			return cframe.addBinding(new Binding(RuleSymbols.RestIf, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable EvalTailSegments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqKeyword)) != null)
				return ForwardTailSegments((exp as Compound).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ForwardTailSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same scan as InterleaveSegments2, but the skipped prefix is bound to Step2, positions
		/// are matched by EvalNext, and pending positions go to promise 19.
		/// </summary>
		public Flowable InterleaveTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmp = cframe;
			Flowable cdred = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.Step2, (Flowable)seg));

			while (exp != Compound.nil)
			{
				if ((cdred = EvalNext(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return cdred.interleave(new GenericPromise(this, 19, exp, iseg, tmp, env, globals));
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return EvalNext(exp, cframe, env, globals);
		}

		public Flowable EvalNext(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}

		public Flowable BindNextSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddNextBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddNextBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Step3 spans from exp to the end of the list.
			return cframe.addBinding(new Binding(RuleSymbols.Step3, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;

			// Three stages run in order, each fed every frame from the previous one: MatchSchArgs
			// with a BindingMatcher, a Sch2 matcher step, then continuation 17 with the
			// expression.
			ret = new MatchSchArgs().apply(new SchMatcherFuncList(new BindingMatcher(env), null), exp, cframe, env, globals);
			ret = ret.flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch2, new SchMatcherFuncList(new BindingMatcher(env), null), exp, env));
			return ret.flatmap(new GenericInternalFunction(this, 17, exp, env, globals));
		}

		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.DiscriminativeStatement, (Flowable)exp));
			return cframe;
		}

		public Flowable MatchArgumentsFlat(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;

			// Same chain as MatchArguments, using BindingFormMatcher, Sch1 and continuation 16.
			ret = new MatchSchArgs().apply(new SchMatcherFuncList(new BindingFormMatcher(env), null), exp, cframe, env, globals);
			ret = ret.flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch1, new SchMatcherFuncList(new BindingFormMatcher(env), null), exp, env));
			return ret.flatmap(new GenericInternalFunction(this, 16, exp, env, globals));
		}

		public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Records the matched expression under Condition.
			cframe = cframe.addBinding(new Binding(RuleSymbols.Condition, (Flowable)exp));
			return cframe;
		}

		public Flowable ForwardToLookup(Environment env, Globals globals)
		{
			return z1182547(env, globals);
		}
	}
}
