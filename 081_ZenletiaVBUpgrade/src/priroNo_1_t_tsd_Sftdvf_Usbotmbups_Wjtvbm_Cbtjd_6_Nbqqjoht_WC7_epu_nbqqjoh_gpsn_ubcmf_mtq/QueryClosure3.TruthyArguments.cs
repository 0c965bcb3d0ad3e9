/*
 * Matches a call-shaped query goal against a frame of bindings, and applies one of several closure
 * bodies chosen by closureid. Each matching step returns a stream of frames: the empty stream
 * means no match, and a frame returned directly stands for a single result. EvaluateSequence and
 * EvaluateBodyList chain their steps through flatmap with a GenericInternalFunction, which
 * re-enters call with a numeric label and a state array holding the remaining expression, the
 * environment and globals. apply builds a frame from its arguments and runs the selected body in
 * env extended by the first frame. If no frame is built, apply falls back on the expression it was
 * given.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq
{
    public partial class QueryClosure3 : ClosureAtom
    {
        /// <summary>
        /// Selects which build/run pair apply uses; getcopy passes it on so a copy behaves the
        /// same.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored; only cid and the environment handed to the base class are kept,
        /// and apply later reads that environment as env.
        /// </summary>
        public QueryClosure3(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public Flowable EvaluateArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result rejects anything that is not a Call form; otherwise the cdr of the
            // returned compound holds the call's operands.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            // The operands must be a DotRef form, then an empty ParamList form, then exactly one
            // true value. For example, a DotRef form with items p and q yields one frame with X
            // bound to p and Y to q. Adding an argument to the ParamList, or any item after the
            // true value, yields the empty stream.
            return EvaluateSequence(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable heads = EvaluateHead(exp.car, cframe, env, globals);
            // The state array carries the rest of the list, so label 1 (EvaluateBodyList)
            // continues matching after the head; each frame produced by the head arrives as arg.
            object[] state = new object[] { exp.cdr, env, globals };
            // Every frame from EvaluateHead is passed on, and the resulting streams are joined.
            return heads.flatmap(new GenericInternalFunction(this, 1, state));
        }

        public Flowable EvaluateBodyList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable operators = EvaluateOperatorArgs(exp.car, cframe, env, globals);
            // Label 0 routes each frame that survives the ParamList check to TestTruthyFrame,
            // together with the remaining items.
            object[] state = new object[] { exp.cdr, env, globals };
            return operators.flatmap(new GenericInternalFunction(this, 0, state));
        }

        public Flowable TestTruthyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when exactly one item is left and it is equalp to Globals.TRUE; an
            // empty remainder or extra items give no result.
            if (!ReferenceEquals(exp, Compound.nil)
                && ReferenceEquals(exp.cdr, Compound.nil)
                && exp.car.equalp(Globals.TRUE))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateOperatorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            // The ParamList form must have no operands; any operand rejects the frame.
            return ReturnFrameIfEmpty(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return AddTwoBindings(((Compound)exp).cdr, cframe, env, globals);
        }

        public Flowable AddTwoBindings(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The length check guarantees that both car reads below exist; a DotRef form with one
            // or three operands is rejected.
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            // Each operand is cast to Flowable before binding, and the frame returned by
            // addBinding is used for the next step, so Y is added to the frame that already holds
            // X.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, (Flowable)exp.car));
            return cframe;
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Labels name continuation methods, and each method expects its own state layout. Most
            // take the remaining expression, environment and globals. Labels 10, 11, 15 and 16
            // take only the environment and globals, and receive arg as a plain Sexp rather than a
            // frame. An unknown label returns null.
            switch (label)
            {
                case 17:
                    // arg is cast through object because the stream delivers a Sexp, while these
                    // steps need the Frame it carries.
                    return EvaluateRemainingGoals((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 16:
                    return ReduceSecondCondition(arg, (Environment)state[0], (Globals)state[1]);
                case 15:
                    return ApplySecondIfFalse(arg, (Environment)state[0], (Globals)state[1]);
                case 14:
                    return EvaluateNestedGoals((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 13:
                    return EvaluateNestedSequence((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 12:
                    return EvaluateNestedArguments((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 11:
                    return ApplyIfFalse(arg, (Environment)state[0], (Globals)state[1]);
                case 10:
                    return ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
                case 9:
                    return OrGoalBody((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 8:
                    return BindAllArgs((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 7:
                    return StartDisjunction((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 6:
                    return EvaluateSingleArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 5:
                    return AddQuotedBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 4:
                    return EvaluateDefinitionList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 3:
                    return PassThroughFrameIfFalse((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 2:
                    return AddNestedBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 1:
                    return EvaluateBodyList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                case 0:
                    return TestTruthyFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                default:
                    return null;
            }
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;
            // An id outside 0 to 3 leaves frames null. Null does not equal the empty stream, so
            // the fallback below is skipped and apply returns null.
            switch (closureid)
            {
                case 2:
                    frames = BuildSecondClosureFrame(args, env, globals);
                    if (!ReferenceEquals(frames, KStream.theEmptyStream))
                    {
                        // Only the first frame of the stream is used; any further frames are
                        // ignored when the body runs.
                        result = RunSecondClosure(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    break;
                case 3:
                    frames = BuildThirdClosureFrame(args, env, globals);
                    if (!ReferenceEquals(frames, KStream.theEmptyStream))
                    {
                        result = RunThirdClosure(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    break;
                case 1:
                    frames = BuildFirstClosureFrame(args, env, globals);
                    if (!ReferenceEquals(frames, KStream.theEmptyStream))
                    {
                        result = RunFirstClosure(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    break;
                case 0:
                    frames = BuildPairFrame(args, env, globals);
                    if (!ReferenceEquals(frames, KStream.theEmptyStream))
                    {
                        result = Run(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    break;
            }

            // Empty means nothing matched. The CallXOperator symbol then yields no results, any
            // other symbol is returned as the result unchanged, and any other expression raises
            // OutOfTheLanguageException.
            if (ReferenceEquals(frames, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, SymbolRegistry.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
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

        public override ClosureAtom getcopy(Environment env)
        {
            // The constructor ignores globals, so null is passed safely, and the copy keeps the
            // same closureid with the new environment.
            return new QueryClosure3(closureid, env, null);
        }
    }
}
