/*
 * Pattern-matching steps over Kablok S-expressions. Most methods take a list position and a frame,
 * and return either KStream.theEmptyStream on failure or the frame extended with new bindings.
 * Literal checks walk a Compound list one car at a time. Segment matchers create a SegmentAtom,
 * bind it into the frame first, and then move its end in place as elements are consumed, so that
 * binding ends up covering exactly the consumed span. Where a step may yield several frames, the
 * rest of the match goes to flatmap or interleave as a GenericInternalFunction or GenericPromise
 * that carries the remaining arguments.
 */
using System;
using System.IO;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using String = System.String;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using IOException = System.IO.IOException;
namespace Zenletia.VBUpgrade.PatternMatching3
{
	public partial class PatternMatchClosure4:ClosureAtom
	{
		/// <summary>
		/// Binds PropInfoEntry to a segment running from exp to the end of the list, so it captures
		/// everything left; it never fails.
		/// </summary>
		public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Only a StringAtom can match; any other Sexp fails at once instead of being treated as a
		/// list.
		/// </summary>
		public Flowable MatchStringAtom3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
            if (exp is StringAtom) {
                return MatchLiteralPrefix(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
		}
		/// <summary>
		/// Requires the list to start with a fixed run of ten character atoms, the last being the
		/// open-paren atom. Each check fails on an empty list or a mismatched car, so a list that
		/// is too short fails rather than throwing. The position just after the open paren is
		/// passed as both the segment start and the current position.
		/// </summary>
		public Flowable MatchLiteralPrefix(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharL))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharI))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil ||!exp.car.equalp(SexpressionAtomTable.CharS2))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharT2))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharI2))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharT2))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharE))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharM))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharS2))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharOpenParen))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
			// Passing exp twice makes the Index segment start at the first character after the
			// prefix.
			return MatchSegmentElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Consumes characters up to the first close-paren atom, binding Index to them, then hands
		/// the close paren and the rest to MatchAfterLiteral. For example, with the remaining list
		/// a b ) r, the loop steps past a and b, Index spans a b, the close paren is consumed and
		/// PropNameText is bound to r. If no close paren appears, the list runs out and
		/// MatchAfterLiteral fails on the empty list.
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			
			
			Frame cframeIn = cframe;
			SegmentAtom newSegmentAtom = new SegmentAtom(iseg, exp);
			
			// The binding goes in before the loop; the later setEnd calls mutate this same atom,
			// so the bound span grows with each consumed element.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Index, (Flowable) newSegmentAtom));
			
			Flowable tmp = null;
			
			do 
			{
				// MatchSingleElement succeeds only for elements that are not the close paren, so
				// the first close paren ends the loop through the else branch.
				if ((tmp = MatchSingleElement(exp.car, cframeIn, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (tmp.isSingletonStream())
					{
						cframeIn = ((Frame) tmp.getHead());
					}
					else
					{
					    // A stream with several frames cannot be continued in this loop, so the
					    // remaining list and the segment start go to a continuation over each
					    // frame.
					    return tmp.flatmap(new GenericInternalFunction(this, 22, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					// Uses cframe, which holds the Index binding, not cframeIn.
					return MatchAfterLiteral(exp, cframe, env, globals);
				}
				newSegmentAtom.setEnd(exp);
			}
			while (exp != Compound.nil);
			
			return MatchAfterLiteral(exp, cframe, env, globals);
		}
		/// <summary>
		/// Acts as a negation: it returns the unchanged frame when the element is not the
		/// close-paren atom, and fails when it is.
		/// </summary>
		public Flowable MatchSingleElement(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (MatchLiteralAtom(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// The list must start with the close-paren atom; the tail after it becomes the
		/// PropNameText segment.
		/// </summary>
		public Flowable MatchAfterLiteral(Compound exp,Frame cframe,Environment env,Globals globals)
		{
            if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharCloseParen)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropNameText, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when exp equals the close-paren atom.
		/// </summary>
		public Flowable MatchLiteralAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
            if (!exp.equalp(SexpressionAtomTable.CharCloseParen))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
		/// <summary>
		/// Starts from the empty PairFrame. It matches the first element, then applies two
		/// continuations in turn, the second of which receives the remaining elements. An empty
		/// list fails.
		/// </summary>
		public Flowable MatchPairElements(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil)
            {
                Flowable tmp1 = MatchSingleSexp(exp.car, cframe, env, globals);
                Flowable tmp2 = tmp1.flatmap(new GenericInternalFunction(this, 15, new object[] {env, globals}));
                Flowable tmp3 = tmp2.flatmap(new GenericInternalFunction(this, 20, new object[] {exp.cdr, env, globals}));
                return tmp3;
            }
            return KStream.theEmptyStream;
        }
		/// <summary>
		/// Binds Name to the first element and matches the remainder as a segment; an empty list
		/// fails.
		/// </summary>
		public Flowable BindFirstElement(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentWithBinding(exp, exp, env, cframe, globals);
		}
		/// <summary>
		/// Binds Props to a segment over the rest of the list. That segment may contain no element
		/// that MatchFunctorExpression accepts: such an element makes the whole match fail. The
		/// elements are tested against cframeF, which lacks the Props binding, while the returned
		/// frame is frIn, which has it.
		/// </summary>
		public Flowable MatchSegmentWithBinding(Compound exp,Compound iseg,Kablok.Runtime.evaluator.environments.Environment env,Kablok.Runtime.evaluator.environments.Frame cframe,Globals globals)
		{
		    
			Flowable tmp = null;
			
			Frame frIn = cframe;
			
			Flowable cframeF = cframe;
			
			SegmentAtom newSegmentAtom = new SegmentAtom(iseg, exp);
			
			frIn = frIn.addBinding(new Binding(ParserSymbols.Props, (Flowable) newSegmentAtom));
			
			do 
			{
				// FinishIfEmpty succeeds only on an empty list. The loop exits as soon as exp
				// becomes nil, so this interleave branch is reached only when the list is empty on
				// entry.
				if ((tmp = FinishIfEmpty(exp, frIn, env, globals)) != KStream.theEmptyStream)
				{
					return tmp.interleave(new GenericPromise(this, 18, new Object[] {exp, iseg, cframe, env, globals}));
				}
				else if ((cframeF = MatchSingleOrEmpty(exp.car, ((Frame) cframeF), env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (cframeF.isSingletonStream())
					{
						cframeF = ((Frame) cframeF.getHead());
					}
					else
					{
					    return cframeF.flatmap(new GenericInternalFunction(this, 19, new Object[] {exp, iseg, globals}));
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				newSegmentAtom.setEnd(exp);
			}
			while (exp != Compound.nil);
			
			
			return FinishIfEmpty(exp, frIn, env, globals);
		}
		/// <summary>
		/// Another negation: it passes the frame through only when exp is not a VbProp functor
		/// expression that matches.
		/// </summary>
		public Flowable MatchSingleOrEmpty(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (MatchFunctorExpression(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable FinishIfEmpty(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The helper's non-null result is cast to Compound, and its tail after the head is matched
		/// against the FormatName prefix.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return MatchGuardedPrefix(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// After the FormatName atom, the rest is matched against Argprop. If Argprop is already
		/// bound, the rest must repeat that segment exactly; otherwise Argprop is bound to the rest
		/// here.
		/// </summary>
		public Flowable MatchGuardedPrefix(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.FormatName)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (cframe.getValue(ParserSymbols.Argprop) != null)
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			return MatchSegmentInterleaved(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Argprop to a segment and extends it one element per pass until the list is empty,
		/// so the segment ends up spanning the whole remainder. The promise carries cframeIn, the
		/// frame without Argprop.
		/// </summary>
		public Flowable MatchSegmentInterleaved(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame cframeIn = cframe;
			
			Flowable tmp = null;
			SegmentAtom newSegmentAtom = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(ParserSymbols.Argprop, (Flowable) newSegmentAtom));
			
			do 
			{
				if ((tmp = FinishSegmentMatch(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmp.interleave(new GenericPromise(this, 16, new object[] {exp, iseg, cframeIn, env, globals}));
				}
				else
				{
					exp = exp.cdr;
				}
				newSegmentAtom.setEnd(exp);
			}
			while (exp != Compound.nil);
			
			return FinishSegmentMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares the list element by element, using equalp, against the span already bound to
		/// Argprop. For example, with a bound span x y, the list x y matches, while x y z fails in
		/// FinishBoundSegment and x alone fails when the list runs out.
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			Compound end = null;
			Compound start = null;
			Sexp tmp = cframe.getBinding(ParserSymbols.Argprop).firstValue();
			if (tmp is SegmentAtom)
			{
				SegmentAtom catom = (SegmentAtom) tmp;
				end = catom.getEnd();
				start = catom.getStart();
			}
			else
			{
				// A non-segment value under Argprop cannot be compared span-wise, so matching
				// stops with an exception instead of failing quietly.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			
			while (start != end)
			{
				if (exp != Compound.nil)
				{
					if (!exp.car.equalp(start.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			
			return FinishBoundSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when the compared span consumed the entire list.
		/// </summary>
		public Flowable FinishBoundSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only on an empty list; any leftover elements make the segment match fail.
		/// </summary>
		public Flowable FinishSegmentMatch(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Looks up three variables in env and applies the executable it obtains, passing crossCons
		/// of one looked-up value with the empty list as the argument and null as the second apply
		/// parameter.
		/// </summary>
		public Flowable ApplyCrossProduct(Environment env,Globals globals)
		{
			return MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureCalendarWidgets).crossCons((Flowable) Compound.nil), null, globals);
		}
		public Flowable MatchSingleSexp(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchExpressionSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// The frames produced by MatchFunctorWrapper are passed on together with the original exp.
		/// </summary>
		public Flowable MatchExpressionSequence(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable tmp = null;
			tmp = MatchFunctorWrapper(exp, cframe, env, globals);
			return tmp.flatmap(new GenericInternalFunction(this, 13, new Object[] {exp, env, globals}));
		}
		/// <summary>
		/// Binds Type to the whole expression; it never fails.
		/// </summary>
		public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Succeeds only when the helper accepts exp as a TypeDotMarker functor expression; the
		/// elements after the head are then matched.
		/// </summary>
		public Flowable MatchFunctorWrapper(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			{
				return MatchCompoundElements(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first element through z1123079 and passes the remaining elements to a
		/// continuation for each resulting frame; an empty list fails.
		/// </summary>
		public Flowable MatchCompoundElements(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tmp = z1123079(exp.car, cframe, env, globals);
				return tmp.flatmap(new GenericInternalFunction(this, 12, new Object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
	}
}
