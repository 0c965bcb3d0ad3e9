/*
 * Provides matchers that accept a call whose functor is ParamListType only when it has exactly
 * four arguments, binding them as StrRef, Start, LenOpt and StrPattern, plus RunProgram, which
 * rebuilds the matched call as a new expression. Every matcher returns a Flowable: a Frame is
 * returned directly for one solution, KStream.theEmptyStream means failure, and several solutions
 * are chained with flatmap over GenericInternalFunction continuations. RunProgram reads the
 * Expression variable, matches it with MatchInterleaved and adjoins the first resulting frame to
 * the environment. It then chooses an output form from two switchable features. When the substring
 * feature is on, ExecuteWithResult first checks LenOpt with the segment matchers and then calls
 * GenerateSubstring.
 */
namespace Zenletia.VBUpgrade.Closures11 {
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

    public partial class BindingForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Skips the first element of exp and matches the second against the ParamListType call
        /// through EvaluateFunctorCall. Each resulting frame goes to a continuation that carries
        /// the elements after it. Example: for (x call rest...), the call is matched and (rest...)
        /// travels in the continuation. An empty list, or a list holding only its first element,
        /// yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Compound.nil)) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            if ((exp != Compound.nil)) {
                Flowable stream = EvaluateFunctorCall(exp.car, cframe, env, globals);
                // flatmap applies the continuation to each frame the call match produces; the
                // continuation carries the still-unmatched tail, env and globals.
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts EvaluateClauses with the whole list acting both as the clauses to walk and as the
        /// iseg value passed on to any continuation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateClauses(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the clause list and threads a frame through ReturnFrame for each element. A
        /// singleton result becomes the frame for the next clause, which keeps the loop flat. A
        /// result with several solutions stops the loop and flatmaps the continuation over them,
        /// passing the remaining clauses and iseg. A failed clause ends in FrameOrEmpty while exp
        /// is not yet nil, which gives the empty stream. A fully consumed list gives cframe, the
        /// frame passed in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable xp = null;
            Frame f = cframe;
            for (; ((exp != Compound.nil)); ) {
                // The assignment inside the test keeps the clause result in xp for the singleton
                // check below.
                if (((xp = ReturnFrame(exp.car, f, env, globals)) != KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if (xp.isSingletonStream()) {
                        f = ((Frame) (xp.getHead()));
                    } else {
                        Flowable stream = xp;
                        return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[] { exp, iseg, env, globals }));
                    }
                } else {
                    // exp still points at the failed clause, so FrameOrEmpty returns the empty
                    // stream here.
                    return FrameOrEmpty(exp, cframe, env, globals);
                }
            }

            // Reached only when every clause passed, so exp is nil and cframe is returned.
            return FrameOrEmpty(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts any clause by handing back the current frame unchanged, so no clause in
        /// EvaluateClauses fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Succeeds with cframe only when the list is exhausted; any leftover element means the
        /// match failed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// When wfeFunctorCheckExpression accepts exp against ParamListType (a non-null result),
        /// that result is cast to Compound and its cdr, the argument list, goes to BindFourParts. A
        /// null result fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null)) {
                return BindFourParts(((Compound) (exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly four arguments and binds them in order, each cast to Flowable. Example:
        /// for args (s, 3, n, p) the frame gains StrRef=s, Start=3, LenOpt=n and StrPattern=p.
        /// Three or five arguments give the empty stream and add no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 4)) {
                // cframe is reassigned from each addBinding call, so every later binding builds on
                // the frame that holds the earlier ones.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.StrRef, ((Flowable) (exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Start, ((Flowable) (exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.LenOpt, ((Flowable) (exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.StrPattern, ((Flowable) (exp.car))));
                exp = exp.cdr;
                // The four cdr steps leave exp at the end of the list; the extended frame is the
                // single solution.
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same ParamListType check as EvaluateFunctorCall, but the arguments are routed to
        /// BindFourValues.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null)) {
                return BindFourValues(((Compound) (exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Performs the same four bindings as BindFourParts, in the same order and under the same
        /// length-four rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 4)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.StrRef, ((Flowable) (exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Start, ((Flowable) (exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.LenOpt, ((Flowable) (exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.StrPattern, ((Flowable) (exp.car))));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds a fresh frame from PairFrame.nil that binds Expression to the only element of
        /// exp. Empty lists and lists with two or more elements fail. Expression is the same name
        /// RunProgram looks up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expression, ((Flowable) (exp.car))));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point that delegates to RunProgram with the same environment and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return RunProgram(env, globals);
        }

        /// <summary>
        /// Reads the head of the Expression variable and matches it with MatchInterleaved, starting
        /// from an empty frame. On success it adjoins the solution frame to env, so the names used
        /// below, such as StrRef, Start and LenOpt, resolve through env. With the substring feature
        /// on it returns ExecuteWithResult. Otherwise, with the helpers feature on, it emits a
        /// ScFunCall to Helpers, and with both features off it falls back to EvaluateGoal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Sexp expression = env.lookupVariable(KeywordSymbols.Expression).getHead();
            Flowable stream = null;
            Frame frame = PairFrame.nil;
            if ((stream = MatchInterleaved(expression, frame, env, globals)) != KStream.theEmptyStream) {
                // Only the first solution of the match is used; any later frames in the stream are
                // ignored.
                env = env.adjoin(((Frame) (stream.getHead())));
                // Both feature queries are compared with Globals.FALSE, so any other result counts
                // as on. The helper call is built as (StringsHelperName MidShortName
                // StrRef-as-String Start-as-Long length). The length is LenOpt forced to Long
                // unless LenOpt equals a Segment of DefaultValueType(). In that case the result of
                // Segment applied to no arguments is appended instead.
                return (MUtils.the_sexecuting(KeywordSymbols.IsFeatureOnQuery, env.lookupVariable(KeywordSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(KeywordSymbols.SwFeatureMidLeftRightSubstring).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
                    ? (MUtils.the_sexecuting(KeywordSymbols.IsFeatureOnQuery, env.lookupVariable(KeywordSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(KeywordSymbols.SwFeatureMidLeftRightHelpers).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
                        ? EvaluateGoal(env, globals)
                        : MUtils.the_sexecuting(KeywordSymbols.ScFunCall, env.lookupVariable(KeywordSymbols.Helpers)).apply(((Sexp) (VisualBasicAliasTable.StringsHelperName)).crossCons(((Sexp) (VisualBasicAliasTable.MidShortName)).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.StrRef).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Start).crossCons(Compound.nil)), null, globals).crossCons((env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.LenOpt).crossCons(env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.DefaultValueType).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(KeywordSymbols.ForceTypes).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.LenOpt).crossCons(Compound.nil)), null, globals) : env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals)).crossAppend(Compound.nil))))), null, globals))
                    : ExecuteWithResult(env, globals));
            } else {
                // A failed match returns Compound.nil rather than the empty stream.
                return Compound.nil;
            }
        }

        /// <summary>
        /// First calls CheckSegmentsOnce, and when it reports TRUE, sets LenOpt to the result of
        /// Segment applied to no arguments. That conditional result is forced with
        /// forceAllSolutions and then discarded, so only the setVariable side effect matters. It
        /// then returns GenerateSubstring applied to FALSE, StrRef forced to String, an offset and
        /// LenOpt forced through ForceTypes to Long. The offset is Start forced to Long, minus
        /// VisualBasicAliasTable.OneValue, passed through SimplifyArithmeticExpression. Example:
        /// with Start bound to 5, the offset argument is the simplified form of Long 5 minus
        /// OneValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteWithResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((CheckSegmentsOnce(env, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(KeywordSymbols.LenOpt, env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
            return env.lookupVariable(KeywordSymbols.GenerateSubstring).apply(((Sexp) (Globals.FALSE)).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.StrRef).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(KeywordSymbols.MinusKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Start).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) (VisualBasicAliasTable.OneValue)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceTypes).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.LenOpt).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Returns Globals.TRUE when the head value of LenOpt passes MatchSegmentValue from an
        /// empty frame, and Globals.FALSE otherwise; the matched frame itself is discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentsOnce(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Sexp expression = env.lookupVariable(KeywordSymbols.LenOpt).getHead();
            Flowable stream = null;
            Frame frame = PairFrame.nil;
            if ((stream = MatchSegmentValue(expression, frame, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            } else {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Only a SegmentAtom can match: its segmentValue list is handed to MatchSegmentList, and
        /// any other Sexp fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                return MatchSegmentList(((Sexp) (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (exp)))).segmentValue(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first item with MatchSegmentItem, then flatmaps a continuation that carries
        /// the tail and the whole list, in the same order as MatchSegmentsLoop's exp and iseg
        /// parameters. An empty segment fails with the empty stream, so an empty LenOpt segment
        /// never makes CheckSegmentsOnce report TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Compound.nil)) {
                Flowable stream = MatchSegmentItem(exp.car, cframe, env, globals);
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, new object[] { exp.cdr, exp, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Uses the same loop shape as EvaluateClauses, except each element must pass
        /// MatchSegmentStep, so every element visited must be a DefaultValueType call with no
        /// arguments. Singleton results carry the loop forward; several results are flatmapped with
        /// the rest of the list and iseg. The final ReturnFrameIfNil gives cframe only when the
        /// list was consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable xp = null;
            Frame f = cframe;
            for (; ((exp != Compound.nil)); ) {
                if (((xp = MatchSegmentStep(exp.car, f, env, globals)) != KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if (xp.isSingletonStream()) {
                        f = ((Frame) (xp.getHead()));
                    } else {
                        Flowable stream = xp;
                        return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[] { exp, iseg, env, globals }));
                    }
                } else {
                    // exp is not nil here, so this returns the empty stream.
                    return ReturnFrameIfNil(exp, cframe, env, globals);
                }
            }

            return ReturnFrameIfNil(exp, cframe, env, globals);
        }

        /// <summary>
        /// Each loop element is matched by MatchSegmentFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// The first segment item is matched by MatchSegmentFunctorAlt, which applies the same rule
        /// as MatchSegmentFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentFunctorAlt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds with cframe only on an exhausted list; a leftover element gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exp when wfeFunctorCheckExpression matches it against DefaultValueType, then
        /// requires an empty argument list through EndOfSegmentsFrame. Example: DefaultValueType()
        /// passes; DefaultValueType(x) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DefaultValueType)) != null)) {
                return EndOfSegmentsFrame(((Compound) (exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty argument list yields cframe; any argument yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfSegmentsFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same DefaultValueType check as MatchSegmentFunctor, finishing through
        /// EndOfSegmentsFrameAlt.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctorAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DefaultValueType)) != null)) {
                return EndOfSegmentsFrameAlt(((Compound) (exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same nil test as EndOfSegmentsFrame: an empty list yields cframe, and anything else
        /// yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfSegmentsFrameAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
    }
}
