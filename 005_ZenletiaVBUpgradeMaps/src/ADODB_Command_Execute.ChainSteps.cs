/*
 * Matches s-expression patterns against nested expression lists and yields a stream of frames: the
 * empty stream means failure, and a returned frame means success. Each Headed method checks that
 * an expression is headed by one reserved functor, then hands that form's argument list to an
 * Items method. The Items method matches the first argument and flatmaps each resulting frame
 * through a numbered GenericInternalFunction continuation over the remaining arguments. The Loop
 * methods walk a list, carrying a single frame forward, and hand off to a continuation once a step
 * yields more than one. Frames pass state between steps through the Y and Rest bindings, which
 * some methods add and others read back.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps
{
	public partial class ADODB_Command_Execute : ClosureAtom
	{
		/// <summary>
		/// Matches the car as an AmpDotWith form, then applies continuation 22 to the cdr for every
		/// frame that produces; an empty list fails instead of matching trivially.
		/// </summary>
		public Flowable MatchFirstThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
				return MatchHeadedArgs(exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, 22, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentsEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The whole list is passed twice so the loop keeps the starting list (iseg) alongside
			// the shrinking one.
			return MatchSegmentsLoop(exp, exp, cframe, env, globals);
		}

		public Flowable MatchSegmentsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable flo = null;
			Frame inframe = cframe;
			while (exp!=Compound.nil)
			{
				// inframe carries the frame produced by the previous element, while cframe stays
				// the frame the loop was entered with.
				flo = ReturnFrame(exp.car, inframe, env, globals);
				if (flo!=KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A singleton result lets the loop continue in place. Any other non-empty
					// stream ends the loop by flatmapping continuation 21 over the elements not
					// yet consumed, with exp already advanced past the current one.
					if (flo.isSingletonStream())
						inframe = (Frame)flo.getHead();
					else return flo.flatmap(new GenericInternalFunction(this, 21, exp, iseg, env, globals));
				}
				else return FrameIfExhausted(exp, cframe, env, globals);
			}
			// Only reached once exp is nil, so this returns the entry frame cframe.
			return FrameIfExhausted(exp, cframe, env, globals);
		}
		
      public Flowable ReturnFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
      	// Ignores the element and returns the frame unchanged, so every element is accepted.
      	return cframe;
      }
      
      public Flowable FrameIfExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	// Succeeds only when the list has been fully consumed; any leftover elements mean failure.
      	if (exp==Compound.nil)
				return cframe;
   		else return KStream.theEmptyStream;
      }
      
      public Flowable MatchHeadedArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
      	// wfeFunctorCheckExpression yields null when exp is not headed by the functor; otherwise
      	// its result is cast to Compound and its cdr holds the arguments.
      	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpDotWith))!=null)
      		return MatchBoundSingleton(((Compound)exp).cdr, cframe, env, globals);
      	else return KStream.theEmptyStream;
      }
			
      public Flowable MatchBoundSingleton(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	// Succeeds only for exactly one argument equal (by equalp) to the first value bound to Y.
      	// For example, (a) with Y bound to a returns the frame, while (), (a b), or (b) return the
      	// empty stream.
      	if (!(exp==Compound.nil || exp.cdr!=Compound.nil ||
      		!(cframe.getBinding(ReservedSymbols.Y).firstValue().equalp(exp.car))))
				return cframe;
   		else return KStream.theEmptyStream;
      }

      public Flowable MatchHeadedRest(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
      	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCall))!=null)
      		return MatchRestItems(((Compound)exp).cdr, cframe, env, globals);
      	else return KStream.theEmptyStream;
      }
      
      public Flowable MatchRestItems(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	// Same first-then-rest shape as MatchFirstThenRest, but it expects AmpDot forms and
      	// continues with continuation 20.
      	if (exp!=Compound.nil)
				return MatchHeadedChain(exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
      }

      public Flowable MatchChainEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Mirrors MatchSegmentsEntry, with its own element step and continuation 19.
			return MatchChainLoop(exp, exp, cframe, env, globals);
		}

		public Flowable MatchChainLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable flo = null;
			Frame inframe = cframe;
			while (exp!=Compound.nil)
			{
				flo = ReturnFrameForChain(exp.car, inframe, env, globals);
				if (flo!=KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (flo.isSingletonStream())
						inframe = (Frame)flo.getHead();
					else return flo.flatmap(new GenericInternalFunction(this, 19, exp, iseg, env, globals));
				}
				else return FrameIfChainExhausted(exp, cframe, env, globals);
			}
			return FrameIfChainExhausted(exp, cframe, env, globals);
		}
		
      public Flowable ReturnFrameForChain(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
      	return cframe;
      }
      
      public Flowable FrameIfChainExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	if (exp==Compound.nil)
				return cframe;
   		else return KStream.theEmptyStream;
      }
      
      public Flowable MatchHeadedChain(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
      	// AmpDot forms are matched element by element through MatchChainItems.
      	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpDot))!=null)
      		return MatchChainItems(((Compound)exp).cdr, cframe, env, globals);
      	else return KStream.theEmptyStream;
      }
			
      public Flowable MatchChainItems(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	if (exp!=Compound.nil)
				return MatchHeadedPair(exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, 18, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
      }

      public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	// Requires exactly one element; it becomes the new Y value, read later by
      	// MatchBoundSingleton and MatchCheckedBinding.
      	if (exp!=Compound.nil && exp.cdr==Compound.nil)
      	{
      		// addBinding returns a frame that is assigned back. The cast throws
      		// InvalidCastException if the element is not a Flowable.
      		cframe=cframe.addBinding(new Binding(ReservedSymbols.Y, (Flowable)exp.car));
				return cframe;
			}
   		else return KStream.theEmptyStream;
      }

      public Flowable MatchHeadedPair(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
      	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpWithJoker))!=null)
      		return ReturnFrameIfSingle(((Compound)exp).cdr, cframe, env, globals);
      	else return KStream.theEmptyStream;
      }
			
      public Flowable ReturnFrameIfSingle(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	// Only checks arity: a single argument succeeds whatever its value, and the frame comes
      	// back without new bindings.
      	if (exp!=Compound.nil && exp.cdr==Compound.nil)
				return cframe;
   		else return KStream.theEmptyStream;
      }

      public Flowable MatchHeadedSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
      	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.EPair))!=null)
      		return MatchSingleItems(((Compound)exp).cdr, cframe, env, globals);
      	else return KStream.theEmptyStream;
      }
      
      public Flowable MatchSingleItems(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	if (exp!=Compound.nil)
				return MatchHeadedBinding(exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, 17, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
      }
      
      public Flowable MatchOptionalElement(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	// Requires a one-element list whose only element is an AmpCall form.
      	if (exp!=Compound.nil && exp.cdr==Compound.nil)
				return MatchHeadedOptional(exp.car, cframe, env, globals);
   		else return KStream.theEmptyStream;
      }
      
      public Flowable MatchHeadedOptional(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
      	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCall))!=null)
      		return MatchOptionalItems(((Compound)exp).cdr, cframe, env, globals);
      	else return KStream.theEmptyStream;
      }

      public Flowable MatchOptionalItems(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	if (exp!=Compound.nil)
				return MatchHeadedCheck(exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, 16, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
      }

      public Flowable MatchSegmentDelegate(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Forwards unchanged to the segment comparison.
			return MatchSegmentBinding(exp, cframe, env, globals);
		}
		
      public Flowable MatchSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	Compound end=null, start=null;
      	// Precondition: Rest must already be bound to a SegmentAtom, which AddSegmentBinding2
      	// creates; any other value raises the exception below.
      	Sexp s=cframe.getBinding(ReservedSymbols.Rest).firstValue();
      	if (s is SegmentAtom)
      	{
      		SegmentAtom seg=(SegmentAtom)s;
      		end=seg.getEnd();
      		start=seg.getStart();
      	}
      	else throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
   		// end is compared by reference, so the walk covers the cells from start up to, but not
   		// including, end.
   		while (start!=end)
   		{
   			// Running out of input before the segment ends fails the match.
   			if (exp==Compound.nil)
   				return KStream.theEmptyStream;
   			else if (!(exp.car.equalp(start.car)))
   				return KStream.theEmptyStream;
   			start=start.cdr;
   			exp=exp.cdr;
   		}
   		// The input must end exactly where the segment does. For example, with segment (a b): (a
   		// b) matches, (a b c) fails here, and (a c) fails inside the loop.
   		return FrameIfSegmentExhausted(exp, cframe, env, globals);
      }
      
      public Flowable FrameIfSegmentExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	if (exp==Compound.nil)
				return cframe;
   		else return KStream.theEmptyStream;
      }

      public Flowable MatchHeadedCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
      	// Applies the same Y-equality test as MatchBoundSingleton, reached through
      	// MatchOptionalItems.
      	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpDotWith))!=null)
      		return MatchCheckedBinding(((Compound)exp).cdr, cframe, env, globals);
      	else return KStream.theEmptyStream;
      }
      
      public Flowable MatchCheckedBinding(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	if (!(exp==Compound.nil || exp.cdr!=Compound.nil ||
      		!(cframe.getBinding(ReservedSymbols.Y).firstValue().equalp(exp.car))))
				return cframe;
   		else return KStream.theEmptyStream;
      }

      public Flowable MatchHeadedBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
      	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCall))!=null)
      		return MatchBindingItems(((Compound)exp).cdr, cframe, env, globals);
      	else return KStream.theEmptyStream;
      }
			
      public Flowable MatchBindingItems(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	// Each AmpCall argument is matched as an AmpDot form before continuation 15 handles the
      	// rest.
      	if (exp!=Compound.nil)
				return MatchSegmentHead(exp.car, cframe, env, globals).flatmap
					(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
      }

      public Flowable BeginSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
      {
      	return AddSegmentBinding2(exp, exp, cframe, env, globals);
      }
      
      public Flowable AddSegmentBinding2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
      	// Binds Rest to a segment running from exp to the end of the list, so MatchSegmentBinding
      	// later compares against that whole tail.
      	return cframe=cframe.addBinding(new Binding(ReservedSymbols.Rest,
					(Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      
      public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
      	// The AmpDot arguments are handed to EvaluateThenRest together with the current frame.
      	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpDot))!=null)
      		return EvaluateThenRest(((Compound)exp).cdr, cframe, env, globals);
      	else return KStream.theEmptyStream;
      }
   }
}
