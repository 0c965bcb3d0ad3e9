/*
 * Matches s-expression shapes and rewrites structures for a rule closure. Each matcher method
 * checks an expression, binds its parts into a Frame, and returns that frame as a single solution,
 * or KStream.theEmptyStream when the shape does not fit. Multi-step matches are chained with
 * flatmap or interleave, using GenericInternalFunction or GenericPromise objects that carry a
 * numeric index back into this closure, so the next step runs on every frame the previous step
 * yields. The body methods read and write named Environment variables, and RunIterations and
 * UpdateFlagAndReturn share the IsChanged flag. forceAllSolutions is called after each define or
 * set so it is evaluated before later lines look it up.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace TyperCorrector
{
    public partial class RuleClosure : ClosureAtom
    {
		/// <summary>
		/// Splits a call form into head and tail. For (f a b), Functor is bound to f and Rest to
		/// the segment (a b). An empty list yields no solution.
		/// </summary>
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindRestSegment2(exp, exp, cframe, env, globals);
		}

		public Flowable BindRestSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// The segment runs from exp to nil, so it covers every remaining element, including
			// none when exp is already nil.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Resets IsChanged to FALSE, then maps a new RuleClosure (index 6) over the Rest elements
		/// through MapSegment and stores the results as NewElements. The reset must come first,
		/// because any update made during the mapping can only flip the flag to TRUE.
		/// </summary>
		public Flowable RunIterations(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.IsChanged, (Flowable)Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.NewElements, env.lookupVariable(SymbolCatalog.MapSegment).apply(
			(new RuleClosure(6, env, globals)).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons((Flowable)Compound.nil)
			), (Flowable) null, globals))).forceAllSolutions();
			// If nothing flipped IsChanged, OriginalStructure is returned unchanged. Otherwise
			// EvalNewStruct is applied to (OriginalStructure Functor NewElements) to build a
			// replacement.
			return env.lookupVariable(SymbolCatalog.IsChanged).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.OriginalStructure) : env.lookupVariable(SymbolCatalog.EvalNewStruct).apply(env.lookupVariable(SymbolCatalog.OriginalStructure).crossCons(env.lookupVariable(SymbolCatalog.Functor).crossCons(env.lookupVariable(SymbolCatalog.NewElements).crossCons((Flowable)Compound.nil))),(Flowable)null,globals);
		}

		/// <summary>
		/// Matches only a one-element list: (x) binds X to x, while () or (x y) yield the empty
		/// stream.
		/// </summary>
		public Flowable ExtractFirstOperand(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Computes Res by applying SchReplaceTempFunction to X, sets IsChanged to TRUE only when
		/// IsEq says X and Res differ, and returns Res. An unchanged element leaves the flag as it
		/// was.
		/// </summary>
		public Flowable UpdateFlagAndReturn(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.Res, env.lookupVariable(SymbolCatalog.SchReplaceTempFunction).apply((Flowable)env.lookupVariable(SymbolCatalog.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// isDifferent inverts the IsEq answer: any non-FALSE head from IsEq becomes FALSE, and
			// FALSE becomes TRUE.
			Flowable isDifferent = env.lookupVariable(SymbolCatalog.IsEq).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.Res).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
			(isDifferent.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.IsChanged, (Flowable)Globals.TRUE)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Res);
		}

		/// <summary>
		/// Same shape test as ExtractFirstOperand: exactly one element, bound to X.
		/// </summary>
		public Flowable ExtractOperand(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ReturnBoundValue(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.X);
		}

		/// <summary>
		/// Requires exactly three elements. For (s f (e1 e2)), OldStruct is bound to s, Functor to
		/// f and NewElements to (e1 e2). Any other length fails.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.OldStruct, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.NewElements, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds NewStruct from Functor and NewElements. The branch depends on what IsNull returns
		/// for the argument list holding a single nil: a FALSE answer applies Eval's result to
		/// NewElements, and any other answer applies Functor directly.
		/// </summary>
		public Flowable DefineMemoizedResult(Environment env, Globals globals) {
			Flowable isNull = env.lookupVariable(SymbolCatalog.IsNull);
			// The one-element argument list is built lazily and stored in
			// ComAtomTable.CompoundCache03, so later calls reuse the same Compound.
			Compound emptyCompound = ComAtomTable.CompoundCache03 ?? (ComAtomTable.CompoundCache03 = new Compound((Sexp) Compound.nil, (Compound) Compound.nil));
			((Sexp)env.defineVariable(SymbolCatalog.NewStruct,
			isNull.apply(emptyCompound, (Flowable) null, globals).getHead() == Globals.FALSE
			? env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Sexp) Compound.nil).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).apply(env.lookupVariable(SymbolCatalog.NewElements).crossAppend((Flowable) Compound.nil), (Flowable) null, globals)
			: env.lookupVariable(SymbolCatalog.Functor).apply(env.lookupVariable(SymbolCatalog.NewElements).crossAppend((Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			Flowable isNullAgain = env.lookupVariable(SymbolCatalog.IsNull);
			Compound emptyCompoundAgain = ComAtomTable.CompoundCache03 ?? (ComAtomTable.CompoundCache03 = new Compound((Sexp) Compound.nil, (Compound) Compound.nil));
			// notNull repeats the same IsNull test, inverted. When it is TRUE, NewStruct is
			// reassigned from a call taking (OldStruct NewStruct).
			Flowable notNull = isNullAgain.apply(emptyCompoundAgain, (Flowable) null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
			(notNull.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.NewStruct, ((Sexp) Compound.nil).apply(env.lookupVariable(SymbolCatalog.OldStruct).crossCons(env.lookupVariable(SymbolCatalog.NewStruct).crossCons((Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NewStruct);
		}

		/// <summary>
		/// Matches the first element as an Epair form binding V and T, then hands each resulting
		/// frame and the remaining elements to continuation 8.
		/// </summary>
		public Flowable EvaluateThenContinue(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil)) {
				Flowable temp_16926 = CheckFunctorForArguments(exp.car, cframe, env, globals);
				RuleClosure dClosInstance = this;
				// DLCALLED: GenericInternalFunction
				return temp_16926.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)dClosInstance, (int)8, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a one-element list and passes its single item on to EvaluateAndChain.
		/// </summary>
		public Flowable EvaluateFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (! (exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				return EvaluateAndChain(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Every frame produced by the AmpSubDecl match is passed, together with the original exp,
		/// to continuation 7.
		/// </summary>
		public Flowable EvaluateAndChain(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable temp_16927 = null;
			temp_16927 = CheckFunctorThenEvaluate(exp, cframe, env, globals);
			Flowable temp_16940 = temp_16927;
			RuleClosure dClosInstance = this;
			// DLCALLED: GenericInternalFunction
			return temp_16940.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)dClosInstance, (int)7, exp, env, globals));
		}

		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.D, (Flowable)exp));
			return cframe;
		}

		public Flowable CheckFunctorThenEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null result from wfeFunctorCheckExpression means exp does not have the AmpSubDecl
			// functor. Otherwise the operands after the functor are matched.
			if (((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)SymbolCatalog.AmpSubDecl))) != null)) {
				return EvaluateOperands(((Compound)((object)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches for a split of the operand list: T1 is a leading segment, followed by an
		/// element equal to V, then an AmpArgList form. For (a b v (args ...)), T1 is tried as
		/// empty, then (a), then (a b), where the match succeeds.
		/// </summary>
		public Flowable EvaluateSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// as1E keeps the frame without T1 so the promise can restart the search from the
			// original bindings.
			Frame as1E = cframe;
			Flowable flow = null;
			SegmentAtom seAt = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.T1, (Flowable)seAt));
	        while (!(exp == Compound.nil))
			{
				// On the first split that matches, those solutions are returned interleaved with a
				// promise (index 6) that holds the current position, leaving later splits to be
				// explored lazily.
				if (!((flow = EvaluateRemaining(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					Flowable temp_16924 = flow;
					RuleClosure dClosInstance = this;
					// DLCALLED: GenericPromise
					return temp_16924.interleave((Forzable)new GenericPromise((DelayedCallInterface)dClosInstance, (int)6, exp, iseg, as1E, env, globals));
				}
				exp = exp.cdr;
				// seAt is the object already bound to T1, so moving its end changes the segment
				// that the next EvaluateRemaining call sees.
				seAt.setEnd(exp);
			}
			// Here exp is nil, so EvaluateRemaining returns the empty stream.
			return EvaluateRemaining(exp, cframe, env, globals);
		}

		public Flowable EvaluateRemaining(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Fails unless the current element is equalp to the first value bound to V. Once it
			// matches, that element is skipped and the next one must be an AmpArgList form, and
			// the remaining tail goes to continuation 5.
			if (!(exp == Compound.nil || !cframe.getBinding(SymbolCatalog.V).firstValue().equalp(exp.car))) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil)) {
				Flowable temp_16929 = CheckFunctorForBindings(exp.car, cframe, env, globals);
				RuleClosure dClosInstance = this;
				// DLCALLED: GenericInternalFunction
				return temp_16929.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)dClosInstance, (int)5, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSegmentOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentBody(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// T2 covers the whole remaining list, from exp to nil.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.T2, (Flowable)new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
		}

		public Flowable CheckFunctorForBindings(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null result means the element does not have the AmpArgList functor. On a match,
			// the operands are bound as the Args segment.
			if (((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)SymbolCatalog.AmpArgList))) != null)) {
				return EvaluateBindingsTail(((Compound)((object)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateBindingsTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, (Flowable)new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
		}

		public Flowable CheckFunctorForArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)SymbolCatalog.Epair))) != null)) {
				return BindTwoArguments(((Compound)((object)exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// An Epair form needs exactly two operands: for (Epair v t), V is bound to v and T to t.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.V, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.T, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
