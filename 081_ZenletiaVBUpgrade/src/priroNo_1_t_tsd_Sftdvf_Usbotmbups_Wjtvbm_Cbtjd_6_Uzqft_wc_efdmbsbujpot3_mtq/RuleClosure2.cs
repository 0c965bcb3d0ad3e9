/*
 * Matches argument lists against fixed shapes and, on a match, runs a rule body that builds new
 * argument lists and passes them to functions looked up in the environment. apply chooses one of
 * four rules by closureid, binds list elements to symbols in a Frame, then runs the body in the
 * closure environment adjoined with that frame. A failed match is signalled by
 * KStream.theEmptyStream, which callers compare by reference before going on. Alternative matches
 * are lazy: list matchers interleave two candidate frame streams, and GenericInternalFunction
 * continuations re-enter call with a label that resumes the right step. The symbols a matcher
 * binds must be exactly those its body reads.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Each instance runs one of four rules, chosen by closureid, against the environment captured
    /// by the ClosureAtom base; getcopy keeps the rule but swaps the environment.
    /// </summary>
    [System.Serializable]
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Used by rule 3: succeeds only for a list of exactly five elements, then filters the
        /// match through the guard in ProcessMatchResult. For (a b c d e): z182945=a, m82948=b,
        /// z182949=c, m82950=d, and BindExpression adds m82940=e. Any shorter list returns the
        /// empty stream at the first missing element.
        /// </summary>
        public Flowable MatchFourArguments(Compound exp, Environment env, Globals globals)
        {
            // Bindings start from the empty frame, so nothing from the caller's environment is in
            // tmpenv until it is adjoined later.
            Frame tmpenv = PairFrame.nil;

            if ((object) exp != (object) Compound.nil)
            {
                // Each step binds the head and advances exp, so the symbol order here fixes which
                // list position each name gets.
                tmpenv = tmpenv.addBinding(new Binding(SymbolCatalog.z182945, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((object) exp != (object) Compound.nil)
            {
                tmpenv = tmpenv.addBinding(new Binding(SymbolCatalog.m82948, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((object) exp != (object) Compound.nil)
            {
                tmpenv = tmpenv.addBinding(new Binding(SymbolCatalog.z182949, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((object) exp != (object) Compound.nil)
            {
                tmpenv = tmpenv.addBinding(new Binding(SymbolCatalog.m82950, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Exactly one element may remain after the four bound ones: six or more elements fail
            // here, as does a list of only four.
            if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
            {
                // The fifth element is bound before the guard runs because RunMatchQuery reads it
                // as m82940.
                return ProcessMatchResult(BindExpression(exp.car, tmpenv, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs the guard for a matched frame and returns that same frame when the guard accepts
        /// it, or the empty stream when it does not. An empty matchresult is passed through
        /// unchanged, so MatchFourArguments can hand over its result without testing it first.
        /// </summary>
        public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object) matchresult == (object) KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }

            Flowable finalresult = null;
            // The guard sees the caller's environment extended with the new bindings, so it can
            // read both the matched values and outer names.
            finalresult = RunMatchQuery(env.adjoin((Frame) matchresult), globals);
            if ((object) finalresult == (object) KStream.theEmptyStream)
            {
                finalresult = KStream.theEmptyStream;
            }
            else
            {
                // A singleton result is decided on the spot; a longer stream is filtered lazily,
                // keeping matchresult once for each result that is not FALSE.
                if (finalresult.isSingletonStream())
                {
                    // A singleton result is compared with Globals.FALSE by reference, so only that
                    // exact object rejects the match.
                    if ((object) finalresult != (object) Globals.FALSE)
                    {
                        finalresult = matchresult;
                    }
                    else
                    {
                        finalresult = KStream.theEmptyStream;
                    }
                }
                else
                {
                    // Label 3 in call returns state[0], which is matchresult, for every element of
                    // the guard's result that is not FALSE, and drops the FALSE ones.
                    finalresult = finalresult.flatmap(new GenericInternalFunction(this, 3, matchresult));
                }
            }
            return finalresult;
        }

        /// <summary>
        /// Calls the function bound to z182959 with the two-element list (m82940 m82950), that is
        /// the fifth and fourth matched elements in that order.
        /// </summary>
        public Flowable RunMatchQuery(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolCatalog.z182959)).apply(env.lookupVariable(SymbolCatalog.m82940).crossCons(env.lookupVariable(SymbolCatalog.m82950).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the whole remaining element to m82940 and returns the frame itself, which is a
        /// Flowable, so it can go straight into ProcessMatchResult.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m82940, (Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Body of rule 3. The inner call gets z182945 followed by the elements of z182949 spliced
        /// in by crossAppend; its result and m82948 form the two-element list passed to m82322.
        /// With z182945=a and z182949=(c1 c2), the inner arguments are (a c1 c2).
        /// </summary>
        public Flowable BuildResultStream(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolCatalog.m82322)).apply((env.lookupVariable(SymbolCatalog.m82956)).apply((env.lookupVariable(SymbolCatalog.z182945)).crossCons((env.lookupVariable(SymbolCatalog.z182949)).crossAppend(Compound.nil)), null, globals).crossCons((env.lookupVariable(SymbolCatalog.m82948)).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Used by rule 2: binds z182945, m82948, z182949, m82950 and m82940 to the five elements
        /// in order, with no guard. Unlike MatchFourArguments, the length is checked once up front,
        /// so the five steps need no checks of their own.
        /// </summary>
        public Flowable MatchFiveElements(Compound exp, Environment env, Globals globals)
        {
            Frame tmpfr = PairFrame.nil;
            // Length() counts the top-level elements; a list of four or six fails as a whole and
            // binds nothing.
            if (exp.Length() == 5)
            {
                tmpfr = tmpfr.addBinding(new Binding(SymbolCatalog.z182945, (Flowable) exp.car));
                exp = exp.cdr;
                tmpfr = tmpfr.addBinding(new Binding(SymbolCatalog.m82948, (Flowable) exp.car));
                exp = exp.cdr;
                tmpfr = tmpfr.addBinding(new Binding(SymbolCatalog.z182949, (Flowable) exp.car));
                exp = exp.cdr;
                tmpfr = tmpfr.addBinding(new Binding(SymbolCatalog.m82950, (Flowable) exp.car));
                exp = exp.cdr;
                tmpfr = tmpfr.addBinding(new Binding(SymbolCatalog.m82940, (Flowable) exp.car));
                exp = exp.cdr;
                return tmpfr;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 2. It first defines m82936 in the adjoined environment as a value derived
        /// from m82940 and IndexVariableName; forceAllSolutions forces it before the return
        /// expression reads m82936 twice. The result is z182941 applied to two values: one from
        /// m82942 over (m82936 ZeroValue ... OneValue), and one from m82778 over a SwitchKey call.
        /// </summary>
        public Flowable BuildSexpRule(Environment env, Globals globals)
        {
            ((Flowable) env.defineVariable(SymbolCatalog.m82936, (env.lookupVariable(SymbolCatalog.z182279)).apply((env.lookupVariable(SymbolCatalog.z182937)).apply((env.lookupVariable(SymbolCatalog.m82378)).apply(KnownSymbols.IndexVariableName.crossCons((env.lookupVariable(SymbolCatalog.z182939)).apply((env.lookupVariable(SymbolCatalog.m82940)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // Argument lists here, in order: m82942 gets (m82936 ZeroValue z182943-result
            // OneValue); z182943 gets (m82282-result OneValue); m82282 gets (m82944-result
            // m82940); m82944 gets (z182945 z182279-result). The SwitchKey call gets (z182945
            // m82948 ResultKey-result m82950 z182493-result), where ResultKey receives the
            // elements of z182949 followed by m82936, and z182493 receives (m82940 OneValue).
            // CompoundSlot25 is built on first use and then reused from KnownSymbols, so every
            // call passes the same Compound.
            return (env.lookupVariable(SymbolCatalog.z182941)).apply((env.lookupVariable(SymbolCatalog.m82942)).apply((env.lookupVariable(SymbolCatalog.m82936)).crossCons(
                KnownSymbols.ZeroValue.crossCons(
                    (env.lookupVariable(SymbolCatalog.z182943)).apply(
                            (env.lookupVariable(SymbolCatalog.m82282)).apply(
                                (env.lookupVariable(SymbolCatalog.m82944)).apply(
                                        (env.lookupVariable(SymbolCatalog.z182945)).crossCons(
                                            env.lookupVariable(SymbolCatalog.z182279).apply(
                                                KnownSymbols.CompoundSlot25 ?? (KnownSymbols.CompoundSlot25 = new Compound(KnownSymbols.GetLengthName, Compound.nil)),
                                                (Flowable) null,
                                                globals).crossCons(Compound.nil)
                                            ),
                                        null,
                                        globals).crossCons(
                                            (env.lookupVariable(SymbolCatalog.m82940)).crossCons(Compound.nil)
                                        ),
                                    null,
                                    globals).crossCons(
                                KnownSymbols.OneValue.crossCons(Compound.nil)
                            ),
                        null,
                        globals).crossCons(
                        KnownSymbols.OneValue.crossCons(Compound.nil))
                    )
                    ),
                null,
                globals).crossCons(
                (env.lookupVariable(SymbolCatalog.m82778)).apply((env.lookupVariable(SymbolCatalog.SwitchKey)).apply(
                        (env.lookupVariable(SymbolCatalog.z182945)).crossCons(
                            (env.lookupVariable(SymbolCatalog.m82948)).crossCons(
                                (env.lookupVariable(SymbolCatalog.ResultKey)).apply(
                                        (env.lookupVariable(SymbolCatalog.z182949)).crossAppend(
                                            (env.lookupVariable(SymbolCatalog.m82936)).crossCons(Compound.nil)
                                        ),
                                        null,
                                        globals).crossCons(
                                (env.lookupVariable(SymbolCatalog.m82950)).crossCons(
                                    (env.lookupVariable(SymbolCatalog.z182493)).apply(
                                            (env.lookupVariable(SymbolCatalog.m82940)).crossCons(
                                                KnownSymbols.OneValue.crossCons(
                                                    Compound.nil)
                                                ),
                                            null,
                                            globals).crossCons(Compound.nil)
                                        )
                                    )
                                    )),
                        null,
                        globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null,
                globals);
        }

        /// <summary>
        /// Used by rule 1: needs at least two elements, binding z182883 and z182891 to the first
        /// two. Everything after them, even nothing, becomes the segment z182245. For (a b c d):
        /// z182883=a, z182891=b, z182245 holds (c d); for (a b) the segment is empty.
        /// </summary>
        public Flowable MatchTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame tmpfr = PairFrame.nil;

            if ((object) exp != (object) Compound.nil)
            {
                tmpfr = tmpfr.addBinding(new Binding(SymbolCatalog.z182883, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((object) exp != (object) Compound.nil)
            {
                tmpfr = tmpfr.addBinding(new Binding(SymbolCatalog.z182891, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The remaining list is passed as both exp and iseg; BindSegmentRest reads only exp.
            return BindSegmentRest(exp, exp, tmpfr, env, globals);
        }

        /// <summary>
        /// Always succeeds: wraps the rest of the list as a SegmentAtom so ExpandRule can splice
        /// its elements with crossAppend rather than nest them as one list.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.z182245, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Body of rule 1: ResultKey is called with the elements of ResolveOperator's result
        /// followed by the elements of OptionKey's result. OptionKey itself gets z182883 followed
        /// by the spliced segment z182245, so for z182883=a and segment (c d) it receives (a c d).
        /// </summary>
        public Flowable ExpandRule(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolCatalog.ResultKey)).apply(ResolveOperator(env, globals).crossAppend((env.lookupVariable(SymbolCatalog.OptionKey)).apply(
                        (env.lookupVariable(SymbolCatalog.z182883)).crossCons(
                                (env.lookupVariable(SymbolCatalog.z182245)).crossAppend(
                                    Compound.nil
                                )),
                            null,
                            globals
                            ).crossAppend(
                            Compound.nil)
                        ), null, globals);
        }

        /// <summary>
        /// Chooses the operator part of rule 1 from the first value of z182891. The lambda-shaped
        /// match is tried first and the define-shaped one second, and only the first frame of a
        /// successful match is used, so later alternatives from the interleaved streams are
        /// ignored. If neither shape matches, ResultKey is applied to an empty list.
        /// </summary>
        public Flowable ResolveOperator(Environment env, Globals globals)
        {
            // getHead takes only the first value bound to z182891; the checks below run on that
            // single expression.
            Sexp actions = env.lookupVariable(SymbolCatalog.z182891).getHead();
            Flowable inner = null;
            Frame fr = PairFrame.nil;
            // CheckLambdaForm and CheckDefineForm check the same outer ParseKey functor and differ
            // only in the inner functor, so this order decides which body runs when both could
            // apply.
            if ((object)(inner = CheckLambdaForm(actions, fr, env, globals)) != (object) KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) inner.getHead());
                return BuildTypedRule(env, globals);
            }
            else
            {
                // The define shape binds m82920 through MatchTypedPattern, which RunDefinitionRule
                // reads; BuildTypedRule does not read it because the lambda shape never binds it.
                if ((object) (inner = CheckDefineForm(actions, fr, env, globals)) != (object) KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame) inner.getHead());
                    return RunDefinitionRule(env, globals);
                }
                else
                {
                    // The empty frame is adjoined so the fallback runs in an environment of the
                    // same form as the matched branches.
                    inner = PairFrame.nil;
                    env = env.adjoin((Frame) inner.getHead());
                    return env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals);
                }
            }
        }

        /// <summary>
        /// Defines four names in the adjoined environment, each forced with forceAllSolutions
        /// before the next, because later definitions read earlier ones: z182475 is built from
        /// z182875, and z182927 from m82866. m82866 comes from m82908 applied to z182899. z182875
        /// comes from a z182823-executing call on a m82378-joined list (z182379 . z182883 .
        /// m82608), together with m82608 and a z182607-executing value.
        /// </summary>
        public Flowable RunDefinitionRule(Environment env, Globals globals)
        {
            ((Flowable) env.defineVariable(SymbolCatalog.m82866, (env.lookupVariable(SymbolCatalog.m82908)).apply(
                    (env.lookupVariable(SymbolCatalog.z182899)).crossCons(
                        Compound.nil
                    ),
                    null,
                    globals
                    ))).forceAllSolutions();
            ((Flowable) env.defineVariable(SymbolCatalog.z182875,
                    (MUtils.the_sexecuting(SymbolCatalog.z182823, env.lookupVariable(SymbolCatalog.z182455))).apply(
                        (env.lookupVariable(SymbolCatalog.m82378)).apply(
                            (env.lookupVariable(SymbolCatalog.z182379)).crossCons(
                                KnownSymbols.DotSeparator.crossCons(
                                    (env.lookupVariable(SymbolCatalog.z182883)).crossCons(
                                        KnownSymbols.DotSeparator.crossCons(
                                            (env.lookupVariable(SymbolCatalog.m82608)).crossCons(
                                                Compound.nil
                                            )
                                        )
                                    )
                                )
                            ),
                            null,
                            globals
                            ).crossCons(
                            (env.lookupVariable(SymbolCatalog.m82608)).crossCons(
                                (MUtils.the_sexecuting(SymbolCatalog.z182607, env.lookupVariable(SymbolCatalog.z182455))).crossCons(
                                    Compound.nil
                                )
                            )
                        ),
                        null,
                        globals
                        ))
            ).forceAllSolutions();

            ((Flowable) env.defineVariable(SymbolCatalog.z182475, (env.lookupVariable(SymbolCatalog.m82378)).apply(
                    KnownSymbols.UnderscoreSeparator.crossCons(
                        (env.lookupVariable(SymbolCatalog.z182875)).crossCons(
                            Compound.nil
                        )
                    ),
                    null,
                    globals
                    ))).forceAllSolutions();
            ((Flowable) env.defineVariable(SymbolCatalog.z182927, (env.lookupVariable(SymbolCatalog.m82854)).apply(
                    (env.lookupVariable(SymbolCatalog.m82928)).apply(
                        (env.lookupVariable(SymbolCatalog.z182929)).apply(
                            (env.lookupVariable(SymbolCatalog.m82920)).crossCons(Compound.nil),
                            null,
                            globals
                            ).crossAppend(Compound.nil),
                        null,
                        globals
                        ).crossCons(
                        (env.lookupVariable(SymbolCatalog.m82910)).apply(
                            (env.lookupVariable(SymbolCatalog.z182299)).apply(
                            (env.lookupVariable(SymbolCatalog.m82300)).apply(
                                Compound.nil,
                                null,
                                globals).crossCons(
                            (env.lookupVariable(SymbolCatalog.m82866)).crossCons(
                                Compound.nil
                            )),
                            null,
                            globals
                            ).crossCons(Compound.nil),
                            null,
                            globals).crossCons(Compound.nil)),
                    null,
                    globals))
            ).forceAllSolutions();
            // Returns FlagKey applied to eight values in fixed order: z182875, z182475, z182883,
            // m82866, FixedArrayNonConstantMessage, z182927, the ResultKey of an empty list, and
            // FALSE. BuildTypedRule returns the same shape with FixedStringNonConstantMessage, an
            // m82910 result and TRUE in the fifth, sixth and last places.
            return (env.lookupVariable(SymbolCatalog.FlagKey)).apply(
                                        (env.lookupVariable(SymbolCatalog.z182875)).crossCons(
                                            (env.lookupVariable(SymbolCatalog.z182475)).crossCons(
                                                (env.lookupVariable(SymbolCatalog.z182883)).crossCons(
                                                    (env.lookupVariable(SymbolCatalog.m82866)).crossCons(
                                                        KnownSymbols.FixedArrayNonConstantMessage.crossCons(
                                                            (env.lookupVariable(SymbolCatalog.z182927)).crossCons(
                                                                (env.lookupVariable(SymbolCatalog.ResultKey)).apply(
                                                                Compound.nil,
                                                                null,
                                                                globals).crossCons(
                                                                    Globals.FALSE.crossCons(Compound.nil)))
                                                        )
                                                    )
                                                )
                                            )
                                        ),
                null,
                globals);
        }

        /// <summary>
        /// Entry for the define shape: the expression must carry the ParseKey functor;
        /// wfeFunctorCheckExpression gives null on a mismatch, and otherwise its rest holds the
        /// arguments.
        /// </summary>
        public Flowable CheckDefineForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ParseKey)) != null)
            {
                return CheckDefineBody(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// ParseKey must have exactly one argument; none or two or more fail.
        /// </summary>
        public Flowable CheckDefineBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return CheckDefineHead(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// That single argument must itself carry the z182923 functor; its arguments go to the list
        /// matcher.
        /// </summary>
        public Flowable CheckDefineHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.z182923)) != null)
            {
                return BindDefineArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindDefineArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchExpressionList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the argument list in two ways at once and interleaves the results. In the first,
        /// the head must be an m82350 form; its frames resume through label 1 in call, which runs
        /// MatchTypedPattern on (TRUE . rest). In the second, MatchTypedPattern runs on (FALSE .
        /// whole list), so the head is treated as an ordinary element. The leading flag records
        /// which way matched.
        /// </summary>
        public Flowable MatchExpressionList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (Compound.nil != exp)
            {
                {
                    {
                        Flowable inner = MatchSingleExpression(exp.car, cframe, env, globals);
                        if (inner != KStream.theEmptyStream)
                        {
                            // interleave merges the two frame streams, so neither alternative has
                            // to be exhausted before the other produces frames.
                            return (
                                inner.flatmap(
                                    new GenericInternalFunction(
                                        this,
                                        1,
                                        exp,
                                        env,
                                        globals
                                    )
                                    )
                                ).interleave(
                                    (Forzable) MatchTypedPattern(
                                        new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals
                                        ));
                        }
                        else
                        {
                            return MatchTypedPattern(
                                new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals
                                );
                        }
                    }
                }
            }
            // An empty argument list still goes to MatchTypedPattern as (FALSE), which then fails
            // for lack of a second element.
            return MatchTypedPattern(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
        }

        public Flowable MatchSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckTypeForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds z182363 to the leading flag, z182899 to the next element if it passes the z182901
        /// type check, m82608 to the one after, and the rest to the segment m82920. For ((m82350 t)
        /// x y z) on the TRUE path: flag=TRUE, z182899=x, m82608=y, m82920 holds (z). On the FALSE
        /// path z182899 would be (m82350 t) itself and must pass the same type check.
        /// </summary>
        public Flowable MatchTypedPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp != (object) Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z182363, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((object) exp != (object) Compound.nil)
            {
                // If the type check fails the whole match fails; no later element is tried in its
                // place.
                if (AMHelper.isType(SymbolCatalog.z182901, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.z182899, (Flowable) exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((object) exp != (object) Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m82608, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // At least two elements must follow the flag; anything beyond them, even nothing,
            // becomes the segment.
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Always succeeds; exp is wrapped as a SegmentAtom, and iseg, env and globals are not
        /// read.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.m82920, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Matches the optional leading form: it must carry the m82350 functor.
        /// </summary>
        public Flowable CheckTypeForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.m82350)) != null)
            {
                return BindTypeArgument(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The m82350 form must have exactly one argument, which is bound to m82892 in the frame
        /// returned as the single match.
        /// </summary>
        public Flowable BindTypeArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m82892, (Flowable) exp.car));
                return cframe;
            }
        }

        /// <summary>
        /// Body for the lambda shape. It defines m82866, z182875 and z182475 exactly as
        /// RunDefinitionRule does and in the same order, for the same dependency reasons, but skips
        /// z182927 because the lambda match binds no m82920.
        /// </summary>
        public Flowable BuildTypedRule(Environment env, Globals globals)
        {
            ((Flowable) env.defineVariable(SymbolCatalog.m82866, (env.lookupVariable(SymbolCatalog.m82908)).apply(
                    (env.lookupVariable(SymbolCatalog.z182899)).crossCons(
                        Compound.nil
                    ),
                    null,
                    globals
                    ))).forceAllSolutions();
            ((Flowable) env.defineVariable(SymbolCatalog.z182875,
                    (MUtils.the_sexecuting(SymbolCatalog.z182823, env.lookupVariable(SymbolCatalog.z182455))).apply(
                        (env.lookupVariable(SymbolCatalog.m82378)).apply(
                            (env.lookupVariable(SymbolCatalog.z182379)).crossCons(
                                KnownSymbols.DotSeparator.crossCons(
                                    (env.lookupVariable(SymbolCatalog.z182883)).crossCons(
                                        KnownSymbols.DotSeparator.crossCons(
                                            (env.lookupVariable(SymbolCatalog.m82608)).crossCons(
                                                Compound.nil
                                            )
                                        )
                                    )
                                )
                            ),
                            null,
                            globals
                            ).crossCons(
                            (env.lookupVariable(SymbolCatalog.m82608)).crossCons(
                                (MUtils.the_sexecuting(SymbolCatalog.z182607, env.lookupVariable(SymbolCatalog.z182455))).crossCons(
                                    Compound.nil
                                )
                            )
                        ),
                        null,
                        globals
                        ))
            ).forceAllSolutions();
            ((Flowable) env.defineVariable(SymbolCatalog.z182475, (env.lookupVariable(SymbolCatalog.m82378)).apply(
                    KnownSymbols.UnderscoreSeparator.crossCons(
                        (env.lookupVariable(SymbolCatalog.z182875)).crossCons(
                            Compound.nil
                        )
                    ),
                    null,
                    globals
                    ))).forceAllSolutions();
            // FlagKey gets z182875, z182475, z182883, m82866, FixedStringNonConstantMessage, the
            // m82910 result of an empty list, the ResultKey result of an empty list, and TRUE.
            return (env.lookupVariable(SymbolCatalog.FlagKey)).apply(
                (env.lookupVariable(SymbolCatalog.z182875)).crossCons(
                    (env.lookupVariable(SymbolCatalog.z182475)).crossCons(
                        (env.lookupVariable(SymbolCatalog.z182883)).crossCons(
                            (env.lookupVariable(SymbolCatalog.m82866)).crossCons(
                                KnownSymbols.FixedStringNonConstantMessage.crossCons(
                                    (env.lookupVariable(SymbolCatalog.m82910)).apply(
                                        Compound.nil,
                                        null,
                                        globals).crossCons(
                                        (env.lookupVariable(SymbolCatalog.ResultKey)).apply(
                                        Compound.nil,
                                        null,
                                        globals).crossCons(
                                            Globals.TRUE.crossCons(Compound.nil)
                                        )
                                    )
                                )
                            )
                        )
                    )
                ),
                null,
                globals);
        }

        /// <summary>
        /// Entry for the lambda shape: the ParseKey functor is required here as well; its arguments
        /// go to BindLambdaArgs.
        /// </summary>
        public Flowable CheckLambdaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ParseKey)) != null)
            {
                return BindLambdaArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument is required, like CheckDefineBody.
        /// </summary>
        public Flowable BindLambdaArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return CheckLambdaBody(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// The single argument must carry the m82904 functor, which is what separates this shape
        /// from the define shape's z182923.
        /// </summary>
        public Flowable CheckLambdaBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.m82904)) != null)
            {
                return BindLambdaTail(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindLambdaTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchLambdaList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same two-way interleaved match as MatchExpressionList, but the continuation label is 0
        /// and the tail matcher is MatchLambdaThreeParts, which allows no trailing segment.
        /// </summary>
        public Flowable MatchLambdaList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (Compound.nil != exp)
            {
                {
                    {
                        Flowable inner = MatchLambdaHead(exp.car, cframe, env, globals);
                        if (inner != KStream.theEmptyStream)
                        {
                            return (
                                inner.flatmap(
                                    new GenericInternalFunction(
                                        this,
                                        0,
                                        exp,
                                        env,
                                        globals
                                        )
                                    )
                                ).interleave((Forzable) MatchLambdaThreeParts(
                                    new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals));
                        }
                        else
                        {
                            return MatchLambdaThreeParts(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
                        }
                    }
                }
            }
            return MatchLambdaThreeParts(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
        }

        public Flowable MatchLambdaHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckLambdaHeadForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Needs exactly three elements including the flag, so exactly two after it: z182363=flag,
        /// z182899=the typed element, m82608=the last. (TRUE x y) matches if x passes the type
        /// check; (TRUE x y z) fails on length.
        /// </summary>
        public Flowable MatchLambdaThreeParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z182363, (Flowable) exp.car));
                exp = exp.cdr;
                if (AMHelper.isType(SymbolCatalog.z182901, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.z182899, (Flowable) exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m82608, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same check as CheckTypeForm: the optional leading form must carry m82350.
        /// </summary>
        public Flowable CheckLambdaHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.m82350)) != null)
            {
                return BindLambdaName(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same as BindTypeArgument: exactly one argument, bound to m82892.
        /// </summary>
        public Flowable BindLambdaName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m82892, (Flowable) exp.car));
                return cframe;
            }
        }

        /// <summary>
        /// Used by rule 0: a list of exactly one element binds it to z182883; an empty list or one
        /// of two or more fails.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame tmpenv = PairFrame.nil;

            if ((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                tmpenv = tmpenv.addBinding(new Binding(SymbolCatalog.z182883, (Flowable) exp.car));
                return tmpenv;
            }
        }

        /// <summary>
        /// Body of rule 0: ResultKey applied to an empty argument list; z182883, though bound, is
        /// not read here.
        /// </summary>
        public Flowable ReturnEmptyStream(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolCatalog.ResultKey)).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Continuations for GenericInternalFunction, selected by label. Labels 2 and 4 receive a
        /// match stream element whose head is a frame and state {globals}; label 3 receives a guard
        /// result with the matched frame in state[0]; labels 0 and 1 receive a frame from the
        /// optional-form match, with state holding the original list, the environment and globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable _result = null;

            switch (label)
            {
                // Resumes rule 3 for one frame when apply defers per frame; the frame is adjoined
                // to this closure's own env field, not to an environment passed in.
                case 4:
                    // addjoinresult is a static field of InternalFunction and is overwritten on
                    // every call, so its value is only meaningful until the next continuation
                    // runs.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    _result = BuildResultStream(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // Guard filter from ProcessMatchResult: any value other than the Globals.FALSE
                // object keeps the stored frame.
                case 3:
                    if ((object) arg != (object) Globals.FALSE)
                    {
                        _result = (Flowable) state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Resumes rule 1 for one frame, in the same way label 4 resumes rule 3.
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    _result = ExpandRule(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // The optional form matched: retry the rest of the original list, after its head,
                // with the flag set to TRUE and the frame that already holds m82892.
                case 1:
                    _result = MatchTypedPattern(new Compound((Sexp) Globals.TRUE, ((Compound) state[0]).cdr), (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 0:
                    _result = MatchLambdaThreeParts(new Compound((Sexp) Globals.TRUE, ((Compound) state[0]).cdr), (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }
            return _result;
        }

        /// <summary>
        /// Selects the rule apply runs: 0 one element, 1 two or more, 2 five elements, 3 five
        /// elements with a guard.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base; the globals argument is not stored, so every call receives
        /// globals separately.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args with the matcher for closureid, then runs the body on the first matched
        /// frame. When exp is the object SymbolCatalog.m82258, rules 3 and 1 instead flatmap over
        /// every matched frame through labels 4 and 2. Rules 2 and 0 always use only the first
        /// frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable _result = null;
            Flowable tmpenv = null;
            switch (closureid)
            {
                case 3:
                    tmpenv = MatchFourArguments(args, env, globals);
                    if ((object) tmpenv != (object) KStream.theEmptyStream)
                    {
                        // exp is compared by reference, so only that exact symbol object switches
                        // to the per-frame mode.
                        if ((object) exp != (object) SymbolCatalog.m82258)
                        {
                            _result = BuildResultStream(env.adjoin((Frame) tmpenv.getHead()), globals);
                        }
                        else
                        {
                            // For rule 3, tmpenv here is the guard-filtered result from
                            // ProcessMatchResult, so only frames the guard accepted reach
                            // BuildResultStream.
                            _result = tmpenv.flatmap(new GenericInternalFunction(this, 4, new object[] {globals}));
                        }
                    }
                    break;
                case 2:
                    tmpenv = MatchFiveElements(args, env, globals);
                    if ((object) tmpenv != (object) KStream.theEmptyStream)
                    {
                        _result = BuildSexpRule(env.adjoin((Frame) tmpenv.getHead()), globals);
                    }
                    break;
                case 1:
                    tmpenv = MatchTwoArguments(args, env, globals);
                    if ((object) tmpenv != (object) KStream.theEmptyStream)
                    {
                        if ((object) exp != (object) SymbolCatalog.m82258)
                        {
                            _result = ExpandRule(env.adjoin((Frame) tmpenv.getHead()), globals);
                        }
                        else
                        {
                            _result = tmpenv.flatmap(new GenericInternalFunction(this, 2, new object[] {globals}));
                        }
                    }
                    break;
                case 0:
                    tmpenv = MatchSingleArgument(args, env, globals);
                    if ((object) tmpenv != (object) KStream.theEmptyStream)
                    {
                        _result = ReturnEmptyStream(env.adjoin((Frame) tmpenv.getHead()), globals);
                    }
                    break;
            }

            // Failure handling: normally the empty stream. When exp is m82258, that symbol itself
            // is returned if it is a SymbolAtom, and anything else raises
            // OutOfTheLanguageException.
            if ((object) tmpenv == (object) KStream.theEmptyStream)
            {
                if ((object) exp != (object) SymbolCatalog.m82258)
                {
                    _result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        _result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }

            return _result;
        }

        /// <summary>
        /// The copy keeps closureid, so the same rule runs against the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return (new RuleClosure2(closureid, env, null));
        }
        
    }

}
