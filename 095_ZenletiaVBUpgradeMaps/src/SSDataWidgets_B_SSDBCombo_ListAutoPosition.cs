/*
 * Six closures map members of a combo control, and each follows the same path when applied. Its
 * Bind method checks the argument list and binds the first argument to EAtom in a new frame. apply
 * layers that frame over the closure's environment, calls Segment on a lazily cached one-symbol
 * list, and passes the result to LogWasNotUpgradedFunc. Whatever that returns is then applied to a
 * one-element list holding the bound argument. The classes differ in which CompoundCache field and
 * symbol they use, and those static cache fields are the only state they share.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure for ListAutoPosition; once applied, it needs an argument list with at least two
    /// elements.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDBCombo_ListAutoPosition : ClosureAtom
    {
        /// <summary>
        /// The environment passed here goes to the ClosureAtom base, and apply later reads it as
        /// env to build the call's environment.
        /// </summary>
        public SSDataWidgets_B_SSDBCombo_ListAutoPosition(Environment env) :
            base(env)
        { }
        /// <summary>
        /// Returns the result of the LogWasNotUpgradedFunc chain, or throws when
        /// BindPositionArgument rejects args.
        /// </summary>
        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // env_1 stays null until binding succeeds; the null value is what gets passed to the
            // Bind method.
            Environment env_1 = null;
            Flowable fg1 = BindPositionArgument(args, env_1, globals);
            // Compares by reference with the shared empty-stream instance, which is how Bind
            // signals rejected arguments.
            if (fg1 == KStream.theEmptyStream)
            {
                // Throws before adjoin, so a rejected call never touches the environment.
                throw new Exception("Map out the language");
            }
            // The adjoined frame makes EAtom resolve to this call's first argument for the lookups
            // below.
            env_1 = env.adjoin((Frame)fg1.getHead());
            Flowable fg2 = env_1.lookupVariable(SymbolAtoms.LogWasNotUpgradedFunc);
            Flowable fg3 = env_1.lookupVariable(SymbolAtoms.Segment);
            // Built on the first call as the one-element list (ListAutoPositionSymbol) and stored
            // in the static field, so every later call of any instance reuses that same object.
            Compound fg4 = CompoundCache.ListAutoPositionArgs ?? (CompoundCache.ListAutoPositionArgs = new Compound(CompoundCache.ListAutoPositionSymbol, (Compound)Compound.nil));
            // Runs inside out: Segment is applied to the cached list and its result is
            // crossAppended with nil, LogWasNotUpgradedFunc is applied to that, and the function
            // it returns is applied to (EAtom value).
            Flowable fg5 = fg2.apply(fg3.apply(fg4, null, globals).crossAppend((Flowable)Compound.nil), null, globals).apply(env_1.lookupVariable(SymbolAtoms.EAtom).crossCons((Flowable)Compound.nil), null, globals);
            return fg5;
        }
        /// <summary>
        /// Returns a Frame on success and the empty stream on failure, so the caller must test for
        /// the empty stream before casting.
        /// </summary>
        public Flowable BindPositionArgument(Compound exp, Environment env, Globals globals)
        {
            Frame xxx1 = PairFrame.nil;
            // Worked cases: nil args, or a one-element list such as (x), returns the empty stream;
            // (x y) binds EAtom to x, and y is not bound.
            if (!(exp == Compound.nil || exp.cdr == Compound.nil))
            {
                // addBinding's result is reassigned, so the frame returned is whatever addBinding
                // produced from the empty PairFrame.
                xxx1 = xxx1.addBinding(new Binding(SymbolAtoms.EAtom, (Flowable)exp.car));
                return xxx1;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
    }
    /// <summary>
    /// Closure for Mask, with the same flow as ListAutoPosition but using the Mask cache field and
    /// symbol.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDBCombo_Mask : ClosureAtom
    {
        public SSDataWidgets_B_SSDBCombo_Mask(Environment env) :
            base(env)
        { }
        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_1 = null;
            // A Mask call with fewer than two arguments ends in the exception below.
            Flowable fg1 = BindMaskArgument(args, env_1, globals);
            if (fg1 == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            env_1 = env.adjoin((Frame)fg1.getHead());
            Flowable fg2 = env_1.lookupVariable(SymbolAtoms.LogWasNotUpgradedFunc);
            Flowable fg3 = env_1.lookupVariable(SymbolAtoms.Segment);
            // On the first use it caches (MaskSymbol), and later calls share that list.
            Compound fg4 = CompoundCache.MaskArgs ?? (CompoundCache.MaskArgs = new Compound(CompoundCache.MaskSymbol, (Compound)Compound.nil));
            // The argument bound to EAtom is the only call-specific value that reaches the final
            // apply.
            Flowable fg5 = fg2.apply(fg3.apply(fg4, null, globals).crossAppend((Flowable)Compound.nil), null, globals).apply(env_1.lookupVariable(SymbolAtoms.EAtom).crossCons((Flowable)Compound.nil), null, globals);
            return fg5;
        }
        public Flowable BindMaskArgument(Compound exp, Environment env, Globals globals)
        {
            Frame xxx1 = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr == Compound.nil))
            {
                xxx1 = xxx1.addBinding(new Binding(SymbolAtoms.EAtom, (Flowable)exp.car));
                return xxx1;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
    }
    /// <summary>
    /// Closure for PromptInclude, with the same two-or-more argument rule and call chain.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDBCombo_PromptInclude : ClosureAtom
    {
        public SSDataWidgets_B_SSDBCombo_PromptInclude(Environment env) :
            base(env)
        { }
        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_1 = null;
            Flowable fg1 = BindPromptArgument(args, env_1, globals);
            if (fg1 == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            env_1 = env.adjoin((Frame)fg1.getHead());
            Flowable fg2 = env_1.lookupVariable(SymbolAtoms.LogWasNotUpgradedFunc);
            Flowable fg3 = env_1.lookupVariable(SymbolAtoms.Segment);
            // Lazily caches (PromptIncludeSymbol) in its own static field.
            Compound fg4 = CompoundCache.PromptIncludeArgs ?? (CompoundCache.PromptIncludeArgs = new Compound(CompoundCache.PromptIncludeSymbol, (Compound)Compound.nil));
            Flowable fg5 = fg2.apply(fg3.apply(fg4, null, globals).crossAppend((Flowable)Compound.nil), null, globals).apply(env_1.lookupVariable(SymbolAtoms.EAtom).crossCons((Flowable)Compound.nil), null, globals);
            return fg5;
        }
        public Flowable BindPromptArgument(Compound exp, Environment env, Globals globals)
        {
            Frame xxx1 = PairFrame.nil;
            // Only the first element is bound, so the second and later elements affect acceptance
            // but not the result.
            if (!(exp == Compound.nil || exp.cdr == Compound.nil))
            {
                xxx1 = xxx1.addBinding(new Binding(SymbolAtoms.EAtom, (Flowable)exp.car));
                return xxx1;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
    }
    /// <summary>
    /// Closure for ListAutoValidate, structured like the other closures in this file.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDBCombo_ListAutoValidate : ClosureAtom
    {
        public SSDataWidgets_B_SSDBCombo_ListAutoValidate(Environment env) :
            base(env)
        { }
        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_1 = null;
            Flowable fg1 = BindValidateArgument(args, env_1, globals);
            if (fg1 == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            // Each call adjoins a new frame, so bindings from earlier calls do not carry over.
            env_1 = env.adjoin((Frame)fg1.getHead());
            Flowable fg2 = env_1.lookupVariable(SymbolAtoms.LogWasNotUpgradedFunc);
            Flowable fg3 = env_1.lookupVariable(SymbolAtoms.Segment);
            // Caches (ListAutoValidateSymbol) on the first call.
            Compound fg4 = CompoundCache.ListAutoValidateArgs ?? (CompoundCache.ListAutoValidateArgs = new Compound(CompoundCache.ListAutoValidateSymbol, (Compound)Compound.nil));
            Flowable fg5 = fg2.apply(fg3.apply(fg4, null, globals).crossAppend((Flowable)Compound.nil), null, globals).apply(env_1.lookupVariable(SymbolAtoms.EAtom).crossCons((Flowable)Compound.nil), null, globals);
            return fg5;
        }
        public Flowable BindValidateArgument(Compound exp, Environment env, Globals globals)
        {
            Frame xxx1 = PairFrame.nil;
            // A nil argument list is tested first, so exp.cdr is never read on nil.
            if (!(exp == Compound.nil || exp.cdr == Compound.nil))
            {
                xxx1 = xxx1.addBinding(new Binding(SymbolAtoms.EAtom, (Flowable)exp.car));
                return xxx1;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
    }
    /// <summary>
    /// Closure for DataField, structured like the other closures in this file.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDBCombo_DataField : ClosureAtom
    {
        public SSDataWidgets_B_SSDBCombo_DataField(Environment env) :
            base(env)
        { }
        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_1 = null;
            // The bind result decides between throwing and continuing with the adjoined frame.
            Flowable fg1 = BindDataFieldArgument(args, env_1, globals);
            if (fg1 == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            env_1 = env.adjoin((Frame)fg1.getHead());
            Flowable fg2 = env_1.lookupVariable(SymbolAtoms.LogWasNotUpgradedFunc);
            Flowable fg3 = env_1.lookupVariable(SymbolAtoms.Segment);
            // Caches (DataFieldSymbol) in the DataFieldArgs static field on the first call.
            Compound fg4 = CompoundCache.DataFieldArgs ?? (CompoundCache.DataFieldArgs = new Compound(CompoundCache.DataFieldSymbol, (Compound)Compound.nil));
            Flowable fg5 = fg2.apply(fg3.apply(fg4, null, globals).crossAppend((Flowable)Compound.nil), null, globals).apply(env_1.lookupVariable(SymbolAtoms.EAtom).crossCons((Flowable)Compound.nil), null, globals);
            return fg5;
        }
        public Flowable BindDataFieldArgument(Compound exp, Environment env, Globals globals)
        {
            Frame xxx1 = PairFrame.nil;
            // (a b c) binds EAtom to a, while (a) is rejected.
            if (!(exp == Compound.nil || exp.cdr == Compound.nil))
            {
                xxx1 = xxx1.addBinding(new Binding(SymbolAtoms.EAtom, (Flowable)exp.car));
                return xxx1;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
    }
    /// <summary>
    /// Closure for DoClick; like its siblings, it reports through LogWasNotUpgradedFunc rather than
    /// acting on the control.
    /// </summary>
    [Serializable]
    public class SSDataWidgets_B_SSDBCombo_DoClick : ClosureAtom
    {
        public SSDataWidgets_B_SSDBCombo_DoClick(Environment env) :
            base(env)
        { }
        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_1 = null;
            Flowable fg1 = BindClickArgument(args, env_1, globals);
            if (fg1 == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            env_1 = env.adjoin((Frame)fg1.getHead());
            Flowable fg2 = env_1.lookupVariable(SymbolAtoms.LogWasNotUpgradedFunc);
            Flowable fg3 = env_1.lookupVariable(SymbolAtoms.Segment);
            // Caches (DoClickSymbol), reused by every DoClick call after the first.
            Compound fg4 = CompoundCache.DoClickArgs ?? (CompoundCache.DoClickArgs = new Compound(CompoundCache.DoClickSymbol, (Compound)Compound.nil));
            // The value returned is whatever the final apply yields, with no further processing
            // here.
            Flowable fg5 = fg2.apply(fg3.apply(fg4, null, globals).crossAppend((Flowable)Compound.nil), null, globals).apply(env_1.lookupVariable(SymbolAtoms.EAtom).crossCons((Flowable)Compound.nil), null, globals);
            return fg5;
        }
        public Flowable BindClickArgument(Compound exp, Environment env, Globals globals)
        {
            Frame xxx1 = PairFrame.nil;
            // Rejection returns the empty stream, which apply turns into an exception.
            if (!(exp == Compound.nil || exp.cdr == Compound.nil))
            {
                xxx1 = xxx1.addBinding(new Binding(SymbolAtoms.EAtom, (Flowable)exp.car));
                return xxx1;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
    }
}
