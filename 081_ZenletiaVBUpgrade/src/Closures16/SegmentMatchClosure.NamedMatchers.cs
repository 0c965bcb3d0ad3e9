/*
 * Implements one rule's pattern matcher over s-expressions as a set of small steps that each take
 * a Frame of bindings. Each step fails by returning the empty stream, succeeds by returning the
 * frame itself as the result, or checks a form's head and passes its arguments down to the next
 * step. Lists of several elements are handled by matching the first element and flatmapping a
 * numbered GenericInternalFunction on this closure over the tail, with env and globals carried
 * along. In one chain, BindSegment binds CurrControl from a segment's first element, and later
 * steps in that chain (MatchFirstBound) compare a form's first argument against that binding.
 * MatchKeyedPair also reads CurrControl, so that binding must already be in the frame when it
 * runs. Success always yields frames that only grow through addBinding, so a failed branch leaves
 * no bindings behind.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures16 {
public partial class SegmentMatchClosure : ClosureAtom {
    /// <summary>
    /// Matches the list's first element with MatchTagged, then flatmaps continuation 9 over every
    /// resulting frame with the remaining list; an empty list fails rather than succeeding
    /// trivially.
    /// </summary>
    public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil) return (Flowable)MatchTagged(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals })); else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchSingleton(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Succeeds only on a list of exactly one element: nil fails, and so does any list whose
        // cdr is non-nil.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return (Flowable)cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchTagged(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The form's head must be ValInArray; its cdr, the arguments after the head, becomes the
        // pair list matched next.
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ValInArray)) != null) return MatchPairSequence(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }
    public Flowable MatchPairSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Same head-then-tail scheme as MatchRest, using MatchOpenTag for each element and
        // continuation 8 for the rest.
        if (exp != Compound.nil) return (Flowable)MatchOpenTag(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals })); else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchAll(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MatchRepeated(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Walks the list, feeding each frame a step produces into the next step. As long as a step
    /// yields a single frame, the loop keeps going in place. As soon as a step yields several
    /// frames, the rest of the list is handed to continuation 7 through flatmap instead. The iseg
    /// argument is passed along unchanged so that continuation receives the whole original list.
    /// </summary>
    public Flowable MatchRepeated(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable pattern = null;
        Frame frame = cframe;
        while (exp != Compound.nil) {
            // The result is compared by reference with the shared empty-stream instance, so only
            // that exact object counts as a failure.
            if ((pattern = MatchAnything(exp.car, frame, env, globals)) != KStream.theEmptyStream) {
                exp = exp.cdr;
                if (!pattern.isSingletonStream()) return (Flowable)pattern.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, iseg, env, globals })); else {
                    frame = (Frame)pattern.getHead();
                }
            } else {
                return MatchEnd(exp, cframe, env, globals);
            }
        }
        return MatchEnd(exp, cframe, env, globals);
    }
    public Flowable MatchAnything(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Accepts any element and binds nothing, returning the incoming frame unchanged.
        return (Flowable)cframe;
    }
    public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Succeeds only when the whole list has been consumed.
        if (exp == Compound.nil) return (Flowable)cframe; else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchOpenTag(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)) != null) return MatchKeyedPair(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }
    public Flowable MatchKeyedPair(Compound exp, Frame cframe, Environment env, Globals globals) {
        // The first argument must be equalp to the first value bound to CurrControl in this frame.
        // For example, with CurrControl bound to x, the arguments (x (IdKey ...)) pass this test,
        // while (y ...) fails.
        if (!(exp == Compound.nil || !cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car))) {
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        // After the key, exactly one argument must remain; it is checked as an IdKey form.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return MatchNamedForm(exp.car, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchNamedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)) != null) return MatchLiteral(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }
    public Flowable MatchLiteral(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Succeeds when the single argument equals the cached compound CompoundCache.z1257481; no
        // bindings are added.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.z1257481))) {
            return (Flowable)cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchByType(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Succeeds only if AMHelper.isType accepts the expression for the Ewi2064Logged type; the
        // frame is returned unchanged.
        if (!AMHelper.isType(RuleSymbols.Ewi2064Logged, exp, env, globals)) return KStream.theEmptyStream;
        return (Flowable)cframe;
    }
    public Flowable MatchSegment3(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Only a SegmentAtom is accepted; its segmentValue list is what gets bound.
        if (exp is SegmentAtom) return BindSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
        return KStream.theEmptyStream;
    }
    public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
        // The first element of the segment becomes the CurrControl binding, so later
        // MatchFirstBound checks compare against it. An empty segment fails here.
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(RuleSymbols.CurrControl, (Flowable)exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        // The segment must have exactly two elements, with the second being a Seq form.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return MatchBoundForm(exp.car, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchBoundForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null) return MatchItems(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }
    public Flowable MatchItems(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Each item in the Seq must go through MatchFlowable; the remaining items are passed to
        // continuation 6.
        if (exp != Compound.nil) return (Flowable)MatchFlowable(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals })); else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchAllSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
        return BindRemainder(exp, exp, cframe, env, globals);
    }
    public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // Binds S1 to a SegmentAtom wrapping the entire list exp, then returns the extended frame
        // as a one-frame result.
        cframe = cframe.addBinding(new Binding(RuleSymbols.S1, (Flowable)new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }
    public Flowable MatchFlowable(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Flowable pattern = null;
        // The result of MatchCall is flatmapped through continuation 5, which receives the same
        // expression, so a later step can use the form that was just matched.
        pattern = MatchCall(exp, cframe, env, globals);
        return (Flowable)pattern.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
    }
    public Flowable BindSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Binds SortStat to the expression itself and succeeds with that one frame.
        cframe = cframe.addBinding(new Binding(RuleSymbols.SortStat, (Flowable)exp));
        return cframe;
    }
    public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The form must be headed by AssignOp; its arguments are passed to MatchArguments.
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignOp)) != null) return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }
    public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
        // The first argument must be a DotKey form, matched by MatchTail; continuation 4 receives
        // the arguments after it.
        if (exp != Compound.nil) return MatchTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
        return KStream.theEmptyStream;
    }
    public Flowable MatchEmptyOrSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Despite the name, this succeeds only on a list of exactly one element; nil fails.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return (Flowable)cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)) != null) return MatchFirstBound(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }
    public Flowable MatchFirstBound(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Works like MatchKeyedPair: the first argument must be equalp to the CurrControl value
        // that BindSegment set, and then exactly one more argument must follow.
        if (!(exp == Compound.nil || !cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car))) {
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return MatchNamedItem(exp.car, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchNamedItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)) != null) return MatchLiteralTail(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }
    public Flowable MatchLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        // The single argument must equal the cached compound CompoundCache.m257430; no bindings
        // are added.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.m257430))) {
            return (Flowable)cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Accepts only a SegmentAtom, then passes its segmentValue list to BindFirst.
        if (exp is SegmentAtom) return BindFirst(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
        return KStream.theEmptyStream;
    }
    public Flowable BindFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Binds CurrControl to the segment's head, then requires exactly one further element,
        // which must be a Seq form.
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(RuleSymbols.CurrControl, (Flowable)exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return MatchAfterHead(exp.car, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchAfterHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null) return MatchRemainder(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    }
    public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
        // The remaining list is passed as both arguments, so EvaluateSegmentInterleaved starts at
        // the beginning with the full list available.
        return EvaluateSegmentInterleaved(exp, exp, cframe, env, globals);
    }
}
}
