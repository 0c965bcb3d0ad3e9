/*
 * Matches s-expressions against fixed patterns inside a closure's partial class. Each matcher
 * takes an expression and a binding frame. On success it returns the frame, possibly with new
 * bindings, as a Flowable; on failure it returns KStream.theEmptyStream. Longer patterns are built
 * by chaining matchers through flatmap with GenericInternalFunction continuations that capture the
 * remaining input, env and globals. MatchInterleaved tries every length of a variable segment and
 * merges the alternatives lazily by interleaving with a GenericPromise. Other methods look up
 * bound variables or feature-switch values in env and apply them to build results.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	public partial class FormulaClosure : ClosureAtom
	{
		public Flowable MatchSymbolSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Each step advances only when the list is non-empty and its head equals the expected
			// character atom. Running out of input, or any mismatch, ends the match with the empty
			// stream, so input shorter than the prefix fails.
			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharP2))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 

			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharR))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharI))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 

			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharN2))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 

			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharT2))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 

			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharI2))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharN2))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 

			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharF))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharO))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 

			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharS2))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 

			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharOpenParen))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The tail left after the prefix is passed as both the segment start and the remaining
			// input.
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The iseg argument is ignored. S1 is bound to everything from exp to the end of the
			// list (end marker nil), so the segment takes the whole remaining tail.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.S1, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				// Strings are matched as lists of character atoms, which lets MatchCharSequence
				// reuse the same head-by-head prefix checks.
				return MatchCharSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharC2))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 

			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharO))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharL2))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 

			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharU))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 

			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharM))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharN2))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 

			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharS2))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			} 

			if (!(exp == Compound.nil || !(exp.car.equalp(SexpressionAtomTable.CharOpenParen))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// As in MatchSymbolSequence, the unmatched tail becomes the captured segment, here
			// bound to S0 by BindCharSegment.
			return BindCharSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindCharSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.S0, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable HeadIsNotFalse(Environment env, Globals globals)
		{
			// Asks the feature manager whether the SwFeatureTrueDbGridLib switch is on, then runs
			// the continuation and reads the head of the resulting stream. The ternary gives
			// Globals.FALSE when that head differs from Globals.FALSE, and Globals.TRUE when it
			// equals it.
			return (MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureTrueDbGridLib).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 61, new Object[]{env, globals})).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
		}
		public Flowable DispatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAndContinue(exp, cframe, env, globals);
		}
		public Flowable ReduceIfNotFalse(Sexp arg, Environment env, Globals globals)
		{
			// A condition still holding symbols cannot be folded, so it fails with an exception
			// rather than an empty stream.
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			// This acts like a short-circuit "or". A non-false constant is returned as is; only
			// FALSE goes on to query the SwFeatureTrueDbGridLibDb switch and run the continuation.
			if (arg == Globals.FALSE)
			{
				return (MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureTrueDbGridLibDb).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 60, new Object[]{env, globals})));
			}
			else
			{
				return arg;
			}
		}
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			// Both branches give back arg, since FALSE is returned exactly when arg is FALSE. The
			// net effect is that a constant passes through unchanged and a symbolic condition
			// throws.
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		public Flowable MatchAndContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			// The continuation runs once for each frame produced by the functor check, with the
			// original exp captured alongside env and globals.
			flowable = CheckFunctorThenMatch(exp, cframe, env, globals); return flowable.flatmap(new GenericInternalFunction(this, 59, new Object[]{exp, env, globals}));
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp));
			return cframe;
		}
		public Flowable CheckFunctorThenMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from the functor check is treated as a compound whose cdr holds
			// the arguments.
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)))
			{
				return MatchEachItem(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEachItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument must pass MatchFunctorTail. The rest of the list is handed to
				// the continuation. An empty argument list fails.
				return (MatchFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 58, new Object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The list must have exactly one element: nil, or a list with a non-nil cdr, gives the
			// empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchFunctorArgs(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)))
			{
				return MatchEmptySegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEmptySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument list must be exactly one element that equals TDBGridName. On success
			// the frame comes back unchanged and no binding is added.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.TDBGridName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)))
			{
				return MatchTypedSingle(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTypedSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a one-element list reaches the type check; every other shape falls through to
			// the empty stream below.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
			}
			else
			{
				// AMHelper decides whether the single element counts as the TrueDbGridLibrary type
				// in env.
				if (!(AMHelper.isType(ParserSymbols.TrueDbGridLibrary, exp.car, env, globals)))
				{
					return KStream.theEmptyStream;
				}

				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyBoundCons(Environment env, Globals globals)
		{
			// Applies the value bound to VbObjectMarker to an argument list built as: Type, Name,
			// then the elements of Props1 and Props2 appended in that order.
			return (env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Props2).crossAppend(Compound.nil)))), null, globals));
		}
		public Flowable MatchPairSequence(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from an empty frame, so bindings from earlier matches do not carry
			// over.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// Two continuations run in sequence on each expansion of the first element; the
				// second one captures the rest of the list.
				return (ExpandExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 50, new Object[]{env, globals})).flatmap(new GenericInternalFunction(this, 56, new Object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Name takes the first element. Segment matching then begins on the tail, with the
				// segment start and the current position both at that tail.
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchInterleaved(exp, exp, cframe, env, globals);
		}
		public Flowable MatchInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable flowable = null;
			// Props1 starts as an empty segment from iseg to exp. The same SegmentAtom is bound
			// and then widened in place by setEnd, so the binding in cframe grows with it. For (a
			// b c) the tried segments are (), (a), (a b) and (a b c).
			SegmentAtom segatm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, segatm));
			while (exp != Compound.nil)
			{
				if (((flowable = MatchRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream))
				{
					// The first split that matches returns at once. Later splits are deferred in a
					// promise that resumes from exp using iframe, the frame from before Props1 was
					// bound, so alternatives are produced lazily and merged.
					return flowable.interleave(new GenericPromise(this, 55, new Object[]{exp, iseg, iframe, env, globals}));
				}
				exp = exp.cdr;
				segatm.setEnd(exp);
			} 
			// After the loop exp is nil, and MatchRemaining yields the empty stream for nil.
			return MatchRemaining(exp, cframe, env, globals);
		}
		public Flowable MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// At least one element must follow the Props1 segment. That element goes through
				// ExpandFunctorTail, and the continuation handles the elements after it.
				return (ExpandFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 54, new Object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The whole list is passed as both the segment start and the current position.
			return BindWholeSegment(exp, exp, cframe, env, globals);
		}
	}
}
