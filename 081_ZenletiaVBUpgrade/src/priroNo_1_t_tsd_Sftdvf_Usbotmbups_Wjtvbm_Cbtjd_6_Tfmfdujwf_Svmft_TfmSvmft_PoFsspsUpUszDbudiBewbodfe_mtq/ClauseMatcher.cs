/*
 * Matches an expression against four alternative shapes and returns a stream of binding frames,
 * one per way it matches, or the empty stream when none applies. smatch starts from an empty frame
 * and calls Evaluate, which interleaves the results of the four alternatives. Three shapes are
 * built from the functor symbols VbIsOperator, NothingKeyword, NotOperator and EqualsOperator; the
 * fourth accepts any expression. Every alternative binds OnErrorSymbols.RefKeyword to some
 * subexpression and then keeps the frame only if the function bound to
 * IsDotnetSecondaryEffectsExpression returns FALSE for that value. Multi-step matches continue
 * through call, which dispatches on the integer labels stored in GenericPromise and
 * GenericInternalFunction objects.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq {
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
    /// <summary>
    /// A Property whose smatch succeeds once for each alternative shape the expression fits; the
    /// constructor registers the instance in the environment.
    /// </summary>
    [Serializable()]
    public class ClauseMatcher : Property {
        /// <summary>
        /// The first alternative, (VbIsOperator X (NothingKeyword)), is tried here. The three
        /// remaining alternatives are put off in a GenericPromise, and call resolves it through
        /// labels 9, 8 and 7 in that order.
        /// </summary>
        public Flowable Evaluate (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame c = cframe;
            Flowable d = null;
            d = EvaluateInitial (exp, cframe, env, globals);
            // The state array holds exp, frame, env and globals in that order, because case 9 of
            // call casts state[0] to state[3] in exactly that sequence.
            return (d).interleave (new GenericPromise (this, 9, new object[] {exp, c, env, globals}));
        }
        public Flowable EvaluateAlternative (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return EvaluateGuarded (exp, cframe, env, globals);
        }
        /// <summary>
        /// The third alternative accepts any expression: it binds RefKeyword to the whole of exp
        /// and keeps that frame only when the side-effect test yields FALSE.
        /// </summary>
        public Flowable MatchTail (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return FinishTail (BindExpression (exp, cframe, env, globals), env, globals);
        }
        public Flowable EvaluateBody (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return EvaluateHead (exp, cframe, env, globals);
        }
        public Flowable EvaluateGuarded (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // If exp is not a compound headed by EqualsOperator, the check gives null and the
            // alternative produces no results. Otherwise only the argument list (cdr) is matched
            // further.
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, OnErrorSymbols.EqualsOperator)) != null) {
                return ExpandCompound (((Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ExpandCompound (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                // The first argument is bound and tested. For each frame that survives, label 6
                // (CheckGuard) examines the remaining arguments with exp.cdr, env and globals as
                // stored state.
                return FinishSequence (BindValue (exp.car, cframe, env, globals), env, globals).flatmap (new GenericInternalFunction (this, 6, new object[] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Receives the arguments that follow the first one. It succeeds only when exactly one
        /// argument remains and AMHelper.isType says it is a ConstantExpressionRule. For example,
        /// (EqualsOperator x c) reaches this point with (c) and matches if c has that type.
        /// </summary>
        public Flowable CheckGuard (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // a is true when the list is empty or holds more than one element, so the type check
            // only runs for a list of exactly one element.
            bool a = (exp == Compound.nil) || !(exp.cdr == Compound.nil);
            if (!a) {
                a = AMHelper.isType (OnErrorSymbols.ConstantExpressionRule, exp.car, env, globals);
                if (!a) {
                    return KStream.theEmptyStream;
                }
                // The frame that is returned still carries the RefKeyword binding made for the
                // first argument.
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filters a candidate frame. The empty stream passes through unchanged. Otherwise the
        /// frame is adjoined to env so the test can look up RefKeyword, and the frame is kept only
        /// if the test result is not FALSE.
        /// </summary>
        public Flowable FinishSequence (Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            bool a = !(matchresult == KStream.theEmptyStream);
            if (!a) {
                return KStream.theEmptyStream;
            }
            Flowable b = null;
            // matchresult is cast to Frame, so a caller must pass either the empty stream or a
            // Frame.
            b = NegateResult (env.adjoin (((Frame) (matchresult))), globals);
            a = !(b == KStream.theEmptyStream);
            if (!a) {
                b = KStream.theEmptyStream;
            }
            else {
                // A singleton result is compared by reference with Globals.FALSE right here. Any
                // other stream is filtered per element through label 5, which yields matchresult
                // for each value that is not FALSE.
                a = !(b.isSingletonStream ());
                if (!a) {
                    a = b == Globals.FALSE;
                    if (!a) {
                        b = matchresult;
                    }
                    else {
                        b = KStream.theEmptyStream;
                    }
                }
                else {
                    b = (b).flatmap (new GenericInternalFunction (this, 5, new object[] {matchresult}));
                }
            }
            return b;
        }
        /// <summary>
        /// Inverts the side-effect test. The function bound to IsDotnetSecondaryEffectsExpression
        /// is applied to a one-element list holding the value of RefKeyword. Any first result other
        /// than FALSE gives FALSE, so a later Finish step rejects the frame; a FALSE result gives
        /// TRUE.
        /// </summary>
        public Flowable NegateResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Only the head of the applied function's result stream is inspected, and it is
            // compared by reference with Globals.FALSE.
            if (((object) env.lookupVariable (OnErrorSymbols.IsDotnetSecondaryEffectsExpression).apply (env.lookupVariable (OnErrorSymbols.RefKeyword).crossCons (Compound.nil), null, globals).getHead ()) != (Globals.FALSE)) {
                Flowable a = Globals.FALSE;
                return a;
            }
            else return Globals.TRUE;
        }
        /// <summary>
        /// Binds RefKeyword to exp in the frame that addBinding returns; the Negate methods read
        /// that binding back through env.lookupVariable.
        /// </summary>
        public Flowable BindValue (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (OnErrorSymbols.RefKeyword, exp));
            return cframe;
        }
        /// <summary>
        /// Same filtering as FinishSequence, used for the whole-expression alternative; label 4
        /// handles results that are not singletons.
        /// </summary>
        public Flowable FinishTail (Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            bool a = !(matchresult == KStream.theEmptyStream);
            if (!a) {
                return KStream.theEmptyStream;
            }
            Flowable b = null;
            b = NegateLookup (env.adjoin (((Frame) (matchresult))), globals);
            a = !(b == KStream.theEmptyStream);
            if (!a) {
                b = KStream.theEmptyStream;
            }
            else {
                a = !(b.isSingletonStream ());
                if (!a) {
                    a = b == Globals.FALSE;
                    if (!a) {
                        b = matchresult;
                    }
                    else {
                        b = KStream.theEmptyStream;
                    }
                }
                else {
                    b = (b).flatmap (new GenericInternalFunction (this, 4, new object[] {matchresult}));
                }
            }
            return b;
        }
        /// <summary>
        /// Identical test to NegateResult, used by FinishTail; a FALSE head yields TRUE, and
        /// anything else yields FALSE.
        /// </summary>
        public Flowable NegateLookup (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((object) env.lookupVariable (OnErrorSymbols.IsDotnetSecondaryEffectsExpression).apply (env.lookupVariable (OnErrorSymbols.RefKeyword).crossCons (Compound.nil), null, globals).getHead ()) != (Globals.FALSE)) {
                Flowable a = Globals.FALSE;
                return a;
            }
            else return Globals.TRUE;
        }
        public Flowable BindExpression (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (OnErrorSymbols.RefKeyword, exp));
            return cframe;
        }
        /// <summary>
        /// The second alternative, (NotOperator (VbIsOperator X (NothingKeyword))), starts here by
        /// requiring the NotOperator functor.
        /// </summary>
        public Flowable EvaluateHead (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, OnErrorSymbols.NotOperator)) != null) {
                return ProcessTail (((Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessTail (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // The NotOperator form must have exactly one argument; none, or two or more, gives no
            // match.
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
                return EvaluateFirst (exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The single NotOperator argument must itself be a compound headed by VbIsOperator.
        /// </summary>
        public Flowable EvaluateFirst (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, OnErrorSymbols.VbIsOperator)) != null) {
                return ProcessItems (((Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessItems (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                // After X is bound and tested, label 3 (ProcessTerm) checks that exactly one more
                // argument follows and that it is an empty NothingKeyword form.
                return FinishPattern (BindCurrent (exp.car, cframe, env, globals), env, globals).flatmap (new GenericInternalFunction (this, 3, new object[] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the remaining list to hold exactly one element. For (VbIsOperator x y z) it
        /// receives (y z) and fails.
        /// </summary>
        public Flowable ProcessTerm (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
                return EvaluateTerm (exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateTerm (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, OnErrorSymbols.NothingKeyword)) != null) {
                return MatchEmptyFrame (((Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when NothingKeyword has no arguments: (NothingKeyword) matches, but
        /// (NothingKeyword a) does not.
        /// </summary>
        public Flowable MatchEmptyFrame (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same filtering as FinishSequence, for the nested VbIsOperator form; label 2 handles
        /// results that are not singletons.
        /// </summary>
        public Flowable FinishPattern (Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            bool a = !(matchresult == KStream.theEmptyStream);
            if (!a) {
                return KStream.theEmptyStream;
            }
            Flowable b = null;
            // Adjoining the candidate frame lets NegateCheck see the RefKeyword binding just made
            // for X.
            b = NegateCheck (env.adjoin (((Frame) (matchresult))), globals);
            a = !(b == KStream.theEmptyStream);
            if (!a) {
                b = KStream.theEmptyStream;
            }
            else {
                a = !(b.isSingletonStream ());
                if (!a) {
                    a = b == Globals.FALSE;
                    if (!a) {
                        b = matchresult;
                    }
                    else {
                        b = KStream.theEmptyStream;
                    }
                }
                else {
                    b = (b).flatmap (new GenericInternalFunction (this, 2, new object[] {matchresult}));
                }
            }
            return b;
        }
        public Flowable NegateCheck (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((object) env.lookupVariable (OnErrorSymbols.IsDotnetSecondaryEffectsExpression).apply (env.lookupVariable (OnErrorSymbols.RefKeyword).crossCons (Compound.nil), null, globals).getHead ()) != (Globals.FALSE)) {
                Flowable a = Globals.FALSE;
                return a;
            }
            else return Globals.TRUE;
        }
        public Flowable BindCurrent (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (OnErrorSymbols.RefKeyword, exp));
            return cframe;
        }
        /// <summary>
        /// The first alternative, (VbIsOperator X (NothingKeyword)). Take (VbIsOperator x
        /// (NothingKeyword)): the cdr (x (NothingKeyword)) reaches ProcessInitial, which binds
        /// RefKeyword to x. If the test on x yields FALSE, label 1 passes ((NothingKeyword)) to
        /// ProcessPairs, and the frame is returned.
        /// </summary>
        public Flowable EvaluateInitial (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, OnErrorSymbols.VbIsOperator)) != null) {
                return ProcessInitial (((Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessInitial (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                // An argument list that is empty fails at once. Otherwise the remaining arguments,
                // env and globals travel in the state array so that call case 1 can resume with
                // each surviving frame.
                return FinishItem (BindItem (exp.car, cframe, env, globals), env, globals).flatmap (new GenericInternalFunction (this, 1, new object[] {exp.cdr, env, globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ProcessPairs (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // The remaining list must hold exactly one element, so extra arguments after the
            // NothingKeyword form make the match fail.
            if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil))) {
                return EvaluateItem (exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateItem (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, OnErrorSymbols.NothingKeyword)) != null) {
                return MatchNilFrame (((Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the frame unchanged when the NothingKeyword form has no arguments, and the empty
        /// stream otherwise.
        /// </summary>
        public Flowable MatchNilFrame (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same filtering as FinishSequence, for the top-level VbIsOperator form; label 0 handles
        /// results that are not singletons.
        /// </summary>
        public Flowable FinishItem (Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            bool a = !(matchresult == KStream.theEmptyStream);
            if (!a) {
                return KStream.theEmptyStream;
            }
            Flowable b = null;
            b = NegateItem (env.adjoin (((Frame) (matchresult))), globals);
            a = !(b == KStream.theEmptyStream);
            if (!a) {
                b = KStream.theEmptyStream;
            }
            else {
                a = !(b.isSingletonStream ());
                if (!a) {
                    a = b == Globals.FALSE;
                    if (!a) {
                        b = matchresult;
                    }
                    else {
                        b = KStream.theEmptyStream;
                    }
                }
                else {
                    b = (b).flatmap (new GenericInternalFunction (this, 0, new object[] {matchresult}));
                }
            }
            return b;
        }
        /// <summary>
        /// Identical test to NegateResult, applied to the first VbIsOperator argument.
        /// </summary>
        public Flowable NegateItem (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((object) env.lookupVariable (OnErrorSymbols.IsDotnetSecondaryEffectsExpression).apply (env.lookupVariable (OnErrorSymbols.RefKeyword).crossCons (Compound.nil), null, globals).getHead ()) != (Globals.FALSE)) {
                Flowable a = Globals.FALSE;
                return a;
            }
            else return Globals.TRUE;
        }
        public Flowable BindItem (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (OnErrorSymbols.RefKeyword, exp));
            return cframe;
        }
        /// <summary>
        /// Resumes deferred or per-frame steps. Labels 9, 8 and 7 produce the second, third and
        /// fourth alternatives from a stored exp, frame, env and globals. Labels 6, 3 and 1
        /// continue a match with the frame passed in as arg. Labels 5, 4, 2 and 0 keep the stored
        /// frame unless arg is FALSE. Any other label returns null.
        /// </summary>
        public override Flowable call (int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            case 9:
                // Each deferred alternative is interleaved with a promise for the next one, so
                // results from all four alternatives merge into one stream.
                return EvaluateBody (((Sexp) (state [0])), ((Frame) (state [1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [2])), ((Globals) (state [3]))).interleave (new GenericPromise (this, 8, new object[] {((Sexp) (state [0])), ((Frame) (state [1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [2])), ((Globals) (state [3]))}));
            case 8:
                return MatchTail (((Sexp) (state [0])), ((Frame) (state [1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [2])), ((Globals) (state [3]))).interleave (new GenericPromise (this, 7, new object[] {((Sexp) (state [0])), ((Frame) (state [1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [2])), ((Globals) (state [3]))}));
            case 7:
                result = EvaluateAlternative (((Sexp) (state [0])), ((Frame) (state [1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [2])), ((Globals) (state [3])));
                break;
            case 6:
                // In this case arg is the frame produced by an earlier step, so it is cast to
                // Frame before the remaining arguments are matched.
                result = CheckGuard (((Compound) (state [0])), ((Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [1])), ((Globals) (state [2])));
                break;
            case 5:
                // Reference comparison with Globals.FALSE: a FALSE value drops the candidate
                // frame, and any other value keeps the frame stored in state[0].
                if (!((object) arg == Globals.FALSE)) {
                    result = ((Flowable) (state [0]));
                }
                else {
                    return KStream.theEmptyStream;
                }
                break;
            case 4:
                if (!((object) arg == Globals.FALSE)) {
                    result = ((Flowable) (state [0]));
                }
                else {
                    return KStream.theEmptyStream;
                }
                break;
            case 3:
                result = ProcessTerm (((Compound) (state [0])), ((Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [1])), ((Globals) (state [2])));
                break;
            case 2:
                if (!((object) arg == Globals.FALSE)) {
                    result = ((Flowable) (state [0]));
                }
                else {
                    return KStream.theEmptyStream;
                }
                break;
            case 1:
                result = ProcessPairs (((Compound) (state [0])), ((Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state [1])), ((Globals) (state [2])));
                break;
            case 0:
                if (!((object) arg == Globals.FALSE)) {
                    result = ((Flowable) (state [0]));
                }
                else {
                    return KStream.theEmptyStream;
                }
                break;
            }
            return result;
        }
        /// <summary>
        /// Stores the environment and globals, sets the matcher's type symbol, and defines
        /// ResumeNextExprNotHandled in env to this instance.
        /// </summary>
        public ClauseMatcher (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            this.type = OnErrorSymbols.ResumeNextExprNotHandled;
            // Registering under the same symbol as type means a lookup of ResumeNextExprNotHandled
            // in env finds this matcher.
            env.defineVariable (OnErrorSymbols.ResumeNextExprNotHandled, this);
        }
        /// <summary>
        /// Each element of the returned stream is a frame holding at least the RefKeyword binding
        /// of one successful alternative; the empty stream means no match.
        /// </summary>
        public override Flowable smatch (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Flowable matchresult = null;
            // Matching always begins from the empty PairFrame, so no bindings from earlier matches
            // carry over.
            Frame cframe = PairFrame.nil;
            matchresult = Evaluate (exp, cframe, env, globals);
            return matchresult;
        }
    }
}
