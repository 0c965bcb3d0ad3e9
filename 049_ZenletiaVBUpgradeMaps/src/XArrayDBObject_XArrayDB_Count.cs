/*
 * Matches the expression bound under ExpressionSymbol against two tree shapes and builds a
 * replacement for whichever one fits. The first shape is an AmpEqual form whose first operand is a
 * Call on a two-operand Dot form and a one-operand ParamList, followed by exactly one more
 * operand; it is rebuilt and handed, with CountName and a CountArgumentClosure, to LogNotUpgraded.
 * The second shape is the same Call form on its own; it becomes a funcall of GetLength through Dot
 * on X, with an argument chosen by ifmethod branches that test Index. Matching runs through chains
 * of Check, Evaluate and Bind methods that add bindings to a frame and pass the remaining operands
 * on by flatmap with an integer label, which call dispatches. A failed step returns
 * KStream.theEmptyStream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    /// <summary>
    /// A ClosureAtom with apply as its entry point; it declares no fields, so per-match data
    /// travels only in frames, environments and the state arrays handed to flatmap continuations.
    /// </summary>
    [Serializable]
    public class XArrayDBObject_XArrayDB_Count : ClosureAtom
    {
        /// <param name="env">A <see cref="Environment"/></param>
        public XArrayDBObject_XArrayDB_Count(Environment env)
            : base(env)
        {
        }
        /// <param name="args">A <see cref="Compound"/></param>
        /// <param name="exp">A <see cref="Flowable"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Declared null and assigned on the next line; the environment it ends up holding is
            // built only from the matched arguments.
            Environment env = null;
            // The call arguments are matched against the ExpressionSymbol pattern starting from
            // the closure's captured env, and EvaluateCount reads ExpressionSymbol back out of the
            // result.
            env = MUtils.mmpat(KeywordSymbols.ExpressionSymbol, args, this.env);
            // globals is passed through unchanged so that every apply issued while building the
            // replacement uses the same globals.
            return EvaluateCount(env, globals);
        }
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable EvaluateCount(Environment env, Globals globals)
        {
            // The value bound under ExpressionSymbol is used through its head, so only its first
            // element is matched against the two shapes.
            Sexp exp = env.lookupVariable(KeywordSymbols.ExpressionSymbol).getHead();
            Flowable stream = null;
            // Both shapes start from the empty frame; each Bind step adds bindings by reassigning
            // the result of addBinding to its own local frame.
            Frame cframe = PairFrame.nil;
            // The test compares against the shared empty-stream instance, so any failing step must
            // return exactly KStream.theEmptyStream for the next shape to be tried.
            bool b = (stream = CheckCountCallFunctor(exp, cframe, env, globals)) == KStream.theEmptyStream;
            // The AmpEqual shape is tried first, so an AmpEqual wrapping a Call is handled here
            // and never reaches the bare Call shape below.
            if (!b)
            {
                // The head of the match stream is the first frame found; adjoining it lets the
                // lookups below resolve X, Y, Index, F and Z.
                env = env.adjoin((Frame)stream.getHead());
                // Rebuilds (AmpEqual (Call (Dot X Y) (ParamList Index) F...) Z) from the bindings;
                // F is crossAppended, so its segment operands are spliced into the Call rather
                // than nested as one list. LogNotUpgraded then receives three items: CountName,
                // the rebuilt form, and a CountArgumentClosure built with 0 over the adjoined env
                // and globals.
                return env.lookupVariable(KeywordSymbols.LogNotUpgradedSymbol).apply(((Sexp)ConstantAtoms.CountName).crossCons(env.lookupVariable(KeywordSymbols.AmpEqualMarkerSymbol).apply(env.lookupVariable(KeywordSymbols.CallMarkerSymbol).apply(env.lookupVariable(KeywordSymbols.DotMarkerSymbol).apply(env.lookupVariable(KeywordSymbols.XSymbol).crossCons(env.lookupVariable(KeywordSymbols.YSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ParamListMarkerSymbol).apply(env.lookupVariable(KeywordSymbols.IndexSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.FSymbol).crossAppend((Flowable)Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ZSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)new CountArgumentClosure(0, env, globals)).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            }
            else
            {
                // Reached only when the AmpEqual shape failed; the same exp and the same empty
                // starting frame are reused.
                b = (stream = CheckCountFunctor(exp, cframe, env, globals)) == KStream.theEmptyStream;
                if (!b)
                {
                    // As in the first branch, only the first frame of the stream supplies the
                    // bindings for X, Y, Index and F.
                    env = env.adjoin((Frame)stream.getHead());
                    // Tests Index against OneValue with the environment's EqualPredicate, then
                    // flatmaps the result into an ifinternalfunction carrying ifmethod labels 6
                    // and 5: label 6 builds the GetLength call with ZeroText, and label 5 goes on
                    // to test Index against TwoValue.
                    return env.lookupVariable(KeywordSymbols.EqualPredicateSymbol).apply(env.lookupVariable(KeywordSymbols.IndexSymbol).crossCons(((Sexp)ConstantAtoms.OneValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(6, 5, this, env, globals));
                }
                else
                {
                    stream = PairFrame.nil;
                    // Neither shape matched, so the caller receives Compound.nil rather than the
                    // empty stream.
                    return Compound.nil;
                }
            }
        }
        /// <param name="exp">A <see cref="Sexp"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable CheckCountFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null unless exp is headed by CallMarker; on success
            // its cdr is the Call's operand list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.CallMarkerSymbol)) != null)
            {
                // The operand list is matched from its first element; this method returns whatever
                // stream that chain produces.
                return EvaluateCountOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // Returning the shared empty-stream instance is what lets EvaluateCount detect the
                // failure by reference comparison.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable EvaluateCountOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A Call with no operands cannot match, because at least the Dot operand is required.
            if (!(exp == Compound.nil))
            {
                // The first operand must be a Dot form with exactly two operands, which
                // CheckFirstFunctor binds as X and Y.
                Flowable stream1 = CheckFirstFunctor(exp.car, cframe, env, globals);
                // This instance is passed as the function so that the continuation comes back to
                // this object's call method.
                XArrayDBObject_XArrayDB_Count function = this;
                // Label 4 selects the ContinueCountOperands case in call, which matches the
                // operand after the Dot form.
                int label = 4;
                // The order is fixed: call casts state[0] to Compound, state[1] to Environment and
                // state[2] to Globals, so reordering here breaks every continuation.
                object[] state = new object[] {
			exp.cdr,
			env,
			globals
		};
                // The continuation runs with each frame of stream1 as its argument; when the Dot
                // check fails, no frame reaches label 4.
                return stream1.flatmap(new GenericInternalFunction(function, label, state));
            }
            else
            {
                // Empty operand list: no frame, and the shape fails.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable ContinueCountOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The Dot operand must be followed by at least one more operand, the ParamList.
            if (!(exp == Compound.nil))
            {
                // The second operand must be a ParamList with exactly one operand, bound as Index
                // on top of the frame that already holds X and Y.
                Flowable stream1 = CheckPairFunctor(exp.car, cframe, env, globals);
                XArrayDBObject_XArrayDB_Count function = this;
                // Label 3 selects ExpandCountOperands in call, which captures whatever follows the
                // ParamList.
                int label = 3;
                object[] state = new object[] {
			exp.cdr,
			env,
			globals
		};
                // cframe here is the frame produced by the Dot match, so X, Y and Index end up in
                // one frame.
                return stream1.flatmap(new GenericInternalFunction(function, label, state));
            }
            else
            {
                // A Call with only the Dot operand fails the shape here.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable ExpandCountOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The remaining list is passed as both arguments; BindSegmentOperand builds its
            // segment from its first argument only.
            return BindSegmentOperand(exp, exp, cframe, env, globals);
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="iseg">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable BindSegmentOperand(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds F to a segment covering the whole remaining list, ending at Compound.nil. For
            // (Call (Dot a b) (ParamList i) p q), F covers (p q); with nothing after the
            // ParamList, F is an empty segment, and this step never fails.
            return cframe = cframe.addBinding(new Binding(KeywordSymbols.FSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        /// <param name="exp">A <see cref="Sexp"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable CheckPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor test as the other Check methods, here for ParamListMarker.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.ParamListMarkerSymbol)) != null)
            {
                // The ParamList's operand list goes to BindSingleOperand, which accepts exactly
                // one operand.
                return BindSingleOperand(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // A second operand that is not a ParamList ends the match with no frame.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // True only when the list has exactly one element: (ParamList i) binds Index to i,
            // while (ParamList) and (ParamList i j) fail.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                // Index is added to the frame that already holds X and Y.
                cframe = cframe.addBinding(new Binding(KeywordSymbols.IndexSymbol, exp.car));
                // The frame is returned where a Flowable is expected; EvaluateCount later takes
                // the first frame from the resulting stream as the binding frame.
                return cframe;
            }
            else
            {
                // Wrong operand count: no Index binding and no frame.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Sexp"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable CheckFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Checks for a DotMarker head before any operands are bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.DotMarkerSymbol)) != null)
            {
                // Only the Dot form's operands are passed on; the DotMarker head itself is never
                // bound.
                return BindPairOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // A first Call operand that is not a Dot form fails the shape.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are required: (Dot a b) binds X to a and Y to b, while (Dot a)
            // or (Dot a b c) give the empty stream.
            if (exp.Length() == 2)
            {
                // X takes the first operand.
                cframe = cframe.addBinding(new Binding(KeywordSymbols.XSymbol, exp.car));
                // The list is advanced so that the next car is the second operand.
                exp = exp.cdr;
                // Y takes the second operand.
                cframe = cframe.addBinding(new Binding(KeywordSymbols.YSymbol, exp.car));
                exp = exp.cdr;
                // The frame now holds X and Y and becomes the argument for the label 4
                // continuation.
                return cframe;
            }
            else
            {
                // Length mismatch: no frame.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Sexp"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable CheckCountCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Entry to the AmpEqual shape; anything not headed by AmpEqualMarker fails at once and
            // EvaluateCount moves on to the bare Call shape.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.AmpEqualMarkerSymbol)) != null)
            {
                // The AmpEqual operands are matched as a Call form followed by one trailing
                // operand.
                return EvaluateCountStep(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // Failure here is what sends EvaluateCount on to CheckCountFunctor.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable EvaluateCountStep(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An AmpEqual with no operands cannot match.
            if (!(exp == Compound.nil))
            {
                // The first AmpEqual operand must itself be a full Call shape, matched by the
                // chain starting at CheckCountStepFunctor.
                Flowable stream1 = CheckCountStepFunctor(exp.car, cframe, env, globals);
                XArrayDBObject_XArrayDB_Count function = this;
                // Label 2 selects BindLastOperand in call, applied to the operands after the Call.
                int label = 2;
                object[] state = new object[] {
			exp.cdr,
			env,
			globals
		};
                // Z is bound only after X, Y, Index and F have been matched inside the Call, so
                // every frame reaching BindLastOperand already holds all four.
                return stream1.flatmap(new GenericInternalFunction(function, label, state));
            }
            else
            {
                // Empty operand list: no frame.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable BindLastOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one operand must follow the Call: (AmpEqual call z) binds Z to z, while
            // (AmpEqual call) and (AmpEqual call z w) fail.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                // Z is added on top of the frame holding X, Y, Index and F.
                cframe = cframe.addBinding(new Binding(KeywordSymbols.ZSymbol, exp.car));
                // For (AmpEqual (Call (Dot a b) (ParamList i) p q) z), this frame binds X=a, Y=b,
                // Index=i, F=(p q) and Z=z.
                return cframe;
            }
            else
            {
                // Wrong trailing count: no frame, so the AmpEqual shape fails.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Sexp"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable CheckCountStepFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This and the following methods repeat the Call matching from CheckCountFunctor for
            // the copy of the Call nested inside AmpEqual, using call labels 1 and 0 instead of 4
            // and 3.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.CallMarkerSymbol)) != null)
            {
                // The nested Call's operands are matched from the Dot operand onward.
                return EvaluateOperandChain(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // An AmpEqual whose first operand is not a Call fails here.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable EvaluateOperandChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The nested Call needs at least its Dot operand.
            if (!(exp == Compound.nil))
            {
                // The Dot operand is bound as X and Y by CheckOperandFunctor and BindTwoOperands.
                Flowable stream1 = CheckOperandFunctor(exp.car, cframe, env, globals);
                XArrayDBObject_XArrayDB_Count function = this;
                // Label 1 selects EvaluateFirstOperand in call, which matches the ParamList
                // operand.
                int label = 1;
                object[] state = new object[] {
			exp.cdr,
			env,
			globals
		};
                // Each frame from the Dot match is continued with the operands after it.
                return stream1.flatmap(new GenericInternalFunction(function, label, state));
            }
            else
            {
                // Empty nested Call: no frame.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable EvaluateFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // At least the ParamList must follow the Dot operand.
            if (!(exp == Compound.nil))
            {
                // The ParamList must hold exactly one operand, bound as Index.
                Flowable stream1 = CheckLeadFunctor(exp.car, cframe, env, globals);
                XArrayDBObject_XArrayDB_Count function = this;
                // Label 0 selects ExpandSegmentOperands in call, which captures the rest of the
                // nested Call as F.
                int label = 0;
                object[] state = new object[] {
			exp.cdr,
			env,
			globals
		};
                // Frames from the ParamList match carry X, Y and Index into the segment step.
                return stream1.flatmap(new GenericInternalFunction(function, label, state));
            }
            else
            {
                // A nested Call missing its ParamList fails here.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable ExpandSegmentOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Both arguments receive the remaining list; BindSegmentFrame reads only the first.
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="iseg">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // F becomes a segment over everything after the ParamList; an empty remainder still
            // yields a frame, so this step never rejects a match.
            return cframe = cframe.addBinding(new Binding(KeywordSymbols.FSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        /// <param name="exp">A <see cref="Sexp"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable CheckLeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // ParamListMarker check for the nested Call.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.ParamListMarkerSymbol)) != null)
            {
                // BindTailOperand accepts exactly one ParamList operand.
                return BindTailOperand(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // No ParamList head: no frame.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable BindTailOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one element: (ParamList i) binds Index to i; any other length fails.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                // Index is added to the frame holding X and Y.
                cframe = cframe.addBinding(new Binding(KeywordSymbols.IndexSymbol, exp.car));
                return cframe;
            }
            else
            {
                // Wrong ParamList length: no frame.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Sexp"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable CheckOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // DotMarker check for the nested Call.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.DotMarkerSymbol)) != null)
            {
                // BindTwoOperands binds the two Dot operands.
                return BindTwoOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // No Dot head: no frame.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="exp">A <see cref="Compound"/></param>
        /// <param name="cframe">A <see cref="Frame"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        /// <returns>A<see cref="Flowable"/></returns>
        public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands, as in BindPairOperands: (Dot a b) binds X=a and Y=b.
            if (exp.Length() == 2)
            {
                // X takes the first Dot operand.
                cframe = cframe.addBinding(new Binding(KeywordSymbols.XSymbol, exp.car));
                // Advance to the second operand.
                exp = exp.cdr;
                // Y takes the second Dot operand.
                cframe = cframe.addBinding(new Binding(KeywordSymbols.YSymbol, exp.car));
                exp = exp.cdr;
                // This frame feeds the label 1 continuation.
                return cframe;
            }
            else
            {
                // Wrong Dot length: no frame.
                return KStream.theEmptyStream;
            }
        }
        /// <param name="label">A <see cref="int"/></param>
        /// <param name="state">A <see cref="object[]"/></param>
        /// <param name="arg">A<see cref="Sexp"/></param>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Stays null for any label outside 0 to 4, and that null is what gets returned.
            Flowable stream = null;
            // The label set by each Evaluate or Continue method picks the next matching step; arg
            // is the frame produced by the step before it.
            switch (label)
            {
                // From EvaluateCountOperands: match the ParamList after the Dot operand.
                case 4 :
                    // state holds the remaining operands, env and globals in the order the caller
                    // packed them.
                    stream = ContinueCountOperands((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // From ContinueCountOperands: bind the rest as F.
                case 3 :
                    stream = ExpandCountOperands((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // From EvaluateCountStep: bind the trailing Z operand.
                case 2 :
                    stream = BindLastOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // From EvaluateOperandChain: match the ParamList inside the nested Call.
                case 1 :
                    stream = EvaluateFirstOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // From EvaluateFirstOperand: bind the rest of the nested Call as F.
                case 0 :
                    stream = ExpandSegmentOperands((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // The stream returned by the chosen step, or null when no case matched.
            return (stream);
        }
        /// <param name="label">A <see cref="int"/></param>
        /// <param name="env">A <see cref="Environment"/></param>
        /// <param name="globals">A <see cref="Globals"/></param>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            // Stays null for labels outside 1 to 6.
            Flowable stream = null;
            // Labels come in pairs from ifinternalfunction: 6 and 5 after the OneValue test, 4 and
            // 3 after the TwoValue test, 2 and 1 after the test on Globals.TRUE.
            switch (label)
            {
                // Branch taken when Index is not equal to OneValue.
                case 5 :
                    // Tests Index against TwoValue, then hands on to labels 4 and 3 as the next
                    // pair.
                    stream = env.lookupVariable(KeywordSymbols.EqualPredicateSymbol).apply(env.lookupVariable(KeywordSymbols.IndexSymbol).crossCons(((Sexp)ConstantAtoms.TwoValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).flatmap(new ifinternalfunction(4, 3, this, env, globals));
                    break;
                // Branch for Index equal to OneValue: builds a funcall whose function is Dot of
                // the ArrowRes result for X with id GetLengthName, and whose argument is id
                // ZeroText.
                case 6 :
                    Flowable act22 = env.lookupVariable(KeywordSymbols.FuncallKeywordSymbol);
                    Flowable act23 = env.lookupVariable(KeywordSymbols.DotKeywordSymbol);
                    // X is passed through ArrowRes before it is used as the Dot target.
                    Flowable act24 = env.lookupVariable(KeywordSymbols.ArrowResSymbol).apply(env.lookupVariable(KeywordSymbols.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                    Flowable act25 = env.lookupVariable(KeywordSymbols.IdKeywordSymbol);
                    object altro17;
                    // The one-element (GetLengthName) compound is built on first use and stored in
                    // a shared ConstantAtoms field; cases 4 and 2 reuse the same instance.
                    if (ConstantAtoms.OptionalCompoundOmicron != null)
                        altro17 = ConstantAtoms.OptionalCompoundOmicron;
                    else
                    {
                        altro17 = new Compound((Sexp)ConstantAtoms.GetLengthName, Compound.nil);
                        ConstantAtoms.OptionalCompoundOmicron = (Compound)altro17;
                    }
                    // act26 is the Dot of the X result and GetLengthName, which becomes the called
                    // function of the funcall below.
                    Flowable act26 = act23.apply(act24.crossCons(act25.apply((Compound)altro17, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                    Flowable act27 = env.lookupVariable(KeywordSymbols.IdKeywordSymbol);
                    object altro18;
                    // A cached (ZeroText) compound, built once on first use.
                    if (ConstantAtoms.OptionalCompoundNu != null)
                        altro18 = ConstantAtoms.OptionalCompoundNu;
                    else
                    {
                        altro18 = new Compound((Sexp)ConstantAtoms.ZeroText, Compound.nil);
                        ConstantAtoms.OptionalCompoundNu = (Compound)altro18;
                    }
                    // Applies funcall to the Dot function and the ZeroText argument.
                    stream = act22.apply(act26.crossCons(act27.apply((Compound)altro18, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                    break;
                // Branch for Index not equal to TwoValue.
                case 3 :
                    // The test value is Globals.TRUE itself, so the result no longer depends on
                    // Index; the pair passed on is labels 2 and 1.
                    stream = ((Sexp)Globals.TRUE).flatmap(new ifinternalfunction(2, 1, this, env, globals));
                    break;
                // Branch for Index equal to TwoValue: the same GetLength call as case 6, with
                // OneText as its argument in place of ZeroText.
                case 4 :
                    Flowable act28 = env.lookupVariable(KeywordSymbols.FuncallKeywordSymbol);
                    Flowable act29 = env.lookupVariable(KeywordSymbols.DotKeywordSymbol);
                    // X is resolved through ArrowRes, as in case 6.
                    Flowable act30 = env.lookupVariable(KeywordSymbols.ArrowResSymbol).apply(env.lookupVariable(KeywordSymbols.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                    Flowable act31 = env.lookupVariable(KeywordSymbols.IdKeywordSymbol);
                    object altro19;
                    // Shares the cached (GetLengthName) compound with cases 6 and 2.
                    if (ConstantAtoms.OptionalCompoundOmicron != null)
                        altro19 = ConstantAtoms.OptionalCompoundOmicron;
                    else
                    {
                        altro19 = new Compound((Sexp)ConstantAtoms.GetLengthName, Compound.nil);
                        ConstantAtoms.OptionalCompoundOmicron = (Compound)altro19;
                    }
                    Flowable act32 = act29.apply(act30.crossCons(act31.apply((Compound)altro19, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                    Flowable act33 = env.lookupVariable(KeywordSymbols.IdKeywordSymbol);
                    object altro20;
                    // The (OneText) compound is cached in OptionalCompoundXi and shared with case
                    // 2.
                    if (ConstantAtoms.OptionalCompoundXi != null)
                        altro20 = ConstantAtoms.OptionalCompoundXi;
                    else
                    {
                        altro20 = new Compound((Sexp)ConstantAtoms.OneText, Compound.nil);
                        ConstantAtoms.OptionalCompoundXi = (Compound)altro20;
                    }
                    // Funcall of the Dot function with id OneText as its argument.
                    stream = act28.apply(act32.crossCons(act33.apply((Compound)altro20, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                    break;
                // The other label in the pair 2 and 1; it yields Globals.FALSE with no further
                // call.
                case 1 :
                    stream = Globals.FALSE;
                    break;
                // General branch: the GetLength argument is computed at run time as Index minus
                // OneText instead of being a fixed constant.
                case 2 :
                    Flowable act34 = env.lookupVariable(KeywordSymbols.FuncallKeywordSymbol);
                    Flowable act35 = env.lookupVariable(KeywordSymbols.DotKeywordSymbol);
                    Flowable act36 = env.lookupVariable(KeywordSymbols.ArrowResSymbol).apply(env.lookupVariable(KeywordSymbols.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                    Flowable act37 = env.lookupVariable(KeywordSymbols.IdKeywordSymbol);
                    object altro21;
                    if (ConstantAtoms.OptionalCompoundOmicron != null)
                        altro21 = ConstantAtoms.OptionalCompoundOmicron;
                    else
                    {
                        altro21 = new Compound((Sexp)ConstantAtoms.GetLengthName, Compound.nil);
                        ConstantAtoms.OptionalCompoundOmicron = (Compound)altro21;
                    }
                    Flowable act38 = act35.apply(act36.crossCons(act37.apply((Compound)altro21, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                    // Minus is looked up in the environment and applied to the ArrowRes result for
                    // Index and to id OneText.
                    Flowable act39 = env.lookupVariable(KeywordSymbols.MinusKeywordSymbol);
                    // Index, like X, is passed through ArrowRes before the subtraction.
                    Flowable act40 = env.lookupVariable(KeywordSymbols.ArrowResSymbol).apply(env.lookupVariable(KeywordSymbols.IndexSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                    Flowable act41 = env.lookupVariable(KeywordSymbols.IdKeywordSymbol);
                    object altro22;
                    // Reuses the (OneText) compound cached by case 4 or built here on first use.
                    if (ConstantAtoms.OptionalCompoundXi != null)
                        altro22 = ConstantAtoms.OptionalCompoundXi;
                    else
                    {
                        altro22 = new Compound((Sexp)ConstantAtoms.OneText, Compound.nil);
                        ConstantAtoms.OptionalCompoundXi = (Compound)altro22;
                    }
                    // Funcall of the Dot GetLength function with the Minus result as its only
                    // argument.
                    stream = act34.apply(act38.crossCons(act39.apply(act40.crossCons(act41.apply((Compound)altro22, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                    break;
            }
            // Each case reassigns stream exactly once and ends with break, so the value returned
            // is that case's result.
            return (stream);
        }
    }
}
