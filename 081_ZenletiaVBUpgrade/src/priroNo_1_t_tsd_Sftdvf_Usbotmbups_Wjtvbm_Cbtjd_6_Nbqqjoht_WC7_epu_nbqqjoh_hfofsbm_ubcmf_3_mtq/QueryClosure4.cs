/*
 * Runs one of four rewrite bodies, chosen by closureid, on a single argument value, and returns
 * either a new expression built from functions looked up in the environment or Compound.nil. apply
 * first binds the argument under z1228431 in a fresh frame and adjoins that frame to the closure's
 * environment. The body then matches the head of that value against fixed list shapes and binds
 * their parts (z1228365, m228414, z1228567) in a new frame. The nested shapes are matched through
 * flatmap or interleave with continuation objects that re-enter this class through call(label,
 * ...). Matchers return a frame on success or KStream.theEmptyStream on failure, and the
 * one-element constant lists they build are cached in shared VbPropertyNames.ReservedCompound
 * fields on first use.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


    /// <summary>
    /// Closure atom whose behaviour is fixed by closureid: 3 runs RunFirstStage, 2 RunSecondPhase,
    /// 1 RunThirdPhase and 0 RunFourthPhase. The environment passed to the base constructor is the
    /// env that apply extends.
    /// </summary>
    [Serializable()]
    public class QueryClosure4 : ClosureAtom
    {
        /// <summary>
        /// Argument binder for closureid 3. It succeeds only when args has exactly one element,
        /// e.g. (x) gives a frame with z1228431 = x, while () or (x y) give the empty stream.
        /// </summary>
        public Flowable BindOperand(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // The negated OR reads as "exp is not nil and exp.cdr is nil", which is the
            // exactly-one-element test.
            if (!((Object)(exp) == (Object)(Compound.nil) || !((Object)(exp.cdr) == (Object)(Compound.nil))))
            {
                frame = frame.addBinding(new Binding(SymbolRegistry.z1228431, (Flowable)(exp.car)));
                return frame;
            }
            else
            {
                // The empty stream is what apply checks to switch to its fallback handling of exp.
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point used by apply for closureid 3, once z1228431 is visible in env.
        /// </summary>
        public Flowable RunFirstStage(Environment env, Globals globals)
        {
            return RunFirstStageBody(env, globals);
        }
        /// <summary>
        /// Tries two shapes on the head of the bound argument in order: (z1228417 a b), then
        /// (m228438 (z1228417 a b) c). The first shape that produces frames wins, and Compound.nil
        /// is returned when neither does.
        /// </summary>
        public Flowable RunFirstStageBody(Environment env, Globals globals)
        {
            // getHead takes the first element of the value bound by BindOperand, so that element
            // is what the matchers inspect.
            Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Flowable frames = null;
            // Matching starts from an empty frame, so the adjoined frame holds only the bindings
            // the matcher adds.
            Frame emptyFrame = PairFrame.nil;
            // Shape (z1228417 a b) binds z1228365 = a and m228414 = b through MatchRuleArgs.
            if (!((Object)(frames = MatchRuleHead(head, emptyFrame, env, globals)) == (Object)(KStream.theEmptyStream)))
            {   // there was at least 1 value
                // Only the first frame of the match stream is used, and adjoining it makes
                // z1228365 visible to the lookup below.
                env = env.adjoin((Frame)(object)(frames.getHead()));
                // Builds m228400 applied to a two-element list: z1228401 applied to (a), and
                // m228402 applied to the one-element list (CursorMemberName). The ?? creates that
                // list once and stores it in ReservedCompound19, and RunSecondStage reuses the
                // same field.
                return env.lookupVariable(SymbolRegistry.m228400).apply(
                    env.lookupVariable(SymbolRegistry.z1228401).apply(
                        env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil)
                        , null
                        , globals)
                    .crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(
                        VbPropertyNames.ReservedCompound19 ?? (VbPropertyNames.ReservedCompound19 = new Compound((Sexp)VbPropertyNames.CursorMemberName, Compound.nil))
                        , null
                        , globals)
                    .crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // Shape (m228438 (z1228417 a b) c) also binds z1228567 = c, which RunSecondStage
                // and RunThirdStage read.
                if (!((Object)(frames = MatchAssertionForm(head, emptyFrame, env, globals)) == (Object)(KStream.theEmptyStream)))
                {   // there was at least 1 value
                    env = env.adjoin((Frame)(object)(frames.getHead()));
                    // The adjoined env carries z1228365, m228414 and z1228567 into RunSecondStage.
                    return RunSecondStage(env, globals);
                }
                else
                {
                    // A failed match gives Compound.nil, not the empty stream, so apply's fallback
                    // is not triggered here.
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// Stores the RunThirdStage result under z1229561 before building the outer expression. The
        /// lookup of z1229561 at the end depends on that definition, so the two steps cannot be
        /// swapped.
        /// </summary>
        public Flowable RunSecondStage(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(SymbolRegistry.z1229561, RunThirdStage(env, globals)))).forceAllSolutions();
            // Result is z1228439 applied to two items: the same m228400 expression the first shape
            // builds (with CursorMemberName), and the value stored in z1229561.
            return env.lookupVariable(SymbolRegistry.z1228439).apply(
                env.lookupVariable(SymbolRegistry.m228400).apply(
                    env.lookupVariable(SymbolRegistry.z1228401).apply(
                        env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil),
                        null,
                        globals
                    ).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(
                        VbPropertyNames.ReservedCompound19 ?? (VbPropertyNames.ReservedCompound19 = new Compound((Sexp)VbPropertyNames.CursorMemberName, Compound.nil)),
                        null,
                        globals
                    ).crossCons(Compound.nil)),
                null,
                globals
                ).crossCons(
                env.lookupVariable(SymbolRegistry.z1229561).crossCons(Compound.nil)),
            null,
            globals
            );
        }
        /// <summary>
        /// Matches the head of z1228567 against either the literal ZeroValue or (z1228619
        /// VbDefaultConstant). It maps a match to one expression and any other value to a wrapper
        /// around the original z1228567.
        /// </summary>
        public Flowable RunThirdStage(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(SymbolRegistry.z1228567).getHead();
            Flowable frames = null;
            Frame emptyFrame = PairFrame.nil;
            // Either alternative adds no bindings, so a match only selects the branch.
            if (!((Object)(frames = MatchThirdStagePattern(head, emptyFrame, env, globals)) == (Object)(KStream.theEmptyStream)))
            {   // there was at least 1 value
                // Matched: m228400 applied to the results of m228402 on (CursorsTypeName) and on
                // (IBeamMemberName), both lists cached in ReservedCompound18 and
                // ReservedCompound17.
                env = env.adjoin((Frame)(object)(frames.getHead()));
                return env.lookupVariable(SymbolRegistry.m228400).apply(
                    env.lookupVariable(SymbolRegistry.m228402).apply(
                        VbPropertyNames.ReservedCompound18 ?? (VbPropertyNames.ReservedCompound18 = new Compound((Sexp)VbPropertyNames.CursorsTypeName, Compound.nil))
                    , null
                    , globals)
                    .crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(
                        VbPropertyNames.ReservedCompound17 ?? (VbPropertyNames.ReservedCompound17 = new Compound((Sexp)VbPropertyNames.IBeamMemberName, Compound.nil))
                    , null
                    , globals)
                    .crossCons(Compound.nil)), null, globals);
            }
            else
            {
                frames = PairFrame.nil;
                env = env.adjoin((Frame)(object)(frames.getHead()));
                // Unmatched: z1228501 applied to two items. The first is z1229575 applied to the
                // z1228619 results for (VbRunNamespace) and (MousePointerConstantsName); the
                // second is the unchanged z1228567 value.
                return env.lookupVariable(SymbolRegistry.z1228501).apply(
                   env.lookupVariable(SymbolRegistry.z1229575).apply(
                       env.lookupVariable(SymbolRegistry.z1228619).apply(
                       VbPropertyNames.ReservedCompound16 ?? (VbPropertyNames.ReservedCompound16 = new Compound((Sexp)VbPropertyNames.VbRunNamespace, Compound.nil))
                       , null, globals)
                   .crossCons(env.lookupVariable(SymbolRegistry.z1228619).apply(
                       VbPropertyNames.ReservedCompound15 ?? (VbPropertyNames.ReservedCompound15 = new Compound((Sexp)VbPropertyNames.MousePointerConstantsName, Compound.nil))
                       , null, globals)
                       .crossCons(Compound.nil)), null, globals)
                   .crossCons(env.lookupVariable(SymbolRegistry.z1228567)
                       .crossCons(Compound.nil)), null, globals);
            }
        }
        /// <summary>
        /// Combines two alternatives. The first is tested at once by MatchKeywordSymbol; the second
        /// is wrapped in a GenericPromise and tried through call(3, ...).
        /// </summary>
        public Flowable MatchThirdStagePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The incoming frame is kept so the delayed alternative starts from the same bindings
            // as the first one.
            Frame startFrame = cframe;
            Flowable matches = null;
            matches = MatchKeywordSymbol(exp, cframe, env, globals);
            // Label 3 in call routes to MatchDelayedClause with state {exp, startFrame, env,
            // globals}.
            return (matches.interleave(new GenericPromise(this, 3, new Object[] { exp, startFrame, env, globals })));
        }
        /// <summary>
        /// Reached only through call(3, ...) from the promise built in MatchThirdStagePattern.
        /// </summary>
        public Flowable MatchDelayedClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDelayedClauseArgs(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds when exp is equalp to ZeroValue and returns the frame unchanged, e.g. ZeroValue
        /// gives cframe and any other value gives the empty stream.
        /// </summary>
        public Flowable MatchKeywordSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp((Sexp)VbPropertyNames.ZeroValue)))
            {   // Not a wfe
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Accepts an expression whose functor is z1228619 and passes its argument list to
        /// MatchKeywordTail.
        /// </summary>
        public Flowable MatchDelayedClauseArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // exp is reassigned to the checked expression, so the cast and cdr below act on that
            // result.
            if ((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228619))) != null))
            {   // If its a wfe then create the new frame
                return MatchKeywordTail(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument list must be exactly one element that is equalp to VbDefaultConstant. For
        /// example, (VbDefaultConstant) returns cframe, while () or (VbDefaultConstant x) return
        /// the empty stream.
        /// </summary>
        public Flowable MatchKeywordTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The negated OR means: list non-empty, no second element, and the first element
            // equals VbDefaultConstant.
            if (!((Object)(exp) == (Object)(Compound.nil) || !((Object)(exp.cdr) == (Object)(Compound.nil)) || !exp.car.equalp((Sexp)VbPropertyNames.VbDefaultConstant)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts the outer (m228438 ...) form of the second shape and hands its argument list to
        /// MatchAssertionArgs.
        /// </summary>
        public Flowable MatchAssertionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.m228438))) != null))
            {   // If its a wfe then create the new frame
                return MatchAssertionArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument must match (z1228417 a b). flatmap then feeds each resulting frame to
        /// call(2, ...) with state {rest, env, globals}, which binds the remaining arguments.
        /// </summary>
        public Flowable MatchAssertionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((Object)(exp) == (Object)(Compound.nil)))
            {
                // exp.cdr is captured now, so the continuation sees the arguments after the inner
                // term.
                return (MatchClauseHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 2: the remaining list must be exactly one element c, bound as
        /// z1228567 on the frame from MatchClauseHead. With rest (c d) the whole assertion form
        /// fails.
        /// </summary>
        public Flowable BindTermToFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((Object)(exp) == (Object)(Compound.nil) || !((Object)(exp.cdr) == (Object)(Compound.nil))))
            {
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.z1228567, (Flowable)(exp.car)))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Inner term matcher for the assertion form, requiring functor z1228417.
        /// </summary>
        public Flowable MatchClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228417))) != null))
            {   // If its a wfe then create the new frame
                return MatchClauseArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two arguments. (a b) binds z1228365 = a and m228414 = b, while (a) or
        /// (a b c) give the empty stream.
        /// </summary>
        public Flowable MatchClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)(exp.car)))));
                // Steps to the second element so exp.car below is b.
                exp = ((Compound)(exp.cdr));
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)(exp.car)))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same test as MatchClauseHead, applied to the top-level head in RunFirstStageBody.
        /// </summary>
        public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228417))) != null))
            {   // If its a wfe then create the new frame
                return MatchRuleArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds z1228365 and m228414 for a two-argument list and fails for any other length.
        /// </summary>
        public Flowable MatchRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)(exp.car)))));
                exp = ((Compound)(exp.cdr));
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)(exp.car)))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument binder for closureid 2, with the same one-element rule as BindOperand.
        /// </summary>
        public Flowable BindOperandList(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((Object)(exp) == (Object)(Compound.nil) || !((Object)(exp.cdr) == (Object)(Compound.nil))))
            {
                frame = frame.addBinding(new Binding(SymbolRegistry.z1228431, (Flowable)(exp.car)));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point used by apply for closureid 2.
        /// </summary>
        public Flowable RunSecondPhase(Environment env, Globals globals)
        {
            return RunSecondPhaseBody(env, globals);
        }
        /// <summary>
        /// Same two shapes as RunFirstStageBody, but keyed on MaxLengthMemberName. The
        /// assertion-form result is built inline rather than through a separate stage.
        /// </summary>
        public Flowable RunSecondPhaseBody(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Flowable frames = null;
            Frame emptyFrame = PairFrame.nil;
            // Shape (z1228417 a b) binds z1228365 = a and m228414 = b.
            if (!((Object)(frames = MatchPhaseHead(head, emptyFrame, env, globals)) == (Object)(KStream.theEmptyStream)))
            {   // there was at least 1 value
                env = env.adjoin((Frame)(object)(frames.getHead()));
                // m228400 applied to z1228401 of (a) and m228402 of (MaxLengthMemberName), with
                // the list cached in ReservedCompound20.
                return env.lookupVariable(SymbolRegistry.m228400).apply(
                    env.lookupVariable(SymbolRegistry.z1228401).apply(
                        env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil)
                        , null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(
                        VbPropertyNames.ReservedCompound20 ?? (VbPropertyNames.ReservedCompound20 = new Compound((Sexp)VbPropertyNames.MaxLengthMemberName, Compound.nil))
                        , null, globals).crossCons(Compound.nil))
                    , null, globals);
            }
            else
            {
                // Shape (m228438 (z1228417 a b) c) additionally binds z1228567 = c.
                if (!((Object)(frames = MatchPhaseRule(head, emptyFrame, env, globals)) == (Object)(KStream.theEmptyStream)))
                {   // there was at least 1 value
                    env = env.adjoin((Frame)(object)(frames.getHead()));
                    // z1228439 applied to two items: the m228400 expression above, and z1228501
                    // applied to (the result of m229128 with no arguments, c).
                    return env.lookupVariable(SymbolRegistry.z1228439).apply(
                        env.lookupVariable(SymbolRegistry.m228400).apply(
                            env.lookupVariable(SymbolRegistry.z1228401).apply(
                            env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil)
                            , null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(
                            VbPropertyNames.ReservedCompound20 ?? (VbPropertyNames.ReservedCompound20 = new Compound((Sexp)VbPropertyNames.MaxLengthMemberName, Compound.nil))
                            , null, globals).crossCons(Compound.nil))
                            , null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(
                            env.lookupVariable(SymbolRegistry.m229128).apply(
                            Compound.nil, null, globals).crossCons(
                            env.lookupVariable(SymbolRegistry.z1228567).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))
                        , null, globals);
                }
                else
                {
                    // Neither shape matched, so the result is nil.
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// Outer (m228438 ...) matcher for RunSecondPhaseBody.
        /// </summary>
        public Flowable MatchPhaseRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.m228438))) != null))
            {   // If its a wfe then create the new frame
                return MatchPhaseRuleArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the inner term, then continues through call(1, ...) with the remaining arguments
        /// for each frame produced.
        /// </summary>
        public Flowable MatchPhaseRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((Object)(exp) == (Object)(Compound.nil)))
            {
                return (MatchPhaseTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 1: binds z1228567 when exactly one argument remains after the
        /// inner term.
        /// </summary>
        public Flowable BindPhaseTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((Object)(exp) == (Object)(Compound.nil) || !((Object)(exp.cdr) == (Object)(Compound.nil))))
            {
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.z1228567, (Flowable)(exp.car)))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Inner term matcher requiring functor z1228417.
        /// </summary>
        public Flowable MatchPhaseTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228417))) != null))
            {   // If its a wfe then create the new frame
                return MatchPhaseTermArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Two-argument binder, same rules as MatchClauseArgs.
        /// </summary>
        public Flowable MatchPhaseTermArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)(exp.car)))));
                exp = ((Compound)(exp.cdr));
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)(exp.car)))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First-shape matcher for RunSecondPhaseBody.
        /// </summary>
        public Flowable MatchPhaseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228417))) != null))
            {   // If its a wfe then create the new frame
                return BindPhaseArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds z1228365 and m228414 when the list has exactly two elements.
        /// </summary>
        public Flowable BindPhaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)(exp.car)))));
                exp = ((Compound)(exp.cdr));
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)(exp.car)))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument binder for closureid 1, with the same one-element rule.
        /// </summary>
        public Flowable BindPhaseList(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((Object)(exp) == (Object)(Compound.nil) || !((Object)(exp.cdr) == (Object)(Compound.nil))))
            {
                frame = frame.addBinding(new Binding(SymbolRegistry.z1228431, (Flowable)(exp.car)));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point used by apply for closureid 1.
        /// </summary>
        public Flowable RunThirdPhase(Environment env, Globals globals)
        {
            return RunThirdPhaseBody(env, globals);
        }
        /// <summary>
        /// Same two shapes as RunSecondPhaseBody, keyed on TextAlignMemberName, with
        /// AlignmentConstantsName used in the assertion-form result.
        /// </summary>
        public Flowable RunThirdPhaseBody(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Flowable frames = null;
            Frame emptyFrame = PairFrame.nil;
            if (!((Object)(frames = MatchThirdPhaseClause(head, emptyFrame, env, globals)) == (Object)(KStream.theEmptyStream)))
            {   // there was at least 1 value
                env = env.adjoin((Frame)(object)(frames.getHead()));
                // m228400 applied to z1228401 of (a) and m228402 of (TextAlignMemberName), with
                // the list cached in ReservedCompound23.
                return env.lookupVariable(SymbolRegistry.m228400).apply(
                    env.lookupVariable(SymbolRegistry.z1228401).apply(
                        env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil)
                        , null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(
                        VbPropertyNames.ReservedCompound23 ?? (VbPropertyNames.ReservedCompound23 = new Compound((Sexp)VbPropertyNames.TextAlignMemberName, Compound.nil))
                        , null, globals).crossCons(Compound.nil))
                    , null, globals);
            }
            else
            {
                if (!((Object)(frames = MatchThirdPhaseRule(head, emptyFrame, env, globals)) == (Object)(KStream.theEmptyStream)))
                {   // there was at least 1 value
                    env = env.adjoin((Frame)(object)(frames.getHead()));
                    // z1228439 applied to the expression above and to z1228501 of (m228572 applied
                    // to (AlignmentConstantsName), c). The constant list is cached in
                    // ReservedCompound22.
                    return env.lookupVariable(SymbolRegistry.z1228439).apply(
                        env.lookupVariable(SymbolRegistry.m228400).apply(
                            env.lookupVariable(SymbolRegistry.z1228401).apply(
                            env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil)
                            , null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(
                            VbPropertyNames.ReservedCompound23 ?? (VbPropertyNames.ReservedCompound23 = new Compound((Sexp)VbPropertyNames.TextAlignMemberName, Compound.nil))
                            , null, globals).crossCons(Compound.nil))
                            , null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(
                            env.lookupVariable(SymbolRegistry.m228572).apply(
                            VbPropertyNames.ReservedCompound22 ?? (VbPropertyNames.ReservedCompound22 = new Compound((Sexp)VbPropertyNames.AlignmentConstantsName, Compound.nil))
                            , null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))
                        , null, globals);
                }
                else
                {
                    // Neither shape matched, so the result is nil.
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// Outer (m228438 ...) matcher for RunThirdPhaseBody.
        /// </summary>
        public Flowable MatchThirdPhaseRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.m228438))) != null))
            {   // If its a wfe then create the new frame
                return MatchThirdPhaseRuleArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the inner term, then continues through call(0, ...) with the remaining
        /// arguments.
        /// </summary>
        public Flowable MatchThirdPhaseRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((Object)(exp) == (Object)(Compound.nil)))
            {
                return (MatchThirdPhaseTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 0: binds z1228567 when exactly one argument remains.
        /// </summary>
        public Flowable BindThirdPhaseTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((Object)(exp) == (Object)(Compound.nil) || !((Object)(exp.cdr) == (Object)(Compound.nil))))
            {
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.z1228567, (Flowable)(exp.car)))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Inner term matcher requiring functor z1228417.
        /// </summary>
        public Flowable MatchThirdPhaseTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228417))) != null))
            {   // If its a wfe then create the new frame
                return MatchThirdPhaseTermArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Two-argument binder, same rules as MatchClauseArgs.
        /// </summary>
        public Flowable MatchThirdPhaseTermArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)(exp.car)))));
                exp = ((Compound)(exp.cdr));
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)(exp.car)))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First-shape matcher for RunThirdPhaseBody.
        /// </summary>
        public Flowable MatchThirdPhaseClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228417))) != null))
            {   // If its a wfe then create the new frame
                return MatchThirdPhaseClauseArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds z1228365 and m228414 for a two-element list.
        /// </summary>
        public Flowable MatchThirdPhaseClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)(exp.car)))));
                exp = ((Compound)(exp.cdr));
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.m228414, (Flowable)(exp.car)))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument binder for closureid 0, with the same one-element rule.
        /// </summary>
        public Flowable BindFinalOperand(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((Object)(exp) == (Object)(Compound.nil) || !((Object)(exp.cdr) == (Object)(Compound.nil))))
            {
                frame = frame.addBinding(new Binding(SymbolRegistry.z1228431, (Flowable)(exp.car)));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point used by apply for closureid 0.
        /// </summary>
        public Flowable RunFourthPhase(Environment env, Globals globals)
        {
            return RunFourthPhaseBody(env, globals);
        }
        /// <summary>
        /// Checks only the (z1228417 a b) shape. There is no assertion-form branch, so any other
        /// head gives nil.
        /// </summary>
        public Flowable RunFourthPhaseBody(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Flowable frames = null;
            Frame emptyFrame = PairFrame.nil;
            if (!((Object)(frames = MatchFourthPhaseRule(head, emptyFrame, env, globals)) == (Object)(KStream.theEmptyStream)))
            {   // there was at least 1 value
                env = env.adjoin((Frame)(object)(frames.getHead()));
                // m228476 applied to a one-element list holding m228400 of z1228401 of (a) and
                // m228402 of (HandleToInt32Path), with the list cached in ReservedCompound26.
                return env.lookupVariable(SymbolRegistry.m228476).apply(
                env.lookupVariable(SymbolRegistry.m228400).apply(
                env.lookupVariable(SymbolRegistry.z1228401).apply(
                env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil)
                , null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(
                VbPropertyNames.ReservedCompound26 ?? (VbPropertyNames.ReservedCompound26 = new Compound((Sexp)VbPropertyNames.HandleToInt32Path, Compound.nil))
                , null, globals).crossCons(Compound.nil))
                , null, globals).crossCons(Compound.nil)
                , null, globals);
            }
            else
            {
                return Compound.nil;
            }
        }
        /// <summary>
        /// Head matcher for RunFourthPhaseBody, requiring functor z1228417.
        /// </summary>
        public Flowable MatchFourthPhaseRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.z1228417))) != null))
            {   // If its a wfe then create the new frame
                return MatchFourthPhaseArgs(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Two elements are required but only the first is bound. For example, (a b) gives z1228365
        /// = a and b is not bound.
        /// </summary>
        public Flowable MatchFourthPhaseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = ((Frame)(cframe.addBinding(new Binding(SymbolRegistry.z1228365, (Flowable)(exp.car)))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation dispatcher for the stream objects built in this class. Label 3 comes from
        /// MatchThirdStagePattern's promise and ignores arg. Labels 2, 1 and 0 come from the
        /// flatmap calls and receive the upstream frame as arg. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 3:
                    result = MatchDelayedClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 2:
                    result = BindTermToFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = BindPhaseTerm((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    result = BindThirdPhaseTerm((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects which body apply runs; it is kept by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only env reaches the base class.
        /// </summary>
        public QueryClosure4(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Binds args for the body chosen by closureid and runs it in the extended env. When
        /// binding fails, the result comes from exp instead. A closureid outside 0 to 3 leaves
        /// frames and result null, so null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;
            switch (closureid)
            {
                case 3:
                    // Only the first binding frame is adjoined, and the body reads z1228431 from
                    // it.
                    frames = BindOperand(args, env, globals);
                    if (!((Object)(frames) == (Object)(KStream.theEmptyStream)))
                    {
                        result = RunFirstStage(env.adjoin((Frame)(object)(frames.getHead())), globals);
                    }
                    break;
                case 2:
                    frames = BindOperandList(args, env, globals);
                    if (!((Object)(frames) == (Object)(KStream.theEmptyStream)))
                    {
                        result = RunSecondPhase(env.adjoin((Frame)(object)(frames.getHead())), globals);
                    }
                    break;
                case 1:
                    frames = BindPhaseList(args, env, globals);
                    if (!((Object)(frames) == (Object)(KStream.theEmptyStream)))
                    {
                        result = RunThirdPhase(env.adjoin((Frame)(object)(frames.getHead())), globals);
                    }
                    break;
                case 0:
                    frames = BindFinalOperand(args, env, globals);
                    if (!((Object)(frames) == (Object)(KStream.theEmptyStream)))
                    {
                        result = RunFourthPhase(env.adjoin((Frame)(object)(frames.getHead())), globals);
                    }
                    break;
            }
            // Reached when args did not have exactly one element.
            if ((Object)(frames) == (Object)(KStream.theEmptyStream))
            {
                // exp equal to z1228387 yields the empty stream, any other SymbolAtom is returned
                // itself, and any other value raises OutOfTheLanguageException.
                if ((Object)(exp) == (Object)(SymbolRegistry.z1228387))
                {
                    result = KStream.theEmptyStream;
                }
                else if ((Object)(exp) is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Rebinds the same closure kind to a new environment. The null globals has no effect
        /// because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure4(closureid, env, null);
        }
    }
}
