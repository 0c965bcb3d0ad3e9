/*
 * Implements four built-in string matchers as one closure. The closureid, set at construction and
 * kept by getcopy, picks the branch that apply runs. Each branch builds a frame of bindings from
 * the argument list, turns strings into character lists and compares them element by element with
 * equalp, while flatmap and interleave let one match yield several frames. The call method resumes
 * deferred steps by label. Branch 3 finds where the second string ends with the first, branch 1
 * checks that it starts with it, branch 0 binds two arguments and branch 2 accepts exactly two.
 * When no frame results, the kind of exp decides the answer.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    [Serializable()]
    public class PatternMatchClosure4 : ClosureAtom
    {
        // Evaluates the expression exp in the given environment 
        // and returns an option stream containing a frame 
        // representing a matching substitution for the pattern
        public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from the empty frame, and every later step works with the frame that
            // addBinding returns rather than with the one it was given.
            Frame pframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil))
            {
                return MatchStringSegment(exp.car, pframe, env, globals) // match exp.car in exp.cdr in a new frame
                     .flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals)); // match exp.cdr with this frame
            }
            else
                return KStream.theEmptyStream;
        }

        // Looks for a possible matching between the expression exp with a pattern in the current frame
        public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one element must remain, so ("lo" "hello") arrives here as ("hello") and
            // goes on, while an empty list or ("lo" "a" "b") yields the empty stream.
            if (exp.Equals(Compound.nil) || !exp.cdr.Equals(Compound.nil))
                return KStream.theEmptyStream;
            else
                return MatchStringAtom(exp.car, cframe, env, globals);
        }
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-string argument fails, and a string is matched as its list of characters, so
            // equalp compares one character at a time.
            if (exp is StringAtom)
            {
                return MatchList(((StringAtom )exp).toCharList(), cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each split point of exp in turn, from the head outward. iseg stays at the head and
        /// exp is the split, so the SegmentKey binding covers the prefix from iseg up to exp. With
        /// "lo" bound and exp "hello", the splits at h, e and the first l fail, the split at "lo"
        /// matches, and the segment is "hel".
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame without the SegmentKey binding is kept, so the retry in call label 2
            // starts from it and adds its own segment instead of a second one.
            Frame oframe = cframe;
            Flowable result = null;

            // The segment starts empty because its end equals its start. This same object sits in
            // cframe, so widening it with setEnd below changes what that frame binds without
            // adding a binding.
            SegmentAtom segt = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentKey,
                                                       segt));
            while (!exp.Equals(Compound.nil))
            {
                // The first split that works is returned at once, interleaved with a promise (call
                // label 2) that resumes the search one element further. Returning at once also
                // means this SegmentAtom is not widened after its frame leaves the loop.
                if ((result = MatchRemainder(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 2,
                                                                exp, iseg, oframe,
                                                                env, globals));
                }
                exp = exp.cdr;
                segt.setEnd(exp);
            }
            // Once the list is used up, only an empty bound string can still match, and then the
            // segment is the whole list.
            return MatchRemainder(exp, cframe, env, globals);
        }
        public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchBoundSegment(exp, cframe, env, globals);
        }
        public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound seg_end = null, seg_start = null;
            // Reads the character list that BindSegmentVariable bound in the first step of branch
            // 3. Any binding that is not a SegmentAtom raises error #3055.
            Sexp bvl = cframe.getBinding(SymbolCatalog.BoundSegmentKey).firstValue();
            SegmentAtom val;
            if (bvl is SegmentAtom)
            {
                val = (SegmentAtom)bvl;
                seg_end = val.getEnd();
                seg_start = val.getStart();
            }
            else
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            // Walks the bound segment from start to end in step with exp, and a mismatch or exp
            // running out first fails. Because FinishMatch then needs exp to be empty, the bound
            // string must equal the whole remainder, not just a prefix of it.
            while (!seg_start.Equals(seg_end))
            {
                if (!exp.Equals(Compound.nil))
                {
                    if (!exp.car.equalp(seg_start.car))
                        return KStream.theEmptyStream;
                }
                else
                    return KStream.theEmptyStream;
                seg_start = seg_start.cdr;
                exp = exp.cdr;
            }
            return FinishMatch(exp, cframe, env, globals);
        }
        public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // On success the frame itself is the result stream, and leftover elements fail.
            if (exp.Equals(Compound.nil))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchStringSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                // The first argument must be a string, and its whole character list becomes the
                // bound segment.
                return BindSegmentList(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Flowable BindSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentVariable(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The segment runs from the head of the character list to nil, so it covers every
            // character.
            return cframe.addBinding(new Binding(SymbolCatalog.BoundSegmentKey, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ReturnTrue(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }
        public Flowable CheckTwoElements(Compound exp, Environment env, Globals globals)
        {
            Frame pframe = PairFrame.nil;
            // Only the argument count matters here: two arguments give the empty frame, and any
            // other count gives the empty stream.
            if (exp.Length() == 2)
            {
                exp = exp.cdr; exp = exp.cdr;
                return pframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }
        public Flowable MatchSequenceHead(Compound exp, Environment env, Globals globals)
        {
            Frame pframe = PairFrame.nil;
            if (!exp.Equals(Compound.nil))
            {
                return MatchSequenceFirst(exp.car, pframe, env, globals) // match exp.car in exp.cdr in a new frame
                 .flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals)); // match exp.cdr with this frame
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchSequenceSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // As in MatchSingleElement, exactly one remaining argument is accepted, and it must be
            // a string.
            if (exp.Equals(Compound.nil) || !exp.cdr.Equals(Compound.nil))
                return KStream.theEmptyStream;
            else
                return MatchSequenceString(exp.car, cframe, env, globals);
        }
        public Flowable MatchSequenceString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchSequenceTail(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchBoundSequence(exp, cframe, env, globals);
        }
        public Flowable MatchBoundSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound seg_end = null, seg_start = null;
            Sexp bvl = cframe.getBinding(SymbolCatalog.FirstVariableKey).firstValue();
            SegmentAtom val;
            if (bvl is SegmentAtom)
            {
                val = (SegmentAtom)bvl;
                seg_end = val.getEnd();
                seg_start = val.getStart();
            }
            else
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            // Same walk as MatchBoundSegment, but against the FirstVariableKey binding, and exp
            // need not be empty afterwards, so the first string only has to be a prefix. For "he"
            // and "hello", h and e match and exp is left at "llo".
            while (!seg_start.Equals(seg_end))
            {
                if (!exp.Equals(Compound.nil))
                {
                    if (!exp.car.equalp(seg_start.car))
                        return KStream.theEmptyStream;
                }
                else
                    return KStream.theEmptyStream;
                seg_start = seg_start.cdr;
                exp = exp.cdr;
            }
            return MatchSequenceRest(exp, cframe, env, globals);
        }
        public Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds SegmentKey to the unmatched rest ("llo" in that example), which
            // ApplyToAppendedSegments reads through the adjoined environment.
            return cframe.addBinding(new Binding(SymbolCatalog.SegmentKey,
                                                       new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchSequenceFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return BindFirstSegment(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFirstVariable(exp, exp, cframe, env, globals);
        }
        public Flowable BindFirstVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolCatalog.FirstVariableKey, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ApplyToAppendedSegments(Environment env, Globals globals)
        {
            // Both names are looked up in env, so the caller must first adjoin the match frame.
            // The operator is then applied to SegmentKey's value crossAppended onto nil, with null
            // as its exp.
            return env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.SegmentKey).crossAppend(Compound.nil), null, globals);
        }
        public Flowable BindPatternPair(Compound exp, Environment env, Globals globals)
        {
            Frame pframe = PairFrame.nil;
            // The first argument goes to FirstVariableKey and the second to SecondVariableKey, and
            // any other count fails with the empty stream.
            if (exp.Length() == 2)
            {
                pframe = pframe.addBinding(new Binding(
                     SymbolCatalog.FirstVariableKey, exp.car));
                exp = exp.cdr;
                pframe = pframe.addBinding(new Binding(
                 SymbolCatalog.SecondVariableKey, exp.car));
                exp = exp.cdr;
                return pframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable ReturnSuccessFrame(Environment env, Globals globals)
        {
            return Keywords.SuccessFrame;
        }

        // Resumes a delayed step of the matching identified by label
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            // Labels match the numbers given to the GenericInternalFunction and GenericPromise
            // objects built in this class. state holds the values passed after the label, in the
            // same order.
            switch (label)
            {
                case 4:
                    // Label 4 is branch 3 mapped over every frame: the frame at the head of arg is
                    // adjoined to this closure's environment, kept in the shared
                    // InternalFunction.addjoinresult, and the answer is TRUE.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    // Label 3 goes on with branch 3, matching the remaining arguments in state[0]
                    // against the frame that bound the first string.
                    result = MatchSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    // Label 2 takes the cdr of the last successful split point, so the search goes
                    // one element further, and it starts from the frame without the segment
                    // binding.
                    result = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 1:
                    // Label 1 is branch 1 mapped over every frame: each frame is adjoined and the
                    // operator is applied to its bound rest.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ApplyToAppendedSegments(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    // Label 0 goes on with branch 1, using the frame that bound the first string.
                    result = MatchSequenceSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }

        public Int32 closureid = 0;
        public PatternMatchClosure4(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        // This methos evaluates the closure with the list args and the rest of 
        // the expressions in exp in the global environment

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable returnValue = null;
            Flowable res = null;

            // closureid picks the branch, and an id outside 0 to 3 matches no case and runs no
            // matcher.
            switch (this.closureid)
            {
                case 3:
                    res = MatchSequence(args, env, globals);
                    // A successful match either uses only its first frame and gives TRUE, when exp
                    // is not the end marker, or maps call label 4 over every frame when it is.
                    if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.EndMarker) // is in 'ormap'
                            returnValue = ReturnTrue(env.adjoin((Frame)res.getHead()), globals);
                        // evaluate procedure with match env(all matched)
                        else
                            returnValue = res.flatmap(new GenericInternalFunction(this, 4, globals)); // in applicative order
                        // apply procedure to each match
                    }
                    break;
                case 2:
                    res = CheckTwoElements(args, env, globals);
                    if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Branch 2 answers FALSE whenever exactly two arguments were given.
                        returnValue = ReturnFalse(env.adjoin((Frame)res.getHead()), globals);
                    }
                    break;
                case 1:
                    res = MatchSequenceHead(args, env, globals);
                    // Works like branch 3: without the end marker the operator is applied once,
                    // for the first frame only, and with it call label 1 applies it to every
                    // frame.
                    if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.EndMarker) // is in 'ormap'
                            returnValue = ApplyToAppendedSegments(env.adjoin((Frame)res.getHead()), globals);
                        else
                            returnValue = res.flatmap(new GenericInternalFunction(this, 1, globals));
                    }
                    break;
                case 0:
                    res = BindPatternPair(args, env, globals);
                    if (res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Branch 0 answers with Keywords.SuccessFrame, whatever values were bound.
                        returnValue = ReturnSuccessFrame(env.adjoin((Frame)res.getHead()), globals);
                    }
                    break;
                default: break;
            }

            // Shared failure path: under the end marker the answer is the empty stream, a symbol
            // exp is returned unchanged, and any other exp raises OutOfTheLanguageException.
            if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.EndMarker) // in 'filter'
                {
                    returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) // in 'map'
                {
                    returnValue = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return returnValue;
        }

        // Creates a copy of the closure in a new environment

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the branch number but takes the new environment, so later adjoins
            // build on that environment.
            return new PatternMatchClosure4(this.closureid, env, null);
        }
    }
}
