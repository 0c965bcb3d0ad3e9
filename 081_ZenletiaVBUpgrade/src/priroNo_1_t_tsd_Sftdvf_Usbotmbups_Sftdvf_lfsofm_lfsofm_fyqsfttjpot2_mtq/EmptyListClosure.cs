/*
 * Defines type-constructor forms and the closures they install as methods. Each BindX method
 * defines a functor to a new form, and the form's constructor first defines its own type symbol in
 * the same environment to that form. On an environment that is not yet initialized, execbody
 * installs two closures of the paired class: closureid 0 under ExpressionTypeSymbol and closureid
 * 1 under ResToSymbol. match checks the shape of an expression and returns either a frame of
 * bindings or theEmptyStream. A closure's apply runs one of two helpers when called with no
 * arguments; otherwise it returns theEmptyStream or the symbol exp, or it throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
    [System.Serializable]
    public class EmptyListClosure : ClosureAtom
    {
        /// <summary>
        /// Run by closureid 1. It looks up the value bound to RescueExpSymbol, which
        /// EmptyListForm.match binds to the single element of a matched expression. That value is
        /// combined with Compound.nil through crossCons, and the ListToSmallIntArrowSymbol value is
        /// applied to the result with a null exp.
        /// </summary>
        public Flowable ApplyToEmptyList(Environment env, Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.ListToSmallIntArrowSymbol).apply(env.lookupVariable(ReservedSymbols.RescueExpSymbol).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Run by closureid 0. It applies the IntegerSymbol value to an empty argument list, so
        /// this path does not read RescueExpSymbol.
        /// </summary>
        public Flowable ApplyToNilArgs(Environment env, Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.IntegerSymbol).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Chooses which helper apply runs. EmptyListForm.execbody installs 0 under
        /// ExpressionTypeSymbol and 1 under ResToSymbol. With any other value, apply leaves goal
        /// and ret null and returns null whatever args and exp are.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is accepted but not stored. Only env reaches the base ClosureAtom,
        /// which is why getcopy can pass null.
        /// </summary>
        public EmptyListClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Only an empty argument list counts as a match. In that case goal becomes PairFrame.nil
        /// and the helper's result is returned. With any other argument list, goal becomes
        /// theEmptyStream and the fallback at the end decides what comes back.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable goal = null;
            bool switchTmp;
            switch (this.closureid)
            {
                case 1:
                    switchTmp = args == Compound.nil;
                    if (switchTmp)
                    {
                        goal = PairFrame.nil;
                        // The head of PairFrame.nil is cast to Frame and adjoined to the closure's
                        // environment. The helper therefore does its lookups in this.env extended
                        // by that frame, not in this.env alone.
                        ret = this.ApplyToEmptyList(this.env.adjoin((Frame)goal.getHead()), globals);
                    }
                    else
                    {
                        // Records the failed match for the fallback below. ret is still null at
                        // this point.
                        goal = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    switchTmp = args == Compound.nil;
                    if (switchTmp)
                    {
                        goal = PairFrame.nil;
                        ret = this.ApplyToNilArgs(this.env.adjoin((Frame)goal.getHead()), globals);
                    }
                    else
                    {
                        goal = KStream.theEmptyStream;
                    }
                    break;
            }
            // Reached with goal set to theEmptyStream only when an id 0 or 1 closure got non-empty
            // args. A successful match leaves goal as PairFrame.nil and skips this block.
            switchTmp = goal == KStream.theEmptyStream;
            if (switchTmp)
            {
                // For example, with args (a) and exp equal to CallXOperatorSymbol, the result is
                // theEmptyStream. If exp is some other symbol s, s itself is returned. If exp is
                // null or any value that is not a SymbolAtom, OutOfTheLanguageException is thrown.
                switchTmp = exp == ReservedSymbols.CallXOperatorSymbol;
                if (switchTmp)
                {
                    ret = KStream.theEmptyStream;
                }
                else
                {
                    switchTmp = exp is SymbolAtom;
                    if (switchTmp)
                    {
                        ret = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Rebinds the closure to another environment and keeps closureid, so the copy runs the
        /// same helper. The null globals is never read by the constructor.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new EmptyListClosure(this.closureid, env, null);
        }
    }
    [System.Serializable]
    public class EmptyListForm : TypeConstructor
    {
        /// <summary>
        /// The EmptyListForm constructor has already defined IntegerExpressionSymbol to this
        /// instance by the time functor is defined to it. Both names therefore end up referring to
        /// one form, and the result of defineVariable is returned.
        /// </summary>
        public static Flowable BindEmptyList(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new EmptyListForm(env, globals));
        }
        /// <summary>
        /// The IsInitialized guard stops the two methods from being defined again. This method
        /// never sets that state itself, so whatever marks env as initialized decides whether
        /// repeated calls re-install them.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new EmptyListClosure(0, env, globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new EmptyListClosure(1, env, globals));
            }
        }
        /// <summary>
        /// Accepts only a one-element list and binds RescueExpSymbol to that element. For example,
        /// (x) gives a frame holding RescueExpSymbol to x, while () and (x y) give theEmptyStream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;
            // The left test comes first and && short-circuits, so cdr is never read on
            // Compound.nil.
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                ret = ret.addBinding(new Binding(ReservedSymbols.RescueExpSymbol, exp.car));
                return ret;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The base class receives ListToSmallIntSymbol, while the type field and the variable
        /// defined in e both use IntegerExpressionSymbol. The form defines itself in e here, during
        /// construction.
        /// </summary>
        public EmptyListForm(Environment e, Globals g)
            : base(ReservedSymbols.ListToSmallIntSymbol)
        {
            this.env = e;
            this.globals = g;
            this.type = ReservedSymbols.IntegerExpressionSymbol;
            e.defineVariable(ReservedSymbols.IntegerExpressionSymbol, this);
        }
    }
    [System.Serializable]
    public class PairListClosure : ClosureAtom
    {
        /// <summary>
        /// Run by closureid 1. It applies the ListToBooleanArrowSymbol value to the RescueExpSymbol
        /// value combined with Compound.nil through crossCons. That binding comes from
        /// PairListForm.match.
        /// </summary>
        public Flowable RunPairList(Environment env, Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.ListToBooleanArrowSymbol).apply(env.lookupVariable(ReservedSymbols.RescueExpSymbol).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Run by closureid 0. It applies the BooleanSymbol value to an empty argument list.
        /// </summary>
        public Flowable RunPairNil(Environment env, Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.BooleanSymbol).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// PairListForm.execbody installs 0 under ExpressionTypeSymbol and 1 under ResToSymbol. Any
        /// other value makes apply return null.
        /// </summary>
        public int closureid = 0;
        public PairListClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Same dispatch as EmptyListClosure.apply. An empty args runs the helper for closureid; a
        /// non-empty args falls through to the CallXOperatorSymbol, symbol or exception tail.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable goal = null;
            bool switchTmp;
            switch (this.closureid)
            {
                case 1:
                    switchTmp = args == Compound.nil;
                    if (switchTmp)
                    {
                        goal = PairFrame.nil;
                        // The helper looks up its symbols in this.env extended by the frame taken
                        // from PairFrame.nil's head.
                        ret = this.RunPairList(this.env.adjoin((Frame)goal.getHead()), globals);
                    }
                    else
                    {
                        goal = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    switchTmp = args == Compound.nil;
                    if (switchTmp)
                    {
                        goal = PairFrame.nil;
                        ret = this.RunPairNil(this.env.adjoin((Frame)goal.getHead()), globals);
                    }
                    else
                    {
                        goal = KStream.theEmptyStream;
                    }
                    break;
            }
            switchTmp = goal == KStream.theEmptyStream;
            if (switchTmp)
            {
                // Example: for args (a), exp equal to CallXOperatorSymbol gives theEmptyStream,
                // another symbol is returned as is, and a non-symbol exp throws.
                switchTmp = exp == ReservedSymbols.CallXOperatorSymbol;
                if (switchTmp)
                {
                    ret = KStream.theEmptyStream;
                }
                else
                {
                    switchTmp = exp is SymbolAtom;
                    if (switchTmp)
                    {
                        ret = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // The new copy keeps closureid and takes the given environment; globals is not needed
            // by the constructor.
            return new PairListClosure(this.closureid, env, null);
        }
    }
    [System.Serializable]
    public class PairListForm : TypeConstructor
    {
        public static Flowable BindPairList(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new PairListForm(env, globals));
        }
        /// <summary>
        /// The methods are installed only when env reports not initialized, mirroring
        /// EmptyListForm.execbody with PairListClosure instances.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new PairListClosure(0, env, globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new PairListClosure(1, env, globals));
            }
        }
        /// <summary>
        /// Matches a one-element list and binds RescueExpSymbol to its only element, which
        /// RunPairList reads later. An empty or longer list yields theEmptyStream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                ret = ret.addBinding(new Binding(ReservedSymbols.RescueExpSymbol, exp.car));
                return ret;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The base class receives ListToBooleanSymbol, while type and the variable defined in e
        /// use LogicExpressionSymbol.
        /// </summary>
        public PairListForm(Environment e, Globals g)
            : base(ReservedSymbols.ListToBooleanSymbol)
        {
            this.env = e;
            this.globals = g;
            this.type = ReservedSymbols.LogicExpressionSymbol;
            e.defineVariable(ReservedSymbols.LogicExpressionSymbol, this);
        }
    }
    [System.Serializable]
    public class TailClosure : ClosureAtom
    {
        /// <summary>
        /// Run by closureid 1. It applies the ListToStringArrowSymbol value to the RescueExpSymbol
        /// value combined with Compound.nil through crossCons, so it relies on a binding from
        /// TailForm.match.
        /// </summary>
        public Flowable RunTail(Environment env, Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.ListToStringArrowSymbol).apply(env.lookupVariable(ReservedSymbols.RescueExpSymbol).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Run by closureid 0. It applies the StringSymbol value to an empty argument list.
        /// </summary>
        public Flowable RunTailNil(Environment env, Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.StringSymbol).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// TailForm.execbody installs 0 and 1 under the two method symbols. Other values make apply
        /// return null.
        /// </summary>
        public int closureid = 0;
        public TailClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// An empty args runs the selected helper. A non-empty args returns theEmptyStream for
        /// CallXOperatorSymbol or exp itself for another symbol, and otherwise throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable goal = null;
            bool switchTmp;
            switch (this.closureid)
            {
                case 1:
                    switchTmp = args == Compound.nil;
                    if (switchTmp)
                    {
                        goal = PairFrame.nil;
                        // The helper runs in this.env extended by the frame cast from
                        // PairFrame.nil's head.
                        ret = this.RunTail(this.env.adjoin((Frame)goal.getHead()), globals);
                    }
                    else
                    {
                        goal = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    switchTmp = args == Compound.nil;
                    if (switchTmp)
                    {
                        goal = PairFrame.nil;
                        ret = this.RunTailNil(this.env.adjoin((Frame)goal.getHead()), globals);
                    }
                    else
                    {
                        goal = KStream.theEmptyStream;
                    }
                    break;
            }
            switchTmp = goal == KStream.theEmptyStream;
            if (switchTmp)
            {
                switchTmp = exp == ReservedSymbols.CallXOperatorSymbol;
                if (switchTmp)
                {
                    ret = KStream.theEmptyStream;
                }
                else
                {
                    switchTmp = exp is SymbolAtom;
                    if (switchTmp)
                    {
                        ret = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // Copies closureid into a closure bound to env; passing null for globals loses nothing
            // because the constructor ignores it.
            return new TailClosure(this.closureid, env, null);
        }
    }
    [System.Serializable]
    public class TailForm : TypeConstructor
    {
        public static Flowable BindTail(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new TailForm(env, globals));
        }
        /// <summary>
        /// Installs TailClosure 0 under ExpressionTypeSymbol and TailClosure 1 under ResToSymbol,
        /// but only on an environment that is not yet initialized.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new TailClosure(0, env, globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new TailClosure(1, env, globals));
            }
        }
        /// <summary>
        /// Succeeds only for a one-element list, binding RescueExpSymbol to its element. For
        /// example, ("s") gives that binding, while () gives theEmptyStream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                ret = ret.addBinding(new Binding(ReservedSymbols.RescueExpSymbol, exp.car));
                return ret;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Uses ListToStringSymbol for the base class and defines StringExpressionSymbol in e to
        /// this form. NilForm defines that same symbol too, so the two forms use one name.
        /// </summary>
        public TailForm(Environment e, Globals g)
            : base(ReservedSymbols.ListToStringSymbol)
        {
            this.env = e;
            this.globals = g;
            this.type = ReservedSymbols.StringExpressionSymbol;
            e.defineVariable(ReservedSymbols.StringExpressionSymbol, this);
        }
    }
    [System.Serializable]
    public class HeadClosure : ClosureAtom
    {
        /// <summary>
        /// Run by closureid 1, even though ids are paired with helpers in the reverse order of the
        /// other closures' naming. It applies the NullCharArrowSymbol value to an empty argument
        /// list.
        /// </summary>
        public Flowable RunHeadNil(Environment env, Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.NullCharArrowSymbol).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Run by closureid 0. It applies the SqlCharSymbol value to a one-element compound holding
        /// ZeroInteger.
        /// </summary>
        public Flowable RunHead(Environment env, Globals globals)
        {
            // AtomConstants.NullCompoundB is created on first use and stored, so later calls pass
            // that same instance instead of building a new compound.
            return env.lookupVariable(ReservedSymbols.SqlCharSymbol).apply((AtomConstants.NullCompoundB == null) ? (AtomConstants.NullCompoundB = new Compound(AtomConstants.ZeroInteger, Compound.nil)) : AtomConstants.NullCompoundB, null, globals);
        }
        /// <summary>
        /// NilForm.execbody installs 0 under ExpressionTypeSymbol and 1 under ResToSymbol. Any
        /// other value makes apply return null.
        /// </summary>
        public int closureid = 0;
        public HeadClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// An empty args runs RunHead for id 0 or RunHeadNil for id 1. Neither helper reads
        /// RescueExpSymbol, which fits NilForm.match never binding it.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable goal = null;
            bool switchTmp;
            switch (this.closureid)
            {
                case 1:
                    switchTmp = args == Compound.nil;
                    if (switchTmp)
                    {
                        goal = PairFrame.nil;
                        ret = this.RunHeadNil(this.env.adjoin((Frame)goal.getHead()), globals);
                    }
                    else
                    {
                        goal = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    switchTmp = args == Compound.nil;
                    if (switchTmp)
                    {
                        goal = PairFrame.nil;
                        ret = this.RunHead(this.env.adjoin((Frame)goal.getHead()), globals);
                    }
                    else
                    {
                        goal = KStream.theEmptyStream;
                    }
                    break;
            }
            switchTmp = goal == KStream.theEmptyStream;
            if (switchTmp)
            {
                // Example: for args (a), exp equal to CallXOperatorSymbol yields theEmptyStream,
                // another symbol yields itself, and anything else throws.
                switchTmp = exp == ReservedSymbols.CallXOperatorSymbol;
                if (switchTmp)
                {
                    ret = KStream.theEmptyStream;
                }
                else
                {
                    switchTmp = exp is SymbolAtom;
                    if (switchTmp)
                    {
                        ret = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps closureid and binds to env; the constructor does not use the null
            // globals.
            return new HeadClosure(this.closureid, env, null);
        }
    }
    [System.Serializable]
    public class NilForm : TypeConstructor
    {
        public static Flowable BindNil(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new NilForm(env, globals));
        }
        /// <summary>
        /// Installs the two HeadClosure methods unless env already reports being initialized.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new HeadClosure(0, env, globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new HeadClosure(1, env, globals));
            }
        }
        /// <summary>
        /// Accepts only the empty compound and returns a frame with no bindings. Any non-empty
        /// list, such as (x), yields theEmptyStream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;
            if (exp == Compound.nil)
            {
                return ret;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The base class receives NullCharSymbol. type and the variable defined in e use
        /// StringExpressionSymbol, the same symbol TailForm defines.
        /// </summary>
        public NilForm(Environment e, Globals g)
            : base(ReservedSymbols.NullCharSymbol)
        {
            this.env = e;
            this.globals = g;
            this.type = ReservedSymbols.StringExpressionSymbol;
            e.defineVariable(ReservedSymbols.StringExpressionSymbol, this);
        }
    }
    [System.Serializable]
    public class EndClosure : ClosureAtom
    {
        /// <summary>
        /// Run by closureid 1. It applies the NullStringArrowSymbol value to an empty argument
        /// list.
        /// </summary>
        public Flowable RunEndNil(Environment env, Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.NullStringArrowSymbol).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Run by closureid 0. It applies the StringSymbol value to an empty argument list, the
        /// same call TailClosure.RunTailNil makes.
        /// </summary>
        public Flowable RunEnd(Environment env, Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.StringSymbol).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Selects RunEnd for 0 and RunEndNil for 1. Any other value makes apply return null.
        /// </summary>
        public int closureid = 0;
        public EndClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Both helpers take no arguments from the frame, so an empty args always reaches a helper
        /// when closureid is 0 or 1. A non-empty args goes through the symbol fallback or throws.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable goal = null;
            bool switchTmp;
            switch (this.closureid)
            {
                case 1:
                    switchTmp = args == Compound.nil;
                    if (switchTmp)
                    {
                        goal = PairFrame.nil;
                        // The helper looks up its symbol in this.env extended by the frame cast
                        // from PairFrame.nil's head.
                        ret = this.RunEndNil(this.env.adjoin((Frame)goal.getHead()), globals);
                    }
                    else
                    {
                        goal = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    switchTmp = args == Compound.nil;
                    if (switchTmp)
                    {
                        goal = PairFrame.nil;
                        ret = this.RunEnd(this.env.adjoin((Frame)goal.getHead()), globals);
                    }
                    else
                    {
                        goal = KStream.theEmptyStream;
                    }
                    break;
            }
            switchTmp = goal == KStream.theEmptyStream;
            if (switchTmp)
            {
                // Example: for args (a), exp equal to CallXOperatorSymbol yields theEmptyStream,
                // another symbol is returned unchanged, and a non-symbol exp throws
                // OutOfTheLanguageException.
                switchTmp = exp == ReservedSymbols.CallXOperatorSymbol;
                if (switchTmp)
                {
                    ret = KStream.theEmptyStream;
                }
                else
                {
                    switchTmp = exp is SymbolAtom;
                    if (switchTmp)
                    {
                        ret = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // Produces a closure with the same closureid bound to env; the null globals is never
            // read by the constructor.
            return new EndClosure(this.closureid, env, null);
        }
    }
}
