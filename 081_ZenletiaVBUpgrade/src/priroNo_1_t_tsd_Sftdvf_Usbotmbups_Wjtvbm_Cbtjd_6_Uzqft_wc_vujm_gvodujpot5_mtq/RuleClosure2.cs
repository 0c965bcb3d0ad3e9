/*
 * Implements five pattern rules in a single closure type, numbered 0 to 4, and apply picks one by
 * closureid. Each rule matches its argument list into a binding frame through its MatchArgs chain.
 * It then runs its Body in the closure's environment extended with that frame. A failed match
 * gives the empty stream, and apply then returns the fallback value in exp or throws. Lazy steps,
 * such as rule 1's later alternatives and guard checks, are wrapped in GenericPromise or
 * GenericInternalFunction objects that carry a numeric label and a state array; call maps each
 * label back to the right method. Rule 2 creates a rule-3 closure over its own environment, and
 * that closure updates two variables rule 2 defined there.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    [System.Serializable()]
    public class RuleClosure2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Rule 4 accepts only an argument list of exactly one element and passes that element to
        /// MatchPattern4 with an empty starting frame; for example (x) proceeds, while () or (x y)
        /// give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matching starts from PairFrame.nil, and each successful step adds one binding to it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test reads as: exp is not nil and exp.cdr is nil, which means exactly
            // one argument.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchPattern4(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The argument must be a form headed by the functor m51868; wfeFunctorCheckExpression
        /// returns null for anything else, and the rule then fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is reassigned to the checked value so the next line can cast it to Compound and
            // take the operands after the functor.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m51868)) != null) {
                return MatchPatternArgs4(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The functor form must have exactly one operand, which is bound to m49676; the resulting
        /// frame is returned directly as the result stream that apply reads with getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternArgs4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Calls the function stored in z151869 with a one-element list holding the value of
        /// m49676, and returns the stream it yields unchanged; null is passed as that call's exp
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body4(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.z151869).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Rule 2 uses the same one-argument check as rule 4, then hands the single argument to
        /// MatchPattern2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchPattern2(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 2 requires the functor z151915; all of its operands then go to MatchSegment2
        /// together.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z151915)) != null) {
                return MatchSegment2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The operand list is passed both as the segment value and as iseg; BindSegment2 reads
        /// only the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment2(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds m49754 to a SegmentAtom built from the whole operand list and Compound.nil. No
            // length check is made, so a z151915 form with zero, one or many operands matches
            // alike.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49754, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Defines z151903 and m51904, each as the result of calling z149699 with no arguments. It
        /// then calls z149705 with a new rule-3 closure and the value of m49754, and returns
        /// whatever value z151903 holds afterwards. Both definitions must come first, because Body3
        /// in that closure sets both variables.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Each statement's result is passed to forceAllSolutions so that the step runs fully
            // before the next statement reads the variables it changed.
            env.defineVariable(SymbolCatalog.z151903, env.lookupVariable(SymbolCatalog.z149699).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.m51904, env.lookupVariable(SymbolCatalog.z149699).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
            // Id 3 selects MatchArgs3 and Body3 in apply. Passing this env makes the new closure
            // see the z151903 and m51904 just defined here.
            env.lookupVariable(SymbolCatalog.z149705).apply(new RuleClosure2(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.m49754).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // The returned value reflects every update Body3 made to z151903 while z149705 ran.
            return env.lookupVariable(SymbolCatalog.z151903);
        }
        /// <summary>
        /// Rule 3 binds its single argument to m51906 with no further pattern. apply has no
        /// EndMarker branch for this rule, so Body3 always runs on the head frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51906, exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Sets m51904 to z151869 applied to the argument and tests that value with z150187. It
        /// then either resets z151903 to nil or replaces it with z151907 applied to the old z151903
        /// and m51904. It returns nil, so its whole effect lies in those shared variables.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(SymbolCatalog.m51904, env.lookupVariable(SymbolCatalog.z151869).apply(env.lookupVariable(SymbolCatalog.m51906).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evReturn;
            // evReturn is the negation of z150187's result: a head other than FALSE gives FALSE,
            // and a FALSE head gives TRUE.
            if (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.m51904).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable FALSE = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                evReturn = FALSE;
            } else evReturn = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // When z150187 returned a non-FALSE value, z151903 is cleared to nil. When z150187
            // returned FALSE, z151903 becomes z151907(z151903, m51904). Across several calls,
            // z151903 therefore builds on its previous value until a call makes z150187 non-FALSE,
            // and then it restarts from nil.
            if (evReturn.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                env.setVariable(SymbolCatalog.z151903, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            else env.setVariable(SymbolCatalog.z151903, env.lookupVariable(SymbolCatalog.z151907).apply(env.lookupVariable(SymbolCatalog.z151903).crossCons(env.lookupVariable(SymbolCatalog.m51904).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Rule 1 uses the same one-argument check, then passes the single argument to
        /// MatchPattern1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchPattern1(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Collects the frames of every alternative from MatchAlternatives1. Through label 6, it
        /// adds to each frame a binding of m51874 to the whole argument, so Body1 sees the original
        /// argument whichever alternative matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evReturn;
            matchresult = MatchAlternatives1(exp, cframe, env, globals);
            evReturn = matchresult;
            // flatmap runs label 6 once for each frame; exp, env and globals travel in the state
            // array as state[0], state[1] and state[2].
            return evReturn.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[]{exp, env, globals}));
        }
        /// <summary>
        /// exp here is the untouched argument, not the operands that a functor check split off.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPattern1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51874, exp));
            return cframe;
        }
        /// <summary>
        /// Tries four alternatives in order. First comes functor z149749 directly, then functor
        /// m49768 through promise label 5, functor m49790 through label 4, and the guarded
        /// alternative through label 3. Each later alternative is wrapped in a GenericPromise
        /// joined with interleave, so it is built only when the stream asks for it. All four start
        /// from the same frame, kept as localenv.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame localenv = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchempty = null;
            matchempty = MatchFunctorA1(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evReturn;
            evReturn = matchempty;
            // The state array {exp, localenv, env, globals} is read in that order by call cases 5,
            // 4 and 3, and each case passes it on unchanged.
            return evReturn.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new Object[]{exp, localenv, env, globals}));
        }
        /// <summary>
        /// The fourth alternative matches any argument by binding it to m49676, then keeps the
        /// frame only if CheckGuard1 finds the guard true.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedAlternative1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return CheckGuard1(BindGuardedAlternative1(exp, cframe, env, globals), env, globals);
        }
        /// <summary>
        /// The third alternative accepts a form headed by m49790 and binds its operands as a
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdAlternative1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFunctorC1(exp, cframe, env, globals);
        }
        /// <summary>
        /// The second alternative accepts a form headed by m49768 and binds its operands as a
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondAlternative1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFunctorB1(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the given frame unchanged when the guard holds, and the empty stream otherwise.
        /// A single guard result is tested directly. A guard that yields several values is filtered
        /// lazily through label 2, so the frame comes out once for each non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuard1(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // An empty match skips the guard entirely.
            if (!(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            env2 = null;
            // The guard runs in env extended with the frame, so it sees m49676 bound to the
            // argument. matchresult is cast back to Frame because the Bind methods return their
            // frames as Flowable.
            env2 = EvaluateGuard1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
            if (!(env2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                // Several guard results: each value goes to label 2, which carries the frame in
                // state[0].
                if (!env2.isSingletonStream()) {
                    return env2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{matchresult}));
                } else {
                    // A single result is compared with Globals.FALSE itself. For example, a guard
                    // giving TRUE keeps the frame, and a guard giving FALSE drops it.
                    if (!(env2 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        env2 = matchresult;
                    }
                }
            }
            return env2;
        }
        /// <summary>
        /// Applies m51064 to the value of m49676 and passes each result to GuardStep1 via label 1.
        /// Together with GuardStep0 this forms an or: z150271 is tried only when m51064 gives
        /// FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuard1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.m51064).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{env, globals}));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardedAlternative1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, exp));
            return cframe;
        }
        /// <summary>
        /// A symbolic result raises UnknownErrorException, because the guard must reduce to a
        /// constant. A FALSE result starts the second test, z150271 on the same m49676 value, whose
        /// results go to GuardStep0 through label 0. Any other constant is returned as the guard's
        /// value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GuardStep1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{env, globals}));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Applies the same constant check to the second test's result; FALSE stays FALSE and makes
        /// the whole guard false, and any other constant is returned as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GuardStep0(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Fails with the empty stream unless the argument is a form headed by m49790.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorC1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49790)) != null) {
                return MatchSegmentC1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The operand list is passed as both exp and iseg; only exp is used for the binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentC1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentC1(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// All three functor alternatives bind the same variable m49754, so a frame does not record
        /// which of them matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentC1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49754, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Fails with the empty stream unless the argument is a form headed by m49768.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorB1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null) {
                return MatchSegmentB1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentB1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentB1(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentB1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49754, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Fails with the empty stream unless the argument is a form headed by z149749.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorA1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
                return MatchSegmentA1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentA1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentA1(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same segment binding as BindSegmentB1 and BindSegmentC1: m49754 is bound to a
        /// SegmentAtom of the operands, with no check on their count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentA1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49754, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Calls z149699 with the whole original argument taken from m51874; the m49754 or m49676
        /// bindings made by the alternatives are not read here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m51874).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Rule 0 binds its single argument to z149745 with no further pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z149745, exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns nil without reading any binding, so rule 0 yields nil for any one-element
        /// argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Dispatches the continuations created with GenericInternalFunction and GenericPromise.
        /// label selects the step, state is the array captured when that step was created, and arg
        /// is the stream element being processed.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evReturn = null;
            switch(label){
                // Labels 9, 8 and 7 serve apply's EndMarker branches. Each frame from a match is
                // adjoined to this closure's env, and the rule body runs on it, so every solution
                // gets its own body result. The adjoined env goes through the static
                // InternalFunction.addjoinresult before the body reads it.
                case 9:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    evReturn = Body4(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
                case 8:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    evReturn = Body2(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
                case 7:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    evReturn = Body1(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
                case 6:
                    // arg is one frame produced by MatchAlternatives1, and BindPattern1 adds the
                    // m51874 binding to it.
                    evReturn = BindPattern1(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                break;
                case 5:
                    // Runs the second alternative and interleaves a label-4 promise that carries
                    // the same four-element state on to the third alternative.
                    evReturn = MatchSecondAlternative1(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
                break;
                case 4:
                    // Runs the third alternative and interleaves a label-3 promise that leads to
                    // the guarded alternative.
                    evReturn = MatchThirdAlternative1(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new Object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
                break;
                case 3:
                    // The guarded alternative is the last one, so no further promise is chained.
                    evReturn = MatchGuardedAlternative1(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                break;
                case 2:
                    // Filters one guard value: state[0] is the matched frame, returned for a
                    // non-FALSE value and dropped for FALSE.
                    if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        evReturn = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                break;
                case 1:
                    // Labels 1 and 0 carry {env, globals} into the two guard steps, with arg as
                    // the value being tested.
                    evReturn = GuardStep1(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
                break;
                case 0:
                    evReturn = GuardStep0(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
                break;
            }
            return evReturn;
        }
        /// <summary>
        /// Selects the rule that apply runs, 0 to 4. The constructor sets it, and getcopy carries
        /// it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is passed on to the base constructor; the globals argument is not stored.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule selected by closureid on args. When exp is SymbolCatalog.EndMarker, rules
        /// 4, 2 and 1 run their body for every matching frame through labels 9, 8 and 7. For any
        /// other exp, they use only the first frame from getHead. Rules 3 and 0 always use the
        /// first frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pointerDef = null;
            switch(closureid){
                case 3:
                    pointerDef = MatchArgs3(args, env, globals);
                    // getHead is only reached when the match is not the empty stream.
                    if (pointerDef != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = Body3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pointerDef.getHead())), globals);
                    }
                break;
                case 4:
                    pointerDef = MatchArgs4(args, env, globals);
                    if (pointerDef != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // With a non-EndMarker exp, only the first solution is used; later frames
                        // from the match are never read.
                        if (exp != SymbolCatalog.EndMarker) {
                            result = Body4(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pointerDef.getHead())), globals);
                        } else {
                            result = pointerDef.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[]{globals}));
                        }
                    }
                break;
                case 2:
                    pointerDef = MatchArgs2(args, env, globals);
                    if (pointerDef != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != SymbolCatalog.EndMarker) {
                            result = Body2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pointerDef.getHead())), globals);
                        } else {
                            result = pointerDef.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[]{globals}));
                        }
                    }
                break;
                case 1:
                    pointerDef = MatchArgs1(args, env, globals);
                    if (pointerDef != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != SymbolCatalog.EndMarker) {
                            result = Body1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pointerDef.getHead())), globals);
                        } else {
                            result = pointerDef.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new Object[]{globals}));
                        }
                    }
                break;
                case 0:
                    pointerDef = MatchArgs0(args, env, globals);
                    if (pointerDef != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = Body0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pointerDef.getHead())), globals);
                    }
                break;
            }
            // On a failed match, EndMarker gives the empty stream, a SymbolAtom in exp is returned
            // as the result, and any other exp raises OutOfTheLanguageException. For example, rule
            // 0 given (a b) with exp a SymbolAtom s returns s.
            if (pointerDef == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == SymbolCatalog.EndMarker) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Makes a closure for the same rule bound to the given env. null is passed for globals
        /// because the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure2(closureid, env, null);
        }
    }
}
