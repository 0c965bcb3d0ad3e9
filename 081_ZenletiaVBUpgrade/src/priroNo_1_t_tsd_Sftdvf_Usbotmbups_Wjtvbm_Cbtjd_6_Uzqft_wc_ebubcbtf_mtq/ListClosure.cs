/*
 * Defines three type constructors and the closures that act as their methods, for an evaluator
 * that passes results around as Flowable values and uses KStream.theEmptyStream to mean "no
 * match". Each constructor's Create binds a new instance under the given functor, and its
 * constructor also binds the instance under m93948. Its match turns an argument list into a Frame
 * of bindings, and its execbody registers closures as methods while the environment is not yet
 * initialized. A closure's apply first matches its arguments into a frame, adjoins that frame to
 * the closure's captured environment and runs a body helper there. When matching fails, a shared
 * fallback returns an empty stream, returns exp, or throws. For OperationClosure and
 * ReferenceClosure, closureid lines up with the registration symbol: 0 with z193819, 1 with
 * m93834, 2 with z193829 and 3 with m93866.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq {
    /// <summary>
    /// Type constructor whose match accepts only two-element argument lists and whose methods are
    /// SequenceClosure instances.
    /// </summary>
    [System.Serializable()]
    public class PairTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// The constructor binds the new instance under m93948 before defineVariable runs here, so
        /// afterwards both m93948 and functor name the same object in env.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new PairTypeConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Methods are registered only while env reports it is not initialized, so calling
            // execbody again on an initialized environment adds nothing.
            if (!env.IsInitialized()) {
                env.defineMethod(WellKnownSymbols.z193819, new SequenceClosure(((int)(0)), env, globals));
                // defineMethod is called twice with m93866, once for SequenceClosure id 1 and once
                // for id 2.
                env.defineMethod(WellKnownSymbols.m93866, new SequenceClosure(((int)(1)), env, globals));
                env.defineMethod(WellKnownSymbols.m93866, new SequenceClosure(((int)(2)), env, globals));
            }
        }

        /// <summary>
        /// Matches only on length 2. For (a b) the returned frame binds z193827 to a and m93908 to
        /// b. Any other length, including the empty list, gives theEmptyStream, the same no-match
        /// value the closures' apply methods test for.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                // addBinding's return value is kept each time, so the frame that is returned is
                // the one carrying both bindings.
                aFrame = aFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z193827, exp.car));
                exp = exp.cdr;
                aFrame = aFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.m93908, exp.car));
                exp = exp.cdr;
                return aFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes z193947 to the base constructor, keeps e and g in the inherited fields, and sets
        /// type to m93948. It then binds this instance under m93948 in e, so simply constructing
        /// the object changes e.
        /// </summary>
        public PairTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(WellKnownSymbols.z193947) {
            this.env = e;
            this.globals = g;
            this.type = WellKnownSymbols.m93948;
            e.defineVariable(WellKnownSymbols.m93948, this);
        }
    }

    /// <summary>
    /// Closure that SymbolTypeConstructor registers under m93866. Only closureid 0 has a case. It
    /// accepts one argument that passes the functor check for z193923 with nothing after the
    /// functor, then runs EvaluateBody either at once or through flatmap.
    /// </summary>
    [System.Serializable()]
    public class ListClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Chooses the case in apply; it is set by the constructor and carried over unchanged by
        /// getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Requires exactly one argument, meaning a non-nil list whose cdr is nil. For (x) it hands
        /// x to ResolveFunctor together with an empty frame; for () or (x y) it returns
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.ResolveFunctor(exp.car, aFrame, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The assignment replaces exp with what wfeFunctorCheckExpression returns, and null
            // means the check against z193923 failed. On success the result is cast to Compound,
            // and its cdr, what follows the functor, goes to CheckEnd.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.z193923)) != null) {
                return this.CheckEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only when nothing follows the functor. If exp is Compound.nil, the frame passed
        /// in is returned unchanged as the match result; when reached from ParseArguments, that
        /// frame is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Calls the value of z193923 with no arguments. It then uses crossCons to build an
        /// argument list of the m93908 value followed by that result, and applies the value of
        /// m93868 to it. Finally it applies the value of m93920 to a one-element list holding that
        /// outcome. Every inner apply passes null as exp, so a closure from this document reached
        /// here whose arguments fail to match will throw OutOfTheLanguageException(null) from its
        /// fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(WellKnownSymbols.m93920).apply(env.lookupVariable(WellKnownSymbols.m93868).apply(env.lookupVariable(WellKnownSymbols.m93908).crossCons(env.lookupVariable(WellKnownSymbols.z193923).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Entered with label 0 through the GenericInternalFunction that apply hands to flatmap;
        /// state[0] holds the globals that apply packed into it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
            switch (label) {
                case 0:
                {
                        // The adjoined environment is written to the static
                        // InternalFunction.addjoinresult, a field shared by every caller, and read
                        // back on the next line. Any code between the write and the read would
                        // see, or replace, this value.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        // Globals must come from state because the closure keeps only its
                        // environment; the constructor stores no globals.
                        returnValue = this.EvaluateBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// Only the environment is captured, through the base constructor. The globals argument is
        /// not stored, which is why getcopy can pass null.
        /// </summary>
        public ListClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// exp decides both how a successful match is evaluated and what a failed match returns;
        /// passing z193805 as exp switches evaluation to flatmap over the match result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
            switch (this.closureid) {
                case 0:
                {
                        aux = this.ParseArguments(args, this.env, globals);
                        if ((aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            // Unless exp is z193805, only the head of the match result is adjoined
                            // and the body runs at once. With z193805 the match result is
                            // flatmapped, so the body runs through call for each element flatmap
                            // delivers.
                            if ((exp != WellKnownSymbols.z193805)) {
                                returnValue = this.EvaluateBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                            }
                            else {
                                returnValue = aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), ((int)(0)), new System.Object[] {
                                                globals}));
                            }
                        }
                        break;
                    }
            }
            // Fallback when the arguments did not match. If exp is z193805 the result is
            // theEmptyStream, and a SymbolAtom exp is returned as the result. Any other exp, null
            // included, raises OutOfTheLanguageException.
            if ((aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == WellKnownSymbols.z193805)) {
                    returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        returnValue = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Makes a closure with the same closureid over a new environment; the null globals is
        /// harmless because the constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ListClosure(this.closureid, env, null);
        }
    }

    /// <summary>
    /// Methods that SymbolTypeConstructor installs, one instance per closureid from 0 to 3. Ids 0,
    /// 2 and 3 accept only an empty argument list, while id 1 takes exactly one argument and stores
    /// it in z193827.
    /// </summary>
    [System.Serializable()]
    public class OperationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public int closureid = 0;

        /// <summary>
        /// Applies the value of m93868 to a one-element list holding the m93908 value, then applies
        /// the value of m93920 to a one-element list of that outcome. It is
        /// ListClosure.EvaluateBody's chain without the z193923 element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(WellKnownSymbols.m93920).apply(env.lookupVariable(WellKnownSymbols.m93868).apply(env.lookupVariable(WellKnownSymbols.m93908).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Passes the m93908 value as the only argument to what MUtils.the_sexecuting returns for
        /// z193829, the symbol id 2 is registered under, and the value of z193831.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.z193829, env.lookupVariable(WellKnownSymbols.z193831)).apply(env.lookupVariable(WellKnownSymbols.m93908).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// For exactly one argument x, returns a frame binding m93836 to x. For zero or several
        /// arguments, returns theEmptyStream so that apply falls back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                aFrame = aFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.m93836, exp.car));
                return aFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs in the environment extended with BindOperand's frame, reads the argument back
        /// through m93836 and assigns it to z193827 with setVariable. Whatever setVariable returns
        /// becomes apply's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(WellKnownSymbols.z193827, env.lookupVariable(WellKnownSymbols.m93836));
        }

        /// <summary>
        /// Same shape as EvaluateTail but uses z193823 and the value of m93824 for the_sexecuting,
        /// again applied to the m93908 value alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.z193823, env.lookupVariable(WellKnownSymbols.m93824)).apply(env.lookupVariable(WellKnownSymbols.m93908).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Captures only env through the base constructor; closureid picks the case in apply and
        /// globals is dropped.
        /// </summary>
        public OperationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
            switch (this.closureid) {
                case 3:
                {
                        // With no arguments, PairFrame.nil serves as the match and its head is
                        // adjoined before the body runs. Any argument sets aux to theEmptyStream,
                        // so the fallback below chooses the result.
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                            aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnValue = this.InitializeSequence(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                        }
                        else {
                            aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                case 2:
                {
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                            aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnValue = this.EvaluateTail(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                        }
                        else {
                            aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                case 1:
                {
                        // Id 1 uses BindOperand's result as aux, so an argument list of any length
                        // other than one reaches the fallback the same way.
                        aux = this.BindOperand(args, this.env, globals);
                        if ((aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            returnValue = this.StoreOperand(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                        }
                        break;
                    }
                case 0:
                {
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                            aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnValue = this.BindResult(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                        }
                        else {
                            aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
            }
            // The same fallback as ListClosure.apply: an empty stream for z193805, the symbol
            // itself for a SymbolAtom, and an exception otherwise.
            if ((aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == WellKnownSymbols.z193805)) {
                    returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        returnValue = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Carries closureid over to a closure bound to the given environment; the constructor does
        /// not read globals, so null is passed.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new OperationClosure(this.closureid, env, null);
        }
    }

    /// <summary>
    /// Type constructor that matches a single argument and whose methods are OperationClosure ids 0
    /// to 3 plus ListClosure id 0.
    /// </summary>
    [System.Serializable()]
    public class SymbolTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// The constructor has already bound the instance under m93948 in env; this adds a second
        /// binding under functor.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new SymbolTypeConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Registration is guarded by IsInitialized, so it happens only for a
            // not-yet-initialized environment.
            if (!env.IsInitialized()) {
                env.defineMethod(WellKnownSymbols.z193819, new OperationClosure(((int)(0)), env, globals));
                env.defineMethod(WellKnownSymbols.m93834, new OperationClosure(((int)(1)), env, globals));
                env.defineMethod(WellKnownSymbols.z193829, new OperationClosure(((int)(2)), env, globals));
                env.defineMethod(WellKnownSymbols.m93866, new OperationClosure(((int)(3)), env, globals));
                // defineMethod receives ListClosure id 0 under m93866 right after OperationClosure
                // id 3 under the same symbol.
                env.defineMethod(WellKnownSymbols.m93866, new ListClosure(((int)(0)), env, globals));
            }
            // Unlike the method registration, this runs on every execbody call. z193827 is
            // therefore set to Constants.m93828 each time, even on an already initialized
            // environment; OperationClosure id 1 assigns it later through StoreOperand.
            env.defineVariable(WellKnownSymbols.z193827, Constants.m93828);
        }

        /// <summary>
        /// For (x), binds m93908 to x, the name the closures' body helpers look up. The empty list
        /// and longer lists give theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                aFrame = aFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.m93908, exp.car));
                return aFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes m93928 to the base constructor, then sets type to m93948 and binds itself under
        /// m93948 in e, as the other two constructors do.
        /// </summary>
        public SymbolTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(WellKnownSymbols.m93928) {
            this.env = e;
            this.globals = g;
            this.type = WellKnownSymbols.m93948;
            e.defineVariable(WellKnownSymbols.m93948, this);
        }
    }

    /// <summary>
    /// Methods that NilTypeConstructor installs, with the same closureid layout and argument rules
    /// as OperationClosure. Its bodies use the result of calling z193895's value with no arguments
    /// where OperationClosure uses the m93908 value, and id 0 returns a constant.
    /// </summary>
    [System.Serializable()]
    public class ReferenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public int closureid = 0;

        /// <summary>
        /// Calls z193895's value with no arguments and applies the value of m93868 to a one-element
        /// list of that result. Unlike InitializeSequence, it does not pass the outcome on to
        /// m93920.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(WellKnownSymbols.m93868).apply(env.lookupVariable(WellKnownSymbols.z193895).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Same the_sexecuting target as OperationClosure.EvaluateTail (z193829 with the value of
        /// z193831), but its single argument is the result of z193895's value rather than an m93908
        /// value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.z193829, env.lookupVariable(WellKnownSymbols.z193831)).apply(env.lookupVariable(WellKnownSymbols.z193895).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// For exactly one argument x, returns a frame binding m93836 to x; otherwise returns
        /// theEmptyStream, which sends apply to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                aFrame = aFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.m93836, exp.car));
                return aFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reads the bound argument through m93836 in the adjoined environment and assigns it to
        /// z193827, which NilTypeConstructor.execbody sets to Constants.m93828 on each run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(WellKnownSymbols.z193827, env.lookupVariable(WellKnownSymbols.m93836));
        }

        /// <summary>
        /// Reads neither env nor globals and gives Constants.z193889 for every successful id 0
        /// call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Constants.z193889;
        }

        /// <summary>
        /// Only env is kept, through the base constructor; globals is not stored anywhere.
        /// </summary>
        public ReferenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
            switch (this.closureid) {
                case 3:
                {
                        // No arguments: the empty frame is adjoined and BuildEmptyList runs. Any
                        // argument: aux becomes theEmptyStream and the fallback below applies.
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                            aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnValue = this.BuildEmptyList(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                        }
                        else {
                            aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                case 2:
                {
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                            aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnValue = this.EvaluateEmpty(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                        }
                        else {
                            aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                case 1:
                {
                        // BindValue's frame doubles as aux, so one argument leads to StoreValue
                        // and any other count reaches the fallback.
                        aux = this.BindValue(args, this.env, globals);
                        if ((aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            returnValue = this.StoreValue(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                        }
                        break;
                    }
                case 0:
                {
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                            aux = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnValue = this.ReturnResult(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                        }
                        else {
                            aux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
            }
            // Same fallback as the other closures: theEmptyStream for z193805, the symbol for a
            // SymbolAtom exp, and OutOfTheLanguageException for anything else, null included.
            if ((aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == WellKnownSymbols.z193805)) {
                    returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        returnValue = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Copies closureid onto a closure over the new environment; passing null for globals is
        /// harmless because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ReferenceClosure(this.closureid, env, null);
        }
    }

    /// <summary>
    /// Type constructor that matches only the empty argument list and whose methods are
    /// ReferenceClosure ids 0 to 3.
    /// </summary>
    [System.Serializable()]
    public class NilTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// As with the other constructors, the instance is bound under m93948 during construction
        /// and then under functor here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new NilTypeConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Methods are registered only while env is not yet initialized, one ReferenceClosure
            // per symbol.
            if (!env.IsInitialized()) {
                env.defineMethod(WellKnownSymbols.z193819, new ReferenceClosure(((int)(0)), env, globals));
                env.defineMethod(WellKnownSymbols.m93834, new ReferenceClosure(((int)(1)), env, globals));
                env.defineMethod(WellKnownSymbols.z193829, new ReferenceClosure(((int)(2)), env, globals));
                env.defineMethod(WellKnownSymbols.m93866, new ReferenceClosure(((int)(3)), env, globals));
            }
            // Runs outside the IsInitialized guard, so every execbody call sets z193827 back to
            // Constants.m93828.
            env.defineVariable(WellKnownSymbols.z193827, Constants.m93828);
        }

        /// <summary>
        /// Only Compound.nil matches, and the result is PairFrame.nil, a frame with no bindings.
        /// Any non-empty list gives theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return aFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes z193875 to the base constructor and, like the other constructors, binds itself
        /// under m93948 in e.
        /// </summary>
        public NilTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(WellKnownSymbols.z193875) {
            this.env = e;
            this.globals = g;
            this.type = WellKnownSymbols.m93948;
            e.defineVariable(WellKnownSymbols.m93948, this);
        }
    }
}
