/*
 * Defines three pattern-matching statement forms and three closures that produce keywords or build
 * expressions from bound names. Each form's match takes a compound and binds its parts to fixed
 * symbols in a new frame: HandleName plus Ini, HandleName plus Ini and End, or HandleName plus
 * State. On success match returns that frame, and otherwise it returns the empty stream. When the
 * environment is not yet initialized, each form's execbody installs closures numbered 0, 1 and 2
 * under GetStr, Lprint and ToRes. In the closures shown, apply dispatches on that number: 0 gives
 * the empty-string keyword, 1 a lock or unlock keyword, and 2 builds a ColonVbUnlock or
 * ColonVbLock call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
    /// <summary>
    /// Matches a handle followed by one AmpTo body holding a single argument, and installs
    /// TupleClosure instances as its methods.
    /// </summary>
    [System.Serializable]
    public class SingleBindingForm : TypeConstructor
    {
        /// <summary>
        /// Binds functor in env to a new form; the constructor also binds VbPredefinedStatement to
        /// the same instance, so one call makes two definitions.
        /// </summary>
        public static Flowable RegisterForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SingleBindingForm(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            // The guard stops the three methods from being defined again once env reports itself
            // initialized; each TupleClosure gets its own id, 0, 1 or 2.
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbols.GetStr, new TupleClosure(0, env, globals));
                env.defineMethod(VbSymbols.Lprint, new TupleClosure(1, env, globals));
                env.defineMethod(VbSymbols.ToRes, new TupleClosure(2, env, globals));
            }
        }
        public override Flowable
        match(Compound
        exp, Environment env, Globals globals)
        {
            // Starts from the empty frame; each binding added below goes into the frame that is
            // returned on success.
            Frame cframe = PairFrame.nil;
            // An empty list fails at once; otherwise the first element, whatever it is, becomes
            // HandleName.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(VbSymbols.HandleName, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            // The condition holds only when exactly one element remains, so (h b) goes on to the
            // body check while (h) and (h b c) give the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return
            MatchSingleBody(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchSingleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The helper's result replaces exp, and null means the AmpTo functor check failed; on
            // success it is cast to Compound and its cdr, everything after the first element, is
            // passed on.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpTo)) != null)
                return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This is the same exactly-one test as in match: the single argument is bound to Ini.
            // Returning the frame itself signals success, so body arguments (x) give a frame with
            // HandleName and Ini = x.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(VbSymbols.Ini, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes AmpUnlock to the base, keeps env and globals in inherited fields, tags the form
        /// as VbPredefinedStatement and defines that symbol in e to this instance.
        /// </summary>
        public SingleBindingForm(Environment e, Globals g)
            : base(VbSymbols.AmpUnlock)
        {
            env = e;
            globals = g;
            type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement, this);
        }
    }
    /// <summary>
    /// SelectorForm installs this closure; its id chooses between the empty-string keyword, the
    /// unlock keyword and an expression built from HandleName, Ini and End.
    /// </summary>
    [System.Serializable]
    public class ListAppendClosure : ClosureAtom
    {
        /// <summary>
        /// Applies ColonVbUnlock to a three-element list whose elements are ForceType applied to
        /// (AmpLong(), v), with v being HandleName, Ini and End in that order. AmpLong is called
        /// with an empty argument list, and crossCons puts an element in front of a list, so
        /// X.crossCons(Y.crossCons(nil)) is (X Y). All lookups go through the env that apply passes
        /// in after adjoining.
        /// </summary>
        public Flowable BuildAppendExpression(Environment env, Globals globals)
        {
            return
            env.lookupVariable(VbSymbols.ColonVbUnlock).apply(env.
            lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.
            AmpLong).apply(Compound.nil, null, globals).crossCons(env.
            lookupVariable(VbSymbols.HandleName).crossCons(Compound.nil)), null,
            globals).crossCons(env.lookupVariable(VbSymbols.ForceType).apply(env
            .lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null,
            globals).crossCons(env.lookupVariable(VbSymbols.Ini).
            crossCons(Compound.nil)), null, globals).crossCons(env.
            lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.
            AmpLong).apply(Compound.nil, null, globals).crossCons(env.
            lookupVariable(VbSymbols.End).crossCons(Compound.nil)), null,
            globals).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Result for id 1: a fixed keyword atom that does not depend on env.
        /// </summary>
        public Flowable GetAlternateValue(Environment env, Globals globals)
        {
            return
            VbKeywordAtoms.UnLockKeyword;
        }
        /// <summary>
        /// Result for id 0; env and globals are not read.
        /// </summary>
        public Flowable GetDefaultValue(Environment env, Globals globals)
        {
            return
            VbKeywordAtoms.EmptyString;
        }
        /// <summary>
        /// Selects the case in apply; the constructor sets it and getcopy carries it over.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only env reaches the base ClosureAtom.
        /// </summary>
        public ListAppendClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        public override Flowable
        apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable value = null;
            // Every case accepts only an empty argument list; any argument sets value to the empty
            // stream and leaves result null for the fallback below. An id outside 0 to 2 runs no
            // case, leaves value null and returns null.
            switch (closureid)
            {
                case 2:
                    if (args == Compound.nil)
                    {
                        // Setting value to the empty frame keeps it different from the empty
                        // stream; that frame's head, cast to Frame, is adjoined to the closure
                        // environment, and the builder's lookups read from the result.
                        value = PairFrame.nil;
                        result = BuildAppendExpression(env.adjoin((Frame)value.getHead()),
                        globals);
                    }
                    else
                        value = KStream.theEmptyStream;
                    break;

                case 1:
                    if (args == Compound.nil)
                    {
                        value = PairFrame.nil;
                        result = GetAlternateValue(env.adjoin((Frame)value.getHead()),
                        globals);
                    }
                    else
                        value = KStream.theEmptyStream;
                    break;

                case 0:
                    if (args == Compound.nil)
                    {
                        value = PairFrame.nil;
                        result = GetDefaultValue(env.adjoin((Frame)value.getHead()),
                        globals);
                    }
                    else
                        value = KStream.theEmptyStream;
                    break;
            }
            // Fallback when arguments were rejected: Callxoperator yields the empty stream and is
            // tested first, so it wins even if it is a SymbolAtom. Any other symbol is returned
            // unchanged, and anything else, a null exp included, throws OutOfTheLanguageException.
            if (value == KStream.theEmptyStream)
                if (exp == VbSymbols.Callxoperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new
                    Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            return result;
        }
        /// <summary>
        /// Rebinds the same id to a new environment; passing null globals changes nothing because
        /// the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ListAppendClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Works like SingleBindingForm, except the AmpTo body must carry exactly two arguments, bound
    /// to Ini and End, and its methods are ListAppendClosure instances.
    /// </summary>
    [System.Serializable]
    public class SelectorForm : TypeConstructor
    {
        public static Flowable RegisterSelectorForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SelectorForm(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            // Because ListAppendClosure id 2 sits under ToRes, calling ToRes reaches
            // BuildAppendExpression.
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbols.GetStr, new ListAppendClosure(0, env, globals));
                env.defineMethod(VbSymbols.Lprint, new ListAppendClosure(1, env, globals));
                env.defineMethod(VbSymbols.ToRes, new ListAppendClosure(2, env, globals));
            }
        }
        public override Flowable
        match(Compound
        exp, Environment env, Globals globals)
        {
            // The frame starts empty and gains HandleName here, then Ini and End in
            // BindSelectorArguments.
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(VbSymbols.HandleName, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            // Exactly one element must follow the handle, as in SingleBindingForm.match.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return
            MatchSelectorBody(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchSelectorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the AmpTo check failed; otherwise the cdr after the first
            // element holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpTo)) != null)
                return BindSelectorArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindSelectorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The count must be exactly 2: (a b) binds Ini = a and End = b, while (a) or (a b c)
            // give the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(VbSymbols.Ini, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(VbSymbols.End, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same registration as the other forms: base AmpUnlock, type VbPredefinedStatement, and
        /// that symbol defined in e to this instance.
        /// </summary>
        public SelectorForm(Environment e, Globals g)
            : base(VbSymbols.AmpUnlock)
        {
            env = e;
            globals = g;
            type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement, this);
        }
    }
    /// <summary>
    /// PairBindingForm installs this closure; it differs from ListAppendClosure only in that its id
    /// 2 builds from HandleName and State.
    /// </summary>
    [System.Serializable]
    public class ListPrependClosure : ClosureAtom
    {
        /// <summary>
        /// Applies ColonVbUnlock to the two-element list (ForceType(AmpLong(), HandleName),
        /// ForceType(AmpLong(), State)), so both names must resolve in env.
        /// </summary>
        public Flowable BuildPrependExpression(Environment env, Globals globals)
        {
            return
            env.lookupVariable(VbSymbols.ColonVbUnlock).apply(env.
            lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.
            AmpLong).apply(Compound.nil, null, globals).crossCons(env.
            lookupVariable(VbSymbols.HandleName).crossCons(Compound.nil)), null,
            globals).crossCons(env.lookupVariable(VbSymbols.ForceType).apply(env
            .lookupVariable(VbSymbols.AmpLong).apply(Compound.nil, null,
            globals).crossCons(env.lookupVariable(VbSymbols.State).
            crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))
            , null, globals);
        }
        public Flowable GetAlternateValue(Environment env, Globals globals)
        {
            return
            VbKeywordAtoms.UnLockKeyword;
        }
        public Flowable GetDefaultValue(Environment env, Globals globals)
        {
            return
            VbKeywordAtoms.EmptyString;
        }
        public int closureid = 0;

        public ListPrependClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        public override Flowable
        apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable value = null;
            // Dispatch matches ListAppendClosure.apply: only an empty argument list succeeds, and
            // ids outside 0 to 2 return null.
            switch (closureid)
            {
                case 2:
                    if (args == Compound.nil)
                    {
                        // The empty frame marks success, and its head is adjoined to the closure
                        // environment before the builder runs.
                        value = PairFrame.nil;
                        result = BuildPrependExpression(env.adjoin((Frame)value.getHead()),
                        globals);
                    }
                    else
                        value = KStream.theEmptyStream;
                    break;

                case 1:
                    if (args == Compound.nil)
                    {
                        value = PairFrame.nil;
                        result = GetAlternateValue(env.adjoin((Frame)value.getHead()),
                        globals);
                    }
                    else
                        value = KStream.theEmptyStream;
                    break;

                case 0:
                    if (args == Compound.nil)
                    {
                        value = PairFrame.nil;
                        result = GetDefaultValue(env.adjoin((Frame)value.getHead()),
                        globals);
                    }
                    else
                        value = KStream.theEmptyStream;
                    break;
            }
            // Rejected arguments give the empty stream for Callxoperator, return any other symbol
            // unchanged, and throw for anything else.
            if (value == KStream.theEmptyStream)
                if (exp == VbSymbols.Callxoperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new
                    Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            return result;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // Keeps closureid and takes the new environment; globals is not kept.
            return new ListPrependClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Unlike the other two forms, match runs no body check: the whole compound must have exactly
    /// two elements, which are bound directly.
    /// </summary>
    [System.Serializable]
    public class PairBindingForm : TypeConstructor
    {
        public static Flowable RegisterPairForm(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new PairBindingForm(env, globals));
        }
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Under ToRes, id 2 reaches BuildPrependExpression, which reads the State binding
                // that match produces.
                env.defineMethod(VbSymbols.GetStr, new ListPrependClosure(0, env, globals));
                env.defineMethod(VbSymbols.Lprint, new ListPrependClosure(1, env, globals));
                env.defineMethod(VbSymbols.ToRes, new ListPrependClosure(2, env, globals));
            }
        }
        public override Flowable
        match(Compound
        exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // For (h s) the frame binds HandleName = h and State = s; any other length gives the
            // empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(VbSymbols.HandleName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(VbSymbols.State, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Registers this instance under VbPredefinedStatement in e with base symbol AmpUnlock,
        /// like the other forms.
        /// </summary>
        public PairBindingForm(Environment e, Globals g)
            : base(VbSymbols.AmpUnlock)
        {
            env = e;
            globals = g;
            type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement, this);
        }
    }
    /// <summary>
    /// Has the same three-way dispatch, with the lock keyword for id 1 and a one-element build for
    /// id 2.
    /// </summary>
    [System.Serializable]
    public class ListWrapClosure : ClosureAtom
    {
        /// <summary>
        /// Applies ColonVbLock to the single-element list (ForceType(AmpLong(), HandleName)), so
        /// only HandleName has to be defined in env.
        /// </summary>
        public Flowable BuildWrapExpression(Environment env, Globals globals)
        {
            return
            env.lookupVariable(VbSymbols.ColonVbLock).apply(env.
            lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.
            AmpLong).apply(Compound.nil, null, globals).crossCons(env.
            lookupVariable(VbSymbols.HandleName).crossCons(Compound.nil)), null,
            globals).crossCons(Compound.nil), null, globals);
        }
        public Flowable GetAlternateValue(Environment env, Globals globals)
        {
            // Where the other two closures return the unlock keyword, id 1 returns the lock
            // keyword.
            return
            VbKeywordAtoms.LockKeyword;
        }
        public Flowable GetDefaultValue(Environment env, Globals globals)
        {
            return
            VbKeywordAtoms.EmptyString;
        }
        public int closureid = 0;

        public ListWrapClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        public override Flowable
        apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable value = null;
            // Each case needs an empty argument list; otherwise value becomes the empty stream and
            // the fallback decides the result.
            switch (closureid)
            {
                case 2:
                    if (args == Compound.nil)
                    {
                        value = PairFrame.nil;
                        result = BuildWrapExpression(env.adjoin((Frame)value.getHead()),
                        globals);
                    }
                    else
                        value = KStream.theEmptyStream;
                    break;

                case 1:
                    if (args == Compound.nil)
                    {
                        value = PairFrame.nil;
                        result = GetAlternateValue(env.adjoin((Frame)value.getHead()),
                        globals);
                    }
                    else
                        value = KStream.theEmptyStream;
                    break;

                case 0:
                    if (args == Compound.nil)
                    {
                        value = PairFrame.nil;
                        result = GetDefaultValue(env.adjoin((Frame)value.getHead()),
                        globals);
                    }
                    else
                        value = KStream.theEmptyStream;
                    break;
            }
            // The Callxoperator test comes before the SymbolAtom test, so that value maps to the
            // empty stream; other non-symbols throw.
            if (value == KStream.theEmptyStream)
                if (exp == VbSymbols.Callxoperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new
                    Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            return result;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps closureid and binds to the given environment.
            return new ListWrapClosure(closureid, env, null);
        }
    }
}
