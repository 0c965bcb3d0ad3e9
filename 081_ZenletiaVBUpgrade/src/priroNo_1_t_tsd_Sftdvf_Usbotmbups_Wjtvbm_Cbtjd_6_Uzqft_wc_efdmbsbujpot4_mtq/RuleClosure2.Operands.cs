/*
 * Implements the matching and rewriting steps of one rule over s-expressions, with success and
 * failure carried as streams of binding frames. A matched list returns its extended frame, and
 * theEmptyStream means no match. One chain matches an ArgMarker form: a run of leading
 * (OptionalType) elements, a segment bound to Mod, and a final pair bound to TypeKeyword and Id.
 * RunQueryBody applies the clause copy of that chain to the EachParam variable, and
 * CollectAllSolutions then builds output from the bindings. EvaluateNot separately matches a
 * PmeSignatureType result against a five-slot pattern and tests the resulting name.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq {
    public partial class RuleClosure2
        : ClosureAtom
    {
        /// <summary>
        /// Succeeds only on a list of exactly three elements, binding them in order to IsByref,
        /// TypeKeyword and NameKeyword. The extended frame is returned as the single solution; any
        /// other length fails.
        /// </summary>
        public Flowable BindThreeOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                // Each addBinding result is assigned back to cframe, so the three bindings build
                // up in one frame.
                cframe = cframe.addBinding(new Binding(MigrationSymbols.IsByref, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.NameKeyword, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            // Failure is signalled by the shared theEmptyStream instance, which callers test by
            // reference.
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Proceeds only when wfeFunctorCheckExpression accepts exp with ArgMarker as its functor.
        /// The argument list after the functor is then matched.
        /// </summary>
        public Flowable EvaluateCheckedOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ArgMarker)) != null)
            {
                return EvaluateOperandList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConjoinOperandsLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the list while each element matches EvaluateOperand. A singleton result simply
        /// replaces the working frame. At the first element that fails, matching switches to
        /// segment mode from that element on.
        /// </summary>
        public Flowable ConjoinOperandsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame frame = cframe;
            while (exp != Compound.nil)
            {
                if ((result = EvaluateOperand(exp.car, frame, env, globals)) == KStream.theEmptyStream)
                {
                    // The entry frame cframe is passed here rather than frame. That loses nothing,
                    // because FinishIfEmpty returns its frame unchanged, so consumed elements add
                    // no bindings.
                    return EvaluateSegmentedOperands(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (result.isSingletonStream())
                {
                    frame = (Frame)result.getHead();
                }
                else
                {
                    // A result holding more than one frame cannot be threaded through the loop.
                    // The rest of the list, the segment start and the environment are handed to
                    // internal function 11, which is flatmapped over every frame.
                    return result.flatmap(new GenericInternalFunction(this, 11, new object[] { exp, iseg, env, globals }));
                }
            }
            // Reached when every element was consumed. With exp now nil, the segment step fails,
            // because BindTwoOperands needs two elements.
            return EvaluateSegmentedOperands(exp, cframe, env, globals);
        }

        public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateFormBody(exp, cframe, env, globals);
        }

        public Flowable EvaluateSegmentedOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Treats the elements from iseg up to exp as a growing segment bound to Mod and tries to
        /// match the remainder as a final pair. For example, with [Public, Integer, x], the empty
        /// prefix leaves three elements and fails. One step later Mod holds [Public], and
        /// TypeKeyword=Integer, Id=x.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // Mod is bound once, before the loop. setEnd later changes this same SegmentAtom, so
            // the binding always shows the current prefix.
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Mod, (Flowable)segment));
            while (exp != Compound.nil)
            {
                if ((result = BindTwoOperands(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // On success, promise 10 is interleaved with the result and carries
                    // startFrame, the frame without the Mod binding.
                    return result.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return BindTwoOperands(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only on exactly two remaining elements, binding TypeKeyword and then Id.
        /// </summary>
        public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Id, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// An operand matches only an OptionalType form with no arguments. FinishIfEmpty rejects
        /// any trailing elements.
        /// </summary>
        public Flowable EvaluateFormBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.OptionalType)) != null)
            {
                return FinishIfEmpty(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable FinishIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds a fresh frame binding EachParam when exp holds exactly one element. Empty or
        /// longer lists fail.
        /// </summary>
        public Flowable MakeSingleFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(MigrationSymbols.EachParam, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable RunQuery(Environment env, Globals globals)
        {
            return RunQueryBody(env, globals);
        }

        /// <summary>
        /// Matches the EachParam value against the ArgMarker clause pattern, starting from an empty
        /// frame. On a match, its bindings are adjoined to the environment before output is built.
        /// </summary>
        public Flowable RunQueryBody(Environment env, Globals globals)
        {
            Sexp param = env.lookupVariable(MigrationSymbols.EachParam).getHead();
            Flowable match = null;
            if ((match = EvaluateCheckedClauses(param, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return CollectAllSolutions(env, globals);
            }
            // When there is no match, a frame taken from PairFrame.nil is adjoined so the
            // environment has the same shape as on success. Segment is then applied to an empty
            // argument list.
            match = PairFrame.nil;
            env = env.adjoin((Frame)match.getHead());
            return env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, (Flowable)null, globals);
        }

        /// <summary>
        /// Picks the identifier to emit and builds the result. If IsKeywordInConflictInContext
        /// returns FALSE for Id, Id is kept; otherwise RsGetRenamedIdentifier supplies a
        /// replacement.
        /// </summary>
        public Flowable CollectAllSolutions(Environment env, Globals globals)
        {
            object newId;
            // The check compares the head with Globals.FALSE by object identity, so only that
            // exact instance counts as false.
            if ((object)env.lookupVariable(MigrationSymbols.IsKeywordInConflictInContext).apply(env.lookupVariable(MigrationSymbols.Id).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == (object)Globals.FALSE)
            {
                newId = env.lookupVariable(MigrationSymbols.Id);
            }
            else
            {
                newId = env.lookupVariable(MigrationSymbols.RsGetRenamedIdentifier).apply(env.lookupVariable(MigrationSymbols.Id).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
            ((Sexp)env.defineVariable(MigrationSymbols.NewId, newId)).forceAllSolutions();
            // Applies DefList to two elements. The first is Segment applied to the PublicModifier
            // result. The second is Segment applied to DefKeyword of (NewId, ToRes(TypeKeyword)).
            return env.lookupVariable(MigrationSymbols.DefList).apply(
                env.lookupVariable(MigrationSymbols.Segment).apply(
                    env.lookupVariable(MigrationSymbols.PublicModifier).apply(Compound.nil, (Flowable)null, globals)
                        .crossCons((Flowable)Compound.nil),
                    (Flowable)null, globals)
                .crossCons(
                    env.lookupVariable(MigrationSymbols.Segment).apply(
                        env.lookupVariable(MigrationSymbols.DefKeyword).apply(
                            env.lookupVariable(MigrationSymbols.NewId).crossCons(
                                env.lookupVariable(MigrationSymbols.ToRes).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons((Flowable)Compound.nil), (Flowable)null, globals)
                                    .crossCons((Flowable)Compound.nil)),
                            (Flowable)null, globals)
                        .crossCons((Flowable)Compound.nil),
                        (Flowable)null, globals)
                    .crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Clause matching repeats the operand chain step for step, with its own continuations 9
        /// and 8. A change to one pattern likely needs the same change in the other.
        /// </summary>
        public Flowable EvaluateCheckedClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ArgMarker)) != null)
            {
                return EvaluateClauseList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable EvaluateClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConjoinClauseLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same loop as ConjoinOperandsLoop: single results thread the frame, and several results
        /// go to internal function 9.
        /// </summary>
        public Flowable ConjoinClauseLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame frame = cframe;
            while (exp != Compound.nil)
            {
                if ((result = EvaluateClause(exp.car, frame, env, globals)) == KStream.theEmptyStream)
                {
                    return EvaluateSegmentedClauses(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (result.isSingletonStream())
                {
                    frame = (Frame)result.getHead();
                }
                else
                {
                    return result.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, iseg, env, globals }));
                }
            }
            return EvaluateSegmentedClauses(exp, cframe, env, globals);
        }

        public Flowable EvaluateClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateClauseForm(exp, cframe, env, globals);
        }

        public Flowable EvaluateSegmentedClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveClauseSegments(exp, exp, cframe, env, globals);
        }

        public Flowable InterleaveClauseSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable result = null;
            // Same mutable-segment scheme as InterleaveSegments. Alternatives are resumed through
            // promise 8 from startFrame.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Mod, (Flowable)segment));
            while (exp != Compound.nil)
            {
                if ((result = BindClausePair(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return BindClausePair(exp, cframe, env, globals);
        }

        /// <summary>
        /// Exactly two elements bind TypeKeyword and Id; any other length fails.
        /// </summary>
        public Flowable BindClausePair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Id, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateClauseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.OptionalType)) != null)
            {
                return FinishClauses(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable FinishClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns TRUE only when the signature matches and the prefixed member name is not a
        /// shadowable property. It returns FALSE when the match fails.
        /// </summary>
        public Flowable EvaluateNot(Environment env, Globals globals)
        {
            // Calls PmeSignatureType with the five-element list (EventName, nil, NameKeyword, nil,
            // Segment()) and keeps the head of its result.
            Sexp signature = env.lookupVariable(MigrationSymbols.PmeSignatureType).apply(((Sexp)AtomTable.EventName).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals).getHead();
            Flowable match = null;
            if ((match = EvaluateNotOperand(signature, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // The test is inverted: any non-FALSE answer from IsShadowableProp on
                // UserControlPrefix joined with PmeName yields FALSE.
                if ((object)env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Sexp)AtomTable.UserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != (object)Globals.FALSE)
                {
                    return Globals.FALSE;
                }
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable EvaluateNotOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.PmeSignatureType)) != null)
            {
                return BindFiveOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds on exactly five elements, binding in order PmeClass, AccessType, PmeName,
        /// ReturnType and ArgTypes. PmeName is what EvaluateNot reads afterwards.
        /// </summary>
        public Flowable BindFiveOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 5)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeClass, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.AccessType, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeName, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.ReturnType, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgTypes, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

    }

}
