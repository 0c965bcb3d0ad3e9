/*
 * Matches s-expressions against fixed nested shapes, one form at a time; most steps return the
 * incoming frame, sometimes with a binding added, when they match, and the empty stream when they
 * do not. A head check through WfeHelper.wfeFunctorCheckExpression comes first. The argument list
 * in its cdr is then checked for length, and the innermost steps also compare the argument to a
 * fixed name. Where several arguments must match in turn, the first is matched and each resulting
 * frame goes to a numbered GenericInternalFunction continuation, which also gets the remaining
 * list, env and globals. InterleavedForm mixes a list-form match with a deferred alternative and
 * flatmaps what comes out.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.PatternMatching2
{
	public partial class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// A non-null result from the functor check is cast to Compound and only its cdr, the
		/// argument list, is passed on, so the body methods never see the head.
		/// </summary>
		public Flowable DefineForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null)
			{
				return DefineFormBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one argument: for (x) it binds ParamAxisSymbol to x and returns the frame
		/// from addBinding; () or (x y) give the empty stream. The argument is cast to Flowable, so
		/// a non-Flowable car throws InvalidCastException.
		/// </summary>
		public Flowable DefineFormBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(CommonSymbols.ParamAxisSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable SequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)) != null)
			{
				return SequenceFormBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument goes through ElementForm. Every frame it yields is passed to
		/// continuation 18 with the rest of the list, so a failed first element yields nothing at
		/// all.
		/// </summary>
		public Flowable SequenceFormBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ElementForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new Object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only a one-element argument list is accepted; its single element is matched by
		/// SingleForm against the unchanged frame.
		/// </summary>
		public Flowable SingleFormBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return SingleForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable SingleForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null)
			{
				return MarkerFormBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Leaf test: the sole argument must be equalp to AddName. On success the frame is returned
		/// unchanged, acting as a one-result stream.
		/// </summary>
		public Flowable MarkerFormBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(TeeChartMappingNames.AddName))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ElementForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)) != null)
			{
				return ElementFormBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same chaining as SequenceFormBody, but the first argument is matched by MarkerForm and
		/// the remainder goes to continuation 17.
		/// </summary>
		public Flowable ElementFormBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MarkerForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new Object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable TailForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return TailFormCall(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable TailFormCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null)
			{
				return TailFormBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Leaf test like MarkerFormBody, against CustomName instead.
		/// </summary>
		public Flowable TailFormBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(TeeChartMappingNames.CustomName))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MarkerForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)) != null)
			{
				return MarkerFormCheck(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be equalp to the first value bound to ChartSymbol in the current
		/// frame. After it is consumed, exactly one argument may remain, and MarkerTarget matches
		/// it. For (c t), c is compared with the bound value and t is matched; (c) or (c t u) fail.
		/// </summary>
		public Flowable MarkerFormCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && cframe.getBinding(CommonSymbols.ChartSymbol).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MarkerTarget(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MarkerTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null)
			{
				return MarkerTargetBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MarkerTargetBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Leaf test against AxesName; the frame passes through with no new bindings.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(TeeChartMappingNames.AxesName))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Every frame produced by the interleaved alternatives is handed to continuation 16
		/// together with the original, unstripped expression.
		/// </summary>
		public Flowable InterleavedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable interleaved = null;
			interleaved = InterleaveFormBody(exp, cframe, env, globals);
			return interleaved.flatmap(new GenericInternalFunction(this, 16, new Object[] {exp, env, globals}));
		}
		
		/// <summary>
		/// Unconditional: binds VarTypeSymbol to the whole expression, head included, and never
		/// fails short of the cast to Flowable.
		/// </summary>
		public Flowable BindFrameValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(CommonSymbols.VarTypeSymbol, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// The frame is captured before ListForm runs so that the deferred GenericPromise 15 starts
		/// from the same input frame. interleave takes results from the list match and the promised
		/// stream in turn rather than using up one first.
		/// </summary>
		public Flowable InterleaveFormBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable listed = null;
			listed = ListForm(exp, cframe, env, globals);
			return listed.interleave(new GenericPromise(this, 15, new Object[] {exp, startFrame, env, globals}));
		}
		
		/// <summary>
		/// A pure alias: it adds nothing beyond NilForm's head check on LongSymbol.
		/// </summary>
		public Flowable ForwardForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return NilForm(exp, cframe, env, globals);
		}
		
		public Flowable NilForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.LongSymbol)) != null)
			{
				return NilFormBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches only when the LongSymbol form has no arguments at all; any argument yields the
		/// empty stream.
		/// </summary>
		public Flowable NilFormBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ListForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IntegerSymbol)) != null)
			{
				return ListFormBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same zero-argument rule as NilFormBody, applied after the IntegerSymbol head check.
		/// </summary>
		public Flowable ListFormBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable FlatMapForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)) != null)
			{
				return FlatMapFormBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be a ValInArraySymbol clause. Each frame it produces is carried
		/// with the remaining arguments into continuation 14.
		/// </summary>
		public Flowable FlatMapFormBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ClauseForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new Object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a one-element list and defers the element to SingleElementForm.
		/// </summary>
		public Flowable SingleElementBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return SingleElementForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable SingleElementForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)) != null)
			{
				return SingleElementFormBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Leaf test against VerticalAxisCustomName.
		/// </summary>
		public Flowable SingleElementFormBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(TeeChartMappingNames.VerticalAxisCustomName))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ClauseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.ValInArraySymbol)) != null)
			{
				return ClauseFormBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Chains the first clause element through ClauseElementForm and continuation 13. An empty
		/// argument list fails here rather than matching trivially.
		/// </summary>
		public Flowable ClauseFormBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ClauseElementForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new Object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A single argument is bound under IndexSymbol, and the frame from addBinding is returned.
		/// Zero arguments or more than one fail, and the argument must be castable to Flowable.
		/// </summary>
		public Flowable BindClauseValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(CommonSymbols.IndexSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Head check on DotSymbol; the arguments go to ClauseElementFormBody unchanged.
		/// </summary>
		public Flowable ClauseElementForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)) != null)
			{
				return ClauseElementFormBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	}
}
