/*
 * Implements two pattern-matching rules as one closure, chosen by closureid. Rule 0 accepts an
 * argument list of exactly four elements whose last element passes a functor check against m241938
 * and carries one value equalp to the first argument. Rule 1 accepts exactly one argument and
 * answers TRUE or FALSE depending on whether a matcher result passes a functor check against
 * m242174. The Bind*, Match* and Check* helpers build a PairFrame of bindings and return either
 * that frame or KStream.theEmptyStream, which signals failure throughout. apply adjoins a
 * successful frame onto the captured env, and its closing block decides what a failed match
 * returns based on the exp argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq {
    [System.Serializable]
    public class MatchRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Succeeds only for a one-element list, returning a fresh frame that binds z1243317 to
        /// that element. Apply uses it for rule 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True exactly when exp is non-nil and exp.cdr is nil. So (a) binds, while nil and (a
            // b) both fail.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1243317, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            } else {
                // Failure is reported by returning the shared empty stream, which callers detect
                // by reference comparison.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1's body runs in an environment where z1243317 is already bound by BindSingle.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateTest(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Wraps the value bound to z1243317 in a one-element list via crossCons with nil. It
            // applies the closure that MUtils.the_sexecuting builds from m242030 and the variable
            // m242002 to that list, with a null exp, and keeps only the head of the result.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.m242030, env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.z1243317).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchExpression yields a frame on success or the empty stream on failure, so only
            // the reference test against theEmptyStream decides the boolean.
            if (!((object)(b = MatchExpression(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Matching starts from an empty frame supplied by the caller; the frame returned on
        /// success is not otherwise used by EvaluateTest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from the helper is treated as a Compound, and its cdr (the
            // elements after the head) is what gets matched.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolTable2.m242174)) != null) {
                return MatchFromStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the same list as both the expression and the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFromStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds z1243319 to a SegmentAtom over exp ending at nil and returns the extended
            // frame. This step never returns the empty stream, so MatchExpression succeeds
            // whenever its functor check passes.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1243319, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Walks the list one cell at a time, binding the first three elements to m242574, m242156
        /// and z1242157. Any earlier nil aborts with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!b) {
                // The value bound to m242574 is later compared by CheckEqualValue, so this binding
                // must be added before MatchTail runs.
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242574, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!b) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242156, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!b) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242157, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Requires exactly one remaining element. For (x y z (m241938 x)), exp here is
            // ((m241938 x)), so MatchTail receives (m241938 x). A fifth element makes exp.cdr
            // non-nil and fails.
            b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!b) {
                return MatchTail(exp.car, a, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The fourth argument must pass the functor check against m241938; its remaining elements
        /// go to CheckEqualValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolTable2.m241938)) != null) {
                return CheckEqualValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEqualValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds only when exp is a one-element list whose element is equalp to the first
            // value bound to m242574. In the example (m241938 x), exp is (x) and m242574 holds x,
            // so the frame is returned unchanged.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(SymbolTable2.m242574).firstValue().equalp(exp.car))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Ignores both arguments; the environment is computed only so the success frame is
        /// adjoined before TRUE is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Delayed callback used by the flatmap in apply. Label 0 is the only handled label; any
        /// other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            int b = label;
            if (b != 0) {
            } else {
                // Each frame produced by the stream is adjoined onto the captured env, and the
                // result is stored in the static InternalFunction.addjoinresult before use.
                // state[0] holds the Globals packed by apply.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                a = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            }
            return a;
        }
        /// <summary>
        /// Selects the rule in apply: 0 for the four-element rule, 1 for the single-argument rule.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only the id is kept here; the environment is handed to the base ClosureAtom, which
        /// supplies env for the methods above.
        /// </summary>
        public MatchRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid and then applies a shared failure policy.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            bool d;
            switch (closureid) {
            case 0:
                // On success with exp not equal to z1241809, the frame's head is adjoined and TRUE
                // is returned directly.
                b = BindTriple(args, env, globals);
                d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    d = (object)exp == (object)SymbolTable2.z1241809;
                    if (!d) {
                        a = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = b;
                        MatchRuleClosure g = this;
                        int h = 0;
                        object[] e = new object[1];
                        e[0] = globals;
                        // When exp is z1241809, every frame in b is mapped through call with label
                        // 0, which adjoins it and yields TRUE. globals travel in the one-slot
                        // state array.
                        a = f.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)g, h, e));
                    }
                }
                break;
            case 1:
                b = BindSingle(args, env, globals);
                d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    // Only the head of the frame stream is adjoined before running the rule body.
                    a = Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                }
                break;
            }
            // Runs only when b is exactly the empty stream. For an id other than 0 or 1, b stays
            // null, this block is skipped, and apply returns null.
            d = !((object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!d) {
                d = !((object)exp == (object)SymbolTable2.z1241809);
                if (!d) {
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // On failure with exp not equal to z1241809, a symbol exp is returned as the
                    // result itself.
                    d = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!d) {
                        a = exp;
                    } else {
                        // Any other non-symbol exp, including null, raises
                        // OutOfTheLanguageException carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Rebinds the same rule to a new environment; the null globals argument is not used by the
        /// constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MatchRuleClosure(closureid, env, null);
        }
    }
}
