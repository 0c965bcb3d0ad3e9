/*
 * Implements four pattern-rewrite rules, chosen by closureid, that each match an argument list
 * against a fixed shape and, on success, evaluate a template. Matching binds pattern variables
 * into a Frame. The template looks those variables up in this closure's env extended with the
 * match frame and calls apply on the values bound to operator symbols. Matching yields Flowable
 * streams of frames: alternatives such as segment split points or the operator literals an element
 * may equal are chained with interleave and GenericPromise, and later steps are chained with
 * flatmap and GenericInternalFunction. Both of those re-enter call with a numeric label and a
 * state array, so the labels in call must stay in step with the labels passed where those objects
 * are built. apply rewrites only the first match, or every match when exp is CallXOperator, and
 * falls back to exp or throws when nothing matches.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// An instance serves one of the four rules selected by closureid; the env it inherits from
	/// ClosureAtom is the environment that every match frame is adjoined to, both in apply and in
	/// the template labels of call.
	/// </summary>
	[Serializable()]
    public class PatternClosure7:ClosureAtom
    {
		/// <summary>
		/// Entry for closure 3: starts the split-point search from an empty frame, passing the
		/// whole argument list both as the segment start and as the first split point, so S1 begins
		/// empty.
		/// </summary>
		public Flowable StartExpansion ( Compound exp , Environment env , Globals globals ) 
		{
			Frame frame=PairFrame.nil;
			return ExpandSegments(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Walks split points along the list: S1 holds the elements before the split, and the
		/// element at the split must match ExpandList. The first split that yields matches returns
		/// them together with a continuation for later splits; a split that fails moves one element
		/// right. Example: for arguments a, P, c where only P is a suitable ParenOperator form, the
		/// test at a fails, S1 grows to (a), P matches, and S2 is bound to (c).
		/// </summary>
		public Flowable ExpandSegments ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) 
		{
			// Saved before S1 is bound so the continuation for later split points starts from the
			// caller's frame and binds a segment of its own.
			Frame ncframe=cframe;
			Flowable fail=null;
			// S1 is a segment from iseg up to the current split point exp; the same atom is stored
			// in cframe, so moving its end with setEnd changes what S1 covers without rebinding.
			SegmentAtom lcframe1194 = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(Symbols.S1 , lcframe1194));
			while (!(exp == Compound.nil))
			{
				// An empty stream means no match at this split; anything else ends the loop.
				if (!((fail=ExpandList(exp, cframe, env, globals))== KStream.theEmptyStream))
				{
					// This split's matches are interleaved with a continuation labelled 64, which
					// call routes back to ExpandSegments with exp.cdr, iseg and the saved ncframe.
					// That call creates a new SegmentAtom, so the atom held by frames already
					// produced here is not moved again.
					return fail.interleave(new GenericPromise(this, 64, exp, iseg, ncframe, env, globals));
				}
				else
				{
					exp=exp.cdr;
					// Extends S1 by one element to cover everything before the new split point.
					lcframe1194.setEnd(exp);
				}
			}

			// exp is nil here, so ExpandList yields the empty stream: a match needs an element at
			// the split point.
			return ExpandList(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at the split point; for each frame that produces, label 63 binds S2
		/// to the elements after it. A nil list yields the empty stream.
		/// </summary>
		public Flowable ExpandList ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			if (!(exp == Compound.nil))
			{
				return MatchExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 63, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation body for label 63: cframe is the frame produced for the matched element and
		/// exp holds the elements after it.
		/// </summary>
		public Flowable ExpandListTail ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to a segment from exp to the end of the list and returns the extended frame as
		/// the one-frame result; iseg is not read.
		/// </summary>
		public Flowable BindSegmentTail ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) 
		{
			return ((cframe.addBinding(new Binding(Symbols.S2 , new SegmentAtom( exp, Compound.nil)))));
		}

		/// <summary>
		/// A non-null result from the ParenOperator functor check lets the match go on with the
		/// returned compound's cdr, its argument list; a null result fails the match.
		/// </summary>
		public Flowable MatchExpression ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParenOperator)) != null)) 
			{
				return MatchSingleItem(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exactly one argument: a nil list, or a list with a second element, yields the
		/// empty stream.
		/// </summary>
		public Flowable MatchSingleItem ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			if (((exp == Compound.nil)||(!(exp.cdr == Compound.nil)))) 
			{
				return KStream.theEmptyStream;
			}
			return FilterMatchResults(BindMatchedItem(exp.car, cframe, env, globals), env, globals);
		}

		/// <summary>
		/// matchresult is either the empty stream or the single frame BindMatchedItem returned,
		/// which is what makes the cast to Frame below hold. The guard decides whether that frame
		/// survives: an empty guard result drops it, a single FALSE drops it, any other single
		/// value keeps it, and a result with several values is flatmapped through label 62, which
		/// keeps the frame once for each non-FALSE value.
		/// </summary>
		public Flowable FilterMatchResults ( Flowable matchresult , Environment env , Globals globals ) 
		{
			if ((matchresult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			Flowable temp = null;
			// The guard runs in env extended with the match frame.
			temp=ApplyMatchCombinator(env.adjoin((Frame)matchresult), globals);
			if ((temp == KStream.theEmptyStream))
			{
				temp=KStream.theEmptyStream;
			}
			else
			{
				if (temp.isSingletonStream())
				{
					// Compared by reference: a singleton result that is the Globals.FALSE atom
					// itself counts as rejection.
					if ((temp == Globals.FALSE))
					{
						temp=KStream.theEmptyStream;
					}
					else
					{
						temp=matchresult;
					}
				}
				else
				{
					// Label 62 receives each guard value as arg and matchresult as state[0].
					temp=temp.flatmap(new GenericInternalFunction(this, 62, matchresult));
				}
			}

			return temp;
		}

		/// <summary>
		/// The guard: looks up the value bound to Not and applies it to a one-element list holding
		/// the value bound to GenerateCSharp; FilterMatchResults reads a FALSE result as rejection.
		/// </summary>
		public Flowable ApplyMatchCombinator ( Environment env , Globals globals ) 
		{
			return env.lookupVariable(Symbols.Not).apply(((env.lookupVariable(Symbols.GenerateCSharp).crossCons(Compound.nil))), null , globals) ;
		}

		/// <summary>
		/// Binds Expression to the single argument and then acts as a negative test. If that
		/// argument passes the IdOperator functor check, the match fails; otherwise the frame
		/// carrying Expression is returned.
		/// </summary>
		public Flowable BindMatchedItem ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			cframe=cframe.addBinding(new Binding(Symbols.Expression , exp));
			// Any frame built by MatchFunctorExpression is only tested for emptiness and then
			// discarded, so its Rest binding never reaches the result.
			if ((!(MatchFunctorExpression(exp, cframe, env, globals) == KStream.theEmptyStream)))
			{
				return KStream.theEmptyStream;
			}
			return ((cframe));
		}

		/// <summary>
		/// Yields a frame with Rest bound whenever the expression passes the IdOperator functor
		/// check, and the empty stream otherwise.
		/// </summary>
		public Flowable MatchFunctorExpression ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdOperator)) != null)) 
			{
				return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorArguments ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			return BindFunctorSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindFunctorSegment ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) 
		{
			// Rest covers every argument of the IdOperator form, from exp to the end of the list.
			return ((cframe.addBinding(new Binding(Symbols.Rest , new SegmentAtom( exp, Compound.nil)))));
		}

		/// <summary>
		/// Template of closure 3: builds one list from S1, then Expression, then S2, and applies
		/// the value bound to ParamOperator to it, so the matched ParenOperator element is replaced
		/// in place by its single argument. Example: a, P holding b, c gives ParamOperator applied
		/// to (a b c).
		/// </summary>
		public Flowable ExpandJoinedResult ( Environment env , Globals globals ) 
		{
			return env.lookupVariable(Symbols.ParamOperator).apply(((env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.Expression).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))))), null , globals) ;
		}

		/// <summary>
		/// Entry for closure 2: the argument list must hold exactly one element, matched against a
		/// fresh empty frame; nil or a longer list fails.
		/// </summary>
		public Flowable MatchFirstOperand ( Compound exp , Environment env , Globals globals ) 
		{
			Frame frame=PairFrame.nil;
			if (((exp == Compound.nil)||(!(exp.cdr == Compound.nil)))) 
			{
				return KStream.theEmptyStream;
			}
			return MatchFirstFunctor(exp.car, frame, env, globals);
		}

		/// <summary>
		/// The single element must pass the ParenOperator functor check.
		/// </summary>
		public Flowable MatchFirstFunctor ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParenOperator)) != null)) 
			{
				return MatchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Expression to the one argument of the ParenOperator form; zero arguments or more
		/// than one yield the empty stream.
		/// </summary>
		public Flowable MatchSingleArgument ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			if (!((exp == Compound.nil)||(!(exp.cdr == Compound.nil)))) 
			{
				cframe=cframe.addBinding(new Binding(Symbols.Expression , exp.car));
				return ((cframe));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Template of closure 2: applies the value bound to ParenOperator to a one-element list
		/// holding Expression, rebuilding the form around its bound inner expression.
		/// </summary>
		public Flowable ApplyFilterSingle ( Environment env , Globals globals ) 
		{
			return env.lookupVariable(Symbols.ParenOperator).apply(((env.lookupVariable(Symbols.Expression).crossCons(Compound.nil))), null , globals) ;
		}

		/// <summary>
		/// Entry for closure 1: runs the split-point search from an empty frame with the whole list
		/// as segment start.
		/// </summary>
		public Flowable StartPairwiseMatch ( Compound exp , Environment env , Globals globals ) 
		{
			Frame frame=PairFrame.nil;
			return PairwiseMatch(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Same split-point search as ExpandSegments, with LeftParamOpt as the prefix segment.
		/// MatchLastItem accepts only a one-element remainder, so only the final element can match,
		/// and LeftParamOpt then covers every element before it. Example: for x, y, E the tests at
		/// x and y fail, LeftParamOpt grows to (x y), and E is tried.
		/// </summary>
		public Flowable PairwiseMatch ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) 
		{
			// Saved so continuation 59 restarts from the frame without this call's LeftParamOpt
			// binding.
			Frame ncframe=cframe;
			Flowable fail=null;
			// Moving this atom's end with setEnd also moves what the LeftParamOpt binding in
			// cframe covers.
			SegmentAtom lcframe1192 = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(Symbols.LeftParamOpt , lcframe1192));
			while (!(exp == Compound.nil))
			{
				if (!((fail=MatchLastItem(exp, cframe, env, globals))== KStream.theEmptyStream))
				{
					// Label 59 resumes the search at exp.cdr from the saved frame; past the final
					// element that search reaches nil and ends empty.
					return fail.interleave(new GenericPromise(this, 59, exp, iseg, ncframe, env, globals));
				}
				else
				{
					exp=exp.cdr;
					lcframe1192.setEnd(exp);
				}
			}

			// Reached with exp nil, which MatchLastItem rejects, so a list with no matching final
			// element yields the empty stream.
			return MatchLastItem(exp, cframe, env, globals);
		}

		/// <summary>
		/// Rejects nil and any remainder with more than one element.
		/// </summary>
		public Flowable MatchLastItem ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			if (((exp == Compound.nil)||(!(exp.cdr == Compound.nil)))) 
			{
				return KStream.theEmptyStream;
			}
			return MatchItemThenBind(exp.car, cframe, env, globals);
		}

		/// <summary>
		/// Matches the item's shape first; for each frame, label 58 binds Operation to the item as
		/// passed in, not to the value wfeCheckExpression returned.
		/// </summary>
		public Flowable MatchItemThenBind ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			Flowable temp = null;
			temp=MatchWfeExpression(exp, cframe, env, globals);
			return temp.flatmap(new GenericInternalFunction(this, 58, exp, env, globals));
		}

		/// <summary>
		/// Continuation body for label 58.
		/// </summary>
		public Flowable BindItem ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			cframe=cframe.addBinding(new Binding(Symbols.Operation , exp));
			return ((cframe));
		}

		/// <summary>
		/// A null from wfeCheckExpression fails the match; otherwise the returned compound is
		/// matched whole, head included.
		/// </summary>
		public Flowable MatchWfeExpression ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if (((exp = WfeHelper.wfeCheckExpression(exp)) != null)) 
			{
				return MatchRemainingItems(((Compound)exp), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The head (car) must pass one of the 31 literal tests chained from MatchAndInterleave;
		/// for each frame that yields, label 57 binds Params to the remaining elements. Nil yields
		/// the empty stream.
		/// </summary>
		public Flowable MatchRemainingItems ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			if (!(exp == Compound.nil))
			{
				return MatchAndInterleave(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 57, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation body for label 57.
		/// </summary>
		public Flowable MatchSegmentsFrom ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentAtom ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) 
		{
			// Params covers every element after the head, from exp to the end of the list.
			return ((cframe.addBinding(new Binding(Symbols.Params , new SegmentAtom( exp, Compound.nil)))));
		}

		/// <summary>
		/// Starts closure 1's literal chain. MatchLiteral31 runs now, and label 56 makes call run
		/// MatchLiteral30 interleaved with label 55, and so on; MatchLiteralN for N from 1 to 30
		/// runs under label 26 + N, ending at label 27 with MatchLiteral01 and no further
		/// continuation. The state passed along is exp, the unchanged frame, env and globals.
		/// </summary>
		public Flowable MatchAndInterleave ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			Frame ncframe=cframe;
			Flowable fail=null;
			fail=MatchLiteral31(exp, cframe, env, globals);
			return fail.interleave(new GenericPromise(this, 56, exp, ncframe, env, globals));
		}

		/// <summary>
		/// Last literal test in closure 1's chain, under label 27. Passes when exp equals
		/// SubtractOperator directly or as the expression inside a typed expression, and returns
		/// the frame unchanged because a literal binds nothing; otherwise the empty stream.
		/// </summary>
		public Flowable MatchLiteral01 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			// typedExpressionp is tested first so getExpression is only called on typed
			// expressions.
			if ((!((exp.equalp(Symbols.SubtractOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.SubtractOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 28 in closure 1's chain: the same test against AddOperator.
		/// </summary>
		public Flowable MatchLiteral02 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.AddOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.AddOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 29 in closure 1's chain: tests ShiftRightOperator.
		/// </summary>
		public Flowable MatchLiteral03 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.ShiftRightOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.ShiftRightOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 30 in closure 1's chain: tests ShiftLeftOperator.
		/// </summary>
		public Flowable MatchLiteral04 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.ShiftLeftOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.ShiftLeftOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 31 in closure 1's chain: tests TypeOfIsOperator, which only closure 1 accepts.
		/// </summary>
		public Flowable MatchLiteral05 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.TypeOfIsOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.TypeOfIsOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 32 in closure 1's chain: tests IsOperator, which only closure 1 accepts.
		/// </summary>
		public Flowable MatchLiteral06 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.IsOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.IsOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 33 in closure 1's chain: tests GreaterOrEqualOperator.
		/// </summary>
		public Flowable MatchLiteral07 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.GreaterOrEqualOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.GreaterOrEqualOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 34 in closure 1's chain: tests LessOrEqualOperator.
		/// </summary>
		public Flowable MatchLiteral08 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.LessOrEqualOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.LessOrEqualOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 35 in closure 1's chain: tests GreaterOperator.
		/// </summary>
		public Flowable MatchLiteral09 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.GreaterOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.GreaterOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 36 in closure 1's chain: tests LessOperator.
		/// </summary>
		public Flowable MatchLiteral10 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.LessOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.LessOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 37 in closure 1's chain: tests NotEqualsOperator.
		/// </summary>
		public Flowable MatchLiteral11 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.NotEqualsOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.NotEqualsOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 38 in closure 1's chain: tests EqualsOperator.
		/// </summary>
		public Flowable MatchLiteral12 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.EqualsOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.EqualsOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 39 in closure 1's chain: tests BitAndOperator.
		/// </summary>
		public Flowable MatchLiteral13 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.BitAndOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.BitAndOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 40 in closure 1's chain: tests XorOperator.
		/// </summary>
		public Flowable MatchLiteral14 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.XorOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.XorOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 41 in closure 1's chain: tests BitXorOperator.
		/// </summary>
		public Flowable MatchLiteral15 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.BitXorOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.BitXorOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 42 in closure 1's chain: tests BitOrOperator.
		/// </summary>
		public Flowable MatchLiteral16 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.BitOrOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.BitOrOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 43 in closure 1's chain: tests AndAlsoOperator.
		/// </summary>
		public Flowable MatchLiteral17 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.AndAlsoOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.AndAlsoOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 44 in closure 1's chain: tests AndOperator.
		/// </summary>
		public Flowable MatchLiteral18 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.AndOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.AndOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 45 in closure 1's chain: tests OrElseOperator.
		/// </summary>
		public Flowable MatchLiteral19 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.OrElseOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.OrElseOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 46 in closure 1's chain: tests OrOperator.
		/// </summary>
		public Flowable MatchLiteral20 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.OrOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.OrOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 47 in closure 1's chain: tests ConditionalOperator.
		/// </summary>
		public Flowable MatchLiteral21 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.ConditionalOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.ConditionalOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 48 in closure 1's chain: tests BitOrAssignOperator.
		/// </summary>
		public Flowable MatchLiteral22 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.BitOrAssignOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.BitOrAssignOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 49 in closure 1's chain: tests BitXorAssignOperator.
		/// </summary>
		public Flowable MatchLiteral23 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.BitXorAssignOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.BitXorAssignOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 50 in closure 1's chain: tests BitAndAssignOperator.
		/// </summary>
		public Flowable MatchLiteral24 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.BitAndAssignOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.BitAndAssignOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 51 in closure 1's chain: tests ShiftRightAssignOperator.
		/// </summary>
		public Flowable MatchLiteral25 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.ShiftRightAssignOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.ShiftRightAssignOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 52 in closure 1's chain: tests ShiftLeftAssignOperator.
		/// </summary>
		public Flowable MatchLiteral26 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.ShiftLeftAssignOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.ShiftLeftAssignOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 53 in closure 1's chain: tests SubtractAssignOperator.
		/// </summary>
		public Flowable MatchLiteral27 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.SubtractAssignOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.SubtractAssignOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 54 in closure 1's chain: tests AddAssignOperator.
		/// </summary>
		public Flowable MatchLiteral28 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.AddAssignOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.AddAssignOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 55 in closure 1's chain: tests DivideAssignOperator.
		/// </summary>
		public Flowable MatchLiteral29 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.DivideAssignOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.DivideAssignOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 56 in closure 1's chain: tests MultiplyAssignOperator.
		/// </summary>
		public Flowable MatchLiteral30 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.MultiplyAssignOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.MultiplyAssignOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// First test of closure 1's chain, called directly by MatchAndInterleave: tests
		/// AssignOperator.
		/// </summary>
		public Flowable MatchLiteral31 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.AssignOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.AssignOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Template of closure 1: applies the value bound to ParenOperator to a one-element list
		/// holding Operation, appends that result after the LeftParamOpt elements, and applies the
		/// value bound to SubtractOperator to the whole list. Example: x, y, E gives
		/// SubtractOperator applied to x, y and the ParenOperator result for E.
		/// </summary>
		public Flowable BuildTemplateA ( Environment env , Globals globals ) 
		{
			return env.lookupVariable(Symbols.SubtractOperator).apply(((env.lookupVariable(Symbols.LeftParamOpt).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(((env.lookupVariable(Symbols.Operation).crossCons(Compound.nil))), null , globals).crossCons(Compound.nil)))), null , globals) ;
		}

		/// <summary>
		/// Entry for closure 0: matches only the first argument, against an empty frame; for each
		/// frame, label 25 binds RestValInArray to the arguments after it. An empty argument list
		/// yields the empty stream.
		/// </summary>
		public Flowable ExpandAllOfSegments ( Compound exp , Environment env , Globals globals ) 
		{
			Frame frame=PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				return MatchExpressionCheck(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 25, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation body for label 25.
		/// </summary>
		public Flowable SegmentFromExpression ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentFrame ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) 
		{
			// RestValInArray covers every argument after the first.
			return ((cframe.addBinding(new Binding(Symbols.RestValInArray , new SegmentAtom( exp, Compound.nil)))));
		}

		/// <summary>
		/// A null from wfeCheckExpression fails; otherwise the returned compound is matched from
		/// its head.
		/// </summary>
		public Flowable MatchExpressionCheck ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if (((exp = WfeHelper.wfeCheckExpression(exp)) != null)) 
			{
				return MatchFirstOfList(((Compound)exp), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The head must pass one of the 24 literal tests chained from MatchWithPromise; for each
		/// frame that yields, label 24 binds RestExp to the elements after the head. Nil yields the
		/// empty stream.
		/// </summary>
		public Flowable MatchFirstOfList ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			if (!(exp == Compound.nil))
			{
				return MatchOrdered(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation body for label 24.
		/// </summary>
		public Flowable MatchListStart ( Compound exp , Frame cframe , Environment env , Globals globals ) 
		{
			return BindListSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindListSegment ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) 
		{
			return ((cframe.addBinding(new Binding(Symbols.RestExp , new SegmentAtom( exp, Compound.nil)))));
		}

		/// <summary>
		/// Runs the literal chain on the head, then label 23 binds Functor to the head as passed
		/// in.
		/// </summary>
		public Flowable MatchOrdered ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			Flowable temp = null;
			temp=MatchWithPromise(exp, cframe, env, globals);
			return temp.flatmap(new GenericInternalFunction(this, 23, exp, env, globals));
		}

		/// <summary>
		/// Continuation body for label 23.
		/// </summary>
		public Flowable BindFrameOnly ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			cframe=cframe.addBinding(new Binding(Symbols.Functor , exp));
			return ((cframe));
		}

		/// <summary>
		/// Starts closure 0's literal chain with MatchLiteral55. Label 22 continues with
		/// MatchLiteral54 and so on: MatchLiteralN for N from 32 to 54 runs under label N - 32,
		/// ending at label 0 with MatchLiteral32. Unlike closure 1's set, this one includes
		/// ConcatOperator, MultiplyOperator, DivideOperator, ModuloOperator and
		/// EscapedSubtractOperator but no assignment operators, IsOperator or TypeOfIsOperator.
		/// </summary>
		public Flowable MatchWithPromise ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			Frame ncframe=cframe;
			Flowable fail=null;
			fail=MatchLiteral55(exp, cframe, env, globals);
			return fail.interleave(new GenericPromise(this, 22, exp, ncframe, env, globals));
		}

		/// <summary>
		/// Last test in closure 0's chain, under label 0: tests EscapedSubtractOperator, returning
		/// the frame unchanged on success.
		/// </summary>
		public Flowable MatchLiteral32 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.EscapedSubtractOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.EscapedSubtractOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 1 in closure 0's chain: tests ModuloOperator.
		/// </summary>
		public Flowable MatchLiteral33 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.ModuloOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.ModuloOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 2 in closure 0's chain: tests DivideOperator.
		/// </summary>
		public Flowable MatchLiteral34 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.DivideOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.DivideOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 3 in closure 0's chain: tests MultiplyOperator.
		/// </summary>
		public Flowable MatchLiteral35 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.MultiplyOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.MultiplyOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 4 in closure 0's chain: the same test as MatchLiteral01, against SubtractOperator.
		/// </summary>
		public Flowable MatchLiteral36 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.SubtractOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.SubtractOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 5 in closure 0's chain: tests AddOperator.
		/// </summary>
		public Flowable MatchLiteral37 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.AddOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.AddOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 6 in closure 0's chain: tests ConcatOperator, which only closure 0 accepts.
		/// </summary>
		public Flowable MatchLiteral38 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.ConcatOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.ConcatOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 7 in closure 0's chain: tests ShiftRightOperator.
		/// </summary>
		public Flowable MatchLiteral39 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.ShiftRightOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.ShiftRightOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 8 in closure 0's chain: tests ShiftLeftOperator.
		/// </summary>
		public Flowable MatchLiteral40 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.ShiftLeftOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.ShiftLeftOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 9 in closure 0's chain: tests GreaterOrEqualOperator.
		/// </summary>
		public Flowable MatchLiteral41 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.GreaterOrEqualOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.GreaterOrEqualOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 10 in closure 0's chain: tests LessOrEqualOperator.
		/// </summary>
		public Flowable MatchLiteral42 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.LessOrEqualOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.LessOrEqualOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 11 in closure 0's chain: tests GreaterOperator.
		/// </summary>
		public Flowable MatchLiteral43 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.GreaterOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.GreaterOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 12 in closure 0's chain: tests LessOperator.
		/// </summary>
		public Flowable MatchLiteral44 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.LessOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.LessOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 13 in closure 0's chain: tests NotEqualsOperator.
		/// </summary>
		public Flowable MatchLiteral45 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.NotEqualsOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.NotEqualsOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 14 in closure 0's chain: tests EqualsOperator.
		/// </summary>
		public Flowable MatchLiteral46 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.EqualsOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.EqualsOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 15 in closure 0's chain: tests BitAndOperator.
		/// </summary>
		public Flowable MatchLiteral47 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.BitAndOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.BitAndOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 16 in closure 0's chain: tests XorOperator.
		/// </summary>
		public Flowable MatchLiteral48 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.XorOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.XorOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 17 in closure 0's chain: tests BitXorOperator.
		/// </summary>
		public Flowable MatchLiteral49 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.BitXorOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.BitXorOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 18 in closure 0's chain: tests BitOrOperator.
		/// </summary>
		public Flowable MatchLiteral50 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.BitOrOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.BitOrOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 19 in closure 0's chain: tests AndAlsoOperator.
		/// </summary>
		public Flowable MatchLiteral51 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.AndAlsoOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.AndAlsoOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 20 in closure 0's chain: tests AndOperator.
		/// </summary>
		public Flowable MatchLiteral52 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.AndOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.AndOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 21 in closure 0's chain: tests OrElseOperator.
		/// </summary>
		public Flowable MatchLiteral53 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.OrElseOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.OrElseOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Label 22 in closure 0's chain: tests OrOperator.
		/// </summary>
		public Flowable MatchLiteral54 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.OrOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.OrOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// First test of closure 0's chain, called directly by MatchWithPromise: tests
		/// ConditionalOperator.
		/// </summary>
		public Flowable MatchLiteral55 ( Sexp exp , Frame cframe , Environment env , Globals globals ) 
		{
			if ((!((exp.equalp(Symbols.ConditionalOperator))||((exp.typedExpressionp())&&(exp.getExpression().equalp(Symbols.ConditionalOperator))))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Template of closure 0: calls apply on the value bound to Functor with the RestExp
		/// elements, wraps that result through the value bound to ParenOperator, puts it before the
		/// RestValInArray elements, and applies the value bound to ValInArrayOperator to that list.
		/// Example: a first argument headed by AddOperator with operands p and q, followed by r,
		/// gives ValInArrayOperator applied to the wrapped result for p and q, then r.
		/// </summary>
		public Flowable BuildSegmentTemplate ( Environment env , Globals globals ) 
		{
			return env.lookupVariable(Symbols.ValInArrayOperator).apply(((env.lookupVariable(Symbols.ParenOperator).apply(((env.lookupVariable(Symbols.Functor).apply(((env.lookupVariable(Symbols.RestExp).crossAppend(Compound.nil))), null , globals).crossCons(Compound.nil))), null , globals).crossCons(env.lookupVariable(Symbols.RestValInArray).crossAppend(Compound.nil)))), null , globals) ;
		}

        /// <summary>
        /// Continuation dispatcher for every GenericPromise and GenericInternalFunction built in
        /// this class. state holds the values captured when the object was created, in that order,
        /// and arg is the stream element a flatmap passes in; the promise labels never read arg.
        /// Labels 65, 61, 60 and 26 are the per-match template steps of closures 3, 2, 1 and 0.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable value = null;
            switch(label){
            // Closure 3 over every match: arg's head is a match frame, adjoined to this closure's
            // env; the result passes through the static InternalFunction.addjoinresult before
            // ExpandJoinedResult uses it.
            case 65:
                InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                value = ExpandJoinedResult(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            // Resumes the closure 3 split search one element further on; state is exp, iseg, the
            // saved frame, env and globals.
            case 64:
                value = ExpandSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            // arg is the frame produced for the split-point element, and S2 is bound on top of it.
            case 63:
                value = ExpandListTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // Guard filter for FilterMatchResults: arg is one guard value and state[0] the matched
            // frame, which is kept unless arg is FALSE.
            case 62:
                if (arg != Globals.FALSE)
                {
                    value = (Flowable)state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            // Closure 2 over every match, adjoining each frame as label 65 does.
            case 61:
                InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                value = ApplyFilterSingle(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            // Closure 1 over every match, adjoining each frame as label 65 does.
            case 60:
                InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                value = BuildTemplateA(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            // Resumes the closure 1 split search one element further on, with the same state
            // layout as label 64.
            case 59:
                value = PairwiseMatch(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            // arg is a frame from the shape match; state[0] is the item to bind as Operation.
            case 58:
                value = BindItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // arg is the frame after the head literal test; state[0] is the element list to bind
            // as Params.
            case 57:
                value = MatchSegmentsFrom((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // Labels 56 down to 27 form closure 1's literal chain; each runs one test on state[0]
            // with the unchanged frame state[1] and interleaves the next label.
            case 56:
                value = MatchLiteral30((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 55, state[0], state[1], state[2], state[3]));
                break;
            case 55:
                value = MatchLiteral29((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 54, state[0], state[1], state[2], state[3]));
                break;
            case 54:
                value = MatchLiteral28((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 53, state[0], state[1], state[2], state[3]));
                break;
            case 53:
                value = MatchLiteral27((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 52, state[0], state[1], state[2], state[3]));
                break;
            case 52:
                value = MatchLiteral26((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 51, state[0], state[1], state[2], state[3]));
                break;
            case 51:
                value = MatchLiteral25((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 50, state[0], state[1], state[2], state[3]));
                break;
            case 50:
                value = MatchLiteral24((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 49, state[0], state[1], state[2], state[3]));
                break;
            case 49:
                value = MatchLiteral23((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 48, state[0], state[1], state[2], state[3]));
                break;
            case 48:
                value = MatchLiteral22((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 47, state[0], state[1], state[2], state[3]));
                break;
            case 47:
                value = MatchLiteral21((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 46, state[0], state[1], state[2], state[3]));
                break;
            case 46:
                value = MatchLiteral20((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 45, state[0], state[1], state[2], state[3]));
                break;
            case 45:
                value = MatchLiteral19((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 44, state[0], state[1], state[2], state[3]));
                break;
            case 44:
                value = MatchLiteral18((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 43, state[0], state[1], state[2], state[3]));
                break;
            case 43:
                value = MatchLiteral17((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 42, state[0], state[1], state[2], state[3]));
                break;
            case 42:
                value = MatchLiteral16((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 41, state[0], state[1], state[2], state[3]));
                break;
            case 41:
                value = MatchLiteral15((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 40, state[0], state[1], state[2], state[3]));
                break;
            case 40:
                value = MatchLiteral14((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 39, state[0], state[1], state[2], state[3]));
                break;
            case 39:
                value = MatchLiteral13((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 38, state[0], state[1], state[2], state[3]));
                break;
            case 38:
                value = MatchLiteral12((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 37, state[0], state[1], state[2], state[3]));
                break;
            case 37:
                value = MatchLiteral11((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 36, state[0], state[1], state[2], state[3]));
                break;
            case 36:
                value = MatchLiteral10((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 35, state[0], state[1], state[2], state[3]));
                break;
            case 35:
                value = MatchLiteral09((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 34, state[0], state[1], state[2], state[3]));
                break;
            case 34:
                value = MatchLiteral08((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 33, state[0], state[1], state[2], state[3]));
                break;
            case 33:
                value = MatchLiteral07((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 32, state[0], state[1], state[2], state[3]));
                break;
            case 32:
                value = MatchLiteral06((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 31, state[0], state[1], state[2], state[3]));
                break;
            case 31:
                value = MatchLiteral05((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 30, state[0], state[1], state[2], state[3]));
                break;
            case 30:
                value = MatchLiteral04((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 29, state[0], state[1], state[2], state[3]));
                break;
            case 29:
                value = MatchLiteral03((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 28, state[0], state[1], state[2], state[3]));
                break;
            case 28:
                value = MatchLiteral02((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 27, state[0], state[1], state[2], state[3]));
                break;
            // End of closure 1's chain: no further continuation.
            case 27:
                value = MatchLiteral01((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            // Closure 0 over every match, adjoining each frame as label 65 does.
            case 26:
                InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                value = BuildSegmentTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            // arg is the frame for the first argument; state[0] is the argument list after it.
            case 25:
                value = SegmentFromExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // arg is the frame carrying Functor; state[0] is the element list after the head.
            case 24:
                value = MatchListStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // arg is the frame from the literal chain; state[0] is the head to bind as Functor.
            case 23:
                value = BindFrameOnly((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // Labels 22 down to 0 form closure 0's literal chain, in the same shape as labels 56
            // to 27.
            case 22:
                value = MatchLiteral54((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 21, state[0], state[1], state[2], state[3]));
                break;
            case 21:
                value = MatchLiteral53((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 20, state[0], state[1], state[2], state[3]));
                break;
            case 20:
                value = MatchLiteral52((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 19, state[0], state[1], state[2], state[3]));
                break;
            case 19:
                value = MatchLiteral51((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 18, state[0], state[1], state[2], state[3]));
                break;
            case 18:
                value = MatchLiteral50((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 17, state[0], state[1], state[2], state[3]));
                break;
            case 17:
                value = MatchLiteral49((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 16, state[0], state[1], state[2], state[3]));
                break;
            case 16:
                value = MatchLiteral48((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 15, state[0], state[1], state[2], state[3]));
                break;
            case 15:
                value = MatchLiteral47((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 14, state[0], state[1], state[2], state[3]));
                break;
            case 14:
                value = MatchLiteral46((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 13, state[0], state[1], state[2], state[3]));
                break;
            case 13:
                value = MatchLiteral45((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 12, state[0], state[1], state[2], state[3]));
                break;
            case 12:
                value = MatchLiteral44((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 11, state[0], state[1], state[2], state[3]));
                break;
            case 11:
                value = MatchLiteral43((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 10, state[0], state[1], state[2], state[3]));
                break;
            case 10:
                value = MatchLiteral42((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 9, state[0], state[1], state[2], state[3]));
                break;
            case 9:
                value = MatchLiteral41((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 8, state[0], state[1], state[2], state[3]));
                break;
            case 8:
                value = MatchLiteral40((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 7, state[0], state[1], state[2], state[3]));
                break;
            case 7:
                value = MatchLiteral39((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 6, state[0], state[1], state[2], state[3]));
                break;
            case 6:
                value = MatchLiteral38((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 5, state[0], state[1], state[2], state[3]));
                break;
            case 5:
                value = MatchLiteral37((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 4, state[0], state[1], state[2], state[3]));
                break;
            case 4:
                value = MatchLiteral36((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, state[0], state[1], state[2], state[3]));
                break;
            case 3:
                value = MatchLiteral35((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, state[0], state[1], state[2], state[3]));
                break;
            case 2:
                value = MatchLiteral34((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, state[0], state[1], state[2], state[3]));
                break;
            case 1:
                value = MatchLiteral33((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, state[0], state[1], state[2], state[3]));
                break;
            // End of closure 0's chain: no further continuation.
            case 0:
                value = MatchLiteral32((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            }
            return value;
        }

        /// <summary>
        /// Selects which rule apply runs: 3, 2, 1 or 0; getcopy carries it to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only cid and env are kept.
        /// </summary>
        public PatternClosure7(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// exp acts both as a mode flag and as a fallback value. Each case runs one rule's matcher
        /// on args. On a match, outside CallXOperator mode only the head frame is used, adjoined to
        /// env, and the template is evaluated once. In CallXOperator mode the match stream is
        /// flatmapped through the rule's template label (65, 61, 60 or 26), so every match is
        /// rewritten.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable value = null;
            Flowable currentMatch = null;
            switch(closureid){
            case 3:
                currentMatch = StartExpansion(args, env, globals);
                if (currentMatch != KStream.theEmptyStream)
                {
                    if ((exp != Symbols.CallXOperator))
                    {
                        value = ExpandJoinedResult(env.adjoin((Frame)(currentMatch.getHead())), globals);
                    }
                    else
                    {
                        value = currentMatch.flatmap(new GenericInternalFunction(this, 65, globals));
                    }
                }
                break;
            case 2:
                currentMatch = MatchFirstOperand(args, env, globals);
                if (currentMatch != KStream.theEmptyStream)
                {
                    if ((exp != Symbols.CallXOperator))
                    {
                        value = ApplyFilterSingle(env.adjoin((Frame)(currentMatch.getHead())), globals);
                    }
                    else
                    {
                        value = currentMatch.flatmap(new GenericInternalFunction(this, 61, globals));
                    }
                }
                break;
            case 1:
                currentMatch = StartPairwiseMatch(args, env, globals);
                if (currentMatch != KStream.theEmptyStream)
                {
                    if ((exp != Symbols.CallXOperator))
                    {
                        value = BuildTemplateA(env.adjoin((Frame)(currentMatch.getHead())), globals);
                    }
                    else
                    {
                        value = currentMatch.flatmap(new GenericInternalFunction(this, 60, globals));
                    }
                }
                break;
            case 0:
                currentMatch = ExpandAllOfSegments(args, env, globals);
                if (currentMatch != KStream.theEmptyStream)
                {
                    if ((exp != Symbols.CallXOperator))
                    {
                        value = BuildSegmentTemplate(env.adjoin((Frame)(currentMatch.getHead())), globals);
                    }
                    else
                    {
                        value = currentMatch.flatmap(new GenericInternalFunction(this, 26, globals));
                    }
                }
                break;
            }
            // With no match, CallXOperator mode answers with the empty stream; otherwise a
            // SymbolAtom exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            if (currentMatch == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                {
                    value = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        value = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Builds an instance with the same closureid bound to another environment; globals is
        /// passed as null, which the constructor does not read.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternClosure7(closureid, env, null);
        }
    }
}
