/*
 * Matches a call's three arguments against one of four clause shapes, chosen by the closure id,
 * and evaluates that clause's body in the closure environment extended with the bindings the match
 * produced. Matching is lazy: each Match method returns a stream of frames, and later steps are
 * queued as numbered continuations that call routes back to the right method. In the merge clause,
 * the leading AmpArg forms of two segments are split into modifiers, type, string name and
 * trailing rest. The body then builds one argument from them, followed by whatever MergeArgs
 * yields for the remaining items. The other clauses return one segment when its partner is empty,
 * or an empty segment.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
    /// <summary>
    /// The closure id fixed at construction selects the single clause apply tries. A failed match
    /// becomes an empty stream, the symbol itself, or an exception, depending on the exp passed to
    /// apply.
    /// </summary>
    [System.Serializable]
    public class RelationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Needs exactly three arguments. The first is bound to Name without any check. The second
        /// must be a SegmentAtom whose first item is an AmpArg form. The third is checked in
        /// continuation 10: it must be the only argument left and must be such a segment too. No
        /// arguments, or only one, yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMergeRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty frame so that only bindings made by this match are carried;
            // apply later layers them over the closure environment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame subrulec = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Compound.nil)
            {
                subrulec = subrulec.addBinding(new Binding(MigrationSymbols.Name, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;


            // A single argument (a name with no segments) fails here.
            if (exp != Compound.nil)
            {
                // The interface segment is matched first. Its frames carry Modifiers1, Type1,
                // ArgName1, ArgRest1, InterfaceArg and Rest1 in addition to Name.
                Flowable step1result = MatchInterfaceSegment(exp.car, subrulec, env, globals);

                // Each interface frame is extended with the implemented segment via label 10. The
                // remaining arguments, environment and globals travel in the state array because
                // the continuation receives only the frame.
                return step1result.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only when exactly one argument remains, so the merge clause rejects any other
        /// count. For example, remaining (s) goes on to match s, while remaining (s t) or () yields
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImplementedSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return MatchImplementedSegment(exp.car, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// A non-segment argument can't match. A segment is unpacked into its item list before
        /// matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImplementedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is SegmentAtom)
                return MatchImplementedArgList((exp as SegmentAtom).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first item must match as an AmpArg form. The items after it are bound as Rest2
        /// through continuation 9, so an empty segment fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImplementedArgList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable step1result = MatchImplementedArg(exp.car, cframe, env, globals);

                // The tail exp.cdr is saved now; every frame produced for the first item gets that
                // same tail as Rest2.
                return step1result.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation 9 lands here with the items after the first one. Rest2 becomes a segment
        /// from them to nil, which is empty when the segment had a single item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest2Start(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRest2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the extended frame itself, which the stream code treats as a one-solution
        /// result. The iseg parameter isn't read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Passes the original form to continuation 8, which binds it whole as ImplementedArg once
        /// its parts are matched. MatchImplementedAmpArg reassigns only its own parameter, so exp
        /// here is still the unsplit form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImplementedArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable disjuncresult = null;

            disjuncresult = MatchImplementedAmpArg(exp, cframe, env, globals);
            return disjuncresult.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, env, globals }));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindImplementedArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.ImplementedArg, exp));

            return cframe;
        }
        /// <summary>
        /// wfeFunctorCheckExpression yields null unless exp is an AmpArg form. Otherwise its result
        /// is read as a Compound, and everything after the head (the argument body) is matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImplementedAmpArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpArg)) != null)
            {
                return MatchImplementedArgBody((exp as Compound).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The body is matched as a modifiers segment followed by type, name and rest. The
        /// modifiers segment starts out empty at the body's first item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImplementedArgBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchModifiers2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Enumerates the ways to split the body into a Modifiers2 prefix and a Type2/ArgName2
        /// tail, shortest prefix first. Modifiers2 is a SegmentAtom running from iseg to exp. The
        /// loop widens it one item at a time until a split matches, then interleaves those frames
        /// with a promise (label 7) that resumes one item further on. Example: for body (a b "n" c)
        /// where b isn't a string, the split Type2=a, ArgName2=b fails. The next split gives
        /// Modifiers2=(a), Type2=b, ArgName2="n", ArgRest2=(c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiers2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the frame from before the Modifiers2 binding, so the resumed search binds a
            // fresh segment instead of stacking a second Modifiers2 binding on top.
            var cframe1 = cframe;
            Flowable condresult = null;

            // The frame holds this same segment object, and setEnd below moves its end in place.
            // Returned frames keep their end because the method returns as soon as a split
            // matches, and the resumption builds its own segment.
            var segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Modifiers2, segment));

            while (exp != Compound.nil)
            {
                // A non-empty result means this prefix length works. Longer prefixes are tried
                // only when the interleaved stream asks for more answers.
                if ((condresult = MatchType2AndName2(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return condresult.interleave(
                             new GenericPromise(this, 7, new object[] { exp, iseg, cframe1, env, globals }));
                }

                // Moving exp one item on and setting the segment's end to it adds the skipped item
                // to Modifiers2 before the next attempt.
                exp = exp.cdr;
                segment.setEnd(exp);
            }

            // Here exp is nil, where MatchType2AndName2 always yields the empty stream. A body
            // with no valid split therefore produces no frames.
            return MatchType2AndName2(exp, cframe, env, globals);
        }
        /// <summary>
        /// Needs at least two items. The first becomes Type2 and the second ArgName2, which must
        /// pass the IsString check. Whatever follows is bound as ArgRest2 through continuation 6.
        /// With one item or none, the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType2AndName2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Type2, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;

            if (exp != Compound.nil)
            {
                // BindArgName2 always returns a frame, so the check below decides alone whether
                // this split survives.
                Flowable step1result = CheckArgName2IsString(BindArgName2(exp.car, cframe, env, globals), env, globals);
                return step1result.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation 6 lands here with the items after the name. ArgRest2 is the segment from
        /// them to nil, empty when the name was the last item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgRest2Start(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindArgRest2(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgRest2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgRest2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Filters a candidate frame by evaluating IsString on ArgName2 with the frame's bindings
        /// visible. An empty result rejects the frame. A multi-answer result is filtered answer by
        /// answer through continuation 5, which yields the frame once for each non-FALSE answer, so
        /// two true answers give it twice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgName2IsString(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable disjuncresult;

            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }

            disjuncresult = null;

            // adjoin puts the candidate frame in front of the closure environment, so the lookup
            // of ArgName2 sees the value just bound.
            disjuncresult = EvalArgName2IsString(env.adjoin(matchresult as Frame), globals);

            // A single answer is compared with FALSE directly: any other value passes the frame
            // through unchanged, and FALSE rejects it.
            if (disjuncresult == KStream.theEmptyStream)
                disjuncresult = KStream.theEmptyStream;
            else
                if (!disjuncresult.isSingletonStream())
                    return disjuncresult.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
                else
                    if (disjuncresult != Globals.FALSE)
                        disjuncresult = matchresult;
                    else
                        disjuncresult = KStream.theEmptyStream;

            return disjuncresult;
        }
        /// <summary>
        /// Calls the IsString value found in the environment with a one-element argument list
        /// holding the ArgName2 value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalArgName2IsString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.ArgName2).crossCons(Compound.nil), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgName2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgName2, exp));

            return cframe;
        }
        /// <summary>
        /// Entry point for the second call argument. As on the implemented side, only a SegmentAtom
        /// is unpacked and matched; anything else yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterfaceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is SegmentAtom)
                return MatchInterfaceArgList((exp as SegmentAtom).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Each frame for the first item is extended by continuation 4 with Rest1, the items after
        /// it. An empty item list fails, so the merge clause needs both segments to be non-empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterfaceArgList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable step1result = MatchInterfaceArg(exp.car, cframe, env, globals);
                return step1result.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Rest1 is the tail after the first interface item, as a segment ending at nil. BindRest1
        /// doesn't read iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest1Start(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRest1(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest1, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Passes the original form to continuation 3, which binds it whole as InterfaceArg after
        /// its AmpArg parts are matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterfaceArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable disjuncresult = null;

            disjuncresult = MatchInterfaceAmpArg(exp, cframe, env, globals);
            return disjuncresult.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInterfaceArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.InterfaceArg, exp));

            return cframe;
        }
        /// <summary>
        /// Applies the same AmpArg check as the implemented side, so a form headed by any other
        /// functor fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterfaceAmpArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpArg)) != null)
            {
                return MatchInterfaceArgBody((exp as Compound).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterfaceArgBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchModifiers1(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Runs the same shortest-prefix-first search as MatchModifiers2, binding Modifiers1,
        /// Type1, ArgName1 and ArgRest1. It resumes through promise label 2 with the frame saved in
        /// cframe1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifiers1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var cframe1 = cframe;
            Flowable condresult = null;

            var segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Modifiers1, segment));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((condresult = MatchType1AndName1(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return condresult.interleave(
                             new GenericPromise(this, 2, new object[] { exp, iseg, cframe1, env, globals }));
                }

                exp = exp.cdr;
                segment.setEnd(exp);
            }

            return MatchType1AndName1(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Type1 to the first item and ArgName1 to the second. The frame is kept only if
        /// IsString accepts ArgName1, and the remaining items are then bound as ArgRest1 through
        /// continuation 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType1AndName1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Type1, exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Flowable step1result = CheckArgName1IsString(BindArgName1(exp.car, cframe, env, globals), env, globals);
                return step1result.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgRest1Start(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindArgRest1(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgRest1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ArgRest1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Filters the same way as CheckArgName2IsString, using continuation 0 for multi-answer
        /// IsString results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgName1IsString(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable disjuncresult;

            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            disjuncresult = null;

            disjuncresult = EvalArgName1IsString(env.adjoin(matchresult as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);

            if (disjuncresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                disjuncresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                if (!disjuncresult.isSingletonStream())
                    return disjuncresult.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
                else
                    if (disjuncresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        disjuncresult = matchresult;
                    else
                        disjuncresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            return disjuncresult;
        }
        /// <summary>
        /// Calls IsString with a one-element list holding the ArgName1 value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalArgName1IsString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.ArgName1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgName1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ArgName1, exp));
            return cframe;
        }
        /// <summary>
        /// Body of the merge clause, run with the match bindings visible. It first defines NewArg.
        /// NewArg is ImplementedArg when the complete names that SymbolTable gives for Type1 and
        /// Type2 are IsEqual, and Modifiers1 and Modifiers2 are IsEqual as well; otherwise
        /// BuildMergedArg supplies it. The modifiers are compared only when the types match. For
        /// example, equal types with modifiers (m) versus () give BuildMergedArg. Next,
        /// AddByRefHint runs when EmptySegment, applied to the interface argument's IsByval result,
        /// gives a non-FALSE first answer. forceAllSolutions runs both steps to completion now,
        /// before the result is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MergeArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.NewArg, ((env.lookupVariable(MigrationSymbols.IsEqual).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.Type1).crossCons(Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.Type2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ?
               Globals.FALSE :
               env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Modifiers1).crossCons(env.lookupVariable(MigrationSymbols.Modifiers2).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE ? BuildMergedArg(env, globals) : env.lookupVariable(MigrationSymbols.ImplementedArg)))).forceAllSolutions();

            (env.lookupVariable(MigrationSymbols.EmptySegment).apply(MUtils.the_sexecuting(MigrationSymbols.IsByval, env.lookupVariable(MigrationSymbols.InterfaceArg)).crossCons(Compound.nil), null, globals).
                getHead() == Globals.FALSE ? Globals.TRUE : AddByRefHint(env, globals)).forceAllSolutions();

            // Calls Segment with NewArg followed by the items MergeArgs returns for Name, Rest1
            // and Rest2. crossAppend splices that returned list in rather than nesting it.
            return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.NewArg).crossCons(env.lookupVariable(MigrationSymbols.MergeArgs).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.Rest1).crossCons(env.lookupVariable(MigrationSymbols.Rest2).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil)), null, globals);
        }
        /// <summary>
        /// First loads user hints for KeepByRefKeyword. The one-item argument list is built once
        /// and cached in CachedCompound11 for later calls. It then passes AddByrefUserHint, taken
        /// from the symbol table, a joined string and TrueKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddByRefHint(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            (env.lookupVariable(MigrationSymbols.LoadUserHints).apply((VbUpgradeAtoms.CachedCompound11 != null) ? VbUpgradeAtoms.CachedCompound11 : (VbUpgradeAtoms.CachedCompound11 = new Compound(VbUpgradeAtoms.KeepByRefKeyword, Compound.nil)), null, globals)).forceAllSolutions();

            // The string is ProjectNameGlobal, CurrentModuleName, Name and ArgName1 joined with
            // DotSeparator between each pair. For example, P, M, N and a give P, DotSeparator, M,
            // DotSeparator, N, DotSeparator, a.
            return MUtils.the_sexecuting(MigrationSymbols.AddByrefUserHint, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.ProjectNameGlobal).crossCons(VbUpgradeAtoms.DotSeparator.crossCons(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(VbUpgradeAtoms.DotSeparator.crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(VbUpgradeAtoms.DotSeparator.crossCons(env.lookupVariable(MigrationSymbols.ArgName1).crossCons(Compound.nil))))))), null, globals).crossCons(VbUpgradeAtoms.TrueKeyword.crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Builds a new AmpArg from the interface side's modifiers, type and rest together with the
        /// implemented side's name. Example: Modifiers1 (m), Type1 T, ArgName2 "y" and ArgRest1 (r)
        /// make AmpArg get called with m, T, "y", r.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMergedArg(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Type2 is tested first. Type1 is tested, and IsForcedToComInterop is asked of Type2,
            // only when Type2 is a VbUserType; any FALSE along the way makes step1result FALSE.
            Flowable step1result = (IsType2UserType(env, globals).getHead() != Globals.FALSE ?
                (IsType1UserType(env, globals).getHead() == Globals.FALSE ? Globals.FALSE :
                    MUtils.the_sexecuting(MigrationSymbols.IsForcedToComInterop, env.lookupVariable(MigrationSymbols.Type2))) :
                Globals.FALSE);

            (step1result.getHead() == Globals.FALSE ? Globals.TRUE :
                MUtils.the_sexecuting(MigrationSymbols.ForceToComInterop, env.lookupVariable(MigrationSymbols.Type1)).apply(Compound.nil, null, globals)).forceAllSolutions();

            // Modifiers1 and ArgRest1 are spliced in item by item, while Type1 and ArgName2 each
            // add one item.
            return env.lookupVariable(MigrationSymbols.AmpArg).apply(env.lookupVariable(MigrationSymbols.Modifiers1).crossAppend(env.lookupVariable(MigrationSymbols.Type1).crossCons(env.lookupVariable(MigrationSymbols.ArgName2).crossCons(env.lookupVariable(MigrationSymbols.ArgRest1).crossAppend(Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Tests the first answer of Type2's value against VbUserType. It returns TRUE or FALSE
        /// rather than a frame, so it can serve in the conditional of BuildMergedArg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsType2UserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var _matchresult = env.lookupVariable(MigrationSymbols.Type2).getHead();

            Flowable matchresult = null;

            if ((matchresult = MatchType2UserType(_matchresult, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            };

            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType2UserType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A successful isType check returns the given frame unchanged. The callers pass the
            // empty frame and only test the result for emptiness.
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbUserType, expr, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsType1UserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var _matchresult = env.lookupVariable(MigrationSymbols.Type1).getHead();

            Flowable matchresult = null;

            if ((matchresult = MatchType1UserType(_matchresult, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            };

            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType1UserType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbUserType, expr, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }
        /// <summary>
        /// Clause 2 takes exactly three arguments. It binds Name and InterfaceArgs to the first two
        /// and succeeds only when the third is an empty SegmentAtom. A third argument that isn't a
        /// segment, or a segment with items, fails just as a wrong argument count does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoImplementedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame subrulec = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp.Length() == 3)
            {
                subrulec = subrulec.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Name, exp.car));
                exp = exp.cdr;
                subrulec = subrulec.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.InterfaceArgs, exp.car));
                exp = exp.cdr;

                // Fails when the item is not a segment or when it is a segment with items, so only
                // an empty SegmentAtom lets the match continue.
                if ((!(exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) || !(exp.car as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom).isEmpty()))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };

                exp = exp.cdr;
                return subrulec;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The clause body returns the second argument unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetInterfaceArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.InterfaceArgs);
        }
        /// <summary>
        /// Clause 1 mirrors clause 2 with the roles swapped. The second argument must be an empty
        /// segment, and the third is bound as ImplementedArgs and returned by GetImplementedArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoInterfaceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame subrulec = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                subrulec = subrulec.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Name, exp.car));
                exp = exp.cdr;

                if ((!(exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) || !(exp.car as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom).isEmpty()))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                };

                exp = exp.cdr;
                subrulec = subrulec.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ImplementedArgs, exp.car));
                exp = exp.cdr;

                return subrulec;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetImplementedArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.ImplementedArgs);
        }
        /// <summary>
        /// Clause 0 matches any three arguments without checking their shape. GetEmptySegment
        /// doesn't read the bindings it makes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame step1result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp.Length() == 3)
            {
                step1result = step1result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Name, exp.car));
                exp = exp.cdr;
                step1result = step1result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.InterfaceArgs, exp.car));
                exp = exp.cdr;
                step1result = step1result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ImplementedArgs, exp.car));
                exp = exp.cdr;
                return step1result;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Calls Segment with no arguments, giving an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEmptySegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created above, each of which carries a label and a state array. For flatmap
        /// continuations, arg is one answer of the previous stream, usually a Frame. For promises 7
        /// and 2, arg isn't read and the state alone resumes the modifier search. Each label here
        /// must stay in step with the number passed where it is created.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable step1result = null;
            switch (label)
            {
                case 11:
                    // The closure environment with the merge frame in front is stored in
                    // InternalFunction.addjoinresult and then handed to MergeArguments.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                    step1result = MergeArguments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 10:
                    step1result = MatchImplementedSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    step1result = BindRest2Start((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    step1result = BindImplementedArg((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                // Resumes the modifier search one item past where the last split matched. It keeps
                // the same segment start and uses the frame saved before Modifiers2 was bound.
                case 7:
                    step1result = MatchModifiers2((state[0] as Compound).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
                    break;
                case 6:
                    step1result = BindArgRest2Start((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                // Filters one IsString answer: FALSE drops the candidate frame, and any other
                // answer yields the frame held in state.
                case 5:
                    if (arg != Globals.FALSE)
                        step1result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 4:
                    step1result = BindRest1Start((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    step1result = BindInterfaceArg((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    step1result = MatchModifiers1((state[0] as Compound).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
                    break;
                case 1:
                    step1result = BindArgRest1Start((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    if (arg != Globals.FALSE)
                        step1result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
            }

            return step1result;
        }

        /// <summary>
        /// Selects the clause apply tries, from 0 to 3; getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter isn't stored; only the environment goes to the base class.
        /// </summary>
        public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
          : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Tries the clause selected by closureid against args. With Callxoperator, the merge
        /// clause returns all solutions lazily, with continuation 11 running MergeArguments for
        /// each frame. Otherwise, and always for clauses 0 to 2, only the first matching frame is
        /// used, and its body is evaluated at once.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable step1result = null;
            switch (this.closureid)
            {
                case 3:
                    step1result = this.MatchMergeRule(args, env, globals);
                    // getHead takes the first frame only; any further splits of the modifiers are
                    // never looked at on this path.
                    if (step1result != KStream.theEmptyStream)
                        if (exp != MigrationSymbols.Callxoperator)
                            result = this.MergeArguments(env.adjoin(step1result.getHead() as Frame), globals);
                        else
                            return step1result.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
                    break;

                case 2:
                    step1result = this.MatchNoImplementedArgs(args, env, globals);
                    if (step1result != KStream.theEmptyStream)
                        result = this.GetInterfaceArgs(env.adjoin(step1result.getHead() as Frame), globals);
                    break;

                case 1:
                    step1result = this.MatchNoInterfaceArgs(args, env, globals);
                    if (step1result != KStream.theEmptyStream)
                        result = this.GetImplementedArgs(env.adjoin(step1result.getHead() as Frame), globals);
                    break;

                case 0:
                    step1result = this.MatchAnyArgs(args, env, globals);
                    if (step1result != KStream.theEmptyStream)
                        result = this.GetEmptySegment(env.adjoin(step1result.getHead() as Frame), globals);
                    break;
            }

            // Handles a failed match. With Callxoperator the caller gets the empty stream, and a
            // SymbolAtom exp is returned as the result itself. Any other exp raises
            // OutOfTheLanguageException carrying exp.
            if (step1result == KStream.theEmptyStream)
                if (exp == MigrationSymbols.Callxoperator)
                    result = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);

            return result;
        }

        /// <summary>
        /// Rebinds the same clause to another environment. The constructor ignores its globals
        /// argument, so null is passed.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RelationClosure(closureid, env, null);
        }
    }
}
