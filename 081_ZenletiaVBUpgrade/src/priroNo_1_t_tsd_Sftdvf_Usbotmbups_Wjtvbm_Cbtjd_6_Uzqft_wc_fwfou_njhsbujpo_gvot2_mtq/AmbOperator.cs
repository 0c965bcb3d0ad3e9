/*
 * Matches s-expressions against fixed patterns and turns each match into a stream of binding
 * frames, then uses the first match to choose an event name. That name and MsgId are passed to the
 * function bound to LogAndGetEwi, and its result is sequenced with Exp. Each pattern is checked by
 * a chain: a Dispatch or Evaluate method tests the head symbol with
 * WfeHelper.wfeFunctorCheckExpression, and a Bind method checks the list length and adds a
 * binding. A FlatMap method then feeds each frame to a GenericInternalFunction that carries a
 * numeric code and the unmatched tail. Any failed check yields KStream.theEmptyStream, so that
 * branch produces no frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
    [Serializable()]
    public partial class AmbOperator : ClosureAtom
    {
        /// <summary>
        /// Accepts only a list of exactly one element and binds MsgId to it in a fresh frame; the
        /// frame itself is returned as the Flowable result.
        /// </summary>
        public Flowable BindOperandFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // True only when the list is non-empty and its cdr is nil: (a) binds a, while () and
            // (a b) fall through to the empty stream.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                frame = frame.addBinding(new Binding(Symbols.MsgId, ((Flowable)(exp.car))));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The constructor and the meaning of its first argument are not shown here, so the 5 is
        /// passed through unchanged.
        /// </summary>
        public Flowable CreateInstance(Environment env, Globals globals)
        {
            return new AmbOperator(5, env, globals);
        }

        /// <summary>
        /// Same one-element rule as BindOperandFrame, but binds Exp; EvaluateDefinition and
        /// ResolveHead both read that binding, so it must be in the environment before they run.
        /// </summary>
        public Flowable BindExpressionFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                frame = frame.addBinding(new Binding(Symbols.Exp, ((Flowable)(exp.car))));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First defines EventName from ResolveHead and calls forceAllSolutions on the value
        /// defineVariable returns; this must happen before the return statement, which looks
        /// EventName up. It then calls LogAndGetEwi with the list (MsgId EventName) and calls
        /// SeqSymbol with the list (that result, Exp), passing null as the second apply argument
        /// each time.
        /// </summary>
        public Flowable EvaluateDefinition(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(Symbols.EventName, ResolveHead(env, globals)))).forceAllSolutions();
            return env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.LogAndGetEwi).apply(env.lookupVariable(Symbols.MsgId).crossCons(env.lookupVariable(Symbols.EventName).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Symbols.Exp).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
        }

        /// <summary>
        /// Matches the head of the Exp binding against the patterns, starting from an empty frame,
        /// and returns the Event value from the first solution only; later solutions in the stream
        /// are ignored.
        /// </summary>
        public Flowable ResolveHead(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(Symbols.Exp).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            if (!((result = InterleaveWithPromise(head, frame, env, globals)) == KStream.theEmptyStream))
            {
                // The first frame is adjoined to a local copy of the env reference, so Event is
                // looked up with that match's bindings in scope; the caller's environment variable
                // is not reassigned.
                env = env.adjoin(((Frame)(object)(result.getHead())));
                return env.lookupVariable(Symbols.Event);
            }
            else
            {
                // Fallback when no pattern matches: a fixed cached constant is returned instead of
                // an Event binding.
                return CachedConstants.Form1ClickName;
            }
        }

        /// <summary>
        /// Combines the Call-pattern stream from EvaluateTermHead with a deferred stream built by a
        /// GenericPromise.
        /// </summary>
        public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame savedFrame = cframe;
            Flowable stream;
            stream = EvaluateTermHead(exp, cframe, env, globals);
            AmbOperator target = this;
            int functionCode = 46;
            // The original frame, not one extended by EvaluateTermHead, is saved so the deferred
            // branch starts from the same bindings as the first branch.
            object[] state = { exp, savedFrame, env, globals };
            return stream.interleave(new GenericPromise(target, functionCode, state));
        }

        /// <summary>
        /// DispatchAlternatives, DispatchSequence and DispatchFirstOf are plain forwarders to the
        /// Funcall-with-Dot, Call-with-Dot and Funcall-with-Id pattern chains respectively.
        /// </summary>
        public Flowable DispatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateAmbFunctor(exp, cframe, env, globals);
        }

        public Flowable DispatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return DispatchOperandList(exp, cframe, env, globals);
        }

        public Flowable DispatchFirstOf(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return DispatchConjunction(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches (Funcall (Dot item (Id event)) rest...) by checking the Funcall head here and
        /// handing the arguments to FlatMapOperands.
        /// </summary>
        public Flowable EvaluateAmbFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FuncallSymbol)) == null))
            {
                return FlatMapOperands(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument must match the Dot pattern; each resulting frame is passed to
        /// function code 43 together with the remaining arguments. An empty argument list yields no
        /// frames.
        /// </summary>
        public Flowable FlatMapOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                Flowable stream = EvaluateOperandList(exp.car, cframe, env, globals);
                AmbOperator target = this;
                int functionCode = 43;
                object[] state = { exp.cdr, env, globals };
                return stream.flatmap(new GenericInternalFunction(target, functionCode, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Params to a segment over the entire given list, so trailing arguments are captured
        /// as one value; the iseg parameter of AddSegmentBinding is not used.
        /// </summary>
        public Flowable BindSegmentFrame2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// Requires the head symbol to be DotSymbol, then checks its operands in BindFirstElement.
        /// </summary>
        public Flowable EvaluateOperandList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) == null))
            {
                return BindFirstElement(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Expects exactly two operands: the first is bound to Item, and the second must be an Id
        /// form. For example (x (Id e)) binds Item to x and continues, while (x) or (x y z) gives
        /// the empty stream.
        /// </summary>
        public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool return_value = exp == Compound.nil;
            if (!return_value)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Item, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Re-tests the remaining tail with the one-element rule, which enforces the
            // two-operand total.
            return_value = (exp == Compound.nil) || (exp.cdr != Compound.nil);
            if (!return_value)
            {
                return EvaluateSingleOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The Id form must have exactly one operand, which BindLastElement binds to Event.
        /// </summary>
        public Flowable EvaluateSingleOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) == null))
            {
                return BindLastElement(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adds Event to a frame that already holds Item, so a complete Dot match carries both
        /// bindings.
        /// </summary>
        public Flowable BindLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Event, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same structure as EvaluateAmbFunctor, but requires CallSymbol at the head and continues
        /// with function code 42 instead of 43.
        /// </summary>
        public Flowable DispatchOperandList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol)) == null))
            {
                return FlatMapRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty argument list yields no frames, so (Call) with no arguments never matches.
        /// </summary>
        public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                Flowable stream = EvaluateFirstOperand(exp.car, cframe, env, globals);
                AmbOperator target = this;
                int functionCode = 42;
                object[] state = { exp.cdr, env, globals };
                return stream.flatmap(new GenericInternalFunction(target, functionCode, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Identical to BindSegmentFrame2: binds Params to a segment over the whole list and
        /// ignores iseg.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentTail(exp, exp, cframe, env, globals);
        }

        public Flowable AddSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// Duplicates the Dot/Item/Id/Event chain of EvaluateOperandList so that the Call pattern
        /// has its own entry point.
        /// </summary>
        public Flowable EvaluateFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) == null))
            {
                return EvaluateRemainder(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The same two-operand check as BindFirstElement, with the second operand sent to
        /// EvaluateSecondOperand.
        /// </summary>
        public Flowable EvaluateRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool return_value = exp == Compound.nil;
            if (!return_value)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Item, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return_value = (exp == Compound.nil) || (exp.cdr != Compound.nil);
            if (!return_value)
            {
                return EvaluateSecondOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only (Id x) with a single operand, which BindSecondElement binds to Event.
        /// </summary>
        public Flowable EvaluateSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) == null))
            {
                return BindSecondElement(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Completes the Call-with-Dot chain by adding Event next to Item.
        /// </summary>
        public Flowable BindSecondElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Event, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches (Funcall (Id event) rest...): unlike the other Funcall pattern, the first
        /// argument is a bare Id form, so no Item binding is made.
        /// </summary>
        public Flowable DispatchConjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FuncallSymbol)) == null))
            {
                return FlatMapConjunction(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Each frame from the Id match goes to function code 41 along with the remaining
        /// arguments.
        /// </summary>
        public Flowable FlatMapConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                Flowable stream = EvaluateTermOperand(exp.car, cframe, env, globals);
                AmbOperator target = this;
                int functionCode = 41;
                object[] state = { exp.cdr, env, globals };
                return stream.flatmap(new GenericInternalFunction(target, functionCode, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the remaining list as a Params segment, like the other segment binders; iseg is
        /// ignored.
        /// </summary>
        public Flowable BindSegmentTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentTerm(exp, exp, cframe, env, globals);
        }

        public Flowable AddSegmentTerm(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// The Id form must have exactly one operand, which is bound to Event.
        /// </summary>
        public Flowable EvaluateTermOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) == null))
            {
                return BindTermElement(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same one-element rule as the other binders; produces a frame holding Event alone.
        /// </summary>
        public Flowable BindTermElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Event, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point of the first branch in InterleaveWithPromise: requires CallSymbol at the
        /// head and passes the arguments on.
        /// </summary>
        public Flowable EvaluateTermHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallSymbol)) == null))
            {
                return FlatMapTerms(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument is matched by BindFrameForm, and each resulting frame is passed to
        /// function code 40 with the rest of the arguments. An empty list gives the empty stream,
        /// which makes ResolveHead use its fallback unless the deferred branch produces a frame.
        /// </summary>
        public Flowable FlatMapTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                Flowable stream = BindFrameForm(exp.car, cframe, env, globals);
                AmbOperator target = this;
                int functionCode = 40;
                object[] state = { exp.cdr, env, globals };
                return stream.flatmap(new GenericInternalFunction(target, functionCode, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Params to a segment covering the whole list; iseg is ignored, as in the other
        /// segment binders.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentRest(exp, exp, cframe, env, globals);
        }

        public Flowable AddSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
    }
}
