/*
 * Matches an argument list shaped as modifiers, then leading AttributeList forms, then header,
 * imps and one final SegmentAtom, and on success evaluates the Sequence variable in the closure
 * environment extended with the match frame. apply starts at MatchBeginning, which binds Modifiers
 * and passes the rest to MatchSegmentElements. The first AttributeList binds XSymbol to its
 * arguments, and each later one must repeat them exactly. MatchTriplet then binds Header and Imps
 * and requires every element of the final segment to be an argument-less NopMarker call. Each step
 * returns the empty stream, a single Frame, or a multi-result stream, and multi-result cases
 * resume through call using a numeric label and the loop state saved in an object array.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_EfbeDpef_mtq
{
    /// <summary>
    /// Closure whose apply runs the match and whose call resumes the matching loops; closureid
    /// selects the behaviour of apply.
    /// </summary>
    [Serializable]
    public class SegmentMatchClosure : ClosureAtom
    {
        ///<summary>
        /// Normal MATCHING
        ///</summary>
        public Flowable MatchBeginning(Compound exp, Environment env, Globals globals)
        {
            // frame starts with only a modifiers binding
            Frame cframe = PairFrame.nil;
            // An empty argument list has no modifiers element, so the match fails at once.
            if (exp != Compound.nil)
            {
                // The first argument is always taken as the modifiers value, whatever its form.
                cframe = cframe.addBinding(new Binding(Symbols.Modifiers, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The remaining list is passed both as cursor and as segment start, so the Attributes
            // segment begins right after the modifiers.
            return this.MatchSegmentElements(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Consumes leading AttributeList forms from exp, and at the first form that does not match
        /// hands the rest to MatchTriplet; iseg marks where the attribute span started.
        /// </summary>
        public Flowable MatchSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable tempexpr_15 = null;
            // tframe collects bindings from the attribute checks (such as XSymbol), while cframe
            // only gains the Attributes binding; on this path the triplet is matched against
            // cframe.
            Frame tframe = cframe;
            // The segment starts empty (start and end both at exp) and grows by setEnd after each
            // matched form.
            SegmentAtom theSegment = new SegmentAtom(iseg, exp);
            // The binding holds the SegmentAtom object, so later setEnd calls also change what
            // Attributes covers in cframe.
            cframe = cframe.addBinding(new Binding(Symbols.Attributes, (Flowable)theSegment));
            while (exp != Compound.nil)
            {
                if ((tempexpr_15 = this.MatchSingleExpression(exp.car, tframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single resulting frame lets the loop continue in place; more than one
                    // result needs a branch per frame.
                    if (tempexpr_15.isSingletonStream())
                    {
                        tframe = (Frame)tempexpr_15.getHead();
                    }
                    else
                    {
                        // Label 2 in call restarts this method for each result frame, with exp
                        // already advanced past the matched form and the same iseg.
                        return tempexpr_15.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
                    }
                }
                else
                {
                    // Example: for (m (attrlist a) h i s), the loop consumes (attrlist a), then h
                    // fails, so MatchTriplet sees (h i s) with Attributes spanning ((attrlist a)).
                    return this.MatchTriplet(exp, cframe, env, globals);
                }
                // Moving the end to the advanced cursor makes the segment include the form just
                // matched.
                theSegment.setEnd(exp);
            }
            // no more clauses
            return this.MatchTriplet(exp, cframe, env, globals);
        }
        /// <summary>
        /// Each leading element is tested only as an AttributeList form.
        /// </summary>
        public Flowable MatchSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchQuotedForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires exactly three remaining elements. With fewer, or with more than one after Imps,
        /// the match fails; this includes the case where every argument was an attribute list.
        /// </summary>
        public Flowable MatchTriplet(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Header, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Imps, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // After Header and Imps exactly one element must remain: a nil tail or a longer tail
            // fails.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return this.MatchSegmentValue(exp.car, cframe, env, globals);
        }
        /// <summary>
        /// Only a SegmentAtom is accepted as the last element; its covered elements become the list
        /// checked by MatchCompoundSequence.
        /// </summary>
        public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchCompoundSequence(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchCompoundSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSequenceItems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same loop shape as MatchSegmentElements but with no segment binding; every item must
        /// match MatchItemExpression and thread its frame onward.
        /// </summary>
        public Flowable MatchSequenceItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable tempexpr_18 = null;
            Frame tframe = cframe;
            while (exp != Compound.nil)
            {
                if ((tempexpr_18 = this.MatchItemExpression(exp.car, tframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (tempexpr_18.isSingletonStream())
                    {
                        tframe = (Frame)tempexpr_18.getHead();
                    }
                    else
                    {
                        // Label 1 in call resumes this loop for each of several result frames.
                        return tempexpr_18.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));
                    }
                }
                else
                {
                    // A failing item leaves exp non-empty, so FinishSequenceMatch returns the
                    // empty stream and the whole sequence fails.
                    return this.FinishSequenceMatch(exp, cframe, env, globals);
                }
            }
            // no more clauses
            return this.FinishSequenceMatch(exp, cframe, env, globals);
        }
        public Flowable MatchItemExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchFunctorCall(exp, cframe, env, globals);
        }
        /// <summary>
        /// Success only when the list is fully consumed; the frame itself is returned as the single
        /// result, and callers read it with getHead.
        /// </summary>
        public Flowable FinishSequenceMatch(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Accepts only a form whose functor is NopMarker; the check returns null for anything
        /// else.
        /// </summary>
        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NopMarker)) != null)
            {
                return this.ConcludeFunctorMatch(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The NopMarker form must have no arguments; any argument makes the item fail.
        /// </summary>
        public Flowable ConcludeFunctorMatch(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Accepts only a form whose functor is AttributeList, then matches its argument list.
        /// </summary>
        public Flowable MatchQuotedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AttributeList)) != null)
            {
                return this.MatchWithBinding(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first AttributeList in a frame binds XSymbol; later ones in the same frame must
        /// match that binding.
        /// </summary>
        public Flowable MatchWithBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            //if we have already bounded the interleaved segment, then try matching it
            if (cframe.getValue(Symbols.XSymbol) != null)
            {
                return this.MatchBoundSegment(exp, cframe, env, globals);
            }
            else//otherwise bind the interleaved segment
            {
                return this.MatchSegmentVariable(exp, exp, cframe, env, globals);
            }
        }
        public Flowable MatchSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // contframe is the frame without the XSymbol binding and is kept for retries with a
            // longer segment.
            Frame contframe = cframe;
            Flowable tempval_8 = null;
            // The segment starts empty at the start of the arguments.
            SegmentAtom isegval = new SegmentAtom(iseg, exp);
            //bind it on the frame we go down with
            cframe = cframe.addBinding(new Binding(Symbols.XSymbol, (Flowable)isegval));
            //Iterate through the whole list to match all of its perms:
            while (exp != Compound.nil)
            {
                //Match the rest of clauses, if there are leftovers. Else match the continuation frame
                if ((tempval_8 = this.ConcludeSegmentMatch(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Results of this length are interleaved with a lazy retry (label 0 in call)
                    // that resumes from one element further.
                    return tempval_8.interleave(new GenericPromise(this, 0, exp, iseg, contframe, env, globals));
                }
                else
                {
                    //Redefine the interleaved segment and re-iterate over the clause
                    exp = exp.cdr;
                    // Since ConcludeSegmentMatch accepts only an empty tail, the end moves to nil
                    // step by step, so for (attrlist a b) XSymbol ends up spanning (a b).
                    isegval.setEnd(exp);
                    continue;
                }
            }
            // no more patterns
            return this.ConcludeSegmentMatch(exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the bound segment and the arguments in step with equalp, then requires the
        /// arguments to be used up. Example: with XSymbol spanning (a b), (attrlist a b) matches,
        /// (attrlist a) fails because the arguments end early, and (attrlist a b c) fails because
        /// (c) is left over.
        /// </summary>
        public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            //We know that the binding exists and that is a singleton.
            Compound isegcompend = null;
            Compound isegcomp = null;
            Sexp isegval = cframe.getBinding(Symbols.XSymbol).firstValue();
            if (isegval is SegmentAtom)
            {
                SegmentAtom segatom = (SegmentAtom)isegval;
                isegcompend = segatom.getEnd();
                isegcomp = segatom.getStart();
            }
            else
            {
                // A non-SegmentAtom value under XSymbol cannot be compared element-wise, so
                // matching stops with an exception.
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");//Bad internal exception
            }
            while (isegcomp != isegcompend)//isegcompend will eventually be Compound.nil
            {
                //Match content on the expressions
                if (exp != Compound.nil)
                {
                    if (!exp.car.equalp(isegcomp.car))
                    {
                        return KStream.theEmptyStream;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                // Both cursors advance together, so the lengths must agree up to the segment end.
                isegcomp = isegcomp.cdr;//Advance to the next element in the bound segment
                exp = exp.cdr;//Advance the counter as well.
            }
            return this.ConcludeBoundMatch(exp, cframe, env, globals);
        }
        public Flowable ConcludeBoundMatch(Compound exp, Frame cframe, Environment env, Globals globals)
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
        public Flowable ConcludeSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Looks up the Sequence variable and applies it with no arguments and a null expression;
        /// the caller supplies the environment already extended with the match frame.
        /// </summary>
        public Flowable InvokeRootVariable(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.Sequence).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Resumes the matching loops for a label stored in a GenericInternalFunction or
        /// GenericPromise. The state slots follow the order of that constructor's extra arguments,
        /// and arg is the frame to continue with.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable tempval_3 = null;
            switch (label)
            {
                // Label 3 extends the closure's own env with the result frame and records it in
                // the shared static InternalFunction.addjoinresult before invoking Sequence.
                case 3: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    tempval_3 = this.InvokeRootVariable(InternalFunction.addjoinresult, (Globals)state[0]); break;
                case 2: tempval_3 = this.MatchSegmentElements((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
                case 1: tempval_3 = this.MatchSequenceItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
                // Label 0 reuses the frame saved before XSymbol was bound and starts one element
                // past the stored cursor, so the segment is rebound one element longer.
                case 0: tempval_3 = this.MatchSegmentVariable(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
            }
            return tempval_3;
        }
        //Non-reloc code
        public int closureid = 0;
        /// <summary>
        /// The captured environment goes to the base class as env; only closureid is stored here.
        /// </summary>
        public SegmentMatchClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Only closureid 0 runs a match; for any other id tempexpr_11 stays null, neither branch
        /// applies, and null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable tempval_3 = null;
            Flowable tempexpr_11 = null;
            switch (closureid)
            {
                case 0:
                    {
                        tempexpr_11 = this.MatchBeginning(args, this.env, globals);
                        if (tempexpr_11 != KStream.theEmptyStream)
                        {
                            // Without CallXOperator only the first result frame is used to run
                            // Sequence.
                            if (exp != Symbols.CallXOperator)
                            {
                                tempval_3 = this.InvokeRootVariable(this.env.adjoin((Frame)tempexpr_11.getHead()), globals);
                            }
                            else
                            {
                                // With CallXOperator every result frame runs Sequence through
                                // label 3, and the outcomes are joined into one stream.
                                tempval_3 = tempexpr_11.flatmap(new GenericInternalFunction(this, 3, globals));
                            }
                        }
                        break;
                    }
            }
            // On a failed match, the empty stream is returned for CallXOperator, a symbol
            // expression is returned unchanged, and any other expression raises
            // OutOfTheLanguageException.
            if (tempexpr_11 == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                {
                    tempval_3 = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    tempval_3 = exp;
                }
                else
                {
                    // ERROR!
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return tempval_3;
        }
        /// <summary>
        /// The copy keeps closureid but binds the new environment; no globals are passed.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SegmentMatchClosure(this.closureid, env, null);
        }
    }
}
