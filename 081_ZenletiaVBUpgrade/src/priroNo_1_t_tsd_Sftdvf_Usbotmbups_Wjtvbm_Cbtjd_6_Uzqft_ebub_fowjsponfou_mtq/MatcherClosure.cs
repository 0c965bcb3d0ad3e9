/*
 * Implements a closure whose behaviour is chosen by closureid: apply checks that the arguments
 * have the expected shape, binds them in a fresh frame, and runs the matching body in the
 * closure's environment extended by that frame. Two of the bodies (ids 3 and 2) search the segment
 * held in their single argument for one element that is a z1148255 functor expression meeting a
 * nested condition. The search uses backtracking loops that try each split point and bind the
 * parts before and after that element. Alternative split points are kept as GenericPromise objects
 * and per-frame continuations as GenericInternalFunction objects; both call back into call with a
 * numeric label and a saved state array, so each creation site's label must match its case in
 * call. Frames are threaded through every matcher, and the empty stream stands for failure.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{
    [Serializable()]
    public class MatcherClosure : ClosureAtom
    {

        /// <summary>
        /// Selects which body apply runs (0 to 3); getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the environment goes to the base closure.
        /// </summary>
        public MatcherClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }


        /// <summary>
        /// Succeeds only for a one-element argument list, returning a fresh frame that binds
        /// z1148299 to that element. Zero or several arguments yield the empty stream, which apply
        /// treats as no match.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;


            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Keywords.z1148299, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public Flowable ApplySingleElement(Environment env, Globals globals)
        {
            return ExpandSingleElement(env, globals);
        }


        /// <summary>
        /// Takes the first value of z1148299 and searches it as a segment. On success only the head
        /// frame of the result stream is adjoined, so later split points are not used. z1148295 is
        /// then applied to a one-element list holding the result of applying m148024 to the prefix
        /// z1148209 joined by crossAppend with the suffix z1148199, which leaves out the matched
        /// element. For a segment (p Q r) where Q matches, the parts joined are (p) and (r).
        /// </summary>
        public Flowable ExpandSingleElement(Environment env, Globals globals)
        {

            Sexp valueOfPat = env.lookupVariable(Keywords.z1148299).getHead();
            Flowable thisFrame = null;
            Frame cframe = PairFrame.nil;

            if (!((thisFrame = MatchSegmentAtom(valueOfPat, cframe, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin(thisFrame.getHead());
                return env.lookupVariable(Keywords.z1148295).apply(env.lookupVariable(Keywords.m148024).apply
                (env.lookupVariable(Keywords.z1148209).crossAppend(env.lookupVariable(Keywords.z1148199).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            else
            {
                // No match: the head of the empty frame is adjoined, and z1148295 is applied to
                // the original z1148299 value wrapped in a list.
                thisFrame = PairFrame.nil;
                env = env.adjoin(thisFrame.getHead());
                return env.lookupVariable(Keywords.z1148295).apply(env.lookupVariable(Keywords.z1148299).crossCons(Compound.nil), null, globals);
            }


        }


        /// <summary>
        /// Anything that is not a SegmentAtom fails at once; a segment is matched over the element
        /// list returned by segmentValue.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (((exp as SegmentAtom) != null)
               ? MatchSegmentFrom((exp as SegmentAtom).segmentValue(), cframe, env, globals)
               : KStream.theEmptyStream);

        }


        public Flowable MatchSegmentFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Backtracking split search. seg starts as the empty span from iseg to exp and is bound to
        /// z1148209 in a new frame. Each turn tries to match the element at exp via
        /// MatchSegmentRest; on failure it moves exp one step and widens seg's end to it. For (a b
        /// c) the prefixes tried are (), (a) and (a b).
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_ret = cframe;
            Flowable res = null;
            var seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Keywords.z1148209, seg));
            while (exp != Compound.nil)
            {
                if (!((res = MatchSegmentRest(exp, cframe, env, globals)) == KStream.theEmptyStream)) //  With value 
                {
                    // The first success is returned interleaved with a label-7 promise that
                    // restarts the loop one element further on. It uses cframe_ret, the frame
                    // without this span, so the resumed loop binds a fresh span instead of reusing
                    // the one mutated here.
                    return res.interleave(new GenericPromise(this, 7, exp, iseg, cframe_ret, env, globals));
                }
                exp = exp.cdr;
                // setEnd changes the span in place even though it is already bound in cframe; this
                // point is only reached after the attempt at the old end failed.
                seg.setEnd(exp);
            }
            // exp is nil here, so this always yields the empty stream: an empty remainder has no
            // element left to match.
            return MatchSegmentRest(exp, cframe, env, globals);
        }


        /// <summary>
        /// Matches the element at the split point with MatchFunctorHead, then for every frame
        /// produced runs ContinueSegmentMatch (label 6) on the elements after it.
        /// </summary>
        public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil)
            {
                return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public Flowable ContinueSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Binds z1148199 to the span from exp to the end of the list, that is everything after the
        /// matched element; iseg is not used.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Keywords.z1148199, new SegmentAtom(exp, Compound.nil)));
        }


        /// <summary>
        /// The element must pass wfeFunctorCheckExpression for functor z1148255. Its arguments, the
        /// cdr of the checked compound, are then searched for a qualifying inner call.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148255)) != null)
            {
                return MatchFunctorTail((exp as Compound).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }


        }


        public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorLoop(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Same split search as MatchSegmentLoop, applied to the functor's arguments. z1148363
        /// holds the arguments before the tried position, and resumption goes through label 5.
        /// </summary>
        public Flowable MatchFunctorLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_ret = cframe;
            Flowable res = null;
            var seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Keywords.z1148363, seg));
            while (exp != Compound.nil)
            {
                if (!((res = MatchFunctorRest(exp, cframe, env, globals)) == KStream.theEmptyStream)) //  With value 
                {
                    return res.interleave(new GenericPromise(this, 5, exp, iseg, cframe_ret, env, globals));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchFunctorRest(exp, cframe, env, globals);
        }


        /// <summary>
        /// The argument at the split must satisfy MatchFunctorCall; each resulting frame goes to
        /// ContinueFunctorMatch (label 4) with the arguments after it.
        /// </summary>
        public Flowable MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil)
            {
                return MatchFunctorCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public Flowable ContinueFunctorMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFunctorTail(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Binds z1148353 to the arguments after the matched call.
        /// </summary>
        public Flowable BindFunctorTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Keywords.z1148353, new SegmentAtom(exp, Compound.nil)));
        }


        /// <summary>
        /// Requires a z1148197 functor expression before its arguments are checked.
        /// </summary>
        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148197)) != null)
            {
                return MatchFunctorArgs((exp as Compound).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// The arguments must begin with DirectionName and then FourValue, compared with equalp. A
        /// missing or different value at either position fails. For arguments (DirectionName
        /// FourValue x y), the rest (x y) is bound next.
        /// </summary>
        public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil && exp.car.equalp(CachedAtoms.DirectionName))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (exp != Compound.nil && exp.car.equalp(CachedAtoms.FourValue))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return BindFunctorArgs(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Binds m148194 to whatever follows the two fixed leading arguments, possibly nil.
        /// </summary>
        public Flowable BindFunctorArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Keywords.m148194, new SegmentAtom(exp, Compound.nil)));
        }


        /// <summary>
        /// Same one-argument check as MatchSingleElement, used by closure id 2.
        /// </summary>
        public Flowable MatchLeadingElement(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;


            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Keywords.z1148299, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public Flowable ApplyLeadingElement(Environment env, Globals globals)
        {
            return ExpandLeadingElement(env, globals);
        }


        /// <summary>
        /// Works like ExpandSingleElement, but the element searched for is a z1148255 functor whose
        /// arguments all pass MatchLeadingSequence. Without a match, the value of z1148299 is
        /// returned as it is instead of being passed to z1148295.
        /// </summary>
        public Flowable ExpandLeadingElement(Environment env, Globals globals)
        {
            Frame dummy = PairFrame.nil;
            Sexp valueOfPat = env.lookupVariable(Keywords.z1148299).getHead();
            Flowable thisFrame = null;

            if (!((thisFrame = MatchLeadingSegment(valueOfPat, dummy, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin(thisFrame.getHead());
                return env.lookupVariable(Keywords.z1148295).apply(env.lookupVariable(Keywords.m148024).apply
            (env.lookupVariable(Keywords.z1148209).crossAppend(env.lookupVariable(Keywords.z1148199).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            else
            {
                dummy = PairFrame.nil;
                env = env.adjoin(dummy.getHead());
                return env.lookupVariable(Keywords.z1148299);
            }


        }


        /// <summary>
        /// Non-segment values fail; a segment is searched over its element list.
        /// </summary>
        public Flowable MatchLeadingSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (((exp as SegmentAtom) != null)
              ? MatchLeadingSegmentList((exp as SegmentAtom).segmentValue(), cframe, env, globals)
              : KStream.theEmptyStream);


        }


        public Flowable MatchLeadingSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchLeadingSegmentLoop(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Split search over the segment, binding the prefix to z1148209 and resuming at the next
        /// position through label 3.
        /// </summary>
        public Flowable MatchLeadingSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_ret = cframe;
            Flowable res = null;
            var seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Keywords.z1148209, seg));
            while (exp != Compound.nil)
            {
                if (!((res = MatchLeadingSegmentRest(exp, cframe, env, globals)) == KStream.theEmptyStream)) //  With value 
                {
                    return res.interleave(new GenericPromise(this, 3, exp, iseg, cframe_ret, env, globals));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchLeadingSegmentRest(exp, cframe, env, globals);
        }


        /// <summary>
        /// Tries the element at exp with MatchLeadingFunctor; for every frame found,
        /// BindLeadingSegment (label 2) then binds the elements after it.
        /// </summary>
        public Flowable MatchLeadingSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil)
            {
                return MatchLeadingFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        public Flowable BindLeadingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindLeadingSegmentTail(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Binds z1148199 to the elements after the matched one.
        /// </summary>
        public Flowable BindLeadingSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Keywords.z1148199, new SegmentAtom(exp, Compound.nil)));
        }


        /// <summary>
        /// Requires a z1148255 functor expression; all of its arguments are then checked in order.
        /// </summary>
        public Flowable MatchLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148255)) != null)
            {
                return MatchLeadingFunctorArgs((exp as Compound).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }


        }


        public Flowable MatchLeadingFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchLeadingSequence(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Walks the arguments, threading the frame from each successful MatchSequenceItem into the
        /// next. A singleton result is continued in place. A stream of several frames goes to
        /// flatmap with label 1, which resumes this loop on the remaining arguments with each
        /// frame. The first failing argument makes the whole sequence fail, and an empty argument
        /// list succeeds with cframe.
        /// </summary>
        public Flowable MatchLeadingSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable res = null;
            Frame nextframe = cframe;

            while (exp != Compound.nil)
            {
                if (!((res = MatchSequenceItem(exp.car, nextframe, env, globals)) == KStream.theEmptyStream)) //  With value 
                {
                    exp = exp.cdr;

                    if (res.isSingletonStream())
                    {
                        nextframe = (Frame)res.getHead();
                    }
                    else
                    {
                        return res.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));
                    }
                }
                else
                {
                    // exp is not nil here, so FinishSequence returns the empty stream.
                    return FinishSequence(exp, cframe, env, globals);
                }
            }
            return FinishSequence(exp, cframe, env, globals);
        }


        /// <summary>
        /// Inverts MatchSequenceFunctor. The item passes, keeping the frame it was given, only when
        /// it is not a RealNameName call of the form MatchSequenceFunctor accepts; any frame that
        /// check builds is discarded.
        /// </summary>
        public Flowable MatchSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(MatchSequenceFunctor(exp, cframe, env, globals) == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            else return cframe;


        }


        /// <summary>
        /// Succeeds with cframe only when every argument has been consumed.
        /// </summary>
        public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }


        /// <summary>
        /// Requires a z1148197 functor expression before its arguments are checked.
        /// </summary>
        public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148197)) != null)
            {
                return MatchSequenceFunctorArgs((exp as Compound).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }


        /// <summary>
        /// The first argument must equal RealNameName. If z1148239 is already bound in cframe, the
        /// remaining arguments must repeat that segment exactly; otherwise the remainder is
        /// captured into z1148239.
        /// </summary>
        public Flowable MatchSequenceFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil && exp.car.equalp(CachedAtoms.RealNameName))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (cframe.getValue(Keywords.z1148239) != null)
            {
                return MatchBoundSegmentValues(exp, cframe, env, globals);
            }
            else
            {
                return MatchBoundSegment(exp, exp, cframe, env, globals);
            }
        }


        /// <summary>
        /// Split search whose completion test, FinishBoundSegment, only accepts an empty remainder.
        /// Every attempt inside the loop therefore fails, and the one success comes from the final
        /// call once exp reaches nil, with seg spanning all of iseg. For (x y), the attempts at (x
        /// y) and (y) fail and z1148239 ends up bound to (x y); an empty list binds an empty span.
        /// </summary>
        public Flowable MatchBoundSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_ret = cframe;
            Flowable res = null;
            var seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Keywords.z1148239, seg));
            while (exp != Compound.nil)
            {
                if (!((res = FinishBoundSegment(exp, cframe, env, globals)) == KStream.theEmptyStream)) //  With value 
                {
                    return res.interleave(new GenericPromise(this, 0, exp, iseg, cframe_ret, env, globals));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return FinishBoundSegment(exp, cframe, env, globals);
        }


        /// <summary>
        /// Compares the remaining arguments one by one with equalp against the span of the bound
        /// SegmentAtom, walking start until it reaches end by reference. A binding of any other
        /// type throws. Too few arguments or a differing element fails: bound (x y) matches (x y)
        /// but not (x) or (x z).
        /// </summary>
        public Flowable MatchBoundSegmentValues(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound end = null;
            Compound start = null;
            Sexp key = cframe.getBinding(Keywords.z1148239).firstValue();

            if (key is SegmentAtom) //  With value 
            {
                var seg = (SegmentAtom)key;
                end = seg.getEnd();
                start = seg.getStart();
            }
            else
            {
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
            // Anything left after the bound span makes the match fail, so (x y z) does not match a
            // bound (x y).
            return FinishBoundSegmentList(exp, cframe, env, globals);
        }


        /// <summary>
        /// Accepts only when all arguments were consumed by the comparison.
        /// </summary>
        public Flowable FinishBoundSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }


        /// <summary>
        /// Accepts only an empty remainder, which makes MatchBoundSegment succeed only once its
        /// span covers the whole list.
        /// </summary>
        public Flowable FinishBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }


        /// <summary>
        /// Closure id 1 accepts exactly two arguments, binding the first to m148056 and the second
        /// to m148052 in that order. Any other count yields the empty stream.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
        {


            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Keywords.m148056, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Keywords.m148052, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }


        }


        /// <summary>
        /// Sets z1148049 to the value of m148052. forceAllSolutions evaluates the whole stream
        /// returned by setVariable before the value of z1148053 is read and returned.
        /// </summary>
        public Flowable ApplyPairArguments(Environment env, Globals globals)
        {
            env.setVariable(Keywords.z1148049, env.lookupVariable(Keywords.m148052)).forceAllSolutions();
            return env.lookupVariable(Keywords.z1148053);
        }


        /// <summary>
        /// Closure id 0 returns CachedAtoms.EmptyString regardless of env.
        /// </summary>
        public Flowable ApplyEmptyArguments(Environment env, Globals globals)
        {
            return CachedAtoms.EmptyString;
        }



        /// <summary>
        /// Resumes deferred work for the promises and continuations created above, dispatching on
        /// the label they were built with. Labels 7, 5, 3 and 0 restart their split loop at the cdr
        /// of the saved position, using the saved frame from before the span was bound. Labels 6, 4
        /// and 2 take the frame from the previous step as arg and bind what follows it. Label 1
        /// continues MatchLeadingSequence with arg as the frame. The casts must follow the argument
        /// order used at each creation site, and an unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                case 7:
                    result = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 6:
                    result = ContinueSegmentMatch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    result = MatchFunctorLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 4:
                    result = ContinueFunctorMatch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    result = MatchLeadingSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    result = BindLeadingSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = MatchLeadingSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 0:
                    result = MatchBoundSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return result;
        }


        /// <summary>
        /// Runs the body chosen by closureid in the closure's stored env, extended with the frame
        /// of bound arguments. When the arguments do not fit that body's shape, the result depends
        /// on exp. The keyword z1148023 gives the empty stream, any SymbolAtom is returned
        /// unchanged, and anything else throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable localpat = null;

            switch (closureid)
            {

                case 3:
                    localpat = MatchSingleElement(args, env, globals);
                    if (localpat != KStream.theEmptyStream)
                    {
                        result = ApplySingleElement(env.adjoin(localpat.getHead()), globals);
                    }
                    break;

                case 2:
                    localpat = MatchLeadingElement(args, env, globals);
                    if (localpat != KStream.theEmptyStream)
                    {
                        result = ApplyLeadingElement(env.adjoin(localpat.getHead()), globals);
                    }

                    break;

                case 1:
                    localpat = BindPairArguments(args, env, globals);
                    if (localpat != KStream.theEmptyStream)
                    {
                        result = ApplyPairArguments(env.adjoin(localpat.getHead()), globals);
                    }
                    break;

                case 0:
                    // Closure id 0 only matches a call with no arguments; any argument counts as a
                    // mismatch.
                    if (args == Compound.nil)
                    {
                        localpat = PairFrame.nil;
                        result = ApplyEmptyArguments(env.adjoin(localpat.getHead()), globals);
                    }
                    else
                    {
                        localpat = KStream.theEmptyStream;
                    }
                    break;
            }

            // A closureid outside 0 to 3 leaves localpat null, skips this block and returns null.
            if (localpat == KStream.theEmptyStream)
            {
                if (exp == Keywords.z1148023)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return result;
        }


        /// <summary>
        /// Builds a closure with the same id over the given environment; the null globals is not
        /// used by the constructor.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MatcherClosure(this.closureid, env, null);
        }
    }
}
