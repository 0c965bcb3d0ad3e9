/*
 * Defines three primitive types for the upgrade runtime. Each is a type constructor paired with a
 * closure class, and each closure class returns its own type names: currency, nullable currency or
 * unsigned long. When a constructor's execbody runs on an uninitialized environment, it registers
 * four methods, each a closure with an id from 0 to 3; it then resets OriginalType to nil and sets
 * the coercion function name. Calling one of those methods goes through the closure's apply, which
 * switches on the id, checks the argument list and runs the matching body in an environment
 * adjoined with the bindings. When the arguments do not fit, apply falls back to returning the
 * call expression or an empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{

    /// <summary>
    /// Closure behind the AmpCurrency constructor's methods; closureid selects the body apply runs
    /// (0 SetOriginalType, 1 GetStr, 2 Lprint, 3 ToResult), matching the ids
    /// GuardedFormConstructor.execbody assigns.
    /// </summary>
    [Serializable]
    public class GuardedClosure : ClosureAtom
    {

        public Flowable ToResultBody(Environment env, Globals globals)
        {
            // Looks up the value bound to CurrencyKeyword and applies it to an empty argument list
            // with a null expression, so the result is whatever that value produces.
            return env.lookupVariable(SymbolCatalog.CurrencyKeyword).apply(Compound.nil, null, globals);
        }

        public Flowable LprintBody(Environment env, Globals globals)
        {
            return UpgradeAtoms.CurrencyTypeName;
        }

        public Flowable GetStrBody(Environment env, Globals globals)
        {
            Flowable toreturn = null;
            // The flag is tested by its head against Globals.FALSE, so any head other than FALSE
            // selects the C# name DecimalLowerTypeName; only FALSE gives CurrencyTypeName.
            if (env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Globals.FALSE)
            {
                Flowable a = UpgradeAtoms.DecimalLowerTypeName;
                toreturn = a;
            }
            else toreturn = UpgradeAtoms.CurrencyTypeName;
            return toreturn;
        }

        public Flowable MatchSetOriginalType(Compound exp, Environment env, Globals globals)
        {
            Frame toreturn = PairFrame.nil;
            // Succeeds only for a list of exactly one element: nil (no arguments) or a non-nil cdr
            // (two or more) returns the empty stream, which apply treats as a failed match. For
            // example, the list (x) yields a frame binding NewType to x.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                toreturn = toreturn.addBinding(new Binding(SymbolCatalog.NewType, exp.car));
                return toreturn;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable SetOriginalTypeBody(Environment env, Globals globals)
        {
            // Reads NewType from the frame that apply adjoined after MatchSetOriginalType
            // succeeded and stores it in OriginalType, which execbody first defined as nil.
            return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
        }

        #region Fields

        /// <summary>
        /// Chooses the body in apply; set by the constructor and carried over unchanged by getcopy.
        /// </summary>
        public int closureid = 0;

        #endregion Fields

        #region Constructors

        public GuardedClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        #endregion Constructors

        #region Methods

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable toreturn = null;
            Flowable bindset = null;
            // Cases 1 to 3 take no arguments: an empty list runs the body in env adjoined with the
            // empty frame from PairFrame.nil, and any argument marks the call as failed with the
            // empty stream.
            switch (closureid)
            {
                case 3:
                    if (args == Compound.nil)
                    {
                        bindset = PairFrame.nil;
                        toreturn = ToResultBody(env.adjoin((Frame)bindset.getHead()), globals);
                    }
                    else { bindset = KStream.theEmptyStream; }
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        bindset = PairFrame.nil;
                        toreturn = LprintBody(env.adjoin((Frame)bindset.getHead()), globals);
                    }
                    else { bindset = KStream.theEmptyStream; }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        bindset = PairFrame.nil;
                        toreturn = GetStrBody(env.adjoin((Frame)bindset.getHead()), globals);
                    }
                    else { bindset = KStream.theEmptyStream; }
                    break;
                case 0:
                    // Case 0 leaves matching to MatchSetOriginalType and runs the body only when a
                    // frame comes back.
                    bindset = MatchSetOriginalType(args, env, globals);
                    if (bindset != KStream.theEmptyStream)
                    {
                        toreturn = SetOriginalTypeBody(env.adjoin((Frame)bindset.getHead()), globals);
                    }
                    break;
            }
            // On a failed match, the result depends on exp: the Callxoperator symbol gives the
            // empty stream, any other symbol is returned unchanged, and any non-symbol raises
            // OutOfTheLanguageException.
            if (bindset == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.Callxoperator)
                {
                    toreturn = KStream.theEmptyStream;
                }
                else
                    if (exp is SymbolAtom)
                {
                    toreturn = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return toreturn;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Rebuilds the closure over another environment, keeping only closureid; globals is
            // passed as null, and the constructor ignores it anyway.
            return new GuardedClosure(closureid, env, null);
        }

        #endregion Methods

    }



    /// <summary>
    /// Type constructor named by AmpCurrency; its environments receive the four GuardedClosure
    /// methods and CCurFunctionName as the coercion function.
    /// </summary>
    [Serializable]
    public class GuardedFormConstructor : TypeConstructor
    {

        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            // Constructing the instance already binds VbPrimitiveType in env to it; this then also
            // binds functor to it and returns what defineVariable returns.
            return env.defineVariable(functor, new GuardedFormConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Methods are added only while the environment is not yet initialized. OriginalType
            // and CoerceFunction are defined on every execbody call, so OriginalType goes back to
            // nil each time.
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.SetOriginalType, new GuardedClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetStr, new GuardedClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.Lprint, new GuardedClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.ToResult, new GuardedClosure(3, env, globals));
            }
            env.defineVariable(SymbolCatalog.OriginalType, Compound.nil);
            env.defineVariable(SymbolCatalog.CoerceFunction, UpgradeAtoms.CCurFunctionName);

        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame toreturn = PairFrame.nil;
            // Accepts only an empty argument list, returning an empty frame; any argument returns
            // the empty stream.
            if (exp == Compound.nil)
            {
                return toreturn;
            }
            else
                return KStream.theEmptyStream;
        }

        public GuardedFormConstructor(Environment e, Globals g)
            : base(SymbolCatalog.AmpCurrency)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.VbPrimitiveType;
            // As a side effect of construction, binds VbPrimitiveType in e to this instance; the
            // type field is set to the same symbol.
            e.defineVariable(SymbolCatalog.VbPrimitiveType, this);
        }

    }



    /// <summary>
    /// Same dispatch and fallback as GuardedClosure; its bodies use the nullable currency names and
    /// CurrencyQKeyword.
    /// </summary>
    [Serializable]
    public class TraceClosure : ClosureAtom
    {

        public Flowable ToResultBody(Environment env, Globals globals)
        {
            // Applies the value bound to CurrencyQKeyword to an empty argument list, as
            // GuardedClosure does with CurrencyKeyword.
            return env.lookupVariable(SymbolCatalog.CurrencyQKeyword).apply(Compound.nil, null, globals);
        }

        public Flowable LprintBody(Environment env, Globals globals)
        {
            return UpgradeAtoms.CurrencyNullableTypeName;
        }

        public Flowable GetStrBody(Environment env, Globals globals)
        {
            Flowable toreturn = null;
            // Any head other than Globals.FALSE picks DecimalNullableLowerTypeName; FALSE picks
            // CurrencyNullableTypeName.
            if (env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Globals.FALSE)
            {
                Flowable a = UpgradeAtoms.DecimalNullableLowerTypeName;
                toreturn = a;
            }
            else toreturn = UpgradeAtoms.CurrencyNullableTypeName;
            return toreturn;
        }

        public Flowable MatchSetOriginalType(Compound exp, Environment env, Globals globals)
        {
            Frame toreturn = PairFrame.nil;
            // Binds NewType only when exactly one argument is given; zero or several arguments
            // return the empty stream.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                toreturn = toreturn.addBinding(new Binding(SymbolCatalog.NewType, exp.car));
                return toreturn;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable SetOriginalTypeBody(Environment env, Globals globals)
        {
            return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
        }

        #region Fields

        public int closureid = 0;

        #endregion Fields

        #region Constructors

        public TraceClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        #endregion Constructors

        #region Methods

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable toreturn = null;
            Flowable bindset = null;
            switch (closureid)
            {
                // Ids 1 to 3 reject any argument; id 0 needs exactly one, as checked by
                // MatchSetOriginalType.
                case 3:
                    if (args == Compound.nil)
                    {
                        bindset = PairFrame.nil;
                        toreturn = ToResultBody(env.adjoin((Frame)bindset.getHead()), globals);
                    }
                    else { bindset = KStream.theEmptyStream; }
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        bindset = PairFrame.nil;
                        toreturn = LprintBody(env.adjoin((Frame)bindset.getHead()), globals);
                    }
                    else { bindset = KStream.theEmptyStream; }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        bindset = PairFrame.nil;
                        toreturn = GetStrBody(env.adjoin((Frame)bindset.getHead()), globals);
                    }
                    else { bindset = KStream.theEmptyStream; }
                    break;
                case 0:
                    bindset = MatchSetOriginalType(args, env, globals);
                    if (bindset != KStream.theEmptyStream)
                    {
                        toreturn = SetOriginalTypeBody(env.adjoin((Frame)bindset.getHead()), globals);
                    }
                    break;
            }
            // A failed match returns the empty stream for Callxoperator, returns exp itself for
            // other symbols, and throws for anything else.
            if (bindset == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.Callxoperator)
                {
                    toreturn = KStream.theEmptyStream;
                }
                else
                    if (exp is SymbolAtom)
                {
                    toreturn = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return toreturn;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Keeps closureid and rebinds to the given environment; globals is not stored by the
            // constructor.
            return new TraceClosure(closureid, env, null);
        }

        #endregion Methods

    }



    /// <summary>
    /// Same as GuardedFormConstructor, but named by AmpCurrencyQ and registering TraceClosure
    /// instances; the coercion function is still CCurFunctionName.
    /// </summary>
    [Serializable]
    public class TraceFormConstructor : TypeConstructor
    {

        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new TraceFormConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Method registration runs once per uninitialized environment, while the two variables
            // below are redefined on every call.
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.SetOriginalType, new TraceClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetStr, new TraceClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.Lprint, new TraceClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.ToResult, new TraceClosure(3, env, globals));
            }
            env.defineVariable(SymbolCatalog.OriginalType, Compound.nil);
            env.defineVariable(SymbolCatalog.CoerceFunction, UpgradeAtoms.CCurFunctionName);

        }

        /// <summary>
        /// Matches only when there are no arguments.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame toreturn = PairFrame.nil;
            if (exp == Compound.nil)
            {
                return toreturn;
            }
            else
                return KStream.theEmptyStream;
        }

        public TraceFormConstructor(Environment e, Globals g)
            : base(SymbolCatalog.AmpCurrencyQ)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.VbPrimitiveType;
            // Binds VbPrimitiveType in e to this constructor during construction.
            e.defineVariable(SymbolCatalog.VbPrimitiveType, this);
        }

    }



    /// <summary>
    /// Same dispatch and fallback as GuardedClosure, but its bodies use the unsigned long names and
    /// UlongKeyword.
    /// </summary>
    [Serializable]
    public class ReplayClosure : ClosureAtom
    {

        public Flowable ToResultBody(Environment env, Globals globals)
        {
            // Applies the value bound to UlongKeyword to an empty argument list.
            return env.lookupVariable(SymbolCatalog.UlongKeyword).apply(Compound.nil, null, globals);
        }

        public Flowable LprintBody(Environment env, Globals globals)
        {
            return UpgradeAtoms.ULongTypeName;
        }

        public Flowable GetStrBody(Environment env, Globals globals)
        {
            Flowable toreturn = null;
            // Any head other than Globals.FALSE picks ULongLowerTypeName; FALSE picks
            // ULongTypeName, which Lprint also returns.
            if (env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Globals.FALSE)
            {
                Flowable a = UpgradeAtoms.ULongLowerTypeName;
                toreturn = a;
            }
            else toreturn = UpgradeAtoms.ULongTypeName;
            return toreturn;
        }

        public Flowable MatchSetOriginalType(Compound exp, Environment env, Globals globals)
        {
            Frame toreturn = PairFrame.nil;
            // Binds NewType only for a single-element list, such as (x) giving NewType = x.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                toreturn = toreturn.addBinding(new Binding(SymbolCatalog.NewType, exp.car));
                return toreturn;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable SetOriginalTypeBody(Environment env, Globals globals)
        {
            return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
        }

        #region Fields

        public int closureid = 0;

        #endregion Fields

        #region Constructors

        public ReplayClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        #endregion Constructors

        #region Methods

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable toreturn = null;
            Flowable bindset = null;
            switch (closureid)
            {
                case 3:
                    // Ids 1 to 3 accept only an empty argument list and otherwise fail with the
                    // empty stream.
                    if (args == Compound.nil)
                    {
                        bindset = PairFrame.nil;
                        toreturn = ToResultBody(env.adjoin((Frame)bindset.getHead()), globals);
                    }
                    else { bindset = KStream.theEmptyStream; }
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        bindset = PairFrame.nil;
                        toreturn = LprintBody(env.adjoin((Frame)bindset.getHead()), globals);
                    }
                    else { bindset = KStream.theEmptyStream; }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        bindset = PairFrame.nil;
                        toreturn = GetStrBody(env.adjoin((Frame)bindset.getHead()), globals);
                    }
                    else { bindset = KStream.theEmptyStream; }
                    break;
                case 0:
                    bindset = MatchSetOriginalType(args, env, globals);
                    if (bindset != KStream.theEmptyStream)
                    {
                        toreturn = SetOriginalTypeBody(env.adjoin((Frame)bindset.getHead()), globals);
                    }
                    break;
            }
            // Fallback for failed matches, as in the other closures: the empty stream for
            // Callxoperator, exp for other symbols, an exception otherwise.
            if (bindset == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.Callxoperator)
                {
                    toreturn = KStream.theEmptyStream;
                }
                else
                    if (exp is SymbolAtom)
                {
                    toreturn = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return toreturn;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Copies only closureid into a closure over the new environment.
            return new ReplayClosure(closureid, env, null);
        }

        #endregion Methods

    }



    /// <summary>
    /// Constructor named by AmpUlong, registering ReplayClosure methods.
    /// </summary>
    [Serializable]
    public class ReplayFormConstructor : TypeConstructor
    {

        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new ReplayFormConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolCatalog.SetOriginalType, new ReplayClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.GetStr, new ReplayClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.Lprint, new ReplayClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.ToResult, new ReplayClosure(3, env, globals));
            }
            env.defineVariable(SymbolCatalog.OriginalType, Compound.nil);
            // Unlike the other two constructors, the coercion function name here is
            // CLngFunctionName.
            env.defineVariable(SymbolCatalog.CoerceFunction, UpgradeAtoms.CLngFunctionName);

        }

        /// <summary>
        /// Accepts only an empty argument list, returning an empty frame.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame toreturn = PairFrame.nil;
            if (exp == Compound.nil)
            {
                return toreturn;
            }
            else
                return KStream.theEmptyStream;
        }

        public ReplayFormConstructor(Environment e, Globals g)
            : base(SymbolCatalog.AmpUlong)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.VbPrimitiveType;
            // Binds VbPrimitiveType in e to this constructor as part of construction.
            e.defineVariable(SymbolCatalog.VbPrimitiveType, this);
        }

    }

}
