/*
 * Implements four one-argument closures in a single class, and the integer closureid chooses which
 * one apply runs: 3, 2, 1 and 0 map to the One, Two, Three and Four method pairs. Each call first
 * runs a Bind method. It accepts only a one-element argument list and turns that element into a
 * fresh frame binding WellKnownSymbols.z1220597, or returns KStream.theEmptyStream on a mismatch.
 * On a match, apply adjoins the frame to the captured environment and runs the paired Apply
 * method. That method resolves m220734 through MUtils.the_sexecuting and applies the result to a
 * two-element list cached in a static UpgradeMarker field. On a mismatch, apply returns the empty
 * stream, returns the symbol passed as exp, or throws.
 */
namespace Zenletia.VBUpgrade.Closures14 {
    /// <summary>
    /// Marked serializable. closureid is the only field declared in this class, and the cached
    /// argument lists sit in UpgradeMarker statics rather than in any instance.
    /// </summary>
    [System.Serializable]
    public class NestedApplyClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Arity check and binding for closure id 3. Exactly one argument yields a frame; any other
        /// count yields the empty-stream sentinel that apply tests for.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The condition means that exp is not nil and exp.cdr is nil, so the list has exactly
            // one element. Example: (x) passes, () fails the first test, and (x y) fails because
            // its cdr is not nil.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The frame starts as PairFrame.nil and gains the single binding z1220597 to the
                // argument. It is returned as a Flowable, and apply later takes getHead() of it
                // and casts that back to Frame.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                // apply compares this value by reference, so this exact singleton is what marks a
                // mismatch; any other returned object counts as a successful bind.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 3, run with the environment that apply built by adjoining the bind
        /// frame to the captured one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperandOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Looks up m220734 in env and passes it, together with m221674, to
            // MUtils.the_sexecuting. The returned Flowable is the callee for this body.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs;
            // Lazy static cache: the first call builds the list and stores it in
            // PendingCompound060, and every later call from any instance reuses that same list
            // object.
            if ((object)UpgradeMarker.PendingCompound060 != null) callArgs = UpgradeMarker.PendingCompound060; else {
                // Builds the two-element list (PrinterHelper PrinterPrpsEnvDl), ended by
                // Compound.nil. The Sexp casts select the Compound(car, cdr) constructor.
                callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterPrpsEnvDl, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                UpgradeMarker.PendingCompound060 = callArgs;
            }
            // The callee gets null as its exp argument, and its result is returned unchanged as
            // the result of this closure.
            return target.apply(callArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Same one-argument check and z1220597 binding as BindOperandOne, used for closure id 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 2. It differs from ApplyOperandOne only in its cache slot,
        /// PendingCompound061, and in using PrinterPrpsEnvC65 as the second list element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperandTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs;
            if ((object)UpgradeMarker.PendingCompound061 != null) callArgs = UpgradeMarker.PendingCompound061; else {
                callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterPrpsEnvC65, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                UpgradeMarker.PendingCompound061 = callArgs;
            }
            return target.apply(callArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// One-argument check and binding for closure id 1, identical in rule and sentinel to the
        /// other Bind methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 1. It caches its list in PendingCompound062 with PrinterPrpsEnvC6 as
        /// the second element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperandThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs;
            if ((object)UpgradeMarker.PendingCompound062 != null) callArgs = UpgradeMarker.PendingCompound062; else {
                callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterPrpsEnvC6, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                UpgradeMarker.PendingCompound062 = callArgs;
            }
            return target.apply(callArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// One-argument check and binding for closure id 0. Example: an argument list (v) gives a
        /// frame holding z1220597 bound to v.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 0. It caches its list in PendingCompound063 with PrinterPrpsEnvC5 as
        /// the second element; the callee lookup is the same as in the other bodies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperandFour(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs;
            if ((object)UpgradeMarker.PendingCompound063 != null) callArgs = UpgradeMarker.PendingCompound063; else {
                callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterPrpsEnvC5, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                UpgradeMarker.PendingCompound063 = callArgs;
            }
            return target.apply(callArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Selects the branch in apply: 3, 2, 1 and 0 run the One, Two, Three and Four pairs. It is
        /// set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored here. Only env goes to the base, and apply later
        /// reads it as the captured environment.
        /// </summary>
        public NestedApplyClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// args is the argument list to bind. exp is what gets returned or rejected when binding
        /// fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Stays null when closureid is outside 0 to 3. Null is not the empty stream, so the
            // fallback below is skipped and apply returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bound = null;
            bool condition;
            switch (closureid) {
            case 3:
                bound = BindOperandOne(args, env, globals);
                // Reference test against the mismatch sentinel returned by BindOperandOne.
                condition = (object)bound == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    // Adjoins the bound frame (the head of bound, cast to Frame) to the captured
                    // env and runs the body in it. Example: args (v) binds z1220597 to v, and
                    // result becomes whatever target.apply returns.
                    result = ApplyOperandOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bound.getHead()), globals);
                }
                break;
            case 2:
                bound = BindOperandTwo(args, env, globals);
                condition = (object)bound == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = ApplyOperandTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bound.getHead()), globals);
                }
                break;
            case 1:
                bound = BindOperandThree(args, env, globals);
                condition = (object)bound == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = ApplyOperandThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bound.getHead()), globals);
                }
                break;
            case 0:
                bound = BindOperandFour(args, env, globals);
                condition = (object)bound == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = ApplyOperandFour(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bound.getHead()), globals);
                }
                break;
            }
            // The fallback runs only when the selected Bind method reported an arity mismatch;
            // after a successful bind, result keeps the body's value.
            condition = !((object)bound == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                // exp is compared by reference with the z1220619 symbol. When they match, the
                // empty stream is the result.
                condition = !((object)exp == (object)WellKnownSymbols.z1220619);
                if (!condition) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Any other symbol is returned as is. Example: for id 3 with args (a b) and
                    // exp a symbol s, the one-argument check fails and apply returns s.
                    condition = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!condition) {
                        result = exp;
                    } else {
                        // A non-symbol exp, including null, ends in OutOfTheLanguageException
                        // carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Rebinds the same closure id to a new environment. globals is passed as null, which the
        /// constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new NestedApplyClosure(closureid, env, null);
        }
    }
}
