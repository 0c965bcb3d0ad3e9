/*
 * Pattern matchers for a rule closure that walk an s-expression list and produce a stream of
 * binding frames: failure is the shared KStream.theEmptyStream, and a single success is the
 * extended Frame itself returned as the Flowable. Two entry chains start from a SegmentAtom; both
 * bind CurrControl to the segment's first element and require exactly one further element that is
 * a Seq functor form, then descend through AssignOp, DotKey or ValInArray forms. The first chain
 * scans the Seq arguments for a position that matches, binding S0 to the skipped prefix and Prev
 * to the element before the match, while the second matches the first argument directly. Deeper
 * steps are chained with flatmap through GenericInternalFunction continuations identified by an
 * index and carrying the unconsumed list, env and globals, while the Bind methods add S1 or
 * SortStat bindings and return the frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures16
{
    [System.Serializable()]
    public partial class SegmentMatchClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Only a SegmentAtom can match; any other Sexp yields the empty stream, and the segment's
        /// elements are handed on as a Compound list.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Expects a two-element list: the head is bound to CurrControl so that MatchLiteralHead
        /// can later compare against it, and the second element must be a Seq form. For example (x
        /// (Seq ...)) proceeds, while (x) or (x y z) fails with the empty stream.
        /// </summary>
        public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool __valid_pattern = exp != Compound.nil;
            if (__valid_pattern)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.CurrControl, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // True only when exactly one element remains after the head: nil fails the first test
            // and a non-nil cdr fails the second.
            __valid_pattern = !((exp == Compound.nil) || !(exp.cdr == Compound.nil));
            if (__valid_pattern)
            {
                return MatchFunctorSexp(exp.car, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Flowable MatchFunctorSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from wfeFunctorCheckExpression is treated as no Seq form; a non-null
            // result is cast to Compound and its cdr, the form's arguments, is matched.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null))
            {
                return MatchSequence(((Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Starts the scan with the prefix start and the current position both at the first
            // argument, so S0 begins as an empty segment.
            return MatchEllipsis(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each position of the list in turn as the place where MatchPrefixThenRest can
        /// succeed; iseg stays at the list start, exp is the current position, and the segment
        /// bound to S0 spans iseg up to exp. Trace for (a b c): try at a with an empty prefix; if
        /// that yields nothing, advance to (b c) and set the segment end there so the prefix is
        /// (a); then try at b, and so on.
        /// </summary>
        public Flowable MatchEllipsis(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame from before S0 was bound is kept for the deferred alternative built when a
            // position matches.
            Frame _rootcframe = cframe;
            Flowable kest_1 = null;
            SegmentAtom psegment__1 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.S0, psegment__1));
            while (exp != Compound.nil)
            {
                // Failure is detected by reference comparison with the shared empty stream, so
                // only that exact instance counts as no match.
                if ((kest_1 = MatchPrefixThenRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // At the first position that matches, its frames are returned interleaved with
                    // a GenericPromise built with index 32, the matched position, iseg and the
                    // root frame, so further results are left to that promise rather than to this
                    // loop.
                    return kest_1.interleave(new GenericPromise(this, 32, new object[]{exp, iseg, _rootcframe, env, globals}));
                }
                else 
                {
                    exp = ((Compound)exp.cdr);
                    // psegment__1, the segment given to the S0 binding, receives the new position
                    // as its end, so the prefix grows by one element per failed attempt.
                    psegment__1.setEnd(exp);
				}
            }
            // Reached only once exp is nil; MatchPrefixThenRest then takes its nil branch, so a
            // list with no matching position yields the empty stream.
            return MatchPrefixThenRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// A position needs at least two elements: the first must not satisfy MatchType and is
        /// bound to Prev, and the second must satisfy MatchFlatSexp; frames from that are passed by
        /// flatmap to the continuation with index 31 together with the elements after the second.
        /// </summary>
        public Flowable MatchPrefixThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool __valid_pattern = exp != Compound.nil;
            if (__valid_pattern)
            {
                // Negated check: success of MatchType means the element has the Ewi2064Logged
                // type, which rejects this position.
                __valid_pattern = MatchType(exp.car, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (__valid_pattern)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(RuleSymbols.Prev, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // A lone element at the position fails here, since nothing follows Prev to match.
            __valid_pattern = exp != Compound.nil;
            if (__valid_pattern)
            {
                return MatchFlatSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 31, new object[]{exp.cdr, env, globals}));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds S1 to a segment running from exp to nil, that is the whole remaining list, and
        /// returns the extended frame.
        /// </summary>
        public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment22(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegment22(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The value of the assignment, the new frame, is what is returned as the single
            // success.
            return cframe = cframe.addBinding(new Binding(RuleSymbols.S1, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// exp must be an AssignOp form whose arguments match; each resulting frame is passed by
        /// flatmap to the continuation with index 30, which carries exp itself rather than a
        /// remaining list.
        /// </summary>
        public Flowable MatchFlatSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable kest_1 = null;
            kest_1 = MatchFunctorForm(exp, cframe, env, globals);
            return kest_1.flatmap(new GenericInternalFunction(this, 30, new object[]{exp, env, globals}));
        }
        
        /// <summary>
        /// Records exp under SortStat and returns the frame as one success; it cannot fail.
        /// </summary>
        public Flowable BindSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(RuleSymbols.SortStat, exp));
            return cframe;
        }
        
        public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignOp)) != null))
            {
                return MatchFormList(((Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Needs at least one argument: the first must be a DotKey form, and the continuation with
        /// index 29 gets the arguments after it.
        /// </summary>
        public Flowable MatchFormList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchHeadSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 29, new object[]{exp.cdr, env, globals}));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only for a one-element list whose element has the SpreadActionSort type; the
        /// frame is returned unchanged, so nothing is bound.
        /// </summary>
        public Flowable MatchTypedItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool __valid_pattern = !((exp == Compound.nil) || !(exp.cdr == Compound.nil));
            if (__valid_pattern)
            {
                __valid_pattern = AMHelper.isType(RuleSymbols.SpreadActionSort, exp.car, env, globals);
                if (!__valid_pattern)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Flowable MatchHeadSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)) != null))
            {
                return MatchLiteralHead(((Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument of the DotKey form must be equalp to the value bound to CurrControl
        /// by MatchCompound or MatchSegmentHead, so the frame must already hold that binding;
        /// exactly one argument must then remain, matched as an IdKey form. Example: with
        /// CurrControl bound to x, arguments (x t) go on to check t, while (y t) or (x t u) fail.
        /// </summary>
        public Flowable MatchLiteralHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool __valid_pattern = !((exp == Compound.nil) || !cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car));
            if (__valid_pattern)
            {
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            __valid_pattern = !((exp == Compound.nil) || !(exp.cdr == Compound.nil));
            if (__valid_pattern)
            {
                return MatchTailSexp(exp.car, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Flowable MatchTailSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)) != null))
            {
                return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the IdKey form has exactly one argument, equalp to
            // CompoundCache.TailLiteral; the frame is returned without new bindings.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(CompoundCache.TailLiteral)))
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Type test used in negated form by MatchPrefixThenRest: the frame is returned unchanged
        /// when exp has the Ewi2064Logged type, otherwise the empty stream.
        /// </summary>
        public Flowable MatchType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(RuleSymbols.Ewi2064Logged, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Second entry chain, with the same SegmentAtom and head checks as MatchSegmentAtom and
        /// MatchCompound but without the position scan: the Seq arguments are matched from their
        /// first element.
        /// </summary>
        public Flowable MatchSegmentSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentHead(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool __valid_pattern = exp != Compound.nil;
            if (__valid_pattern)
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.CurrControl, exp.car));
                exp = exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            __valid_pattern = !((exp == Compound.nil) || !(exp.cdr == Compound.nil));
            if (__valid_pattern)
            {
                return MatchSegmentFunctor(exp.car, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null))
            {
                return MatchSegmentRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// At least one Seq argument is needed; the first goes through MatchSegmentItem and the
        /// continuation with index 28 receives the rest, so no S0 or Prev binding is made on this
        /// path.
        /// </summary>
        public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchSegmentItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new object[]{exp.cdr, env, globals}));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same binding as BindWholeSegment: S1 becomes the segment from exp to the end of the
        /// list.
        /// </summary>
        public Flowable MatchWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentValue(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(RuleSymbols.S1, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// The item must be an AssignOp form; frames that match go to the continuation with index
        /// 27 along with the item itself.
        /// </summary>
        public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable kest_1 = null;
            kest_1 = MatchSexpFunctor(exp, cframe, env, globals);
            return kest_1.flatmap(new GenericInternalFunction(this, 27, new object[]{exp, env, globals}));
        }
        
        /// <summary>
        /// Like BindSexp, binds SortStat to exp and always succeeds with the extended frame.
        /// </summary>
        public Flowable BindSexpValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(RuleSymbols.SortStat, exp));
            return cframe;
        }
        
        public Flowable MatchSexpFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignOp)) != null))
            {
                return MatchSexpList(((Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Needs a non-empty argument list; the first argument must be a ValInArray form, and the
        /// continuation with index 26 receives the remaining arguments.
        /// </summary>
        public Flowable MatchSexpList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchSexpRest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 26, new object[]{exp.cdr, env, globals}));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts any one-element list and returns the frame unchanged; an empty list or one with
        /// two or more elements fails.
        /// </summary>
        public Flowable MatchEmptyCheck(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
            {
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        public Flowable MatchSexpRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ValInArray)) != null))
            {
                return MatchSexpListRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first ValInArray argument goes to MatchValueSexp and the continuation with index 25
        /// gets the rest; an empty argument list fails.
        /// </summary>
        public Flowable MatchSexpListRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchValueSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[]{exp.cdr, env, globals}));
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes the same list as both start and current position, as MatchSequence does for
        /// MatchEllipsis.
        /// </summary>
        public Flowable MatchCompoundSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchCompoundEllipsis(exp, exp, cframe, env, globals);
        }
    }
}
