/*
 * Matches s-expressions against fixed patterns by passing binding frames through lazy flowable
 * streams. An empty stream means no match, and a frame stands for one successful match. The
 * sequence evaluators walk a list and carry the frame forward while each step gives a single
 * frame. When a step gives several, they hand the rest of the list to a numbered
 * GenericInternalFunction continuation through flatmap. Keyword matchers compare an expression
 * with a VbNameMappings text before continuing, and the Bind methods return the frame extended by
 * one binding.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using KFlowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using KEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using KBinding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using KFrame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	public partial class PatternMatchClosure : ClosureAtom
	{
		/// <summary>
		/// Walks the list in exp, matching each element against the frame left by the previous one.
		/// The loop continues only while every element yields a singleton stream. The first element
		/// with no match ends the walk with an empty result.
		/// </summary>
		public KFlowable EvaluateAndSequence(Compound exp, Compound iseg, KFrame cframe, KEnvironment env, Globals globals)
		{
			KFlowable streamToTest = null;
			KFrame mayBeOfInterest = cframe;
			// The loop ends when exp reaches nil, which happens only after every element has
			// matched with a single frame.
			while(true && exp != Compound.nil)
			{
				// Each element is evaluated against mayBeOfInterest, not the caller's frame, so
				// bindings made by earlier elements are visible to later ones.
				if((streamToTest = EvaluateSexpression(exp.car, mayBeOfInterest, env, globals)) != KStream.theEmptyStream)
				{
					// exp is advanced before branching, so the continuation below receives only
					// the elements not yet matched.
					exp = exp.cdr;
					if(streamToTest.isSingletonStream())
					{
						// With exactly one frame there is nothing to fan out, so the loop goes on
						// with that frame and needs no continuation.
						mayBeOfInterest = (KFrame)streamToTest.getHead();
					}
					else
					{
						// With several frames, each one must match the remaining elements
						// separately. Continuation 39 carries the rest of the list, iseg, env and
						// globals, and flatmap joins the results of every branch.
						return streamToTest.flatmap(new GenericInternalFunction(this, 39, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					// exp is non-nil here because the failing element has not been removed, so
					// FinishAndSequence returns the empty stream.
					return FinishAndSequence(exp, cframe, env, globals);
				}
			}
			return FinishAndSequence(exp, cframe, env, globals);
		}
		
		public KFlowable EvaluateSexpression(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			return ExpandFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Returns the given frame, used directly as a flowable, when the list is exhausted, and
		/// the empty stream otherwise.
		/// </summary>
		public KFlowable FinishAndSequence(Compound exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return (KFlowable) cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exp only if WfeHelper.wfeFunctorCheckExpression returns non-null for the
		/// AmpDefaultValue functor. Any other expression gives the empty stream.
		/// </summary>
		public KFlowable ExpandFunctor(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
			{
				// The argument list after the functor must be empty. For example, a checked form
				// with no arguments yields the frame, while one with an argument yields the empty
				// stream.
				return FinishFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public KFlowable FinishFunctorArgs(Compound exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return (KFlowable) cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public KFlowable ApplyToEmptySegment(KEnvironment env, Globals globals)
		{
			// Looks up the value bound to S, wraps it as a one-element list, and applies the
			// function found under CiIsValidDateStringQ to it. The frame argument is passed as
			// null.
			return env.lookupVariable(SymbolCatalog.CiIsValidDateStringQ).apply(env.lookupVariable(SymbolCatalog.S).crossCons(Compound.nil), null, globals);
		}
		
		public KFlowable EvaluateAtom(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			return EvaluateStringAtom(exp, cframe, env, globals);
		}
		
		public KFlowable EvaluateStringAtom(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			if(exp is StringAtom)
			{
				// Only string atoms are handled. Their characters are turned into a list and bound
				// as a segment, and any other atom fails.
				return EvaluateCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public KFlowable EvaluateCharList(Compound exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public KFlowable BindSegment(Compound exp, Compound iseg, KFrame cframe, KEnvironment env, Globals globals)
		{
			// Binds S to a SegmentAtom covering the whole list with a nil end, and returns the
			// extended frame as a one-frame result.
			return cframe = cframe.addBinding(new KBinding(SymbolCatalog.S, new SegmentAtom(exp, Compound.nil)));
		}
		
		public KFlowable EvaluateSegmentAtom(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return BindFirstAndRest(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs a segment of at least two elements. For (a b c), P is bound to a, b is matched as
		/// the leading expression, and (c) goes to continuation 36.
		/// </summary>
		public KFlowable BindFirstAndRest(Compound exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new KBinding(SymbolCatalog.P, exp.car));
				exp = exp.cdr;
			}
			else
			{
				// An empty segment has no first element to bind, so the match fails.
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil)
			{
				return EvaluateLeadingExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 36, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				// A one-element segment binds P but has no leading expression, so it also fails.
				return KStream.theEmptyStream;
			}
		}
		
		public KFlowable EvaluateOr(Compound exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			return EvaluateOrSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Follows the same loop as EvaluateAndSequence, but uses EvaluateOrItem on each element
		/// and continuation 35 once a step gives several frames.
		/// </summary>
		public KFlowable EvaluateOrSequence(Compound exp, Compound iseg, KFrame cframe, KEnvironment env, Globals globals)
		{
			KFlowable streamToTest = null;
			KFrame mayBeOfInterest = cframe;
			while(true && exp != Compound.nil)
			{
				if((streamToTest = EvaluateOrItem(exp.car, mayBeOfInterest, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(streamToTest.isSingletonStream())
					{
						mayBeOfInterest = (KFrame)streamToTest.getHead();
					}
					else
					{
						return streamToTest.flatmap(new GenericInternalFunction(this, 35, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return FinishOrSequence(exp, cframe, env, globals);
				}
			}
			return FinishOrSequence(exp, cframe, env, globals);
		}
		
		public KFlowable EvaluateOrItem(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			return ExpandOrFunctor(exp, cframe, env, globals);
		}
		
		public KFlowable FinishOrSequence(Compound exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return (KFlowable) cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the same functor check as ExpandFunctor. A form is accepted only when it has no
		/// arguments after the functor.
		/// </summary>
		public KFlowable ExpandOrFunctor(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
			{
				return FinishOrArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public KFlowable FinishOrArgs(Compound exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return (KFlowable) cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Every frame from the interleaved keyword matches is passed, together with exp, to
		/// continuation 34.
		/// </summary>
		public KFlowable EvaluateLeadingExpression(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			KFlowable streamToTest = null;
			streamToTest = InterleaveEvaluation(exp, cframe, env, globals);
			return streamToTest.flatmap(new GenericInternalFunction(this, 34, new object[] { exp, env, globals }));
		}
		
		public KFlowable BindExpression2(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			cframe = cframe.addBinding(new KBinding(SymbolCatalog.FormatString, exp));
			return cframe;
		}
		
		/// <summary>
		/// The long-date keyword match is computed now. The promise for continuation 33 holds the
		/// original frame so that the remaining alternatives can be produced later and merged by
		/// interleave.
		/// </summary>
		public KFlowable InterleaveEvaluation(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			KFrame frame_ref_temp = cframe;
			KFlowable streamToTest = null;
			streamToTest = MatchThirdKeyword(exp, cframe, env, globals);
			return streamToTest.interleave(new GenericPromise(this, 33, new object[] { exp, frame_ref_temp, env, globals }));
		}
		
		public KFlowable DispatchFirstKeyword(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			return MatchFirstKeyword(exp, cframe, env, globals);
		}
		
		public KFlowable DispatchSecondKeyword(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			return MatchSecondKeyword(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Fails unless exp equals VbNameMappings.LongTimeText under equalp. On a match, the
		/// unchanged frame is fed to continuation 31.
		/// </summary>
		public KFlowable MatchFirstKeyword(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			KFlowable streamToTest = null;
			if(!exp.equalp(VbNameMappings.LongTimeText))
			{
				return KStream.theEmptyStream;
			}
			streamToTest = cframe;
			return streamToTest.flatmap(new GenericInternalFunction(this, 31, new object[] { exp, env, globals }));
		}
		
		public KFlowable DispatchFirstSyntax(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			return ExpandFirstSyntax(cframe, env, globals);
		}
		
		public KFlowable ExpandFirstSyntax(KFrame cframe, KEnvironment env, Globals globals)
		{
			// The frame's bindings are added to the environment before the VbNameMappings.TText
			// stream is expanded, so continuation 30 sees both the frame and the extended
			// environment.
			env = env.adjoin(cframe);
			return VbNameMappings.TText.flatmap(new GenericInternalFunction(this, 30, new object[] { cframe, env, globals }));
		}
		
		/// <summary>
		/// The Primary, Secondary and Tertiary bind methods all bind Result to exp and return the
		/// new frame.
		/// </summary>
		public KFlowable BindPrimaryExpression(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			cframe = cframe.addBinding(new KBinding(SymbolCatalog.Result, exp));
			return cframe;
		}
		
		public KFlowable MatchSecondKeyword(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			KFlowable streamToTest = null;
			// Fails unless exp equals VbNameMappings.ShortDateText. On a match, the frame is
			// passed to continuation 29.
			if(!exp.equalp(VbNameMappings.ShortDateText))
			{
				return KStream.theEmptyStream;
			}
			streamToTest = cframe;
			return streamToTest.flatmap(new GenericInternalFunction(this, 29, new object[] { exp, env, globals }));
		}
		
		public KFlowable DispatchSecondSyntax(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			return ExpandSecondSyntax(cframe, env, globals);
		}
		
		public KFlowable ExpandSecondSyntax(KFrame cframe, KEnvironment env, Globals globals)
		{
			// As in ExpandFirstSyntax, but expands VbNameMappings.DLowerText with continuation 28.
			env = env.adjoin(cframe);
			return VbNameMappings.DLowerText.flatmap(new GenericInternalFunction(this, 28, new object[] { cframe, env, globals }));
		}
		
		public KFlowable BindSecondaryExpression(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			cframe = cframe.addBinding(new KBinding(SymbolCatalog.Result, exp));
			return cframe;
		}
		
		public KFlowable MatchThirdKeyword(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			KFlowable streamToTest = null;
			// Fails unless exp equals VbNameMappings.LongDateText. On a match, the frame is passed
			// to continuation 27.
			if(!exp.equalp(VbNameMappings.LongDateText))
			{
				return KStream.theEmptyStream;
			}
			streamToTest = cframe;
			return streamToTest.flatmap(new GenericInternalFunction(this, 27, new object[] { exp, env, globals }));
		}
		
		public KFlowable DispatchThirdSyntax(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			return ExpandThirdSyntax(cframe, env, globals);
		}
		
		public KFlowable ExpandThirdSyntax(KFrame cframe, KEnvironment env, Globals globals)
		{
			env = env.adjoin(cframe);
			// As in ExpandFirstSyntax, but expands VbNameMappings.DUpperText with continuation 26.
			return VbNameMappings.DUpperText.flatmap(new GenericInternalFunction(this, 26, new object[] { cframe, env, globals }));
		}
		
		public KFlowable BindTertiaryExpression(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			cframe = cframe.addBinding(new KBinding(SymbolCatalog.Result, exp));
			return cframe;
		}
		
		public KFlowable EvaluateSegmentItems(Sexp exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			// Non-segment expressions give the empty stream. A segment is handed on as its list of
			// elements.
			if(exp is SegmentAtom)
			{
				return EvaluateSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public KFlowable EvaluateSegmentList(Compound exp, KFrame cframe, KEnvironment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The head goes through EvaluatePromiseHead, and the tail goes to continuation 25
				// for each resulting frame. An empty segment fails.
				return EvaluatePromiseHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
