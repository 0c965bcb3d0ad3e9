/*
 * Implements four pattern-matching closures, chosen by closureid, that each match an argument list
 * against a fixed shape and then run a short body. Matchers return a Frame of bindings on success
 * or KStream.theEmptyStream on failure. They chain through flatmap and interleave using
 * GenericInternalFunction and GenericPromise objects whose integer labels route back into call.
 * Every label created here therefore needs a case in call with the same state layout. Bodies for
 * closures 3, 2 and 0 resolve a bound name through GetCompleteName and test its GetHash entry in
 * one or two Ci tables, giving TRUE or FALSE; closure 1 yields the value of StarGenerateCsharp.
 * When the match fails, apply returns an empty stream for CallxOperator, echoes a symbol exp back,
 * and throws for anything else.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;

    /// <summary>
    /// Closure whose behaviour depends on closureid; the Evaluate/Match/Bind methods form matchers,
    /// the Reduce/Lookup methods form bodies, and call resumes suspended steps by label.
    /// </summary>
    [SerializableAttribute()]
    public class SpecialFormClosure2 : ClosureAtom
    {
        /// <summary>
        /// Entry matcher for closure 3; matching starts from the empty PairFrame.nil, so every
        /// binding in the result comes from this match alone.
        /// </summary>
        public Flowable EvaluateSoleElement(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Proceeds only for a one-element list such as (e); () and lists of two or more
            // elements yield no frame.
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return ContinueSoleElement(exp.car, frame, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the element as an AmpDot form, then through label 17 binds Dot to the whole
        /// element in each resulting frame, so Dot is added after LeftSide and RightSide.
        /// </summary>
        public Flowable ContinueSoleElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retval = null;
            retval = MatchFunctorHead(exp, cframe, env, globals);
            return retval.flatmap(
                (InternalFunction)new GenericInternalFunction(this, 17, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 17 target; the returned Frame itself serves as the single-result stream for
        /// flatmap.
        /// </summary>
        public Flowable BindSoleElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Dot, exp));
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp is a compound headed by AmpDot; on
        /// success its operands, the cdr, go on to be matched.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
            {
                return EvaluateOperandList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires at least one operand: the head operand is matched first, and for each frame it
        /// yields, label 16 matches the remaining operands. An AmpDot form with no operands fails.
        /// </summary>
        public Flowable EvaluateOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return EvaluateHeadOperand(exp.car, cframe, env, globals).flatmap(
                    (InternalFunction)new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 16 target, given the operands after the head; exactly one must remain, so (AmpDot
        /// h r) can match but (AmpDot h) and (AmpDot h r s) cannot.
        /// </summary>
        public Flowable EvaluateOnlyArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return MatchFunctorHeadAlt(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The remaining operand must itself be an AmpId form; its operand list is passed to
        /// BindFirstArgument.
        /// </summary>
        public Flowable MatchFunctorHeadAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds RightSide to the only operand of the AmpId form, so (AmpId x) binds RightSide to
        /// x; an AmpId form with zero or several operands fails.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.RightSide, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the head operand's shape and then, through label 15, binds LeftSide to the whole
        /// head operand in every frame that check produced.
        /// </summary>
        public Flowable EvaluateHeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retval = null;
            retval = CheckExpressionAndDispatch(exp, cframe, env, globals);
            return retval.flatmap(
                (InternalFunction)new GenericInternalFunction(this, 15, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 15 target; adds LeftSide to a frame already accepted by
        /// CheckExpressionAndDispatch.
        /// </summary>
        public Flowable BindHeadArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSide, exp));
            return cframe;
        }

        /// <summary>
        /// The head operand must pass wfeCheckExpression and is then treated as a Compound whose
        /// elements are matched in order.
        /// </summary>
        public Flowable CheckExpressionAndDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateOperandSequence(((Compound)exp), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first element must be an accepted leading symbol (see InterleaveWithFrame), and for
        /// each frame label 14 walks the remaining elements; an empty compound fails.
        /// </summary>
        public Flowable EvaluateOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return InterleaveWithFrame(exp.car, cframe, env, globals).flatmap(
                    (InternalFunction)new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the tail walk and passes the same list as iseg, which is carried along when the
        /// walk is resumed through label 13.
        /// </summary>
        public Flowable EvaluateAllOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateAllOperandsLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the elements left to right. PassThroughFrame accepts any element without binding,
        /// so any tail length is accepted. A single-result step continues the loop with its head as
        /// the frame. A multi-result stream hands the rest of the list to label 13, so each
        /// alternative resumes the walk. Example: for (a b), both elements pass, exp reaches nil
        /// and the frame is returned.
        /// </summary>
        public Flowable EvaluateAllOperandsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable retval = null;
            Frame frame = cframe;
            while (!(exp == Compound.nil))
            {
                // theEmptyStream is the shared no-match value and is compared by reference.
                if ((retval = PassThroughFrame(exp.car, frame, env, globals)) != KStream.theEmptyStream)
                {
                    // exp is advanced before the label 13 branch so that a resumed walk starts at
                    // the next element, not the one just matched.
                    exp = exp.cdr;
                    if (!retval.isSingletonStream())
                    {
                        return retval.flatmap(
                            (InternalFunction)new GenericInternalFunction(this, 13, new object[] { exp, iseg, env, globals }));
                    }
                    else
                    {
                        // A singleton stream's head is its only frame, so the loop can carry on
                        // without a continuation.
                        frame = (Frame)retval.getHead();
                    }
                }
                else
                {
                    // exp is still non-nil here, so ReturnFrameIfEnd yields the empty stream and
                    // the match fails.
                    return ReturnFrameIfEnd(exp, cframe, env, globals);
                }
            }
            // Loop exit with exp nil; returns the frame the method was called with, cframe.
            return ReturnFrameIfEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Element matcher for the tail walk; it places no constraint on exp and returns the frame
        /// unchanged.
        /// </summary>
        public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds only once the list has been fully consumed.
        /// </summary>
        public Flowable ReturnFrameIfEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Accepts a leading symbol of AmpId, AmpDot or AmpDotWith. The AmpId test runs now. The
        /// label 12 promise lazily adds the AmpDot test, which in turn interleaves label 11 for
        /// AmpDotWith, so frames from any of the three branches reach the caller.
        /// </summary>
        public Flowable InterleaveWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable retval = null;
            retval = ReturnFrameIfMatchesIf(exp, cframe, env, globals);
            return retval.interleave(
                new GenericPromise(this, 12, new object[] { exp, frame, env, globals }));
        }

        /// <summary>
        /// Like the other symbol tests, this also accepts a typed expression whose inner expression
        /// equals the symbol, here AmpDotWith.
        /// </summary>
        public Flowable ReturnFrameIfSymbolMatches(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(SymbolCatalog.AmpDotWith) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpDotWith))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Second alternative of InterleaveWithFrame, reached through label 12; tests for AmpDot or
        /// a typed AmpDot.
        /// </summary>
        public Flowable ReturnFrameIfMatchesFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(SymbolCatalog.AmpDot) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpDot))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// First alternative of InterleaveWithFrame, tried eagerly; tests for AmpId or a typed
        /// AmpId.
        /// </summary>
        public Flowable ReturnFrameIfMatchesIf(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(SymbolCatalog.AmpId) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpId))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Body of closure 3, run with the Dot, LeftSide and RightSide bindings in env. It defines
        /// CompleteName from GetCompleteName (run through the_sexecuting with StarSymbolTable)
        /// applied to Dot, passes it through CheckEndDollar, then applies NullQ to its GetHash
        /// entry in CiMappingsForProperties.
        /// </summary>
        public Flowable ReduceConditionalTest(Environment env, Globals globals)
        {

            ((Sexp)env.defineVariable(SymbolCatalog.CompleteName, MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, 
                env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(
                env.lookupVariable(SymbolCatalog.Dot).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
            // forceAllSolutions makes both statements run eagerly, so CompleteName holds its final
            // value before the lookup reads it; setVariable replaces the binding defineVariable
            // just created.
            env.setVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.CheckEndDollar).apply(
                env.lookupVariable(SymbolCatalog.CompleteName).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
            Flowable retval, another;
            // If NullQ's result head is anything but FALSE, the stream carries FALSE; otherwise it
            // carries TRUE.
            if (env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).
                crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForProperties).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                retval = Globals.FALSE;
                another = retval;
            }
            else
            {
                another = Globals.TRUE;
            }
            // Each value is handed through label 10 to ReduceNegatedCondition, which decides
            // whether a second table is consulted.
            return another.flatmap(
                (InternalFunction)new GenericInternalFunction(this, 10, new object[] { env, globals }));
        }

        /// <summary>
        /// Label 10 target. A non-FALSE value from the first test is returned as is. FALSE triggers
        /// the same NullQ/GetHash test against CiMappedFunctions, whose value goes through label 9.
        /// Net result: TRUE if either table's NullQ test gave FALSE, otherwise FALSE.
        /// </summary>
        public Flowable ReduceNegatedCondition(Sexp arg, Environment env, Globals globals)
        {
            // A symbolic value cannot be reduced to a constant at this point, so it raises
            // UnknownErrorException.
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                Flowable retval, another;
                if (env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).
                    crossCons(env.lookupVariable(SymbolCatalog.CiMappedFunctions).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
                {
                    retval = Globals.FALSE;
                    another = retval;
                }
                else
                {
                    another = Globals.TRUE;
                }
                return another.flatmap(
                    (InternalFunction)new GenericInternalFunction(this, 9, new object[] { env, globals }));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Label 9 target and last step of the chain: rejects symbolic values and returns FALSE or
        /// the non-FALSE value unchanged.
        /// </summary>
        public Flowable ReduceNegatedConstant(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Entry matcher for closure 2: exactly one argument, which must be an AmpId form with a
        /// single operand; label 7 then binds Name to the whole form.
        /// </summary>
        public Flowable EvaluateSecondOperand(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return ContinueSecondOperand(exp.car, frame, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the AmpId shape first; label 7 adds Name only to frames from a successful check.
        /// </summary>
        public Flowable ContinueSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retval = null;
            retval = CheckSecondFunctor(exp, cframe, env, globals);
            return retval.flatmap(
                (InternalFunction)new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 7 target; binds Name to the whole element, not to its operand.
        /// </summary>
        public Flowable BindSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp));
            return cframe;
        }

        /// <summary>
        /// Requires an AmpId head, then checks the operand count without binding anything.
        /// </summary>
        public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return ReturnFrameIfSingleOperand(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the frame through only when the AmpId form has exactly one operand, e.g. (AmpId
        /// x).
        /// </summary>
        public Flowable ReturnFrameIfSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 2; takes the same steps as ReduceConditionalTest but starts from Name,
        /// and uses labels 6 and 5 for the second table and the final check.
        /// </summary>
        public Flowable ReduceBooleanTestAlt(Environment env, Globals globals)
        {

            ((Sexp)env.defineVariable(SymbolCatalog.CompleteName, MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, 
                env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(
                env.lookupVariable(SymbolCatalog.Name).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
            env.setVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.CheckEndDollar).apply(
                env.lookupVariable(SymbolCatalog.CompleteName).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
            Flowable retval, another;
            if (env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).
                crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForProperties).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                retval = Globals.FALSE;
                another = retval;
            }
            else
            {
                another = Globals.TRUE;
            }
            return another.flatmap(
                (InternalFunction)new GenericInternalFunction(this, 6, new object[] { env, globals }));
        }

        /// <summary>
        /// Label 6 target; mirrors ReduceNegatedCondition, consulting CiMappedFunctions only when
        /// the properties test gave FALSE.
        /// </summary>
        public Flowable ReduceNegatedTest(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                Flowable retval, another;
                if (env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).
                    crossCons(env.lookupVariable(SymbolCatalog.CiMappedFunctions).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
                {
                    retval = Globals.FALSE;
                    another = retval;
                }
                else
                {
                    another = Globals.TRUE;
                }
                return another.flatmap(
                    (InternalFunction)new GenericInternalFunction(this, 5, new object[] { env, globals }));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Label 5 target; final constant check for closure 2, mirroring ReduceNegatedConstant.
        /// </summary>
        public Flowable ReduceNegatedConstantAlt(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Entry matcher for closure 1: one argument, a compound whose first element is AmpOpen,
        /// AmpPrint or AmpClose, followed by any number of elements; nothing is bound.
        /// </summary>
        public Flowable EvaluateThirdOperand(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return ContinueThirdOperand(exp.car, frame, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The argument must pass wfeCheckExpression before its elements are examined.
        /// </summary>
        public Flowable ContinueThirdOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateThirdOperandSequence(((Compound)exp), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The leading symbol is matched first; for each frame, label 3 walks the rest. An empty
        /// compound fails.
        /// </summary>
        public Flowable EvaluateThirdOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return InterleaveWithFrameAlt(exp.car, cframe, env, globals).flatmap(
                    (InternalFunction)new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the tail walk for closure 1 and passes the list again as iseg for label 2
        /// resumptions.
        /// </summary>
        public Flowable EvaluateOperandsFromFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateOperandsLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same walk as EvaluateAllOperandsLoop but resumes through label 2; with PassFrameThrough,
        /// any tail length is accepted.
        /// </summary>
        public Flowable EvaluateOperandsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable retval = null;
            Frame frame = cframe;
            while (!(exp == Compound.nil))
            {
                // Empty stream means the element was rejected; otherwise the list is advanced
                // before any resumption.
                if ((retval = PassFrameThrough(exp.car, frame, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (!retval.isSingletonStream())
                    {
                        return retval.flatmap(
                            (InternalFunction)new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
                    }
                    else
                    {
                        frame = (Frame)retval.getHead();
                    }
                }
                else
                {
                    // Reached with exp non-nil, so the result is the empty stream.
                    return ReturnFrameIfEmpty(exp, cframe, env, globals);
                }
            }
            // exp is nil here, so the incoming cframe is returned.
            return ReturnFrameIfEmpty(exp, cframe, env, globals);
        }

        /// <summary>
        /// Element matcher for the closure 1 tail; it accepts anything and binds nothing.
        /// </summary>
        public Flowable PassFrameThrough(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds only on a fully consumed list.
        /// </summary>
        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Alternative order for closure 1: AmpOpen is tested now, label 1 lazily adds AmpPrint,
        /// which interleaves label 0 for AmpClose.
        /// </summary>
        public Flowable InterleaveWithFrameAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable retval = null;
            retval = ReturnFrameIfMatchesC(exp, cframe, env, globals);
            return retval.interleave(
                new GenericPromise(this, 1, new object[] { exp, frame, env, globals }));
        }

        /// <summary>
        /// Third alternative, reached through label 0; tests for AmpClose or a typed AmpClose.
        /// </summary>
        public Flowable ReturnFrameIfSymbolMatchesA(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(SymbolCatalog.AmpClose) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpClose))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Second alternative, reached through label 1; tests for AmpPrint or a typed AmpPrint.
        /// </summary>
        public Flowable ReturnFrameIfMatchesB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(SymbolCatalog.AmpPrint) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpPrint))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// First alternative, tested eagerly; tests for AmpOpen or a typed AmpOpen.
        /// </summary>
        public Flowable ReturnFrameIfMatchesC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(SymbolCatalog.AmpOpen) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpOpen))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Body of closure 1; ignores the match and yields the current value of StarGenerateCsharp.
        /// </summary>
        public Flowable LookupRootVariable(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.StarGenerateCsharp);
        }

        /// <summary>
        /// Matcher for closure 0: one argument that AMHelper.isType accepts as VbUserType, bound to
        /// Type. It builds the frame directly, so at most one frame results.
        /// </summary>
        public Flowable BindCompoundOperand(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                if (!AMHelper.isType(SymbolCatalog.VbUserType, exp.car, env, globals))
                {
                    return KStream.theEmptyStream;
                }
                frame = frame.addBinding(new Binding(SymbolCatalog.Type, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 0. It derives CompleteName from Type through GetCompleteName without the
        /// CheckEndDollar step. It returns FALSE when NullQ's result on the CiMappedTypes entry is
        /// non-FALSE and TRUE otherwise. There is no second table and no symbolic check.
        /// </summary>
        public Flowable ReduceSpecialTest(Environment env, Globals globals)
        {

            ((Sexp)env.defineVariable(SymbolCatalog.CompleteName, MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, 
                env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(
                env.lookupVariable(SymbolCatalog.Type).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
            Flowable another;
            if (env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).
                crossCons(env.lookupVariable(SymbolCatalog.CiMappedTypes).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                Flowable retval = Globals.FALSE;
                another = retval;
            }
            else
            {
                another = Globals.TRUE;
            }
            return another;
        }

        /// <summary>
        /// Continuation dispatcher. The runtime calls back here with a label, the state array
        /// stored at creation, and the stream element as arg. Each case must read state in the
        /// order it was built; for example, label 13 expects {rest, iseg, env, globals} with arg as
        /// the frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                // Labels 18, 8 and 4 are the CallxOperator paths of apply. Each matched frame is
                // adjoined to the closure's own env, and the body runs once per frame. The
                // adjoined environment is placed in the static InternalFunction.addjoinresult and
                // read back on the next line.
                case 18:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = ReduceConditionalTest(InternalFunction.addjoinresult,
                    (Globals)state[0]);
                    break;
                // Labels 17, 16, 15, 14, 13 and 7 receive a frame as arg and continue a match with
                // the saved expression.
                case 17:
                    retval = BindSoleElement(
        (Sexp)state[0],
        (Frame)arg,
        (Environment)state[1],
        (Globals)state[2]);
                    break;
                case 16:
                    retval = EvaluateOnlyArgument(
        (Compound)state[0],
        (Frame)arg,
        (Environment)state[1],
        (Globals)state[2]);
                    break;
                case 15:
                    retval = BindHeadArgument(
        (Sexp)state[0],
        (Frame)arg,
        (Environment)state[1],
        (Globals)state[2]);
                    break;
                case 14:
                    retval = EvaluateAllOperands(
        (Compound)state[0],
        (Frame)arg,
        (Environment)state[1],
        (Globals)state[2]);
                    break;
                case 13:
                    retval = EvaluateAllOperandsLoop(
        (Compound)state[0],
        (Compound)state[1],
        (Frame)arg,
        (Environment)state[2],
        (Globals)state[3]);
                    break;
                // Label 12 tests the second leading symbol and lazily interleaves the third
                // through label 11, reusing the same state array layout.
                case 12:
                    retval = ReturnFrameIfMatchesFunctor(
        (Sexp)state[0],
        (Frame)state[1],
        (Environment)state[2],
        (Globals)state[3]).interleave(new GenericPromise(this, 11, new object[] { (Sexp)state[0],
        (Frame)state[1],
        (Environment)state[2],
        (Globals)state[3] }));
                    break;
                case 11:
                    retval = ReturnFrameIfSymbolMatches(
        (Sexp)state[0],
        (Frame)state[1],
        (Environment)state[2],
        (Globals)state[3]);
                    break;
                // Labels 10, 9, 6 and 5 receive a body value (TRUE or FALSE) rather than a frame,
                // so arg is passed uncast.
                case 10:
                    retval = ReduceNegatedCondition(
        arg,
        (Environment)state[0],
        (Globals)state[1]);
                    break;
                case 9:
                    retval = ReduceNegatedConstant(
        arg,
        (Environment)state[0],
        (Globals)state[1]);
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = ReduceBooleanTestAlt(InternalFunction.addjoinresult,
                    (Globals)state[0]);
                    break;
                case 7:
                    retval = BindSecondOperand(
        (Sexp)state[0],
        (Frame)arg,
        (Environment)state[1],
        (Globals)state[2]);
                    break;
                case 6:
                    retval = ReduceNegatedTest(
        arg,
        (Environment)state[0],
        (Globals)state[1]);
                    break;
                case 5:
                    retval = ReduceNegatedConstantAlt(
        arg,
        (Environment)state[0],
        (Globals)state[1]);
                    break;
                case 4:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = LookupRootVariable(InternalFunction.addjoinresult,
                    (Globals)state[0]);
                    break;
                case 3:
                    retval = EvaluateOperandsFromFrame(
        (Compound)state[0],
        (Frame)arg,
        (Environment)state[1],
        (Globals)state[2]);
                    break;
                case 2:
                    retval = EvaluateOperandsLoop(
        (Compound)state[0],
        (Compound)state[1],
        (Frame)arg,
        (Environment)state[2],
        (Globals)state[3]);
                    break;
                // Label 1 plays the same role as label 12 for closure 1's symbols, chaining label
                // 0.
                case 1:
                    retval = ReturnFrameIfMatchesB(
        (Sexp)state[0],
        (Frame)state[1],
        (Environment)state[2],
        (Globals)state[3]).interleave(new GenericPromise(this, 0, new object[] { (Sexp)state[0],
        (Frame)state[1],
        (Environment)state[2],
        (Globals)state[3] }));
                    break;
                case 0:
                    retval = ReturnFrameIfSymbolMatchesA(
        (Sexp)state[0],
        (Frame)state[1],
        (Environment)state[2],
        (Globals)state[3]);
                    break;
            }
            return retval;
        }
        /// <summary>
        /// Selects which matcher/body pair apply runs; set by the constructor and carried over by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not kept; only env is passed to the base ClosureAtom.
        /// </summary>
        public SpecialFormClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the matcher for closureid on args. For any exp other than CallxOperator, only the
        /// first frame is used and the body runs once. With CallxOperator, closures 3, 2 and 1 map
        /// every frame through the body via labels 18, 8 and 4. Closure 0 always uses the first
        /// frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null,tv=null;
            switch (closureid)
            {
                case 3:
                    tv = EvaluateSoleElement(args, env, globals);
                    // The body runs only when the match produced at least one frame.
                    if (tv != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            retval = ReduceConditionalTest(env.adjoin((Frame)tv.getHead()), globals);
                        }
                        else
                        {
                            retval = tv.flatmap(
                                (InternalFunction)new GenericInternalFunction(this, 18, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    tv = EvaluateSecondOperand(args, env, globals);
                    if (tv != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            retval = ReduceBooleanTestAlt(env.adjoin((Frame)tv.getHead()), globals);
                        }
                        else
                        {
                            retval = tv.flatmap(
                                (InternalFunction)new GenericInternalFunction(this, 8, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    tv = EvaluateThirdOperand(args, env, globals);
                    if (tv != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.CallxOperator)
                        {
                            retval = LookupRootVariable(env.adjoin((Frame)tv.getHead()), globals);
                        }
                        else
                        {
                            retval = tv.flatmap(
                                (InternalFunction)new GenericInternalFunction(this, 4, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    tv = BindCompoundOperand(args, env, globals);
                    if (tv != KStream.theEmptyStream)
                    {
                        retval = ReduceSpecialTest(env.adjoin((Frame)tv.getHead()), globals);
                    }
                    break;
            }
            // No match: CallxOperator gets the empty stream, a SymbolAtom exp is returned
            // unchanged, and any other exp raises OutOfTheLanguageException. A closureid outside 0
            // to 3 leaves tv null, so this block is skipped and null is returned.
            if (tv == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallxOperator)
                {
                    retval = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    retval = exp;
                }
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return retval;
        }
        /// <summary>
        /// Recreates the same closure kind over another environment; globals are not stored, so
        /// null is passed.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure2(this.closureid, env, null);
        }
    }
}
