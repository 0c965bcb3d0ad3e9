/*
 * Pattern matchers over parsed s-expressions: each takes an expression and a frame and returns a
 * lazy stream of frames, where the empty stream means no match and returning the frame means one
 * match. List matchers match the car, then use flatmap to pass each resulting frame, with the cdr,
 * env and globals, to a numbered callback on this object. Choice points use interleave with a
 * numbered promise, so results of the first matcher mix with a branch that runs only when forced.
 * Leaf matchers compare an element with a fixed literal or keyword, or bind RuleSymbols.DirRef to
 * a matched expression. No method here reads env or globals; they are only passed along.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.Closures15
{
	#region Closure ClosureMatchers
	public partial class ClosureMatchers : ClosureAtom
	{
		#region AlternativeMatcher3
		public partial class AlternativeMatcher3 : SchMatcherFunc
		{
			public Flowable Match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Only what wfeCheckExpression returns non-null for goes on, and that result is
				// cast to Compound; anything else yields the empty stream.
				if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					Compound compound = (Compound)exp;
					return MatchSequence(compound, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// An empty list fails here. For (a b c), a goes to MatchLeftInterleave and each
				// frame it yields goes to callback 10 with (b c), so the head is matched before
				// the tail.
				if (exp != Compound.nil)
				{
					return MatchLeftInterleave(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals}));
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchKeywordThenSingle(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Succeeds only for a two-element list whose first element equals
				// FileRuleLiterals.EmptyString; takenPath is true when a check fails, and the
				// second element then goes to MatchFunctorRest.
				bool takenPath = exp == Compound.nil || !exp.car.equalp(FileRuleLiterals.EmptyString);
				
				if (!takenPath)
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}

				// After the shift, exp must hold exactly one element. A nil cdr here means the
				// original list had length two, and any longer list fails.
				takenPath = exp == Compound.nil || exp.cdr != Compound.nil;
				
				if (!takenPath)
				{
					return MatchFunctorRest(exp.car, cframe, env, globals);
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// FuncallKeyword is the functor this filter checks for; the cdr drops the head, so
				// only the argument list reaches MatchFunctorSequence.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeyword)) != null)
				{
					return MatchFunctorSequence(((Compound)exp).cdr, cframe, env, globals);
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchFunctorSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Compound.nil)
				{
					// Uses the same car-then-cdr chaining as MatchSequence: MatchFunctorSecond
					// handles the first argument and callback 9 handles the rest.
					return MatchFunctorSecond(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchSingleOrEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Requires exactly one element, so nil and longer lists fail before any matching.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return MatchInterleaved(exp.car,cframe,env,globals);
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// The incoming frame is kept for the promise, so the delayed branch starts from
				// the same frame the first branch got.
				Frame car3 = cframe;
				
				Flowable tmp3 = null;
				tmp3 = MatchFunctorHead(exp, cframe, env, globals);
				// Results of MatchFunctorHead alternate with those of promise 8, which is built
				// from the same expression and frame and is forced only when the stream reaches
				// it, so a match may come from either branch.
				return tmp3.interleave((Forzable) new GenericPromise((DelayedCallInterface)this, 8, new object[] {exp, car3, env, globals}));
			}

			public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// DirRef is bound to the whole expression without checking its shape, and the
				// extended frame is returned as the one result.
				cframe = cframe.addBinding(new Binding(RuleSymbols.DirRef, (Flowable)exp));
				return cframe;
			}

			public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Accepts a ParenKeyword form and passes its arguments on.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ParenKeyword)) != null)
				{
					return MatchBindingSingle(((Compound)exp).cdr, cframe, env, globals);
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchBindingSingle(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Exactly one argument is allowed, and that argument is bound to DirRef rather
				// than the whole form. For example, a form with argument x binds DirRef to x,
				// while two arguments fail.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(RuleSymbols.DirRef, (Flowable)exp.car));
					return cframe;
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchFunctorSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Accepts an IdKeyword form and passes its arguments on.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
				{
					return MatchSingleElement(((Compound)exp).cdr, cframe, env, globals);
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Requires exactly one argument, which is then tried against the interleaved
				// alternatives.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return MatchInterleavedOther(exp.car, cframe, env, globals);
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchConstantB(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Plain equality with FileRuleLiterals.DirLabel; on success the frame comes back
				// unchanged, so no binding is added.
				if (!exp.equalp(FileRuleLiterals.DirLabel))
				{
					return KStream.theEmptyStream;
				}
				
				return cframe;
			}

			public Flowable MatchInterleavedOther(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame car3 = cframe;
				
				Flowable tmp3 = null;
				tmp3 = MatchConstantB(exp, cframe, env, globals);
				// Here the constant test is interleaved with promise 7, built from the same
				// expression and frame.
				return tmp3.interleave((Forzable) new GenericPromise((DelayedCallInterface)this, 7, new object[] {exp, car3, env, globals}));
			}

			public Flowable MatchConstantA(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Same test as MatchConstantB, against FileRuleLiterals.VbDirName.
				if (!exp.equalp(FileRuleLiterals.VbDirName))
				{
					return KStream.theEmptyStream;
				}
				
				return cframe;
			}

			public Flowable MatchLeftInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame car3 = cframe;
				
				Flowable tmp3 = null;
				tmp3 = MatchTypedExpressionAlt(exp, cframe, env, globals);
				// The EqualKeyword test is interleaved with promise 6, which opens each sequence
				// matched by MatchSequence.
				return tmp3.interleave((Forzable) new GenericPromise((DelayedCallInterface)this, 6, new object[] {exp, car3, env, globals}));
			}

			public Flowable MatchTypedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Accepts NotEqualKeyword itself, or a typed expression whose inner expression is
				// that keyword. Because && binds tighter than ||, typedExpressionp guards the
				// getExpression call.
				if (!(exp.equalp(RuleSymbols.NotEqualKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.NotEqualKeyword)))
				{
					return KStream.theEmptyStream;
				}
				
				return cframe;
			}

			public Flowable MatchTypedExpressionAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Same rule as MatchTypedExpression, with EqualKeyword in place of
				// NotEqualKeyword.
				if (!(exp.equalp(RuleSymbols.EqualKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.EqualKeyword)))
				{
					return KStream.theEmptyStream;
				}
				
				return cframe;
			}

			public Flowable MatchCheckedCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Uses the same entry check as Match but goes on to a different sequence matcher.
				if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return MatchCompoundFlatmap((Compound)exp, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchCompoundFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Compound.nil)
				{
					// Matches the head through MatchAndInterleave, then gives each frame and the
					// tail to callback 5.
					return MatchAndInterleave(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals}));
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchSequenceStep(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					// Matches the head through MatchFunctorThird, then gives each frame and the
					// tail to callback 4.
					return MatchFunctorThird(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchKeywordAbsent(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Succeeds only for a one-element list whose element equals
				// FileRuleLiterals.EmptyString, and returns the frame unchanged. Nil, longer lists
				// or any other element fail.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FileRuleLiterals.EmptyString)))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchFunctorThird(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Accepts a FuncallKeyword form and sends its argument list to
				// MatchFunctorThirdBody.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeyword)) != null)
				{
					return MatchFunctorThirdBody(((Compound)exp).cdr, cframe, env, globals);
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchFunctorThirdBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Compound.nil)
				{
					// Matches the first argument with MatchFunctorFifth, then gives each frame and
					// the remaining arguments to callback 3.
					return MatchFunctorFifth(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchSingleOptional(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Requires exactly one element, which goes to the interleaved alternatives in
				// MatchInterleaveFinal.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return MatchInterleaveFinal(exp.car,cframe,env,globals);
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchInterleaveFinal(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame car3 = cframe;
				
				Flowable tmp3 = null;
				tmp3 = MatchFunctorFourth(exp, cframe, env, globals);
				// MatchFunctorFourth is interleaved with promise 2, which receives the frame as it
				// was on entry.
				return tmp3.interleave((Forzable) new GenericPromise((DelayedCallInterface)this, 2, new object[] {exp, car3, env, globals}));
			}

			public Flowable BindPatternAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Binds the whole expression to DirRef with no shape check, like BindPattern.
				cframe = cframe.addBinding(new Binding(RuleSymbols.DirRef, (Flowable)exp));
				return cframe;
			}

			public Flowable MatchFunctorFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Accepts a ParenKeyword form and sends its arguments to MatchFunctorFourthBody.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ParenKeyword)) != null)
				{
					return MatchFunctorFourthBody(((Compound)exp).cdr, cframe, env, globals);
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchFunctorFourthBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// A single argument is bound to DirRef, and zero or two or more arguments fail.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(RuleSymbols.DirRef, (Flowable)exp.car));
					return cframe;
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchFunctorFifth(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Accepts an IdKeyword form and sends its arguments to MatchFunctorFifthBody.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
				{
					return MatchFunctorFifthBody(((Compound)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchFunctorFifthBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Requires exactly one argument before trying the alternatives in
				// MatchInterleaveLast.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return MatchInterleaveLast(exp.car,cframe,env,globals);
				}
				
				return KStream.theEmptyStream;
			}

			public Flowable MatchInterleaveLast(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame car3 = cframe;
				
				Flowable tmp3 = null;
				tmp3 = MatchExpression(exp, cframe, env, globals);
				// MatchExpression is interleaved with promise 1, built from the same expression
				// and starting frame.
				return tmp3.interleave((Forzable) new GenericPromise((DelayedCallInterface)this, 1, new object[] {exp, car3, env, globals}));
			}

			public Flowable MatchConstantC(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Succeeds on equality with FileRuleLiterals.VbDirName and adds no binding, the
				// same test as MatchConstantA.
				if (!exp.equalp(FileRuleLiterals.VbDirName))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
		}
		#endregion
	}
	#endregion
}
