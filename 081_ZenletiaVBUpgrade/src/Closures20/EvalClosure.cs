/*
 * Implements a built-in operator as a closure with four variants, chosen by closureid. Each
 * variant checks a two-argument call against a fixed pattern of argument-free functor forms; on
 * success it applies whatever the environment binds to PercentDouble or AmpDouble. apply turns the
 * argument list into a stream of frames: the first argument goes through a match step or an
 * interleaved chain of alternatives, and the remaining arguments go through call labels that run
 * an EvaluateSingleForm method. All deferred work uses GenericInternalFunction and GenericPromise
 * objects that carry a label and a state array back into call, so labels and state layouts must
 * agree where they are built and where they are read. When no frame results, a Callxoperator call
 * yields the empty stream, a symbol expression is returned as is, and anything else throws.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.Closures20 {
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// Serializable, so an instance carries its closureid plus the environment held by the
    /// ClosureAtom base. apply and call both read that environment through the inherited env
    /// member.
    /// </summary>
    [Serializable()]
    public class EvalClosure : ClosureAtom {
        
        /// <summary>
        /// Chooses the variant that apply runs. Variants 3 and 1 use the Percent symbols and look
        /// up PercentDouble; variants 2 and 0 use the Amp symbols and look up AmpDouble. In 3 and 2
        /// the first argument must be the Double form; in 1 and 0 the second argument must be. Any
        /// other value leaves flow null in apply, so neither branch after the switch runs and apply
        /// returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored. Only the id is kept here; env goes to the
        /// ClosureAtom base, where apply and call later read it.
        /// </summary>
        public EvalClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Evaluates the argument list args into frames, then either calls the looked-up Double
        /// binding or falls back on exp. exp is compared by reference with
        /// UpgradeSymbols.Callxoperator, both to choose between using one frame and using every
        /// frame, and to choose the failure result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retVal = null;
            Flowable flow = null;
            bool flag;
            // Each case runs one argument-walk method. On a non-empty result it continues either
            // directly with the first frame or per frame through a GenericInternalFunction, whose
            // label routes back into call.
            switch (closureid) {
                // Example: args holds a PercentDouble form, then a PercentInt form, neither with
                // arguments of its own. MatchStep8 yields PairFrame.nil; label 26 then tries the
                // second form against Double, Single, Decimal, Long and Int in turn, where it
                // succeeds, so flow is not the empty stream.
                case 3:flow = EvaluateSequence(args, env, globals);
                    // This is a reference comparison against the shared empty-stream object; only
                    // that instance counts as failure here. The fallback after the switch relies
                    // on the same test.
                    if ((flow != KStream.theEmptyStream)) {
                        if ((exp != UpgradeSymbols.Callxoperator)) {
                            // Outside the Callxoperator case only the head frame is used. It is
                            // adjoined to the closure's own env, and the PercentDouble binding is
                            // applied with no arguments.
                            retVal = ApplyLookupStep1(env.adjoin(((Frame)(object)flow.getHead())), globals);
                        }
                        else {
                            // For Callxoperator every frame in flow is processed: call label 27
                            // adjoins each one to env and applies the same lookup, and flatmap
                            // joins the results. globals travels in state[0].
                            retVal = flow.flatmap(new GenericInternalFunction(this, 27, new Object[] {
                                        globals}));
                        }
                    }
                    
                    break;
                // Same shape as case 3, using the Amp symbols. The first argument must be an
                // AmpDouble form, and label 18 checks the second against AmpDouble, AmpSingle,
                // AmpCurrency, AmpLong, AmpInteger and AmpByte. Label 19 and ApplyLookupStep2 then
                // apply the AmpDouble binding.
                case 2:flow = EvaluateSequenceAlt(args, env, globals);
                    if ((flow != KStream.theEmptyStream)) {
                        if ((exp != UpgradeSymbols.Callxoperator)) {
                            retVal = ApplyLookupStep2(env.adjoin(((Frame)(object)flow.getHead())), globals);
                        }
                        else {
                            retVal = flow.flatmap(new GenericInternalFunction(this, 19, new Object[] {
                                        globals}));
                        }
                    }
                    
                    break;
                // The order is reversed here. The first argument may be PercentSingle,
                // PercentDecimal, PercentLong, PercentInt, PercentShort or PercentByte, and the
                // second must be PercentDouble. Label 12 serves the Callxoperator path.
                case 1:flow = EvaluateSequenceB(args, env, globals);
                    if ((flow != KStream.theEmptyStream)) {
                        if ((exp != UpgradeSymbols.Callxoperator)) {
                            retVal = ApplyLookupStep3(env.adjoin(((Frame)(object)flow.getHead())), globals);
                        }
                        else {
                            retVal = flow.flatmap(new GenericInternalFunction(this, 12, new Object[] {
                                        globals}));
                        }
                    }
                    
                    break;
                // Amp counterpart of case 1. The first argument may be AmpSingle, AmpCurrency,
                // AmpLong, AmpInteger or AmpByte, the second must be AmpDouble, and label 5 serves
                // the Callxoperator path.
                case 0:flow = EvaluateSequenceC(args, env, globals);
                    if ((flow != KStream.theEmptyStream)) {
                        if ((exp != UpgradeSymbols.Callxoperator)) {
                            retVal = ApplyLookupStep4(env.adjoin(((Frame)(object)flow.getHead())), globals);
                        }
                        else {
                            retVal = flow.flatmap(new GenericInternalFunction(this, 5, new Object[] {
                                        globals}));
                        }
                    }
                    
                    break;
            }
            // Failure handling runs only when a case returned the shared empty stream, which also
            // covers an empty args list and a wrong argument count. A closureid outside 0 to 3
            // leaves flow null, so this test is false and null is returned.
            flag = (flow == KStream.theEmptyStream);
            if ((flag == true)) {
                flag = (exp == UpgradeSymbols.Callxoperator);
                if ((flag == true)) {
                    // With Callxoperator a failed match yields no results rather than an error.
                    retVal = KStream.theEmptyStream;
                }
                else {
                    flag = (exp is SymbolAtom);
                    if ((flag == true)) {
                        // When the arguments do not match and exp is a symbol, exp is returned
                        // unevaluated as the result.
                        retVal = exp;
                    }
                    else {
                        // Any other expression is reported as outside the language, with the
                        // offending expression attached.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            
            return retVal;
        }
        
        /// <summary>
        /// Builds a new closure of the same variant bound to the given environment. globals is
        /// passed as null, which the constructor ignores anyway.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new EvalClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Continuation entry point for the GenericInternalFunction and GenericPromise objects this
        /// class creates; label picks the step and state holds what was captured when the object
        /// was built. Labels 27, 19, 12 and 5 expect {globals}. Labels 26, 18, 11 and 4 expect
        /// {remaining arguments, env, globals}. All others expect {expression, frame, env,
        /// globals}. Changing a state array where it is built means changing the casts here too.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable retVal = null;
            switch (label) {
                // arg is treated as a stream whose head is one frame of flow, as in the direct
                // branch of apply. The adjoined environment is stored in
                // InternalFunction.addjoinresult and read straight back. The env used is this
                // closure's own, not one from state.
                case 27:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
                    retVal = ApplyLookupStep1(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 26: {
                        // Here arg itself is the frame produced by the first-argument match. The
                        // remaining arguments in state[0] must be exactly one form.
                        retVal = EvaluateSingleForm(((Compound)(state[0])), ((Frame)(object)arg), ((Environment)(state[1])), ((Globals)(state[2])));
                        break;
                    }
                case 25:
                    // Labels 25 down to 20 unroll the second-argument alternatives of variant 3.
                    // Each tries one Percent type and interleaves it with a promise for the next
                    // lower label, passing the state array on unchanged so every alternative sees
                    // the same expression and starting frame.
                    retVal = ForwardStep6(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 24, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 24:
                    retVal = ForwardStep5(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 23, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 23:
                    retVal = ForwardStep4(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 22, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 22:
                    retVal = ForwardStep3(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 21, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 21:
                    retVal = ForwardStep2(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 20, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 20: {
                        // Label 20 tries PercentByte, the last alternative, so no further promise
                        // is attached.
                        retVal = ForwardStep1(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                        break;
                    }
                case 19:
                    // Per-frame step of variant 2's Callxoperator path, applying the AmpDouble
                    // binding through ApplyLookupStep2.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
                    retVal = ApplyLookupStep2(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 18: {
                        // Second-argument check for variant 2. arg is the frame from the AmpDouble
                        // match of the first argument.
                        retVal = EvaluateSingleFormAlt(((Compound)(state[0])), ((Frame)(object)arg), ((Environment)(state[1])), ((Globals)(state[2])));
                        break;
                    }
                case 17:
                    // Labels 17 to 13 continue variant 2's chain: AmpSingle, AmpCurrency, AmpLong
                    // and AmpInteger, then AmpByte at label 13 with no further promise.
                    retVal = ForwardStep11(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 16, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 16:
                    retVal = ForwardStep10(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 15, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 15:
                    retVal = ForwardStep9(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 14, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 14:
                    retVal = ForwardStep8(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 13, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 13: {
                        retVal = ForwardStep7(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                        break;
                    }
                case 12:
                    // Per-frame step of variant 1's Callxoperator path, applying the PercentDouble
                    // binding through ApplyLookupStep3.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
                    retVal = ApplyLookupStep3(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 11: {
                        // Variant 1 checks its second argument here. It must be the only remaining
                        // form and must be a PercentDouble form.
                        retVal = EvaluateSingleFormB(((Compound)(state[0])), ((Frame)(object)arg), ((Environment)(state[1])), ((Globals)(state[2])));
                        break;
                    }
                case 10:
                    // Labels 10 to 6 continue variant 1's first-argument chain after
                    // PercentSingle: PercentDecimal, PercentLong, PercentInt and PercentShort,
                    // then PercentByte at label 6.
                    retVal = ForwardStep16(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 9, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 9:
                    retVal = ForwardStep15(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 8, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 8:
                    retVal = ForwardStep14(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 7, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 7:
                    retVal = ForwardStep13(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 6, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 6: {
                        retVal = ForwardStep12(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                        break;
                    }
                case 5:
                    // Per-frame step of variant 0's Callxoperator path, applying the AmpDouble
                    // binding through ApplyLookupStep4.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
                    retVal = ApplyLookupStep4(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 4: {
                        // Variant 0's second argument must be a single AmpDouble form.
                        retVal = EvaluateSingleFormC(((Compound)(state[0])), ((Frame)(object)arg), ((Environment)(state[1])), ((Globals)(state[2])));
                        break;
                    }
                case 3:
                    // Labels 3 to 0 continue variant 0's first-argument chain after AmpSingle:
                    // AmpCurrency, AmpLong and AmpInteger, then AmpByte at label 0.
                    retVal = ForwardStep20(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 2, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 2:
                    retVal = ForwardStep19(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 1, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 1:
                    retVal = ForwardStep18(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 0, new Object[] {
                                ((Sexp)(state[0])),
                                ((Frame)(state[1])),
                                ((Environment)(state[2])),
                                ((Globals)(state[3]))}));
                    break;
                case 0: {
                        retVal = ForwardStep17(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                        break;
                    }
            }
            // A label not listed above falls through the switch, and null is returned.
            return retVal;
        }
        
        /// <summary>
        /// Variant 3's argument walk starts from the empty PairFrame.nil and requires the first
        /// argument to be an argument-free PercentDouble form. Each resulting frame is handed to
        /// label 26 with the remaining arguments. An empty argument list gives the empty stream,
        /// which apply treats as a failed match.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return MatchStep8(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 26, new Object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly one remaining form. An empty rest, or a rest with two or more forms,
        /// fails with the empty stream; three arguments in total therefore fail here because
        /// exp.cdr is not nil.
        /// </summary>
        public Flowable EvaluateSingleForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return EvaluateInterleavedForm(exp.car, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Matches one form against the seven Percent types, PercentDouble first. The other six are
        /// reached through the promise chain starting at call label 25, and frame holds the
        /// incoming frame that each later alternative receives.
        /// </summary>
        public Flowable EvaluateInterleavedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable value = null;
            value = MatchStep7(exp, cframe, env, globals);
            // Example: for a PercentInt form, MatchStep7 gives the empty stream. Forcing the
            // promises walks labels 25, 24, 23 and 22, where MatchStep3 succeeds, so the result
            // holds the frame from MatchStep3.
            return value.interleave(new GenericPromise(this, 25, new Object[] {
                            exp,
                            frame,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// ForwardStep1 to ForwardStep6 are the entry points used by call labels 20 to 25, each
        /// delegating to one MatchStep.
        /// </summary>
        public Flowable ForwardStep1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep1(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep2(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep3(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep3(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep4(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep4(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep5(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep5(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep6(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep6(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Pattern for an argument-free PercentByte form. A null result from
        /// wfeFunctorCheckExpression is treated as no match; otherwise the result is cast to
        /// Compound and its cdr, the argument list, is passed on. Every MatchStep in this class has
        /// this shape and differs only in the symbol.
        /// </summary>
        public Flowable MatchStep1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentByte);
            if ((exp != null)) {
                return ContinueStep1(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Success returns the incoming frame unchanged as the result stream, while any argument at
        /// all makes the form fail. No bindings are ever added, so each successful match in this
        /// class yields the frame it was given.
        /// </summary>
        public Flowable ContinueStep1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// PercentShort check, reached through label 21.
        /// </summary>
        public Flowable MatchStep2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentShort);
            if ((exp != null)) {
                return ContinueStep2(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same empty-argument-list rule as ContinueStep1.
        /// </summary>
        public Flowable ContinueStep2(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// PercentInt check, reached through label 22.
        /// </summary>
        public Flowable MatchStep3(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentInt);
            if ((exp != null)) {
                return ContinueStep3(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep3(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// PercentLong check, reached through label 23.
        /// </summary>
        public Flowable MatchStep4(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentLong);
            if ((exp != null)) {
                return ContinueStep4(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep4(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// PercentDecimal check, reached through label 24.
        /// </summary>
        public Flowable MatchStep5(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentDecimal);
            if ((exp != null)) {
                return ContinueStep5(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep5(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// PercentSingle check, reached through label 25.
        /// </summary>
        public Flowable MatchStep6(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentSingle);
            if ((exp != null)) {
                return ContinueStep6(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep6(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First alternative of EvaluateInterleavedForm, tried before any promise is forced.
        /// </summary>
        public Flowable MatchStep7(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentDouble);
            if ((exp != null)) {
                return ContinueStep7(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep7(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks the same symbol as MatchStep7, but is used on the first argument in
        /// EvaluateSequence.
        /// </summary>
        public Flowable MatchStep8(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentDouble);
            if ((exp != null)) {
                return ContinueStep8(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep8(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Finds the PercentDouble binding in env, which callers have extended with the matched
        /// frame, and applies it to an empty argument list with a null expression. Its result
        /// becomes this closure's result.
        /// </summary>
        public Flowable ApplyLookupStep1(Environment env, Globals globals) {
            return env.lookupVariable(UpgradeSymbols.PercentDouble).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Variant 2's argument walk, shaped like EvaluateSequence but requiring an AmpDouble first
        /// argument and continuing at call label 18.
        /// </summary>
        public Flowable EvaluateSequenceAlt(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return MatchStep15(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new Object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same exactly-one-form rule as EvaluateSingleForm.
        /// </summary>
        public Flowable EvaluateSingleFormAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return EvaluateInterleavedFormAlt(exp.car, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Tries AmpDouble first, then AmpSingle, AmpCurrency, AmpLong, AmpInteger and AmpByte
        /// through the promise chain starting at label 17.
        /// </summary>
        public Flowable EvaluateInterleavedFormAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable value = null;
            value = MatchStep14(exp, cframe, env, globals);
            return value.interleave(new GenericPromise(this, 17, new Object[] {
                            exp,
                            frame,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// ForwardStep7 to ForwardStep11 are the entry points for call labels 13 to 17.
        /// </summary>
        public Flowable ForwardStep7(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep9(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep8(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep10(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep9(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep11(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep10(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep12(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep11(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep13(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// AmpByte check, the last alternative of variant 2's chain (label 13).
        /// </summary>
        public Flowable MatchStep9(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte);
            if ((exp != null)) {
                return ContinueStep9(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same empty-argument-list rule as ContinueStep1.
        /// </summary>
        public Flowable ContinueStep9(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// AmpInteger check, reached through label 14.
        /// </summary>
        public Flowable MatchStep10(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger);
            if ((exp != null)) {
                return ContinueStep10(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep10(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// AmpLong check, reached through label 15.
        /// </summary>
        public Flowable MatchStep11(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong);
            if ((exp != null)) {
                return ContinueStep11(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep11(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// AmpCurrency check, reached through label 16.
        /// </summary>
        public Flowable MatchStep12(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency);
            if ((exp != null)) {
                return ContinueStep12(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep12(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// AmpSingle check, reached through label 17.
        /// </summary>
        public Flowable MatchStep13(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSingle);
            if ((exp != null)) {
                return ContinueStep13(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep13(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First alternative of EvaluateInterleavedFormAlt.
        /// </summary>
        public Flowable MatchStep14(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDouble);
            if ((exp != null)) {
                return ContinueStep14(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep14(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks the same symbol as MatchStep14, but is used on the first argument in
        /// EvaluateSequenceAlt.
        /// </summary>
        public Flowable MatchStep15(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDouble);
            if ((exp != null)) {
                return ContinueStep15(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep15(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Variant 2's final step applies the AmpDouble binding from the extended env with no
        /// arguments.
        /// </summary>
        public Flowable ApplyLookupStep2(Environment env, Globals globals) {
            return env.lookupVariable(UpgradeSymbols.AmpDouble).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Variant 1 runs the alternatives chain on the first argument, so flatmap calls label 11
        /// once for each frame that chain yields. Each such frame then needs a lone PercentDouble
        /// second argument.
        /// </summary>
        public Flowable EvaluateSequenceB(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return EvaluateInterleavedFormB(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new Object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks for exactly one remaining form before MatchStep16 tests its type.
        /// </summary>
        public Flowable EvaluateSingleFormB(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return MatchStep16(exp.car, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// PercentDouble check for variant 1's second argument.
        /// </summary>
        public Flowable MatchStep16(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentDouble);
            if ((exp != null)) {
                return ContinueStep16(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same empty-argument-list rule as ContinueStep1.
        /// </summary>
        public Flowable ContinueStep16(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First-argument chain for variant 1: PercentSingle first, then label 10 onward.
        /// PercentDouble is not among these alternatives.
        /// </summary>
        public Flowable EvaluateInterleavedFormB(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable value = null;
            value = MatchStep22(exp, cframe, env, globals);
            return value.interleave(new GenericPromise(this, 10, new Object[] {
                            exp,
                            frame,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// ForwardStep12 to ForwardStep16 are the entry points for call labels 6 to 10.
        /// </summary>
        public Flowable ForwardStep12(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep17(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep13(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep18(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep14(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep19(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep15(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep20(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep16(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep21(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// PercentByte check, the last alternative of variant 1's chain (label 6).
        /// </summary>
        public Flowable MatchStep17(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentByte);
            if ((exp != null)) {
                return ContinueStep17(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep17(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// PercentShort check, reached through label 7.
        /// </summary>
        public Flowable MatchStep18(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentShort);
            if ((exp != null)) {
                return ContinueStep18(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep18(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// PercentInt check, reached through label 8.
        /// </summary>
        public Flowable MatchStep19(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentInt);
            if ((exp != null)) {
                return ContinueStep19(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep19(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// PercentLong check, reached through label 9.
        /// </summary>
        public Flowable MatchStep20(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentLong);
            if ((exp != null)) {
                return ContinueStep20(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep20(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// PercentDecimal check, reached through label 10.
        /// </summary>
        public Flowable MatchStep21(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentDecimal);
            if ((exp != null)) {
                return ContinueStep21(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep21(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First alternative of EvaluateInterleavedFormB, tried before any promise is forced.
        /// </summary>
        public Flowable MatchStep22(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentSingle);
            if ((exp != null)) {
                return ContinueStep22(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep22(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Variant 1 applies the same PercentDouble binding as variant 3.
        /// </summary>
        public Flowable ApplyLookupStep3(Environment env, Globals globals) {
            return env.lookupVariable(UpgradeSymbols.PercentDouble).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Variant 0 runs the AmpSingle chain on the first argument, then label 4 on the rest. An
        /// empty argument list fails at once.
        /// </summary>
        public Flowable EvaluateSequenceC(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return EvaluateInterleavedFormC(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks for exactly one remaining form, which MatchStep23 then requires to be AmpDouble.
        /// </summary>
        public Flowable EvaluateSingleFormC(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return MatchStep23(exp.car, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// AmpDouble check for variant 0's second argument.
        /// </summary>
        public Flowable MatchStep23(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDouble);
            if ((exp != null)) {
                return ContinueStep23(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same empty-argument-list rule as ContinueStep1.
        /// </summary>
        public Flowable ContinueStep23(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// AmpSingle first, then label 3 onward. AmpDouble is not an alternative here.
        /// </summary>
        public Flowable EvaluateInterleavedFormC(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable value = null;
            value = MatchStep28(exp, cframe, env, globals);
            return value.interleave(new GenericPromise(this, 3, new Object[] {
                            exp,
                            frame,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// ForwardStep17 to ForwardStep20 are the entry points for call labels 0 to 3.
        /// </summary>
        public Flowable ForwardStep17(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep24(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep18(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep25(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep19(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep26(exp, cframe, env, globals);
        }
        
        public Flowable ForwardStep20(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStep27(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// AmpByte check, the last alternative of variant 0's chain (label 0).
        /// </summary>
        public Flowable MatchStep24(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte);
            if ((exp != null)) {
                return ContinueStep24(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep24(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// AmpInteger check, reached through label 1.
        /// </summary>
        public Flowable MatchStep25(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger);
            if ((exp != null)) {
                return ContinueStep25(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep25(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// AmpLong check, reached through label 2.
        /// </summary>
        public Flowable MatchStep26(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong);
            if ((exp != null)) {
                return ContinueStep26(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep26(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// AmpCurrency check, reached through label 3.
        /// </summary>
        public Flowable MatchStep27(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency);
            if ((exp != null)) {
                return ContinueStep27(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ContinueStep27(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First alternative of EvaluateInterleavedFormC, tried before any promise is forced.
        /// </summary>
        public Flowable MatchStep28(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpSingle);
            if ((exp != null)) {
                return ContinueStep28(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same empty-argument-list rule as ContinueStep1.
        /// </summary>
        public Flowable ContinueStep28(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Variant 0 applies the same AmpDouble binding as variant 2, using an env already extended
        /// with the matched frame.
        /// </summary>
        public Flowable ApplyLookupStep4(Environment env, Globals globals) {
            return env.lookupVariable(UpgradeSymbols.AmpDouble).apply(Compound.nil, null, globals);
        }
    }
}
