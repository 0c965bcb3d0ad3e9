/*
 * Matches list expressions against nested patterns and returns the results as lazy streams
 * (Flowable). Each ...Segments entry point starts the matching ...SegmentsFrom (or ChainSegments /
 * FilterSegments) method with an empty segment at the head of the list. That method binds a symbol
 * to a SegmentAtom, then widens the segment one cell at a time, each time asking its ...Rest step
 * to match the element just after the segment. The Rest steps run a matcher on the head and
 * flatmap the remaining tail through a numbered GenericInternalFunction. The Check... methods test
 * the head against a functor marker through WfeHelper and pass the arguments into the next segment
 * search, so StreamRest, ZipRest and FilterRest lead into nested searches. The Bind... and
 * ...Segment methods that only add a frame binding do no search.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
    public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Passes the list as both the segment start and the current position, so the first segment
        /// tried is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSegmentsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches split points of the list from iseg onward. For a list (a b c) with iseg equal
        /// to exp, the segment end is first at a, and EvaluateRest matches a and the tail; if that
        /// yields nothing, the end moves to b and b is matched; then to c; then to nil. The first
        /// position that yields a non-empty stream ends the loop.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Captured before the C2 binding below is added; the promise receives this frame, not
            // the extended one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __cloor_frame__ = cframe;
            // Holds the stream of the latest EvaluateRest attempt so it can be both tested and
            // returned.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stmWhenNull = null;
            // The segment starts at iseg and its end marker starts at exp; when the two are equal,
            // as from EvaluateSegments, the segment is empty.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sego = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The bound value is sego itself, and later steps move its end with setEnd instead of
            // adding a new binding per position.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.C2, sego));
            // One pass per list cell; exp only moves forward through cdr, so the loop ends once it
            // reaches nil.
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // An empty result means nothing matched with the segment ending at this cell, and
                // the search moves on; any other stream is a hit.
                if ((stmWhenNull = EvaluateRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // On the first hit the loop is left. The result is interleaved with a promise
                    // built from this object, the number 50 and the current exp, iseg and
                    // pre-binding frame.
                    return stmWhenNull.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 50, new object[] { exp, iseg, __cloor_frame__, env, globals }));
                }
                // Steps to the next cell; the element just tried now falls inside the segment.
                exp = exp.cdr;
                // Widens the bound segment in place so the next EvaluateRest call sees it one
                // element longer.
                sego.setEnd(exp);
            }
            // exp is nil here, so EvaluateRest returns the empty stream: no position produced a
            // result.
            return EvaluateRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head with EvaluateQuotedMatch under the frame that holds the segment
        /// binding, then flatmaps each result through internal function 49, which receives the
        /// tail, env and globals. A nil list yields the empty stream, which the caller's loop reads
        /// as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return EvaluateQuotedMatch(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 49, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts StreamSegmentsFrom with an empty segment at the head of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StreamSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return StreamSegmentsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Follows the search pattern of EvaluateSegmentsFrom: the segment is bound to C3,
        /// StreamRest tests the element after it, and a hit returns early with promise number 48.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StreamSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame from before the C3 binding; this is what the promise receives.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __cloor_frame__ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stmWhenNull = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sego = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Binds C3 to the segment object that setEnd widens as the loop advances.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.C3, sego));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Empty means the element after the segment did not pass StreamRest; any other
                // stream ends the search.
                if ((stmWhenNull = StreamRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Interleaves the first found stream with promise 48, which is given the
                    // current position, segment start and pre-binding frame.
                    return stmWhenNull.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 48, new object[] { exp, iseg, __cloor_frame__, env, globals }));
                }
                exp = exp.cdr;
                // Moves the segment end one cell forward on the bound object.
                sego.setEnd(exp);
            }
            // Reached only when every position failed; with exp at nil, StreamRest returns the
            // empty stream.
            return StreamRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// The head must pass CheckFunctorArgs, which nests a further segment search over its
        /// arguments; each result is flatmapped through function 47 with the tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StreamRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckFunctorArgs(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 47, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Delegates with the list serving as both arguments of AddSegmentBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds C4 to a segment running from exp to nil, that is, the whole remaining list, in one
        /// step with no search. The extended frame itself is returned as the result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.C4, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp fails the MethodMarker check, which
        /// gives the empty stream. Because exp is reassigned to the helper's return value, the cast
        /// to Compound and the cdr apply to that value, whose cdr is taken as the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarker)) != null)
            {
                return EvaluateFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts ChainSegments over the argument list with an empty segment at its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ChainSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same widening search as the other segment methods, with the segment bound to Att1 and
        /// ChainRest testing the element after it. A hit returns early with promise number 46.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Pre-binding frame kept for the promise, since cframe is replaced on the next lines.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __cloor_frame__ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stmWhenNull = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sego = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Att1 refers to sego, whose end is moved in place by setEnd below.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Att1, sego));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // A non-empty ChainRest result stops the widening at this position.
                if ((stmWhenNull = ChainRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Returns the found stream interleaved with promise 46, built from the current
                    // exp, iseg and saved frame.
                    return stmWhenNull.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 46, new object[] { exp, iseg, __cloor_frame__, env, globals }));
                }
                exp = exp.cdr;
                // The segment now also covers the element that was just tried.
                sego.setEnd(exp);
            }
            // exp is nil at this point, so the result is the empty stream.
            return ChainRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// The head goes through BindSegmentVariable first, and its stream is handed to
        /// ApplyLookupResult with env and globals. Only then is each result flatmapped through
        /// function 45 with the tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ApplyLookupResult(BindSegmentVariable(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 45, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts MapSegmentsFrom with an empty segment at the head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MapSegmentsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Widening search with the segment bound to Att2; MapRest tests the element after the
        /// segment, and a hit returns with promise number 44.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame before the Att2 binding, passed to the promise instead of the extended frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __cloor_frame__ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stmWhenNull = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sego = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Att2, sego));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Stops at the first segment length for which MapRest yields a non-empty stream.
                if ((stmWhenNull = MapRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Interleaves that stream with promise 44 holding the current search
                    // arguments.
                    return stmWhenNull.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 44, new object[] { exp, iseg, __cloor_frame__, env, globals }));
                }
                exp = exp.cdr;
                // Grows the bound Att2 segment by one cell.
                sego.setEnd(exp);
            }
            // Always the empty stream here, because exp has reached nil.
            return MapRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head with EvaluateMatchResult, then flatmaps each result through function 43
        /// with the tail, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return EvaluateMatchResult(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 43, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts ZipSegmentsFrom with the segment start and position both at the list head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ZipSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ZipSegmentsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Widening search with the segment bound to Att3; ZipRest tests the next element, and a
        /// hit returns with promise number 42.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ZipSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Saved frame without Att3, used for the promise.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __cloor_frame__ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stmWhenNull = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sego = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Att3, sego));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The first non-empty ZipRest stream ends the loop.
                if ((stmWhenNull = ZipRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Interleaves the hit with promise 42, built from this position, the segment
                    // start and the saved frame.
                    return stmWhenNull.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 42, new object[] { exp, iseg, __cloor_frame__, env, globals }));
                }
                exp = exp.cdr;
                // Extends the Att3 segment in place to include the element just tried.
                sego.setEnd(exp);
            }
            // With exp at nil, ZipRest gives the empty stream, so no position matched.
            return ZipRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// The head must pass CheckAppendFunctor; its results are flatmapped through function 41
        /// with the tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ZipRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return CheckAppendFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Delegates with the list as both arguments of AppendSegmentFrom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AppendSegmentFrom(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Att4 to the segment from exp through the end of the list and returns the
            // extended frame as the result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Att4, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAppendFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same functor test as CheckFunctorArgs but with SeqMarker; a null return gives the
            // empty stream, and otherwise the cdr of the returned compound is the argument list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqMarker)) != null)
            {
                return AppendFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Goes straight to FilterSegments with an empty segment at the head of the arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return FilterSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Widening search with the segment bound to S1; FilterRest tests the next element, and a
        /// hit returns with promise number 40.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame before S1 is added; the promise gets this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __cloor_frame__ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stmWhenNull = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sego = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S1 refers to sego, which setEnd widens as the loop advances.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1, sego));
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Continues to the next split point only while FilterRest returns the empty
                // stream.
                if ((stmWhenNull = FilterRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Interleaves the found stream with promise 40 holding the current exp, iseg
                    // and saved frame.
                    return stmWhenNull.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 40, new object[] { exp, iseg, __cloor_frame__, env, globals }));
                }
                exp = exp.cdr;
                // Widens the S1 segment to the new position.
                sego.setEnd(exp);
            }
            // exp is nil, so FilterRest returns the empty stream.
            return FilterRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Passes the head to ApplySegment and flatmaps each result through function 39 with the
        /// tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ApplySegment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Delegates with the list as both arguments of ReduceSegmentsFrom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ReduceSegmentsFrom(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds S2 to a segment covering the list from exp to nil, with no search, and returns
            // the extended frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Runs ResolveApply on the element, then flatmaps through function 38. Unlike the Rest
        /// steps, function 38 receives the element itself rather than a tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stmWhenNull = null;
            stmWhenNull = ResolveApply(exp, cframe, env, globals);
            // The captured exp is the same element that was passed to ResolveApply, since this
            // method never reassigns it.
            return stmWhenNull.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds Variable directly to the expression rather than to a segment, and returns the
        /// extended frame as the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFrameBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Variable, exp));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveApply(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires the VariableListMarker functor; otherwise the empty stream is returned and
            // ApplySegment's flatmap has no results to process.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariableListMarker)) != null)
            {
                // The cdr of the compound returned by the helper is the argument list passed on to
                // ApplyArgs.
                return ApplyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Hands the argument list to EvaluateSegment as both segment start and position, so that
        /// search also begins with an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSegment(exp, exp, cframe, env, globals);
        }
    }
}
