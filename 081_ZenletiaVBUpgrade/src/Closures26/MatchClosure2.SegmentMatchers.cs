/*
 * These are the pattern-matching routines of MatchClosure2. Each one tests part of an s-expression
 * against a nested functor pattern and returns a stream of binding frames, or
 * KStream.theEmptyStream when there is no match. MatchTopLevel takes the expression from the
 * environment and enters through MatchRootFunctor2; on success it adjoins the first resulting
 * frame and builds a new expression from the bound variables. Functor checks strip a head symbol,
 * argument lists are matched element by element, and attribute-list elements either bind X or
 * re-check it. Segment bindings hold a SegmentAtom whose end is moved with setEnd after it is
 * already in a frame, so that frame sees the latest extent. Where more than one match is possible,
 * the remaining work goes to numbered GenericPromise or GenericInternalFunction continuations on
 * this closure.
 */
using System;using System.Collections.Generic;using System.ComponentModel;
using Zenletia.Kablok.Runtime.parser.sexpressions; 
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
using Zenletia.Kablok.Runtime.evaluator.environments; 
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures26
{
    public partial class MatchClosure2:ClosureAtom
    {
        

        /// <summary>
        /// Binds X to a segment that starts at iseg and ends where exp currently points, then moves
        /// the end forward one cell per loop. Inside the loop exp is never nil, so MatchEmptyTail3
        /// yields the empty stream each time. Example: for exp (a b) the end moves to (b) and then
        /// to nil, and the final call returns cframe with X covering (a b). The promise is given
        /// frame, which is the frame before X was added.
        /// </summary>
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {Frame frame = cframe;Flowable result = null;SegmentAtom seg_ = new SegmentAtom(iseg,exp);
            // seg_ is bound by reference, so the setEnd calls below change the segment that this
            // binding shows.
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, seg_));
			while (!(exp == Compound.nil))
            {
                if (!((result = MatchEmptyTail3(exp, cframe, env, globals)) == KStream.theEmptyStream))
                    return result.interleave(new GenericPromise(this, 143, exp, iseg, frame, env, globals));
				exp = (Compound)exp.cdr;
				seg_.setEnd(exp);
            }
            return MatchEmptyTail3(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exp to begin with exactly the elements of the segment already bound to X,
        /// compared with equalp, and then to end. Example: X covers (a b) of (a b c). Then exp (a
        /// b) matches, exp (a b c) leaves (c) and fails in MatchEnd, and exp (a) runs out and fails
        /// inside the loop.
        /// </summary>
        public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {Compound cdr = null;Compound pair = null;Sexp val = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();SegmentAtom seg;
            if (val is SegmentAtom)
			{
            seg = (SegmentAtom)val;cdr = seg.getEnd();pair = seg.getStart();}
            else {
                // Reached when X is bound to anything other than a SegmentAtom.
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            
			// Segment bounds are compared by reference, so the end must be a cell reachable by
			// walking cdr from the start.
			while (pair != cdr)
            {
                if (!(exp != Compound.nil && exp.car.equalp(pair.car)))
				{return KStream.theEmptyStream;}
				pair = (Compound)pair.cdr;
				exp = (Compound)exp.cdr;
            }
            return MatchEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// A Frame is returned directly as the single result. Any leftover element means no match.
        /// </summary>
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds with the frame only when nothing is left to match.
        /// </summary>
        public Flowable MatchEmptyTail3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Strips a WfcObjectSymbol head; a null result from the check counts as no match. The
        /// arguments after the head are then matched as a sequence.
        /// </summary>
        public Flowable MatchFunctorArguments2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol);if (exp != null)
            {
                return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentArguments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Attributes to a segment from iseg and consumes elements from the front while
        /// MatchSingleElement3 accepts them; the segment end follows exp, so Attributes covers the
        /// accepted prefix. Example: in (p q r s), if p and q match and r does not, Attributes
        /// covers (p q) and MatchSequence2 gets (r s). If every element matches, the loop reaches
        /// nil and MatchSequence2 yields the empty stream.
        /// </summary>
        public Flowable MatchSegmentArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {Flowable result = null;Frame frame = cframe;SegmentAtom seg_ = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, seg_));
			while (!(exp == Compound.nil))
            {
                // Elements are matched against frame, which accumulates bindings. cframe is frame
                // plus the Attributes binding and is what reaches MatchSequence2.
                if (!((result = MatchSingleElement3(exp.car, frame, env, globals)) == KStream.theEmptyStream))
                {
					exp = (Compound)exp.cdr;
                    // With only one way to match, the loop continues in place. With several,
                    // continuation 142 is run on each frame, together with the remaining exp.
                    if (result.isSingletonStream())
                    {
                        frame = (Frame) result.getHead();
                        cframe = frame.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, seg_));
                    }
                    else
                    {
                        return result.flatmap(new GenericInternalFunction(this, 142, exp, iseg, env, globals));
                    }
                }
                else
                {
                    // The first element that fails ends the attribute run; the unmatched remainder
                    // goes on with cframe.
                    return MatchSequence2(exp, cframe, env, globals);
                }
				// The end is set after exp has advanced, so the segment stops just before the next
				// element that has not yet been tested.
				seg_.setEnd(exp);
            }
            return MatchSequence2(exp, cframe, env, globals);
        }

        public Flowable MatchSingleElement3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchConditionElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Needs at least two elements. The first is bound to ActiveXFlagSymbol, the second must
        /// pass MatchCallArguments, and the elements after the second go to continuation 141 for
        /// each frame it yields. Example: for (f (c ...) g h), f is bound, (c ...) is checked and
        /// (g h) is passed on.
        /// </summary>
        public Flowable MatchSequence2(Compound exp, Frame cframe, Environment env, Globals globals)
        {Frame frame = cframe;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ActiveXFlagSymbol,((Compound)exp).car));
                exp = ((Compound) exp).cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
			if (exp != Compound.nil)
                        {
                            return MatchCallArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 141, exp.cdr, env, globals));
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
        }

        /// <summary>
        /// Binds Name to the first element and Rest to the remainder; an empty list fails. Example:
        /// (n a b) gives Name = n and Rest = a segment over (a b) ending at nil.
        /// </summary>
        public Flowable MatchSegmentPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
			if (!(exp == Compound.nil))
			{{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, exp.car));
                exp = ((Compound) exp).cdr;
				}
			
			}
			else {
				return KStream.theEmptyStream;
			}return BindRestSegment3(exp, exp, cframe, env, globals);

        }

        /// <summary>
        /// Always succeeds, returning the extended frame as the single result; the Rest segment
        /// runs from exp to the end of the list.
        /// </summary>
        public Flowable BindRestSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, (new SegmentAtom(exp, Compound.nil))));
        }

        /// <summary>
        /// Requires a ConstructorControlArraySymbol head. MatchCallList then binds S0 to the whole
        /// argument list, so any argument list is accepted.
        /// </summary>
        public Flowable MatchCallArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorControlArraySymbol);if (exp != null)
            {
                return MatchCallList(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchCallList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindCallSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindCallSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.S0Symbol, (new SegmentAtom(exp, Compound.nil))));
        }

        /// <summary>
        /// Only elements headed by AttributeListSymbol match; any other element ends the attribute
        /// run in MatchSegmentArguments.
        /// </summary>
        public Flowable MatchConditionElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol);if (exp != null)
            {
                return MatchBoundOrNew2(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Makes X act like a repeated pattern variable. The first attribute list binds X to its
        /// whole argument list through MatchSegmentOrPromise. Later ones are matched against the
        /// frame that already carries X, so their arguments must be equalp to it. Example: (AL a b)
        /// followed by (AL a b) matches, but (AL a c) does not.
        /// </summary>
        public Flowable MatchBoundOrNew2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(cframe.getValue(WellKnownSymbols.XSymbol) == null))
            {
                return MatchBoundSegment4(exp, cframe, env, globals);
            }
            else
            {
                return MatchSegmentOrPromise(exp, exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Works like MatchSegment: X ends up covering the whole of exp, and continuation 140 is
        /// given the frame without X.
        /// </summary>
        public Flowable MatchSegmentOrPromise(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {Frame frame = cframe;Flowable result = null;SegmentAtom seg_ = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, seg_));
			while (!(exp == Compound.nil))
            {
                if (!((result = MatchEndCheck(exp, cframe, env, globals)) == KStream.theEmptyStream))
                    return result.interleave(new GenericPromise(this, 140, exp, iseg, frame, env, globals));
				exp = (Compound)exp.cdr;
				seg_.setEnd(exp);
            }
            return MatchEndCheck(exp, cframe, env, globals);
        }

        /// <summary>
        /// Works like MatchSegmentBody: exp must consist exactly of the elements of the X segment,
        /// compared with equalp.
        /// </summary>
        public Flowable MatchBoundSegment4(Compound exp, Frame cframe, Environment env, Globals globals)
        {Compound cdr = null;Compound pair = null;Sexp val = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();SegmentAtom seg;
            if (val is SegmentAtom)
			{
            seg = (SegmentAtom)val;cdr = seg.getEnd();pair = seg.getStart();}
            else {
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            
			while (pair != cdr)
            {
                if (!(exp != Compound.nil && exp.car.equalp(pair.car)))
				{return KStream.theEmptyStream;}
				pair = (Compound)pair.cdr;
				exp = (Compound)exp.cdr;
            }
            return MatchBoundTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds with the frame only when the compared segment has used up all of exp.
        /// </summary>
        public Flowable MatchBoundTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds with the frame only when exp is empty.
        /// </summary>
        public Flowable MatchEndCheck(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The expression is the head of the ObjectNameSymbol value, and matching starts from the
        /// empty frame PairFrame.nil. Only the first frame of a successful match is used.
        /// </summary>
        public Flowable MatchTopLevel(Environment env, Globals globals)
        {Sexp exp = env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).getHead();Flowable result = null;Frame cframe = PairFrame.nil;
            if (!((result = MatchRootFunctor2(exp, cframe, env, globals)) == KStream.theEmptyStream))
            {
                // Adjoining makes the variables bound by the match visible to lookupVariable while
                // the result is built.
                env = env.adjoin((Frame) result.getHead());
                // In nested form this builds CallPercent(Dot(Dot(Control, IdPercent(ItemsName)),
                // IdPercent(AddName)), ParamPercent(Dot(This(), IdPercent(Name)))). The
                // single-element compounds are created on first use, cached in static fields and
                // reused on later calls.
                return env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ControlSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound57 != null ? VbUpgradeNameAtoms.CachedCompound57 : (VbUpgradeNameAtoms.CachedCompound57 = (new Compound(VbUpgradeNameAtoms.ItemsName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound51 != null ? VbUpgradeNameAtoms.CachedCompound51 : (VbUpgradeNameAtoms.CachedCompound51 = (new Compound(VbUpgradeNameAtoms.AddName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // When the match fails, the result is CallPercent(Dot(ObjectName,
                // IdPercent(AddName)), ParamPercent(Dot(This(), IdPercent(Name)))). Compared with
                // the success case, the ItemsName step is absent and ObjectName takes the place of
                // Control.
                cframe = PairFrame.nil;env = env.adjoin((Frame) cframe.getHead());
                return env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound51 != null ? VbUpgradeNameAtoms.CachedCompound51 : (VbUpgradeNameAtoms.CachedCompound51 = (new Compound(VbUpgradeNameAtoms.AddName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
        }

        /// <summary>
        /// The root must be headed by DotSymbol; the arguments after the head go to
        /// MatchOneElement.
        /// </summary>
        public Flowable MatchRootFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotSymbol);if (exp != null)
            {
                return MatchOneElement(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
    }
}
