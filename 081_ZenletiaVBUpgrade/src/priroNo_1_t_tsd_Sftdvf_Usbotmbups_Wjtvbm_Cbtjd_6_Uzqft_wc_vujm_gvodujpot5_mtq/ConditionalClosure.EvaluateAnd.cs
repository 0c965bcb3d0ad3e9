/*
 * Matches s-expression lists against fixed shapes by threading a frame of bindings through small
 * matcher methods. Each matcher returns the extended frame as its result on success and the shared
 * KStream.theEmptyStream on failure, and callers test for failure by reference. The list matchers
 * EvaluateAnd and MatchAlternatives check one element with a functor matcher, then use flatmap to
 * hand the rest of the list to a numbered delayed call on this object. Two query chains,
 * SetUpQuery → RunQuery → ExecuteRule and SetUpAlternativeQuery → RunAlternativeQuery →
 * FinishAlternativeQuery, each store a computed value under z152251 and split its head segment
 * into named bindings. The chain then adjoins those bindings to the environment and builds a final
 * call from them.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    public partial class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Needs a list of at least two elements. The first element is bound unchecked, the second
        /// must be an argument-free functor m52076, and the remaining tail goes to delayed call 9.
        /// For example, (a (f) b c) binds m52286 to a, checks (f), and passes (b c) on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // An empty list has nothing to bind, so the match fails at once with the empty stream.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // addBinding returns the frame to use from here on, so the result is reassigned.
                // The car is cast to Flowable, so an element of another type throws
                // InvalidCastException instead of failing the match.
                cframe = cframe.addBinding(
                        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // A one-element list such as (a) binds m52286 and then fails here, because it has no
            // element to check.
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // fbody is either the frame itself, when the element is an argument-free m52076
                // functor, or the empty stream.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable fbody = MatchFunctorArgs(exp.car, cframe, env, globals);
                // Together with this object as the DelayedCallInterface, the number selects which
                // continuation GenericInternalFunction calls back. Changing it runs a different
                // continuation.
                int functionID = 9;
                // Packs the unmatched tail, the environment and the globals in this order for the
                // continuation. Reordering changes what the continuation receives.
                var characteristic = new object[]{					exp.cdr, env, globals};
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface compilerDelayedCallInterface = this;
                // flatmap runs the continuation on each result of the head match. If the head
                // match gave the empty stream, the continuation never runs and the whole match
                // fails.
                return fbody.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(compilerDelayedCallInterface, functionID, characteristic));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the same list twice, so the segment recorded by BindSegmentMatch covers the
        /// entire list it is given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentMatch(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds m51810 to a SegmentAtom over the whole list with a nil end. The assignment
            // expression returns the new frame, and that frame is the single result, so this step
            // cannot fail.
            return cframe = cframe
                .addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810,
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Succeeds only for a functor m52076 written with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression is treated as a Compound whose cdr
            // is the argument list. A null result means the head is not m52076, and the match
            // fails.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
                return MatchEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks the argument list by reference against Compound.nil. For example, (f) passes with
        /// the frame unchanged, and (f x) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Defines z152251 as m52068 applied to a three-element list: the value of m51810, z149699
        /// applied to a list of three SuccessFrame entries, and z149699 applied to nil.
        /// forceAllSolutions forces that result before the next step. The three-entry list is
        /// stored in Keywords.m52252 on first use and reused afterwards.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetUpQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152251,
                    env.lookupVariable(SymbolCatalog.m52068).apply(
                            env.lookupVariable(SymbolCatalog.m51810).crossCons(
                                    env.lookupVariable(SymbolCatalog.z149699).apply(
                                            Keywords.m52252 ?? (Keywords.m52252 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                                            null,
                                            globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(
                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                                    null,
                                    globals).crossCons(
                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                            null,
                            globals))).forceAllSolutions();
            // RunQuery reads the z152251 just defined, so it must run after the definition above.
            return RunQuery(env, globals);
        }
        /// <summary>
        /// Splits the head of z152251 into bindings and hands an environment that contains them to
        /// ExecuteRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first element of the stored value is examined. Any later elements are
            // ignored here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.z152251).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextframe = null;
            // Matching starts from the empty PairFrame.nil, so the resulting frame holds only the
            // three bindings from BindThreeArguments. If the match fails, the method throws
            // OutOfTheLanguageException with Keywords.m49734 instead of returning an empty stream.
            if ((nextframe = MatchSegmentArgument(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // adjoin places the matched frame in the environment, so the lookups of m52276,
                // z152255 and z152231 in ExecuteRule find the values split out above.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)nextframe.getHead());
                return ExecuteRule(env, globals);
            }
            else
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);
        }
        /// <summary>
        /// Rewrites z152231 and then returns z152261 applied to a four-element list built from the
        /// bindings made by RunQuery.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // z152231 is replaced by m52226 applied to its current value before the final call is
            // built. The last argument of that call therefore carries the transformed value, not
            // the one bound from the segment.
            env.setVariable(SymbolCatalog.z152231,
                    env.lookupVariable(SymbolCatalog.m52226).apply(
                            env.lookupVariable(SymbolCatalog.z152231).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            null,
                            globals)).forceAllSolutions();
            // The list passed to z152261 has four elements, in this order: z149927 applied to
            // (m49928 of m49676, m49916 of the one-element list held in Keywords.z152263); z149937
            // applied to (z150237 of nil, m52276); z149937 applied to (z150237 of nil, z152255);
            // and z152231.
            return env.lookupVariable(SymbolCatalog.z152261).apply(
                    env.lookupVariable(SymbolCatalog.z149927).apply(
                            env.lookupVariable(SymbolCatalog.m49928).apply(
                                    env.lookupVariable(SymbolCatalog.m49676).crossCons(
                                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                    null,
                                    globals).crossCons(
                                    env.lookupVariable(SymbolCatalog.m49916).apply(
                                            Keywords.z152263 ?? (Keywords.z152263 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                            null,
                                            globals).crossCons(
                                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null,
                            globals).crossCons(
                            env.lookupVariable(SymbolCatalog.z149937).apply(
                                    env.lookupVariable(SymbolCatalog.z150237).apply(
                                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                                            null,
                                            globals).crossCons(
                                            env.lookupVariable(SymbolCatalog.m52276).crossCons(
                                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                    null,
                                    globals).crossCons(
                                    env.lookupVariable(SymbolCatalog.z149937).apply(
                                            env.lookupVariable(SymbolCatalog.z150237).apply(
                                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                                                    null,
                                                    globals).crossCons(
                                                    env.lookupVariable(SymbolCatalog.z152255).crossCons(
                                                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                            null,
                                            globals).crossCons(
                                            env.lookupVariable(SymbolCatalog.z152231).crossCons(
                                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
                    null,
                    globals);

        }
        /// <summary>
        /// Accepts only a SegmentAtom whose segment holds exactly three elements. It returns the
        /// frame extended with their bindings, or the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable qvresult;
            // Any other kind of expression fails without being inspected further.
            if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                // segmentValue gives the list the segment covers, and BindThreeArguments decides
                // by that list's length.
                qvresult = BindThreeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env, globals);
                if (qvresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // A non-empty result from BindThreeArguments is the extended frame itself, so
                    // the cast recovers it for the return below.
                    cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)qvresult;
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Binds three names by position. For example, (p q r) gives m52276 → p, z152255 → q and
        /// z152231 → r. The elements are cast to Flowable as they are bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length must be exactly 3. Shorter or longer lists fail as a whole, with nothing
            // bound.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152255,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152231,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts a functor m50608 and tests its argument list with MatchAlternatives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // As in MatchFunctorArgs, a non-null result is cast to Compound and its cdr, the
            // argument list, is passed on.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
                return MatchAlternatives(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Unlike EvaluateAnd, this binds nothing for the first element. The head itself must be an
        /// argument-free m52076 functor, and the tail goes to delayed call 8. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable fbody = MatchAlternativeHead(exp.car, cframe, env, globals);
                // Selects continuation 8 on this object, a different continuation from the 9 used
                // by EvaluateAnd.
                int functionID = 8;
                // Captures the unmatched tail, env and globals in this order for continuation 8.
                var characteristic = new object[]{					exp.cdr, env, globals};
                Zenletia.Kablok.Runtime.utils.DelayedCallInterface compilerDelayedCallInterface = this;
                // If the head match gives the empty stream, flatmap yields nothing and
                // continuation 8 never runs.
                return fbody.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(compilerDelayedCallInterface, functionID, characteristic));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the list twice, so the segment bound by BindSegmentAlternative covers the whole
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentAlternative(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds m51810 to a SegmentAtom over the list with a nil end and returns the new
            // frame. This never fails.
            return cframe = cframe
                .addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810,
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Succeeds only when the element is functor m52076 with an empty argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The cdr of the checked compound is the argument list handed to MatchAlternativeTail.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
                return MatchAlternativeTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds with the frame unchanged only when no arguments remain. Any argument makes the
        /// match fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Defines z152251 the same way SetUpQuery does, except the list given to the first z149699
        /// call has two SuccessFrame entries instead of three. That list is stored in
        /// Keywords.m52326 on first use.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetUpAlternativeQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152251,
                    env.lookupVariable(SymbolCatalog.m52068).apply(
                            env.lookupVariable(SymbolCatalog.m51810).crossCons(
                                    env.lookupVariable(SymbolCatalog.z149699).apply(
                                            Keywords.m52326 ?? (Keywords.m52326 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                                            null,
                                            globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(
                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                                    null,
                                    globals).crossCons(
                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                            null,
                            globals))).forceAllSolutions();
            // RunAlternativeQuery depends on the z152251 defined above, so the two steps must run
            // in this order.
            return RunAlternativeQuery(env, globals);
        }
        /// <summary>
        /// Splits the head of z152251 into two bindings and continues with FinishAlternativeQuery.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAlternativeQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the stored value is matched.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.z152251).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextframe = null;
            // Matching starts from the empty PairFrame.nil. If the segment is missing or its
            // length is not 2, OutOfTheLanguageException with Keywords.m49734 is thrown instead of
            // returning the empty stream.
            if ((nextframe = MatchAlternativeSegment(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the matched frame makes z152255 and z152231 visible to the lookups in
                // FinishAlternativeQuery.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)nextframe.getHead());
                return FinishAlternativeQuery(env, globals);
            }
            else
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);
        }
        /// <summary>
        /// Works like ExecuteRule, but the call has no m52276 element, because only two bindings
        /// were made.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishAlternativeQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // z152231 is replaced by m52226 applied to its old value first, so the call below uses
            // the updated value.
            env.setVariable(SymbolCatalog.z152231,
                    env.lookupVariable(SymbolCatalog.m52226).apply(
                            env.lookupVariable(SymbolCatalog.z152231).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                            null,
                            globals)).forceAllSolutions();
            // The list passed to z152261 has three elements: the same z149927 element as in
            // ExecuteRule, then z149937 applied to (z150237 of nil, z152255), then z152231.
            return env.lookupVariable(SymbolCatalog.z152261).apply(
                    env.lookupVariable(SymbolCatalog.z149927).apply(
                            env.lookupVariable(SymbolCatalog.m49928).apply(
                                    env.lookupVariable(SymbolCatalog.m49676).crossCons(
                                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                    null,
                                    globals).crossCons(
                                    env.lookupVariable(SymbolCatalog.m49916).apply(
                                            Keywords.z152263 ?? (Keywords.z152263 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                            null,
                                            globals).crossCons(
                                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null,
                            globals).crossCons(
                            env.lookupVariable(SymbolCatalog.z149937).apply(
                                    env.lookupVariable(SymbolCatalog.z150237).apply(
                                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                                            null,
                                            globals).crossCons(
                                            env.lookupVariable(SymbolCatalog.z152255).crossCons(
                                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                    null,
                                    globals).crossCons(
                                    env.lookupVariable(SymbolCatalog.z152231).crossCons(
                                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                    null,
                    globals);

        }
        /// <summary>
        /// Accepts only a SegmentAtom whose segment holds exactly two elements, and returns the
        /// extended frame or the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable qvresult;
            // Expressions that are not a SegmentAtom fail at once.
            if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                // The segment's list is bound by position in BindTwoArguments.
                qvresult = BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env, globals);
                if (qvresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)qvresult;
                }
                else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Binds two names by position. For example, (q r) gives z152255 → q and z152231 → r. The
        /// name m52276 is not bound here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Lists with any length other than 2 fail, with nothing bound.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152255,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152231,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks for the same functor m50608 as MatchAlternativeFunctor, but passes the argument
        /// list to z152323 instead of MatchAlternatives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null check result is cast to Compound, and its cdr, the argument list, goes to
            // z152323.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
                return z152323(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }
}
