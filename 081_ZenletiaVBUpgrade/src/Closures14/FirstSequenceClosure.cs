/*
 * Each class is a closure atom that picks one of four bind-then-apply pairs by an integer id fixed
 * at construction. A bind step accepts an argument list of exactly one element and wraps that
 * element in a single-binding frame. On success, the frame is adjoined to the closure's captured
 * environment and the matching apply step runs. That step resolves a callable through
 * MUtils.the_sexecuting and applies it to a cached two-element list of UpgradeMarker.PrinterHelper
 * and one PrinterPrps value. When binding fails, apply falls back on its exp argument:
 * WellKnownSymbols.z1220619 yields the empty stream, any other symbol atom is returned unchanged,
 * and anything else raises OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.Closures14 {
    /// <summary>
    /// In FirstSequenceClosure, ids 0, 1, 2 and 3 pass PrinterPrpsA4Small, PrinterPrpsA5,
    /// PrinterPrpsB4 and PrinterPrpsB5, cached in PendingCompound079, 078, 077 and 076
    /// respectively. No case in apply handles any other id.
    /// </summary>
    [System.SerializableAttribute()]
    public class FirstSequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Bind step for id 3. Returns the new frame, handed back as a Flowable, when args holds
        /// exactly one element, and the empty stream sentinel otherwise; apply compares the result
        /// by reference to detect a failed match. The env and globals parameters are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStepThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The nil check comes first, so exp.cdr is only read on a non-empty list. Example: (a)
            // has a nil cdr and matches, () fails the first test, and (a b) fails the second.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The single argument is bound to z1220597 in a fresh frame started from
                // PairFrame.nil. The car is cast to Flowable, so a car of any other type throws
                // InvalidCastException here.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            // Empty lists and lists of two or more arguments both end here.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Apply step for id 3. It runs in the closure environment extended with the bind step's
        /// frame, looks up m220734 there, resolves it with m221674 through MUtils.the_sexecuting,
        /// and applies the result to the list (PrinterHelper PrinterPrpsB5) with null as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            // Lazy cache: the first call builds the list and stores it in PendingCompound076, and
            // later calls reuse that same instance. The resolved flow therefore receives the
            // identical object on every call, from every instance.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;if (!object.ReferenceEquals(UpgradeMarker.PendingCompound076, null)) {
                compound = UpgradeMarker.PendingCompound076;
            }
            else {
                // Builds a proper two-element list: PrinterHelper consed onto (PrinterPrpsB5
                // consed onto nil).
                compound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterPrpsB5, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
                UpgradeMarker.PendingCompound076 = compound;
            }
            // The flow's result is returned unchanged and becomes apply's result for id 3.
            return flow.apply(compound, null, globals);
        }
        
        /// <summary>
        /// Same one-argument match as BindStepThree, used for id 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStepTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Apply step for id 2. It matches ApplyStepThree except that it passes PrinterPrpsB4 and
        /// caches the list in PendingCompound077.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;if (!object.ReferenceEquals(UpgradeMarker.PendingCompound077, null)) {
                compound = UpgradeMarker.PendingCompound077;
            }
            else {
                compound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterPrpsB4, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
                UpgradeMarker.PendingCompound077 = compound;
            }
            return flow.apply(compound, null, globals);
        }
        
        /// <summary>
        /// One-argument match for id 1, binding the sole element to z1220597.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStepOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Apply step for id 1. It passes PrinterPrpsA5 and caches the list in PendingCompound078.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;if (!object.ReferenceEquals(UpgradeMarker.PendingCompound078, null)) {
                compound = UpgradeMarker.PendingCompound078;
            }
            else {
                compound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterPrpsA5, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
                UpgradeMarker.PendingCompound078 = compound;
            }
            return flow.apply(compound, null, globals);
        }
        
        /// <summary>
        /// One-argument match for id 0, binding the sole element to z1220597.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStepZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Apply step for id 0. It passes PrinterPrpsA4Small and caches the list in
        /// PendingCompound079.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;if (!object.ReferenceEquals(UpgradeMarker.PendingCompound079, null)) {
                compound = UpgradeMarker.PendingCompound079;
            }
            else {
                compound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterPrpsA4Small, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
                UpgradeMarker.PendingCompound079 = compound;
            }
            return flow.apply(compound, null, globals);
        }
        
        /// <summary>
        /// Selects which bind/apply pair apply runs. The constructor sets it, getcopy carries it
        /// into copies, and the switch handles the values 0 to 3.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is ignored. Only env reaches the base class, and that is the env
        /// apply later extends with the bind frame.
        /// </summary>
        public FirstSequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// args is the list the bind step matches. exp is consulted only when matching fails, and
        /// globals is passed through to both steps.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnFlowable = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            // Exactly one case runs for an id from 0 to 3. Each case sets flowable so the fallback
            // test below can tell whether binding failed.
            switch (this.closureid) {
                case 3:
                    flowable = this.BindStepThree(args, env, globals);
                    // The empty stream is a sentinel compared by reference; any other bind result
                    // counts as success.
                    if (!object.ReferenceEquals(flowable, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Example: with id 3 and args (x), the bind result's head is cast to Frame
                        // and adjoined to env, then ApplyStepThree runs in that extended
                        // environment, where z1220597 is bound to x.
                        returnFlowable = this.ApplyStepThree(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead()))), globals);
                    }
                    break;
                case 2:
                    flowable = this.BindStepTwo(args, env, globals);
                    if (!object.ReferenceEquals(flowable, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        returnFlowable = this.ApplyStepTwo(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead()))), globals);
                    }
                    break;
                case 1:
                    flowable = this.BindStepOne(args, env, globals);
                    if (!object.ReferenceEquals(flowable, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        returnFlowable = this.ApplyStepOne(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead()))), globals);
                    }
                    break;
                case 0:
                    flowable = this.BindStepZero(args, env, globals);
                    if (!object.ReferenceEquals(flowable, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        returnFlowable = this.ApplyStepZero(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead()))), globals);
                    }
                    break;
            }
            // For an id from 0 to 3, this block is entered only when binding failed. For any other
            // id, flowable stays null, the block is skipped, and null is returned.
            if (object.ReferenceEquals(flowable, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Reference comparison: exp must be the very z1220619 instance, not another atom
                // that merely looks the same.
                if (object.ReferenceEquals(exp, WellKnownSymbols.z1220619)) {
                    returnFlowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Any other symbol atom is returned as the result itself, so the caller gets
                    // back the expression it passed in.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        returnFlowable = exp;
                    }
                    else {
                        // Every exp that is neither z1220619 nor a symbol atom ends here,
                        // including a null exp, since null fails the is test.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnFlowable;
        }
        
        /// <summary>
        /// Returns a fresh instance with the same id bound to a different environment. Passing null
        /// globals is harmless because the constructor ignores that argument, and the cached lists
        /// live in UpgradeMarker, so copies reuse them.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return (new FirstSequenceClosure(closureid, env, null));
        }
    }
    
    /// <summary>
    /// SecondSequenceClosure has the same structure. Ids 0, 1, 2 and 3 pass PrinterPrps10X14,
    /// PrinterPrps11X17, PrinterPrpsA3 and PrinterPrpsA4, cached in PendingCompound083, 082, 081
    /// and 080. Its slots differ from the first class's, so the two classes never share a cached
    /// list.
    /// </summary>
    [System.SerializableAttribute()]
    public class SecondSequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// One-argument match for id 3, binding the sole element to z1220597. Any other list length
        /// returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStepThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Apply step for id 3. It applies the resolved flow to (PrinterHelper PrinterPrpsA4),
        /// cached in PendingCompound080.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;if (!object.ReferenceEquals(UpgradeMarker.PendingCompound080, null)) {
                compound = UpgradeMarker.PendingCompound080;
            }
            else {
                // Built only by the first call that finds the slot null; every later call returns
                // this instance.
                compound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterPrpsA4, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
                UpgradeMarker.PendingCompound080 = compound;
            }
            return flow.apply(compound, null, globals);
        }
        
        /// <summary>
        /// One-argument match for id 2, with the same nil-first check as the other bind steps.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStepTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Apply step for id 2. It passes PrinterPrpsA3 and caches the list in PendingCompound081.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;if (!object.ReferenceEquals(UpgradeMarker.PendingCompound081, null)) {
                compound = UpgradeMarker.PendingCompound081;
            }
            else {
                compound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterPrpsA3, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
                UpgradeMarker.PendingCompound081 = compound;
            }
            return flow.apply(compound, null, globals);
        }
        
        /// <summary>
        /// One-argument match for id 1, binding the sole element to z1220597.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStepOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Apply step for id 1. It passes PrinterPrps11X17 and caches the list in
        /// PendingCompound082.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;if (!object.ReferenceEquals(UpgradeMarker.PendingCompound082, null)) {
                compound = UpgradeMarker.PendingCompound082;
            }
            else {
                compound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterPrps11X17, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
                UpgradeMarker.PendingCompound082 = compound;
            }
            return flow.apply(compound, null, globals);
        }
        
        /// <summary>
        /// One-argument match for id 0, binding the sole element to z1220597.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStepZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Apply step for id 0. It passes PrinterPrps10X14 and caches the list in
        /// PendingCompound083.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStepZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;if (!object.ReferenceEquals(UpgradeMarker.PendingCompound083, null)) {
                compound = UpgradeMarker.PendingCompound083;
            }
            else {
                compound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterPrps10X14, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
                UpgradeMarker.PendingCompound083 = compound;
            }
            return flow.apply(compound, null, globals);
        }
        
        /// <summary>
        /// Dispatch id, handled for 0 to 3. The constructor sets it and getcopy copies it.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only env is kept, through the base constructor; globals is not stored.
        /// </summary>
        public SecondSequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Same dispatch and fallback as FirstSequenceClosure.apply: bind args, and on success run
        /// the matching apply step in env adjoined with the new frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnFlowable = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            // Example: id 1 with args (p) runs BindStepOne, then ApplyStepOne, and returns the
            // flow's result for the list (PrinterHelper PrinterPrps11X17).
            switch (this.closureid) {
                case 3:
                    flowable = this.BindStepThree(args, env, globals);
                    if (!object.ReferenceEquals(flowable, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        returnFlowable = this.ApplyStepThree(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead()))), globals);
                    }
                    break;
                case 2:
                    flowable = this.BindStepTwo(args, env, globals);
                    if (!object.ReferenceEquals(flowable, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        returnFlowable = this.ApplyStepTwo(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead()))), globals);
                    }
                    break;
                case 1:
                    flowable = this.BindStepOne(args, env, globals);
                    if (!object.ReferenceEquals(flowable, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        returnFlowable = this.ApplyStepOne(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead()))), globals);
                    }
                    break;
                case 0:
                    flowable = this.BindStepZero(args, env, globals);
                    if (!object.ReferenceEquals(flowable, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        returnFlowable = this.ApplyStepZero(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowable.getHead()))), globals);
                    }
                    break;
            }
            // A failed binding falls through to the exp checks. An id outside 0 to 3 leaves
            // flowable null, skips this block, and returns null.
            if (object.ReferenceEquals(flowable, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if (object.ReferenceEquals(exp, WellKnownSymbols.z1220619)) {
                    returnFlowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        returnFlowable = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // The result is the apply step's result, the empty stream, exp itself, or null for an
            // unhandled id.
            return returnFlowable;
        }
        
        /// <summary>
        /// Copies keep closureid but capture the new env; globals is passed as null, which the
        /// constructor never reads.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return (new SecondSequenceClosure(closureid, env, null));
        }
    }
}
