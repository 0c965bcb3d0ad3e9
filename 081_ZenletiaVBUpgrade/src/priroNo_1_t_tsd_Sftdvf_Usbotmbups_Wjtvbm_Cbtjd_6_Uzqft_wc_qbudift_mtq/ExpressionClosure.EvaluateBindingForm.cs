/*
 * Recognises small syntax-tree shapes that access members on a sheet object and, for the
 * chart-objects shape, rewrites them into a new tree. Each matcher method tests one node with
 * WfeHelper.wfeFunctorCheckExpression, steps into the node's tail, extends a Frame with the parts
 * it captures, and passes that frame to the next matcher. Any mismatch returns
 * KStream.theEmptyStream, while a full match returns the extended frame itself as the result.
 * ExecuteWithFrames reads the tree bound to Symbols.Expression and tries the call shape, then the
 * bare member shape. It adjoins the matched frame to the environment and builds the replacement
 * from functions looked up there.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{
    public partial class ExpressionClosure : ClosureAtom
    {
        /// <summary>
        /// Matches a DotRef node whose tail is one captured value followed by an IdRef node holding
        /// only RangeName. It returns the frame with Symbols.Worksheet bound, or the empty stream.
        /// </summary>
        public Flowable EvaluateBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotRef)) != null)
            {
                return BindAndEvaluateBody(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Takes the DotRef tail: the first element is captured, and exactly one element must
        /// follow it. For example (w (IdRef RangeName)) passes on to EvaluateSecondForm, while (w)
        /// or (w x y) yields the empty stream.
        /// </summary>
        public Flowable BindAndEvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The captured element is cast to Flowable, so the value placed at this position
                // must be one.
                cframe = cframe.addBinding(new Binding(Symbols.Worksheet,((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The test fails when the rest is empty or has a second element, leaving only the
            // single-element case.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return EvaluateSecondForm(exp.car,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks that the value after the captured Worksheet is an IdRef node and hands its tail
        /// to ValidateSingleArgumentTail.
        /// </summary>
        public Flowable EvaluateSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null)
            {
                return ValidateSingleArgumentTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ValidateSingleArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the IdRef tail has exactly one element that equals RangeName by
            // equalp; the frame built so far becomes the match result.
            if (!(((exp == Compound.nil || exp.cdr != Compound.nil) || !exp.car.equalp(OfficeSymbolTable.RangeName))))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Wraps a one-element argument list into a fresh frame that binds Symbols.Expression to
        /// that element, which is the binding ExecuteWithFrames later reads. An empty list, or one
        /// with two or more elements, gives the empty stream.
        /// </summary>
        public Flowable BuildSingleBindingFrame(Compound exp, Environment env, Globals globals)
        {
            Frame rback = PairFrame.nil;
            if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
            {
                rback = rback.addBinding(new Binding(Symbols.Expression,((Flowable)exp.car)));
                return rback;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point that just runs ExecuteWithFrames with the same environment and globals.
        /// </summary>
        public Flowable ExecuteFrameSequence(Environment env, Globals globals)
        {
            return ExecuteWithFrames(env, globals);
        }

        public Flowable ExecuteWithFrames(Environment env, Globals globals)
        {
            // getHead takes the first element of the value bound to Expression as the tree to
            // match.
            Sexp pattern = env.lookupVariable(Symbols.Expression).getHead();
            Flowable sresult = null;
            // Matching starts from an empty PairFrame, so only bindings captured by this pattern
            // reach the environment.
            Frame cframe = PairFrame.nil;
            // The call shape (CallRef ...) is tried first, then the bare DotRef shape; the first
            // one that does not give the empty stream is used.
            if ((sresult = EvaluateHeadForm(pattern,cframe,env,globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the result is used. It is cast to PairFrame and adjoined
                // so the captured Symbols.Sheet value can be looked up below.
                env = env.adjoin(((PairFrame)sresult.getHead()));
                // Builds Cast(Funcall(Dot(ArrowRes(Sheet), Id(ChartObjectsName)),
                // Id(TypeMissingName)), Constructor(InteropExcelChartObjectsName)). Each function
                // is looked up in the environment and applied to an argument list made with
                // crossCons, with the innermost calls evaluated first. The one-element compounds
                // are created on first use and stored in the OfficeSymbolTable cache fields, so
                // both branches reuse them afterward.
                return env.lookupVariable(Symbols.Cast).apply(
                    env.lookupVariable(Symbols.Funcall).apply(
                        env.lookupVariable(Symbols.Dot).apply(
                            env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Sheet).crossCons(Compound.nil), null, globals)
                                .crossCons(env.lookupVariable(Symbols.Id).apply(OfficeSymbolTable.CompoundCache23 ?? (OfficeSymbolTable.CompoundCache23 = new Compound(OfficeSymbolTable.ChartObjectsName, Compound.nil)), null, globals).crossCons(Compound.nil)),
                            null, globals)
                            .crossCons(env.lookupVariable(Symbols.Id).apply(OfficeSymbolTable.CompoundCache25 ?? (OfficeSymbolTable.CompoundCache25 = new Compound(OfficeSymbolTable.TypeMissingName, Compound.nil)), null, globals).crossCons(Compound.nil)),
                        null, globals)
                        .crossCons(env.lookupVariable(Symbols.Constructor).apply(OfficeSymbolTable.CompoundCache22 ?? (OfficeSymbolTable.CompoundCache22 = new Compound(OfficeSymbolTable.InteropExcelChartObjectsName, Compound.nil)), null, globals).crossCons(Compound.nil)),
                    null, globals);
            }
            else if ((sresult = EvaluateThirdForm(pattern,cframe,env,globals)) != KStream.theEmptyStream)
            {
                // Same replacement as the call branch, so the bare member access produces an
                // identical tree.
                env = env.adjoin(((PairFrame)sresult.getHead()));
                return env.lookupVariable(Symbols.Cast).apply(
                    env.lookupVariable(Symbols.Funcall).apply(
                        env.lookupVariable(Symbols.Dot).apply(
                            env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Sheet).crossCons(Compound.nil), null, globals)
                                .crossCons(env.lookupVariable(Symbols.Id).apply(OfficeSymbolTable.CompoundCache23 ?? (OfficeSymbolTable.CompoundCache23 = new Compound(OfficeSymbolTable.ChartObjectsName, Compound.nil)), null, globals).crossCons(Compound.nil)),
                            null, globals)
                            .crossCons(env.lookupVariable(Symbols.Id).apply(OfficeSymbolTable.CompoundCache25 ?? (OfficeSymbolTable.CompoundCache25 = new Compound(OfficeSymbolTable.TypeMissingName, Compound.nil)), null, globals).crossCons(Compound.nil)),
                        null, globals)
                        .crossCons(env.lookupVariable(Symbols.Constructor).apply(OfficeSymbolTable.CompoundCache22 ?? (OfficeSymbolTable.CompoundCache22 = new Compound(OfficeSymbolTable.InteropExcelChartObjectsName, Compound.nil)), null, globals).crossCons(Compound.nil)),
                    null, globals);
            }
            // When neither shape matches, Compound.nil is returned rather than the empty stream.
            return Compound.nil;
        }

        /// <summary>
        /// Matches the bare form (DotRef s (IdRef ChartObjectsName)), binding Symbols.Sheet to s.
        /// </summary>
        public Flowable EvaluateThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotRef)) != null)
            {
                return BindThirdFormAndContinue(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Symbols.Sheet to the first tail element and requires exactly one element after it,
        /// which goes to EvaluateFourthForm.
        /// </summary>
        public Flowable BindThirdFormAndContinue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Sheet,((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return EvaluateFourthForm(exp.car,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks that the element after the captured sheet is an IdRef node and passes its tail
        /// on.
        /// </summary>
        public Flowable EvaluateFourthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null)
            {
                return ValidateFourthFormTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ValidateFourthFormTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only a one-element IdRef tail equal to ChartObjectsName.
            if (!(((exp == Compound.nil || exp.cdr != Compound.nil) || !exp.car.equalp(OfficeSymbolTable.ChartObjectsName))))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches (CallRef arg rest...): the first argument must be the DotRef chart-objects
        /// access, and the rest is handled through a continuation.
        /// </summary>
        public Flowable EvaluateHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallRef)) != null)
            {
                return FlatmapArgumentsWithContinuation(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable FlatmapArgumentsWithContinuation(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty CallRef tail gives the empty stream.
            if (!(exp == Compound.nil))
            {
                // The first argument is matched, then flatmap applies a GenericInternalFunction
                // carrying index 22, the remaining arguments, env and globals to each resulting
                // frame.
                return EvaluateFirstArgument(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Uses the same flatmap pattern as above, but the head element must be a ParamListRef form
        /// and the continuation carries index 21.
        /// </summary>
        public Flowable FlatmapSecondArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return EvaluateTailForm((Sexp)exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MakeSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBinding4(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Symbols.TAtom to a SegmentAtom built from the whole list and Compound.nil, added
        /// onto the given frame.
        /// </summary>
        public Flowable AddSegmentBinding4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.TAtom, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Accepts a ParamListRef node only when it has no tail, that is an empty parameter list;
        /// the frame passes through unchanged.
        /// </summary>
        public Flowable EvaluateTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListRef)) != null)
            {
                return ReturnFrameIfTailEmpty(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ReturnFrameIfTailEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first CallRef argument: DotRef with a captured sheet value, then IdRef
        /// ChartObjectsName, the same shape EvaluateThirdForm checks.
        /// </summary>
        public Flowable EvaluateFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotRef)) != null)
            {
                return BindSecondArgumentAndEvaluate(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Symbols.Sheet to the first tail element; exactly one more element must follow for
        /// EvaluateTrailingForm.
        /// </summary>
        public Flowable BindSecondArgumentAndEvaluate(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Sheet,((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return EvaluateTrailingForm(exp.car,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires the element after the sheet to be an IdRef node before checking its tail.
        /// </summary>
        public Flowable EvaluateTrailingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null)
            {
                return ReturnFrameIfTrailingValid(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ReturnFrameIfTrailingValid(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds on a single-element IdRef tail equal to ChartObjectsName, returning the
            // frame with Sheet bound.
            if (!(((exp == Compound.nil || exp.cdr != Compound.nil) || !exp.car.equalp(OfficeSymbolTable.ChartObjectsName))))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds the same Expression frame as BuildSingleBindingFrame: a one-element list gives a
        /// fresh PairFrame with Symbols.Expression bound, and anything else gives the empty stream.
        /// </summary>
        public Flowable BuildSingleBindingEnvironment(Compound exp, Environment env, Globals globals)
        {
            Frame rback = PairFrame.nil;
            if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
            {
                rback = rback.addBinding(new Binding(Symbols.Expression,((Flowable)exp.car)));
                return rback;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Delegates to Evaluate3 with the same environment and globals.
        /// </summary>
        public Flowable ExecuteFrameSequenceAlt(Environment env, Globals globals)
        {
            return Evaluate3(env, globals);
        }
    }

}
