/*
 * Matches parsed s-expressions against fixed patterns and yields a stream of binding frames, one
 * per way the pattern fits. The empty stream means no match, and a returned frame means one match
 * carrying the bindings made so far. Each Expect method checks for one functor and hands its
 * arguments to a Match method, which checks the argument count, a literal, or a frame binding.
 * Multi-part patterns chain through flatmap with a numbered continuation that carries the
 * remaining arguments. BindLeadingElement stores VarSymbol, which MatchLiteralPairFrame later
 * compares against.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.PatternMatching2
{
	public partial class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Tries each split point of the list, binding SymbolS1 to a segment that runs from iseg up
		/// to the current position. For exp = iseg = (a b c), the attempts run with the segment
		/// empty, then covering a, then a b, then a b c. At the first split that yields matches,
		/// the remaining splits are deferred into a promise and interleaved, so they are only
		/// searched when the stream is consumed past these results.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame without the SymbolS1 binding so the deferred promise can rebind from
			// it instead of stacking a second SymbolS1 binding.
			Frame aframe = cframe;
			Flowable temp;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// The same SegmentAtom object stays bound while setEnd moves its end, so every attempt
			// sees the current span without a new binding per step.
			cframe = cframe.addBinding(new Binding(CommonSymbols.SymbolS1, segment));
			while (exp != Compound.nil)
			{
				// This is a reference comparison against the shared empty-stream instance, so a
				// non-empty result is detected without forcing the stream.
				if ((object)(temp = EvaluateExpressionList2(exp, cframe, env, globals)) != (object)((Flowable)KStream.theEmptyStream))
					return temp.interleave(new Kablok.Runtime.utils.GenericPromise(this, 25, new object[] { exp, iseg, aframe, env, globals }));
				
				// Extends the segment by one element and advances the match position together, so
				// both always refer to the same cell.
				segment.setEnd(exp = exp.cdr);
			}
			// After the loop exp is nil, so this returns the empty stream.
			return EvaluateExpressionList2(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the first element through ExpectFunctorTail, then feeds each resulting frame to
		/// continuation 24 with the rest of the list. An empty list yields no match.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionList2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpectFunctorTail(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts matching with the segment taken from the beginning of exp.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable EvaluateFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds exactly once, returning the frame extended with SymbolS2 bound to a segment
		/// that spans from exp to the end of the list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(CommonSymbols.SymbolS2, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is treated as a Compound headed by the
		/// functor, and its cdr is the argument list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ExpectFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AssignOperatorSymbol)) != null)
			{
				return MatchSequenceTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one argument. The first argument goes to ExpectTaggedSequence, and
		/// continuation 23 receives the rest with every frame produced.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpectTaggedSequence(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a one-element list. Both nil and a list of two or more elements fail.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpectFunctorPayload(exp.car, cframe, env, globals);
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable ExpectFunctorPayload(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null)
			{
				return MatchLiteralPairFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a single argument equal to the value bound to VarSymbol, which
		/// BindLeadingElement sets. It returns the frame unchanged as the one match.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchLiteralPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(CommonSymbols.VarSymbol).firstValue().equalp(exp.car))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable ExpectTaggedSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)) != null)
			{
				return MatchTaggedSequenceTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument goes through ExpectOrderedSequence, and continuation 22 handles the
		/// remaining arguments for each resulting frame.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchTaggedSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpectOrderedSequence(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable MatchSingleItemAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpectAtomPayload(exp.car, cframe, env, globals);
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable ExpectAtomPayload(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null)
			{
				return MatchAtomLiteralFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when the single argument equals TeeChartMappingNames.CustomVertAxisName.
		/// No binding is read or added.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchAtomLiteralFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(TeeChartMappingNames.CustomVertAxisName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable ExpectOrderedSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.ValInArraySymbol)) != null)
			{
				return MatchOrderedSequenceTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument goes through ExpectNamedSequence, and continuation 21 receives the
		/// rest.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchOrderedSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpectNamedSequence(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Like MatchLiteralPairFrame, but compares against the value bound to IndexSymbol.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchLiteralSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(CommonSymbols.IndexSymbol).firstValue().equalp(exp.car))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable ExpectNamedSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)) != null)
			{
				return MatchNamedSequenceTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects exactly two arguments. The first must equal the ChartSymbol binding, and the
		/// second must be an Id form.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchNamedSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || !cframe.getBinding(CommonSymbols.ChartSymbol).firstValue().equalp(exp.car))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				// The first argument has matched, so only the remainder is checked from here on.
				exp = exp.cdr;
			}
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpectSingleNamedPayload(exp.car, cframe, env, globals);
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable ExpectSingleNamedPayload(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null)
			{
				return MatchNamedLiteralFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a single argument equal to TeeChartMappingNames.SeriesName.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchNamedLiteralFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(TeeChartMappingNames.SeriesName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable ExpectSegmentSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DefListSymbol)) != null)
			{
				return MatchSegmentSequenceTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects exactly two arguments. The first must be an empty SegmentAtom, and the second
		/// goes to MatchSegmentValue.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The test fails both for non-segment atoms and for non-empty segments.
				if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchSegmentValue(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// Opens a SegmentAtom into its element list. Any other kind of expression fails.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentContents(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The segment must hold exactly one element.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentContents(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpectSegmentElement(exp.car, cframe, env, globals);
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable ExpectSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DefSymbol)) != null)
			{
				return BindLeadingElement(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least two arguments. The first is bound to VarSymbol for later literal checks,
		/// and the second goes to InterleavedForm with the extended frame. Continuation 20 then
		/// handles any arguments after those two.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindLeadingElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The frame returned by addBinding replaces cframe, so only frames that carry this
				// binding flow into InterleavedForm and its continuation.
				cframe = cframe.addBinding(new Binding(CommonSymbols.VarSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				return InterleavedForm(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable MatchFirstOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpectSequenceHead(exp.car, cframe, env, globals);
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable ExpectSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.FuncallSymbol)) != null)
			{
				return MatchSequenceRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument goes through SequenceForm, and continuation 19 receives the rest with
		/// each resulting frame.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return SequenceForm(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a one-element list and hands that element to DefineForm.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFirstOfSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return DefineForm(exp.car, cframe, env, globals);
			}
		}
	}
}
