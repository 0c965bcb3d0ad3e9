/*
 * Provides a second set of four one-argument closures that follow the same protocol as
 * NestedApplyClosure. closureid values 3 to 0 choose among the SeqBind/SeqApply pairs One to Four.
 * A SeqBind method checks that exactly one argument was passed and binds it to z1220597 in a new
 * frame, or returns the empty-stream sentinel. The matching SeqApply runs in the captured
 * environment extended with that frame, resolves its callee from m220734, and applies it to a
 * lazily built static argument list. When binding fails, apply returns the empty stream, returns
 * the exp symbol, or throws, depending on exp.
 */
namespace Zenletia.VBUpgrade.Closures14 {
    /// <summary>
    /// Marked serializable. closureid is the only field declared in this class, and the argument
    /// lists are held in UpgradeMarker statics shared by all instances.
    /// </summary>
    [System.Serializable]
    public class SequenceApplyClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Binding step for closure id 3. It returns a frame only for an argument list of exactly
        /// one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SeqBindOperandOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only when exp is a non-nil list whose cdr is nil. Example: (k) passes, while ()
            // and (k m) return the sentinel below.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // Adds one binding, z1220597 to the single argument, to an empty PairFrame. The
                // Frame is returned in place of a Flowable, and apply recovers it with getHead()
                // and a cast.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                // The mismatch signal. apply tests for this exact instance by reference, so no
                // other empty value may stand in for it.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 3, called with the env produced by adjoining the bind frame to the
        /// captured environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SeqApplyOperandOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The callee is whatever MUtils.the_sexecuting returns for m221674 and the value of
            // m220734 looked up in env.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs;
            // The first call builds the argument list and stores it in PendingCompound064. All
            // later calls, from any instance, pass that same list object.
            if ((object)UpgradeMarker.PendingCompound064 != null) callArgs = UpgradeMarker.PendingCompound064; else {
                // Two-element list (PrinterHelper PrinterPrpsEnvC4) ended by Compound.nil; the
                // casts pick the Compound(car, cdr) constructor.
                callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterPrpsEnvC4, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                UpgradeMarker.PendingCompound064 = callArgs;
            }
            // null is passed as the callee's exp, and the callee's result becomes this closure's
            // result without change.
            return target.apply(callArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binding step for closure id 2, with the same one-argument rule and sentinel as
        /// SeqBindOperandOne.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SeqBindOperandTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 2. It uses cache slot PendingCompound065 and PrinterPrpsEnvC3 as the
        /// second list element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SeqApplyOperandTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs;
            if ((object)UpgradeMarker.PendingCompound065 != null) callArgs = UpgradeMarker.PendingCompound065; else {
                callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterPrpsEnvC3, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                UpgradeMarker.PendingCompound065 = callArgs;
            }
            return target.apply(callArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binding step for closure id 1, with the same one-argument rule and z1220597 binding as
        /// the other SeqBind methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SeqBindOperandThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 1. It uses cache slot PendingCompound066 and PrinterPrpsEnvB6 as the
        /// second list element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SeqApplyOperandThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs;
            if ((object)UpgradeMarker.PendingCompound066 != null) callArgs = UpgradeMarker.PendingCompound066; else {
                callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterPrpsEnvB6, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                UpgradeMarker.PendingCompound066 = callArgs;
            }
            return target.apply(callArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binding step for closure id 0. Example: args (w) yields a frame mapping z1220597 to w,
        /// and args () yields the sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SeqBindOperandFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closure id 0. It uses cache slot PendingCompound067 and PrinterPrpsEnvB5 as the
        /// second list element, with the same callee lookup as the others.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SeqApplyOperandFour(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs;
            if ((object)UpgradeMarker.PendingCompound067 != null) callArgs = UpgradeMarker.PendingCompound067; else {
                callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.PrinterPrpsEnvB5, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                UpgradeMarker.PendingCompound067 = callArgs;
            }
            return target.apply(callArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Selects the branch in apply: 3, 2, 1 and 0 run the SeqBind/SeqApply pairs One, Two,
        /// Three and Four. getcopy preserves it.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env goes to the base as the captured environment; globals is not kept by this
        /// constructor.
        /// </summary>
        public SequenceApplyClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// args is bound by the selected SeqBind method. exp only matters when that binding fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Remains null for a closureid outside 0 to 3. Because null is not the sentinel, the
            // fallback is skipped and null is returned.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bound = null;
            bool condition;
            switch (closureid) {
            case 3:
                bound = SeqBindOperandOne(args, env, globals);
                // Reference comparison with the sentinel that SeqBindOperandOne returns for a
                // wrong argument count.
                condition = (object)bound == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    // Runs the body in the captured env adjoined with the bound frame, which is
                    // the head of bound cast to Frame. Example: args (v) gives z1220597 bound to v
                    // before SeqApplyOperandOne runs.
                    result = SeqApplyOperandOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bound.getHead()), globals);
                }
                break;
            case 2:
                bound = SeqBindOperandTwo(args, env, globals);
                condition = (object)bound == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = SeqApplyOperandTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bound.getHead()), globals);
                }
                break;
            case 1:
                bound = SeqBindOperandThree(args, env, globals);
                condition = (object)bound == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = SeqApplyOperandThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bound.getHead()), globals);
                }
                break;
            case 0:
                bound = SeqBindOperandFour(args, env, globals);
                condition = (object)bound == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = SeqApplyOperandFour(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bound.getHead()), globals);
                }
                break;
            }
            // Only a failed bind enters the fallback; a successful bind returns the body's result
            // unchanged.
            condition = !((object)bound == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                // When exp is the very z1220619 symbol (reference equality), the result is the
                // empty stream.
                condition = !((object)exp == (object)WellKnownSymbols.z1220619);
                if (!condition) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Any other SymbolAtom passed as exp becomes the result. Example: id 0 with
                    // args (a b) and exp a symbol s returns s.
                    condition = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!condition) {
                        result = exp;
                    } else {
                        // An exp that is not a symbol, null included, raises
                        // OutOfTheLanguageException with exp attached.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Creates a closure with the same id over a different environment. null is passed for
        /// globals, which the constructor ignores.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SequenceApplyClosure(closureid, env, null);
        }
    }
}
