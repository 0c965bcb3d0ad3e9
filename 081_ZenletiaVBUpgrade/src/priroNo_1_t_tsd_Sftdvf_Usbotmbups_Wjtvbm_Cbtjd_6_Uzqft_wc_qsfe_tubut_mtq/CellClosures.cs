/*
 * Defines four runtime type constructors and the closures that act as their methods. CellType and
 * ReferenceType take no arguments and keep one field, TypeKeyword. ListType and PairType take one
 * argument, bound as DateValue. Each constructor registers the type object in the environment it
 * is given, and each execbody installs numbered closures as methods on an instance environment
 * that is not yet initialized. A closure's apply switches on its closureid to pick one body, runs
 * it in the closure environment extended with a frame, and falls back to a shared rule when the
 * call does not match.
 */
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
    /// <summary>
    /// Method closure for CellType instances. One class serves four methods, chosen by closureid as
    /// wired in CellType.execbody: 0 is GetStr, 1 is SetType, 2 is GetTypeSymbol and 3 is ToRes.
    /// </summary>
    [System.Serializable]
    public class ValueClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Body for id 3: looks up the procedure bound to ColonVbModeSeqOut in the adjoined
        /// environment and calls it with an empty argument list and a null expression. That call's
        /// result becomes the method's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeThunk(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbols.ColonVbModeSeqOut).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Body for id 2: returns the current TypeKeyword value, which execbody defines for each
        /// instance and AssignValue overwrites.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbols.TypeKeyword);
        }
        /// <summary>
        /// Checks the SetType argument list, which must have exactly one element. For (x) it
        /// returns a frame binding NewType to x. For an empty list, or for (x y) where exp.cdr is
        /// not nil, it returns theEmptyStream, which apply reads as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Reads as "exp is not nil and exp.cdr is nil". The nil test comes first, so exp.cdr
            // is never read from the empty list.
            if (!((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.NewType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for id 1: copies NewType into the instance's TypeKeyword with setVariable and
        /// returns what setVariable returns. NewType is visible only because apply adjoins
        /// BindArgument's frame before calling this.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
        }
        /// <summary>
        /// Body for id 0: ignores the environment and returns the shared VbKeywordAtoms.EmptyString
        /// atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return VbKeywordAtoms.EmptyString;
        }
        /// <summary>
        /// Selects the body apply runs. The constructor sets it once and getcopy carries it over. A
        /// value outside 0 to 3 matches no case in apply.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored, because apply receives globals on every call.
        /// </summary>
        public ValueClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid. initializers records the outcome: a frame when a body ran,
        /// theEmptyStream when the call did not match. Cases 0, 2 and 3 run only when args is
        /// non-nil and bind none of its elements. Case 1 needs exactly one argument. An id with no
        /// case leaves initializers null, so the fallback is skipped and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializers = null;
            switch (this.closureid) {
                case 3:
                    if (((System.Object) args != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        initializers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The adjoined frame comes from PairFrame.nil, not from args, so the body
                        // sees the closure environment with no argument names added.
                        ret = this.InvokeThunk(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializers.getHead()), globals);
                    }
                    else {
                        // Marks the call as unmatched, so the check after the switch decides the
                        // result.
                        initializers = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (((System.Object) args != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        initializers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // Same pattern as case 3. The value returned is whatever TypeKeyword holds
                        // at this moment.
                        ret = this.LookupValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializers.getHead()), globals);
                    }
                    else {
                        initializers = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    // Case 1 takes its frame from BindArgument. For example, (t) yields a frame
                    // with NewType bound to t, and () yields theEmptyStream.
                    initializers = this.BindArgument(args, this.env, globals);
                    if (((System.Object) initializers != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // The NewType binding exists only in this adjoined environment, not in
                        // this.env, so AssignValue must run here.
                        ret = this.AssignValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializers.getHead()), globals);
                    }
                    break;
                case 0:
                    if (((System.Object) args != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        initializers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // An empty args skips this body and goes to the fallback, even though
                        // ReturnConstant reads nothing.
                        ret = this.ReturnConstant(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializers.getHead()), globals);
                    }
                    else {
                        initializers = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // Unmatched call: if exp is the Callxoperator symbol the result is theEmptyStream; any
            // other symbol is returned unchanged; anything else raises OutOfTheLanguageException
            // carrying exp.
            if (((System.Object) initializers == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if (((System.Object) exp == (System.Object) VbSymbols.Callxoperator)) {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (((System.Object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    ret = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        /// <summary>
        /// Builds a closure with the same closureid but bound to another environment, so a copied
        /// instance gets methods acting on its own fields. globals is passed as null, which the
        /// constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ValueClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Zero-argument type whose instances keep one field, TypeKeyword. GetTypeSymbol reads that
    /// field and SetType replaces it.
    /// </summary>
    [System.Serializable]
    public class CellType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Binds functor to a new CellType in env. The constructor also binds the same object under
        /// VbFileMode, so one call defines two names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineCell(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new CellType(env, globals));
        }
        /// <summary>
        /// Runs on an instance environment. Methods are installed only while env reports it is not
        /// initialized, so repeated runs add none. TypeKeyword is defined on every run.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(env.IsInitialized())) {
                env.defineMethod(VbSymbols.GetStr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ValueClosure(0, env, globals));
                env.defineMethod(VbSymbols.SetType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ValueClosure(1, env, globals));
                env.defineMethod(VbSymbols.GetTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ValueClosure(2, env, globals));
                env.defineMethod(VbSymbols.ToRes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ValueClosure(3, env, globals));
            }
            // The initial TypeKeyword is the result of calling the procedure bound to AmpInteger
            // with no arguments and a null expression.
            env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpInteger).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
        }
        /// <summary>
        /// Accepts only an empty argument list and returns an empty frame for it. Any argument
        /// makes it return theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes AmpModeSeqOut to the base constructor, stores env and globals, sets type to
        /// VbFileMode, and defines VbFileMode in e as this object. ReferenceType's constructor
        /// defines the same name in the environment it receives.
        /// </summary>
        public CellType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpModeSeqOut) {
            this.env = e;
            this.globals = g;
            this.type = VbSymbols.VbFileMode;
            e.defineVariable(VbSymbols.VbFileMode, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
        }
    }
    /// <summary>
    /// Methods for ReferenceType instances. The four ids and bodies are the same as in
    /// ValueClosure, except id 3, which calls the procedure bound to ColonVbModeSeqIn.
    /// </summary>
    [System.Serializable]
    public class ReferenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Body for id 3: calls the ColonVbModeSeqIn procedure with an empty argument list and a
        /// null expression, and returns its result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbols.ColonVbModeSeqIn).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Body for id 2: returns this instance's TypeKeyword value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbols.TypeKeyword);
        }
        /// <summary>
        /// Same one-argument rule as ValueClosure.BindArgument: (x) binds NewType to x, while () or
        /// (x y) returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.NewType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for id 1: stores NewType into TypeKeyword. The frame from BindArgument must already
        /// be adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
        }
        /// <summary>
        /// Body for id 0: returns VbKeywordAtoms.EmptyString whatever the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return VbKeywordAtoms.EmptyString;
        }
        /// <summary>
        /// Set to 0 through 3 by ReferenceType.execbody, and kept by getcopy.
        /// </summary>
        public int closureid = 0;
        public ReferenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Same dispatch as ValueClosure.apply. Cases 0, 2 and 3 need a non-nil args, case 1 needs
        /// exactly one argument, and an unmatched call drops to the check after the switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializers = null;
            switch (this.closureid) {
                case 3:
                    if (((System.Object) args != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        initializers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // Only this case differs from ValueClosure: InvokeLookup runs in the
                        // closure environment extended with the frame from PairFrame.nil.
                        ret = this.InvokeLookup(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializers.getHead()), globals);
                    }
                    else {
                        initializers = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (((System.Object) args != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        initializers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        ret = this.LookupValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializers.getHead()), globals);
                    }
                    else {
                        initializers = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    // A one-element list gives a NewType frame here; any other length leaves
                    // theEmptyStream and skips AssignValue.
                    initializers = this.BindArgument(args, this.env, globals);
                    if (((System.Object) initializers != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        ret = this.AssignValue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializers.getHead()), globals);
                    }
                    break;
                case 0:
                    if (((System.Object) args != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        initializers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        ret = this.ReturnConstant(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializers.getHead()), globals);
                    }
                    else {
                        initializers = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // Fallback for unmatched calls: Callxoperator yields theEmptyStream, another symbol is
            // returned unchanged, and anything else throws OutOfTheLanguageException.
            if (((System.Object) initializers == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if (((System.Object) exp == (System.Object) VbSymbols.Callxoperator)) {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (((System.Object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    ret = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        /// <summary>
        /// The copy keeps closureid, so a copied instance's ToRes still calls ColonVbModeSeqIn, now
        /// against the new environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ReferenceClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Zero-argument type shaped like CellType. It differs in its base symbol, AmpModeSeqIn, and in
    /// using ReferenceClosure, so its ToRes calls ColonVbModeSeqIn.
    /// </summary>
    [System.Serializable]
    public class ReferenceType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Binds functor to a new ReferenceType. The constructor also defines VbFileMode as the
        /// same object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineReference(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ReferenceType(env, globals));
        }
        /// <summary>
        /// Installs GetStr, SetType, GetTypeSymbol and ToRes as ids 0 to 3, and only for an
        /// environment that is not yet initialized.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(env.IsInitialized())) {
                env.defineMethod(VbSymbols.GetStr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ReferenceClosure(0, env, globals));
                env.defineMethod(VbSymbols.SetType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ReferenceClosure(1, env, globals));
                env.defineMethod(VbSymbols.GetTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ReferenceClosure(2, env, globals));
                env.defineMethod(VbSymbols.ToRes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ReferenceClosure(3, env, globals));
            }
            // Each run defines TypeKeyword from a new call to the AmpInteger procedure, so each
            // instance starts from that call's result.
            env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpInteger).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
        }
        /// <summary>
        /// Zero-argument constructor check: () gives an empty frame, and anything else gives
        /// theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Uses AmpModeSeqIn as the base symbol, sets type to VbFileMode, and defines VbFileMode in
        /// e as this object, the same name CellType's constructor defines.
        /// </summary>
        public ReferenceType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpModeSeqIn) {
            this.env = e;
            this.globals = g;
            this.type = VbSymbols.VbFileMode;
            e.defineVariable(VbSymbols.VbFileMode, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
        }
    }
    /// <summary>
    /// Methods for ListType instances: id 0 is GetStr and id 1 is ToRes. There is no method that
    /// changes state.
    /// </summary>
    [System.Serializable]
    public class ListClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Body for id 1, read from the inside out. It calls the ArrowRes procedure with a
        /// one-element list holding DateValue, wraps that result in a one-element list, puts
        /// TimeKeyword in front with crossCons, and passes the two-element list to the
        /// ColonVbSetDateTime procedure. Example: if DateValue is d and ArrowRes returns r for (d),
        /// ColonVbSetDateTime receives (TimeKeyword r).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbols.ColonVbSetDateTime).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbKeywordAtoms.TimeKeyword).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.DateValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Body for id 0: returns VbKeywordAtoms.EmptyString.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return VbKeywordAtoms.EmptyString;
        }
        /// <summary>
        /// Set to 0 or 1 by ListType.execbody, and kept by getcopy.
        /// </summary>
        public int closureid = 0;
        public ListClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Two-case dispatch. Both cases run only when args is non-nil and neither binds its
        /// elements, so an empty args always reaches the fallback.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializers = null;
            switch (this.closureid) {
                case 1:
                    if (((System.Object) args != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        initializers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // BuildList reads DateValue, the name ListType.match binds to the
                        // constructor argument, from the closure environment. The adjoined frame
                        // adds nothing from args.
                        ret = this.BuildList(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializers.getHead()), globals);
                    }
                    else {
                        initializers = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (((System.Object) args != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        initializers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        ret = this.ReturnConstant(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializers.getHead()), globals);
                    }
                    else {
                        initializers = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // Unmatched call: Callxoperator gives theEmptyStream, another symbol is returned as
            // is, and other input throws.
            if (((System.Object) initializers == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if (((System.Object) exp == (System.Object) VbSymbols.Callxoperator)) {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (((System.Object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    ret = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        /// <summary>
        /// Copies keep the id, so GetStr and ToRes stay distinct in the new environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ListClosure4(this.closureid, env, null);
        }
    }
    /// <summary>
    /// One-argument type: match binds the single argument to DateValue, and ToRes passes it through
    /// ArrowRes into a ColonVbSetDateTime call tagged with TimeKeyword.
    /// </summary>
    [System.Serializable]
    public class ListType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Binds functor to a new ListType. The constructor also defines VbPredefinedStatement as
        /// the same object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineList(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ListType(env, globals));
        }
        /// <summary>
        /// Installs only GetStr and ToRes, and only for an uninitialized environment. Unlike
        /// CellType it defines no TypeKeyword, so the argument held as DateValue is the only
        /// instance state.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(env.IsInitialized())) {
                env.defineMethod(VbSymbols.GetStr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ListClosure4(0, env, globals));
                env.defineMethod(VbSymbols.ToRes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new ListClosure4(1, env, globals));
            }
        }
        /// <summary>
        /// Accepts exactly one argument: (d) gives a frame binding DateValue to d, while () and (d
        /// e) give theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.DateValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Uses AmpSetTime as the base symbol and VbPredefinedStatement as type, and defines that
        /// name in e as this object. PairType's constructor defines the same name.
        /// </summary>
        public ListType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpSetTime) {
            this.env = e;
            this.globals = g;
            this.type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
        }
    }
    /// <summary>
    /// Methods for PairType instances. They match ListClosure4, except that ToRes tags the list
    /// with DateKeyword instead of TimeKeyword.
    /// </summary>
    [System.Serializable]
    public class PairClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Built like ListClosure4.BuildList: if DateValue is d and ArrowRes returns r for (d),
        /// ColonVbSetDateTime is called with (DateKeyword r).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbols.ColonVbSetDateTime).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbKeywordAtoms.DateKeyword).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.DateValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Body for id 0: returns VbKeywordAtoms.EmptyString.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return VbKeywordAtoms.EmptyString;
        }
        /// <summary>
        /// Set to 0 or 1 by PairType.execbody.
        /// </summary>
        public int closureid = 0;
        public PairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Same two-case dispatch as ListClosure4.apply: a non-nil args is required, and its
        /// elements are not bound.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable initializers = null;
            switch (this.closureid) {
                case 1:
                    if (((System.Object) args != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        initializers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // DateValue comes from the closure environment, where PairType.match binds
                        // it, not from args.
                        ret = this.BuildPair(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializers.getHead()), globals);
                    }
                    else {
                        initializers = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (((System.Object) args != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        initializers = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        ret = this.ReturnConstant(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) initializers.getHead()), globals);
                    }
                    else {
                        initializers = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // Unmatched call: Callxoperator gives theEmptyStream, a symbol is echoed back, and
            // other input throws.
            if (((System.Object) initializers == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if (((System.Object) exp == (System.Object) VbSymbols.Callxoperator)) {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (((System.Object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    ret = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        /// <summary>
        /// The copy keeps the id and binds to the given environment, with globals passed as null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PairClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// One-argument type like ListType. It differs in its base symbol, AmpSetDate, and in using
    /// PairClosure, so its ToRes uses DateKeyword.
    /// </summary>
    [System.Serializable]
    public class PairType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Binds functor to a new PairType. The constructor also defines VbPredefinedStatement as
        /// the same object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePair(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new PairType(env, globals));
        }
        /// <summary>
        /// Installs GetStr and ToRes for an uninitialized environment and defines no fields.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(env.IsInitialized())) {
                env.defineMethod(VbSymbols.GetStr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new PairClosure(0, env, globals));
                env.defineMethod(VbSymbols.ToRes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new PairClosure(1, env, globals));
            }
        }
        /// <summary>
        /// Exactly one argument is accepted: (d) binds DateValue to d, and any other length returns
        /// theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((System.Object) exp == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.DateValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Uses AmpSetDate as the base symbol and VbPredefinedStatement as type, defining that name
        /// in e as this object, as ListType's constructor also does.
        /// </summary>
        public PairType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpSetDate) {
            this.env = e;
            this.globals = g;
            this.type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) this);
        }
    }
}
