/*
 * Matches a pattern of the form (EqualOperator (IdOperator n) v), where n must equal the ChName
 * already bound in the frame and v must be the only remaining argument, and binds v as VarSymbol.
 * The match is kept only when v fails a shape test. TestAlternative succeeds when v has
 * CharConstantOperator as functor with exactly one argument, or has ValInArrayOperator as functor,
 * and NegateResult inverts that result. Steps are chained through streams: flatmap carries each
 * frame into call label 2, the shape test interleaves the head check with a promise for call label
 * 0, and label 1 filters a frame by a non-FALSE value.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    public partial class MatchClosure
    {
        [Serializable]
        public class AlternativeMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public AlternativeMatcher(Environment e)
            {
                env = e;
            }
            public Flowable MatchAlternativeExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                // wfeFunctorCheckExpression with EqualOperator either returns an expression, used
                // as a compound whose cdr holds the arguments, or null, which gives the empty
                // stream.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.EqualOperator)) != null) return MatchAlternativeTail(((Compound)exp).cdr, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            public Flowable MatchAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // MatchAlternativeFirst checks the first argument. Each resulting frame is passed
                // as arg to call label 2, with the remaining arguments, env and globals in state,
                // so the rest is matched once per frame.
                if (exp != Compound.nil) return MatchAlternativeFirst(exp.car, cframe, env, globals)
                            .flatmap(
                                 (InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2,
                            exp.cdr,
                            env,
                            globals
                            )
                        );
                else return KStream.theEmptyStream;
            }
            public Flowable MatchAlternativeSingle(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                // Exactly one argument must remain: (EqualOperator (IdOperator n)) or
                // (EqualOperator (IdOperator n) a b) gives the empty stream here.
                if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) return KStream.theEmptyStream;
                else return ChooseAlternative(AddAlternativeBinding(exp.car, cframe, env, globals), env, globals);
            }
            public Flowable ChooseAlternative(Flowable matchresult, Environment env, Globals globals)
            {
                // matchresult is the frame from AddAlternativeBinding; the test runs in env
                // adjoined with that frame so that TestAlternative can look up VarSymbol.
                if (matchresult == KStream.theEmptyStream)
                    return KStream.theEmptyStream;
                Flowable thepromise = null;
                thepromise = NegateResult(env.adjoin(((Frame)(Flowable)matchresult)), globals);
                if (thepromise == KStream.theEmptyStream)
                {
                    thepromise = KStream.theEmptyStream;
                }
                else if (thepromise.isSingletonStream())
                {
                    // Reached when the value is a singleton stream: anything but Globals.FALSE
                    // keeps the frame, and FALSE drops it.
                    if (((Flowable)thepromise) != Globals.FALSE)
                    {
                        return matchresult;
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
                else
                {
                    // For a value that is not a singleton, each element goes to call label 1,
                    // which returns the stored frame for a non-FALSE element and the empty stream
                    // otherwise.
                    thepromise = thepromise.flatmap(
                                  (InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                     (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1,
                                matchresult
                                 )
                             );
                }
                return thepromise;
            }
            public Flowable NegateResult(Environment env, Globals globals)
            {
                Flowable lastresult;
                // Inverts TestAlternative by comparing the head of its result with Globals.FALSE
                // by reference: a non-FALSE head gives FALSE, otherwise TRUE.
                if (TestAlternative(env, globals).getHead() != Globals.FALSE)
                {
                    Flowable x0 = Globals.FALSE;
                    lastresult = x0;
                }
                else
                    lastresult = Globals.TRUE;
                return lastresult;
            }
            public Flowable AddAlternativeBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // Binds the single remaining argument as VarSymbol; the extended frame itself is
                // returned as the match result.
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.VarSymbol,
                 ((Flowable)exp)));
                return cframe;
            }
            public Flowable TestAlternative(Environment env, Globals globals)
            {
                // Reads the value bound by AddAlternativeBinding and tests its shape starting from
                // an empty PairFrame, so bindings made during the test are discarded and only
                // whether the stream is empty matters. Example: a v of (CharConstantOperator x)
                // binds SSymbol to x, the stream is not empty and TRUE is returned; a v whose
                // functor is neither operator gives FALSE.
                Sexp continuation = env.lookupVariable(VbSymbolAtoms.VarSymbol)
                    .getHead();
                Flowable carvalue = null;
                var frame1 = PairFrame.nil;
                if ((carvalue = MatchAlternativeInterleave(continuation, frame1, env, globals)) != KStream.theEmptyStream)
                {
                    return Globals.TRUE;
                }
                else
                {
                    return Globals.FALSE;
                }
            }
            public Flowable MatchAlternativeInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // outerframe keeps the starting frame for the ValInArrayOperator check, which is
                // deferred in a GenericPromise for call label 0 and alternated with the
                // CharConstantOperator check.
                Frame outerframe = cframe;
                Flowable lastresult = null;
                lastresult = MatchAlternativeHead(exp, cframe, env, globals);
                return lastresult
                    .interleave(
                        (Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(
                        (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0,
                                 exp,
                                 outerframe,
                                 env,
                                 globals)
                        );
            }
            public Flowable MatchAlternativeSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                return MatchAlternativeInner(exp, cframe, env, globals);
            }
            public Flowable MatchAlternativeInner(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                // Accepts any number of arguments after ValInArrayOperator; they are bound
                // together as a segment under Cont.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.ValInArrayOperator)) != null) return MatchAlternativeTailList(((Compound)exp).cdr, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            public Flowable MatchAlternativeTailList(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                return BindAlternativeSegment(exp, exp, cframe, env, globals);
            }
            public Flowable BindAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {

                return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Cont,
                (Flowable)new SegmentAtom(exp, Compound.nil)));
            }
            public Flowable MatchAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CharConstantOperator)) != null) return BindAlternativeSingle(((Compound)exp).cdr, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            public Flowable BindAlternativeSingle(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                // The CharConstantOperator form must carry exactly one argument, which is bound as
                // SSymbol.
                if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    cframe = cframe.addBinding(new Binding(VbSymbolAtoms.SSymbol,
                        ((Flowable)exp.car)));
                    return cframe;
                }
            }
            public Flowable MatchAlternativeFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdOperator)) != null) return MatchAlternativeLiteral(((Compound)exp).cdr, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            public Flowable MatchAlternativeLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                // Fails unless there is exactly one argument and it is equalp to the ChName value
                // in cframe, which MatchRestPattern binds before matching starts.
                if ((exp == Compound.nil) || (exp.cdr != Compound.nil) || (!(
                    cframe.getBinding(VbSymbolAtoms.ChName).firstValue().equalp(
                exp.car))))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    return cframe;
                }
            }
            /// <summary>
            /// Continuations for the delayed steps. Label 0 runs the deferred ValInArrayOperator
            /// check from state and ignores arg. Label 1 filters by arg. Label 2 matches the
            /// remaining arguments against the frame passed as arg.
            /// </summary>
            public override Flowable call(int label, Object[] state, Sexp arg)
            {
                Flowable result = null;
                switch (label)
                {
                    case 0:
                        result = MatchAlternativeSexp((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        break;
                    case 1:
                        if (((Flowable)arg) != Globals.FALSE)
                        {
                            result = (Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                        break;
                    case 2:
                        result = MatchAlternativeSingle((Compound)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
                        break;
                }
                return result;
            }
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchAlternativeExpression(exp, cframe, env, globals);
            }
        }
    }
}
