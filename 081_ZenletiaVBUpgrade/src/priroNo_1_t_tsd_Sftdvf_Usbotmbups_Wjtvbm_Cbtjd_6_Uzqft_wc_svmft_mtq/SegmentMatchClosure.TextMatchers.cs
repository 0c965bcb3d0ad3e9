/*
 * Matches a character list, taken from a string atom, against positions that hold the
 * segment-marker metadata atom, and yields a stream of frames. Three parallel method families
 * (plain, word and repeat) share one shape. A walker steps through the list, passing the frame
 * through unchanged at each item. At each marker it also tries to bind the items after it as a
 * segment under SymbolCatalog.MemberName2. A segment attempt succeeds only when every item from
 * the marker to the end of the list is a non-marker, so the bound span always runs to the end of
 * the list. MatchFunctorBody separately checks a functor expression and matches its argument list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MetadataAtoms = Zenletia.VBUpgrade.TypeRules.MetadataAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq {
public partial class SegmentMatchClosure : ClosureAtom
{
    /// <summary>
    /// Only a StringAtom is matched; any other expression yields the empty stream, meaning no
    /// match.
    /// </summary>
    public Flowable MatchText(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        StringAtom text = exp as StringAtom;
        if (text != null)
        {
            return MatchChars(text.toCharList(), cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }

    public Flowable MatchChars(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // The same list serves both as the current position and as the segment start.
        return MatchCharsFrom(exp, exp, env, cframe, globals);
    }

    /// <summary>
    /// Walks the list with frame as the running result. For example, with (x M y z) where M is the
    /// marker, x is passed through, then at M the segment (y z) is bound and that result is
    /// returned interleaved with a promise. With (x M y M z), the first segment attempt fails at
    /// the second M, the walker passes on, and the segment (z) is bound at the later marker.
    /// </summary>
    public Flowable MatchCharsFrom(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
    {
        Frame frame = cframe;
        while (exp != Compound.nil)
        {
            Flowable skipped = SkipMarker(exp, frame, env, globals);
            if (skipped != KStream.theEmptyStream)
            {
                // The promise captures the list still positioned at the marker and the frame
                // passed into this method, not the running frame.
                return skipped.interleave(new GenericPromise(this, 35, new object[] { exp, iseg, cframe, env, globals }));
            }
            Flowable next = PassFrame(exp.car, frame, env, globals);
            if (next == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            // When a step produced more than one frame, the flatmap continuation finishes the walk
            // once per frame, and it receives the already advanced list.
            if (!next.isSingletonStream())
            {
                return next.flatmap(new GenericInternalFunction(this, 36, new object[] { exp, iseg, globals }));
            }
            frame = (Frame)next.getHead();
        }
        // Reached only once the list is exhausted, where SkipMarker sees nil and returns the empty
        // stream.
        return SkipMarker(exp, frame, env, globals);
    }

    public Flowable PassFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Accepts any item by returning the frame unchanged; the frame itself serves as the
        // single-element result stream.
        return cframe;
    }

    public Flowable SkipMarker(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Succeeds only when the current item is the segment marker; the marker itself is dropped
        // and the segment starts at the next item.
        if (exp == Compound.nil || !exp.car.equalp(MetadataAtoms.SegmentMarker))
        {
            return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        return MatchSegmentBinding(exp, exp, cframe, env, globals);
    }

    public Flowable MatchSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame frame = cframe;
        // The segment starts empty, with start and end both at the first item after the marker.
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        // The binding goes into a new frame kept in cframe, while items are matched against the
        // unbound frame. setEnd below is called on the same SegmentAtom instance that was passed
        // to the Binding.
        cframe = cframe.addBinding(new Binding(SymbolCatalog.MemberName2, (Flowable)segment));
        while (exp != Compound.nil)
        {
            Flowable result = MatchSingleItem(exp.car, frame, env, globals);
            if (result == KStream.theEmptyStream)
            {
                // A marker inside the segment stops it, and FinishSequence then fails because the
                // list is not exhausted.
                return FinishSequence(exp, cframe, env, globals);
            }
            exp = exp.cdr;
            if (!result.isSingletonStream())
            {
                return result.flatmap(new GenericInternalFunction(this, 33, new object[] { exp, iseg, env, globals }));
            }
            frame = (Frame)result.getHead();
            // The end moves past each accepted item; after both items of (y z) are accepted, the
            // end is nil.
            segment.setEnd(exp);
        }
        // If the marker was the last item, the loop never runs and an empty segment is bound and
        // returned.
        return FinishSequence(exp, cframe, env, globals);
    }

    public Flowable MatchSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Inverts MatchNotMarker, so an item is accepted exactly when it is not the segment
        // marker.
        if (MatchNotMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Returns the frame holding the segment binding, but only once the whole remainder was
        // consumed.
        if (exp == Compound.nil)
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    public Flowable MatchNotMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (!exp.equalp(MetadataAtoms.SegmentMarker))
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// Same walk as MatchText, with its own helper chain and continuation indices; a segment found
    /// here also binds MemberName2.
    /// </summary>
    public Flowable MatchWordText(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        StringAtom text = exp as StringAtom;
        if (text != null)
        {
            return MatchWordChars(text.toCharList(), cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }

    public Flowable MatchWordChars(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return MatchWordCharsFrom(exp, exp, env, cframe, globals);
    }

    public Flowable MatchWordCharsFrom(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
    {
        Frame frame = cframe;
        while (exp != Compound.nil)
        {
            Flowable skipped = SkipWordMarker(exp, frame, env, globals);
            if (skipped != KStream.theEmptyStream)
            {
                // As in MatchCharsFrom, the promise gets the marker position and the caller's
                // frame.
                return skipped.interleave(new GenericPromise(this, 31, new object[] { exp, iseg, cframe, env, globals }));
            }
            Flowable next = PassWordFrame(exp.car, frame, env, globals);
            if (next == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!next.isSingletonStream())
            {
                return next.flatmap(new GenericInternalFunction(this, 32, new object[] { exp, iseg, globals }));
            }
            frame = (Frame)next.getHead();
        }
        return SkipWordMarker(exp, frame, env, globals);
    }

    public Flowable PassWordFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }

    public Flowable SkipWordMarker(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp == Compound.nil || !exp.car.equalp(MetadataAtoms.SegmentMarker))
        {
            return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        return MatchWordSegment(exp, exp, cframe, env, globals);
    }

    public Flowable MatchWordSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame frame = cframe;
        // As in MatchSegmentBinding, the span runs from the first item after the marker to the end
        // of the list, and a second marker makes the whole attempt fail.
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(SymbolCatalog.MemberName2, (Flowable)segment));
        while (exp != Compound.nil)
        {
            Flowable result = MatchWordItem(exp.car, frame, env, globals);
            if (result == KStream.theEmptyStream)
            {
                return FinishWordSequence(exp, cframe, env, globals);
            }
            exp = exp.cdr;
            if (!result.isSingletonStream())
            {
                return result.flatmap(new GenericInternalFunction(this, 29, new object[] { exp, iseg, env, globals }));
            }
            frame = (Frame)result.getHead();
            segment.setEnd(exp);
        }
        return FinishWordSequence(exp, cframe, env, globals);
    }

    public Flowable MatchWordItem(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // Accepts only non-marker items.
        if (MatchWordNotMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    public Flowable FinishWordSequence(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp == Compound.nil)
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    public Flowable MatchWordNotMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (!exp.equalp(MetadataAtoms.SegmentMarker))
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    public Flowable MatchRepeatText(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        StringAtom text = exp as StringAtom;
        if (text != null)
        {
            return MatchRepeatChars(text.toCharList(), cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }

    public Flowable MatchRepeatChars(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Unlike the other two families, an empty list fails outright, so at least one character
        // is required.
        if (exp == Compound.nil)
        {
            return KStream.theEmptyStream;
        }
        Flowable first = PassRepeatFrame(exp.car, cframe, env, globals);
        // The first item is passed through, and the continuation walks the rest once per resulting
        // frame. It gets the tail as the position and the full list as the segment start.
        return first.flatmap(new GenericInternalFunction(this, 28, new object[] { exp.cdr, exp, env, globals }));
    }

    public Flowable MatchRepeatCharsFrom(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
    {
        Frame frame = cframe;
        while (exp != Compound.nil)
        {
            Flowable skipped = SkipRepeatMarker(exp, frame, env, globals);
            if (skipped != KStream.theEmptyStream)
            {
                // The promise captures the marker position and the frame given to this walker, as
                // in the other two families.
                return skipped.interleave(new GenericPromise(this, 26, new object[] { exp, iseg, cframe, env, globals }));
            }
            Flowable next = PassRepeatItem(exp.car, frame, env, globals);
            if (next == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!next.isSingletonStream())
            {
                return next.flatmap(new GenericInternalFunction(this, 27, new object[] { exp, iseg, globals }));
            }
            frame = (Frame)next.getHead();
        }
        return SkipRepeatMarker(exp, frame, env, globals);
    }

    /// <summary>
    /// Both pass helpers accept any item unchanged. PassRepeatFrame handles the first character,
    /// and PassRepeatItem handles each later one inside MatchRepeatCharsFrom.
    /// </summary>
    public Flowable PassRepeatFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }

    public Flowable PassRepeatItem(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        return cframe;
    }

    public Flowable SkipRepeatMarker(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp == Compound.nil || !exp.car.equalp(MetadataAtoms.SegmentMarker))
        {
            return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        return MatchRepeatSegment(exp, exp, cframe, env, globals);
    }

    public Flowable MatchRepeatSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame frame = cframe;
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        // Binds MemberName2 before any item is checked, so a marker at the end of the list still
        // succeeds with an empty segment.
        cframe = cframe.addBinding(new Binding(SymbolCatalog.MemberName2, (Flowable)segment));
        while (exp != Compound.nil)
        {
            Flowable result = MatchRepeatItem(exp.car, frame, env, globals);
            if (result == KStream.theEmptyStream)
            {
                return FinishRepeatSequence(exp, cframe, env, globals);
            }
            exp = exp.cdr;
            if (!result.isSingletonStream())
            {
                return result.flatmap(new GenericInternalFunction(this, 24, new object[] { exp, iseg, env, globals }));
            }
            frame = (Frame)result.getHead();
            segment.setEnd(exp);
        }
        return FinishRepeatSequence(exp, cframe, env, globals);
    }

    public Flowable MatchRepeatItem(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // An item is accepted only when it is not the segment marker.
        if (MatchRepeatNotMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    public Flowable FinishRepeatSequence(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp == Compound.nil)
        {
            return cframe;
        }
        return KStream.theEmptyStream;
    }

    public Flowable MatchRepeatNotMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (!exp.equalp(MetadataAtoms.SegmentMarker))
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // A null result is treated as no match. Otherwise the returned expression is cast to
        // Compound, and its cdr, everything after the head, is handed to ExecuteMatch.
        exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AttributeListKeyword);
        if (exp != null)
        {
            return ExecuteMatch(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
}
}
