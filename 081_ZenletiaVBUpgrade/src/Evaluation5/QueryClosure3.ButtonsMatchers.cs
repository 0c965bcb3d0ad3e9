/*
 * Pattern matchers over s-expression lists, each returning a stream of binding frames where the
 * empty stream means no match and a bare frame is one match. The type matchers accept a
 * TypeAmpersand form whose only argument equals a given atom, and they leave the frame unchanged.
 * HasTextAlignmentProperty scans the Properties segment for a VbPropKeyword entry headed by
 * TextAlignmentName. InlineToolbarButtons scans the Objects segment for a RubyObjectAmpersand
 * whose first argument is a buttons type, then rebuilds a list from the bound parts. Both scans
 * bind the elements before the match to Props1 and the tail to Props2, and they hand further
 * alternatives to numbered promises and functions on this closure.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5
{
    public partial class QueryClosure3 : ClosureAtom
    {
        public Flowable MatchM4ButtonNameType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The checker's result is cast to Compound and its cdr is taken as the argument list,
            // so a non-null result is the form itself; null means another functor and gives no
            // match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
            {
                return MatchM4ButtonNameTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchM4ButtonNameTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument: (TypeAmpersand M4ButtonName) has args (M4ButtonName),
            // whose cdr is nil and whose car is equalp, so the frame comes back as a single
            // result; (TypeAmpersand M4ButtonName x) fails the cdr test.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SExpressionAtoms.M4ButtonName))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchButtonNameType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
            {
                return MatchButtonNameTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchButtonNameTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same single-argument test as the M4 variant, but against ButtonName.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SExpressionAtoms.ButtonName))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable HasTextAlignmentProperty(Environment env, Globals globals)
        {
            // Only the head of the Properties variable is looked at, and it must be a SegmentAtom
            // for anything to match.
            Sexp properties = env.lookupVariable(MigrationSymbols.Properties).getHead();
            // Matching starts from the empty PairFrame; only whether the stream is empty matters,
            // so the bindings are dropped and no deferred alternative is forced.
            if (MatchPropertiesSegment(properties, PairFrame.nil, env, globals) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable MatchPropertiesSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                // The segment's covered list is scanned; any other kind of value gives no match.
                return MatchPropertiesList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPropertiesList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The list is passed twice, once as the moving cursor and once as the fixed start of
            // the prefix segment.
            return MatchPropertiesPrefix(exp, exp, cframe, env, globals);
        }

        public Flowable MatchPropertiesPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept so the deferred promise gets the frame from before this call's Props1 binding.
            Frame originalFrame = cframe;
            // The prefix starts empty, with start and end both at iseg, and is bound to Props1
            // only once.
            SegmentAtom prefix = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Props1, prefix));
            while (exp != Compound.nil)
            {
                Flowable result = MatchTextAlignmentThenRest(exp, cframe, env, globals);
                if (result != KStream.theEmptyStream)
                {
                    // At the first position that yields results, they are interleaved with promise
                    // 34, which carries this position, the segment start and the original frame,
                    // so any later results come through that promise rather than from this loop.
                    return result.interleave(new GenericPromise(this, 34, new object[] { exp, iseg, originalFrame, env, globals }));
                }
                exp = exp.cdr;
                // Moving the end of the already bound prefix makes Props1 cover every skipped
                // element; for (a b c) with a match at b, Props1 covers (a) when b is tried.
                prefix.setEnd(exp);
            }
            // Reached only when no position matched; exp is nil here, so this returns the empty
            // stream.
            return MatchTextAlignmentThenRest(exp, cframe, env, globals);
        }

        public Flowable MatchTextAlignmentThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matches = MatchTextAlignmentProperty(exp.car, cframe, env, globals);
                // Each frame from matching the head is flat-mapped through internal function 33
                // with the tail, so bindings for the tail are built once per head match.
                return matches.flatmap(new GenericInternalFunction(this, 33, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchRemainingProperties(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainingProperties(exp, exp, cframe, env, globals);
        }

        public Flowable BindRemainingProperties(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Props2 covers everything from exp to the end of the list, which is an empty segment
            // when exp is nil.
            return cframe.addBinding(new Binding(MigrationSymbols.Props2, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchTextAlignmentProperty(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null)
            {
                return MatchTextAlignmentPropertyArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchTextAlignmentPropertyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Rejects an empty argument list or a first argument other than TextAlignmentName;
            // (VbPropKeyword TextAlignmentName 2) passes with args (2).
            if (exp == Compound.nil || !exp.car.equalp(SExpressionAtoms.TextAlignmentName))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return BindPropertyArgs(exp, exp, cframe, env, globals);
        }

        public Flowable BindPropertyArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The arguments after the name are bound to PropArgs as a segment running to the end,
            // so (VbPropKeyword TextAlignmentName) binds an empty segment.
            return cframe.addBinding(new Binding(MigrationSymbols.PropArgs, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable InlineToolbarButtons(Environment env, Globals globals)
        {
            Sexp objects = env.lookupVariable(MigrationSymbols.Objects).getHead();
            // As with Properties, only the head of Objects is scanned, starting from the empty
            // frame.
            Flowable match = MatchObjectsSegment(objects, PairFrame.nil, env, globals);
            if (match != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is adjoined; deferred alternatives are
                // never pulled.
                env = env.adjoin((Frame)(object)match.getHead());
                // The Segment value is applied to the list built by crossAppend from Props1, then
                // TheButtons, then Props2, ending in nil.
                return env.lookupVariable(MigrationSymbols.Segment).apply(
                    env.lookupVariable(MigrationSymbols.Props1).crossAppend(
                        env.lookupVariable(MigrationSymbols.TheButtons).crossAppend(
                            env.lookupVariable(MigrationSymbols.Props2).crossAppend(Compound.nil))),
                    (Flowable)null, globals);
            }
            // With no match an empty frame is adjoined and the Objects value is returned as it
            // was.
            match = PairFrame.nil;
            env = env.adjoin((Frame)(object)match.getHead());
            return env.lookupVariable(MigrationSymbols.Objects);
        }

        public Flowable MatchObjectsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchObjectsList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchObjectsList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchObjectsPrefix(exp, exp, cframe, env, globals);
        }

        public Flowable MatchObjectsPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame originalFrame = cframe;
            SegmentAtom prefix = new SegmentAtom(iseg, exp);
            // Uses the same Props1 and Props2 names as the properties scan; each caller starts
            // from its own empty frame.
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Props1, prefix));
            while (exp != Compound.nil)
            {
                Flowable result = MatchButtonsObjectThenRest(exp, cframe, env, globals);
                if (result != KStream.theEmptyStream)
                {
                    // On the first matching position the results are interleaved with promise 32,
                    // which carries the position, the segment start and the frame from before the
                    // Props1 binding.
                    return result.interleave(new GenericPromise(this, 32, new object[] { exp, iseg, originalFrame, env, globals }));
                }
                exp = exp.cdr;
                // Grows the bound Props1 prefix over the skipped element, as in the properties
                // scan.
                prefix.setEnd(exp);
            }
            // Reached only after the loop ends with exp nil, so this returns the empty stream.
            return MatchButtonsObjectThenRest(exp, cframe, env, globals);
        }

        public Flowable MatchButtonsObjectThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matches = MatchButtonsObject(exp.car, cframe, env, globals);
                // Each frame from the object match is flat-mapped through internal function 31
                // with the rest of the list.
                return matches.flatmap(new GenericInternalFunction(this, 31, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchRemainingObjects(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainingObjects(exp, exp, cframe, env, globals);
        }

        public Flowable BindRemainingObjects(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Props2 is bound to the segment from exp to the end of the list.
            return cframe.addBinding(new Binding(MigrationSymbols.Props2, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchButtonsObject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only forms with the RubyObjectAmpersand functor go on to the argument check.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand)) != null)
            {
                return MatchButtonsObjectArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchButtonsObjectArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matches = MatchButtonsType(exp.car, cframe, env, globals);
                // The first argument must pass the buttons type test, and each resulting frame is
                // flat-mapped through internal function 30 with the remaining arguments.
                return matches.flatmap(new GenericInternalFunction(this, 30, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchButtonsObjectMembers(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            // An empty list fails; otherwise (n b1 b2) binds ButtonsName to n and, below,
            // TheButtons to (b1 b2).
            cframe = cframe.addBinding(new Binding(MigrationSymbols.ButtonsName, exp.car));
            exp = exp.cdr;
            return BindButtons(exp, exp, cframe, env, globals);
        }

        public Flowable BindButtons(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MigrationSymbols.TheButtons, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchButtonsType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matches = MatchButtonsNameType(exp, cframe, env, globals);
            // Results of the ButtonsName type test come first, interleaved with promise 29, which
            // holds the same expression and frame.
            return matches.interleave(new GenericPromise(this, 29, new object[] { exp, cframe, env, globals }));
        }

        public Flowable MatchM4ButtonsTypeAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Delegates unchanged to the M4 buttons type test.
            return MatchM4ButtonsType(exp, cframe, env, globals);
        }

        public Flowable MatchM4ButtonsType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
            {
                return MatchM4ButtonsTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchM4ButtonsTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only a single argument equalp to M4ButtonsName.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SExpressionAtoms.M4ButtonsName))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchButtonsNameType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
            {
                return MatchButtonsNameTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchButtonsNameTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only a single argument equalp to ButtonsName.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SExpressionAtoms.ButtonsName))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindToolbarElement(Compound exp, Environment env, Globals globals)
        {
            // Starts a fresh empty frame rather than extending an existing one, and binds
            // TheToolbarElement only when the list has exactly one element.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(MigrationSymbols.TheToolbarElement, exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
    }
}
