/*
 * Defines three evaluator closures that each act as a one-argument function, with the stored
 * closureid choosing which arm runs. An arm accepts only a one-element argument list. It binds
 * that element under PreludeNames.m236248 in a fresh frame and adjoins the frame to the captured
 * environment. It then looks up PreludeNames.z1236293 there and applies it to a one-element list
 * holding a SstabConstantMappings constant, built once and kept in a static field. On a failed
 * match, apply falls back on its exp parameter, and getcopy rebuilds a closure with the same id
 * over another environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using System.Runtime.CompilerServices;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq
{
    /// <summary>
    /// Two arms: closureid 1 passes a list holding DragDropEffectsScrollKey, and closureid 0 passes
    /// one holding DragDropEffectsNoneKey.
    /// </summary>
    [System.Serializable()]
    public class BindingClosure : ClosureAtom
    {

        /// <summary>
        /// Chooses the arm in apply; here only 0 and 1 match, and any other value runs no arm and
        /// skips the fallback, so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid is kept in this class; the environment goes to the ClosureAtom base, and apply
        /// later reads it as env.
        /// </summary>
        public BindingClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches only a list of exactly one element: exp must not be Compound.nil and its cdr
        /// must be Compound.nil. Example: (x) gives a frame binding m236248 to x, while () or (x y)
        /// give KStream.theEmptyStream, which apply treats as no match.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            // Starting from the empty frame means the returned frame holds just this one binding.
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // The element is cast to Flowable, so an element of another type throws
                // InvalidCastException here rather than failing the match.
                bindings = bindings.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
                return bindings;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }



        /// <summary>
        /// Looks z1236293 up in the environment passed in, which apply has already extended with
        /// the argument frame. It applies that value to a one-element list of
        /// DragDropEffectsScrollKey, with null as exp.
        /// </summary>
        public Flowable ApplyCachedArguments(Environment env, Globals globals)
        {
            // The null test builds the list only on the first call and stores it in the static
            // PendingCompound003, so every later call of this arm, from any instance, passes the
            // same object.
            return env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound003 == null ? SstabConstantMappings.PendingCompound003 = new Compound((Sexp)SstabConstantMappings.DragDropEffectsScrollKey, Compound.nil) : SstabConstantMappings.PendingCompound003, null, globals);
        }



        /// <summary>
        /// The same one-element match as BindFirstArgument, used by the closureid 0 arm.
        /// </summary>
        public Flowable BindFirstArgumentCopy(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
                return bindings;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }



        /// <summary>
        /// Same shape as ApplyCachedArguments, but the list holds DragDropEffectsNoneKey and is
        /// cached in PendingCompound004.
        /// </summary>
        public Flowable ApplyCachedArgumentsCopy(Environment env, Globals globals)
        {
            return env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound004 == null ? SstabConstantMappings.PendingCompound004 = new Compound((Sexp)SstabConstantMappings.DragDropEffectsNoneKey, Compound.nil) : SstabConstantMappings.PendingCompound004, null, globals);
        }

        /// <summary>
        /// args goes to the chosen arm, and exp is used only when the arm does not match. Trace:
        /// with closureid 1 and args (v), v is bound and the result of applying z1236293 to
        /// (DragDropEffectsScrollKey) is returned. With args (), the result is theEmptyStream if
        /// exp is m236270, exp itself if it is a SymbolAtom, and otherwise an exception.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retVal = null;
            Flowable test_exp = null;
            switch (closureid)
            {
                case 1:
                    test_exp = (Flowable)BindFirstArgument(args, env, globals);
                    if (test_exp != KStream.theEmptyStream)
                    {
                        // The head of the bound frame is cast to Frame and adjoined to the
                        // captured env, so the lookup runs in the extended environment.
                        retVal = ApplyCachedArguments(env.adjoin((Frame)test_exp.getHead()), globals);
                    }
                    break;
                case 0:
                    test_exp = (Flowable)BindFirstArgumentCopy(args, env, globals);
                    if (test_exp != KStream.theEmptyStream)
                    {
                        retVal = ApplyCachedArgumentsCopy(env.adjoin((Frame)test_exp.getHead()), globals);
                    }
                    break;
            }
            // True only after an arm ran and its match failed; when no arm ran, test_exp is still
            // null and this block is skipped.
            if (test_exp == KStream.theEmptyStream)
            {
                // exp is compared with m236270 using ==; a hit turns the failed match into an
                // empty stream.
                if (exp == PreludeNames.m236270)
                {
                    retVal = KStream.theEmptyStream;
                }
                else
                {
                    // A symbol passed as exp is returned unchanged as the result.
                    if (exp is SymbolAtom)
                    {
                        retVal = exp;
                    }
                    else
                    {
                        // Any other exp ends the call with OutOfTheLanguageException carrying that
                        // exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retVal;
        }



        /// <summary>
        /// Builds a new closure with the same closureid over the given environment; null is passed
        /// for globals, which the constructor does not store.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return (ClosureAtom)new BindingClosure(closureid, env, null);
        }

    }

    /// <summary>
    /// Four arms, closureid 3 down to 0, whose lists hold DragDropEffectsMoveKey,
    /// DragDropEffectsCopyKey, TabAppearanceFlatButtonsKey and TabAppearanceNormalKey.
    /// </summary>
    [System.Serializable()]
    public class ArgumentClosure2 : ClosureAtom
    {

        /// <summary>
        /// Values 0 to 3 each choose one arm; any other value makes apply return null.
        /// </summary>
        public int closureid = 0;
        public ArgumentClosure2(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Each binder in this class keeps the same rule: exactly one argument yields a one-binding
        /// frame, and anything else yields KStream.theEmptyStream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
                return bindings;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }



        public Flowable ApplyCachedArguments(Environment env, Globals globals)
        {
            // Used by closureid 3; (DragDropEffectsMoveKey) is built once and kept in
            // PendingCompound005.
            return env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound005 == null ? SstabConstantMappings.PendingCompound005 = new Compound((Sexp)SstabConstantMappings.DragDropEffectsMoveKey, Compound.nil) : SstabConstantMappings.PendingCompound005, null, globals);
        }



        public Flowable BindFirstArgumentCopy(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
                return bindings;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }



        public Flowable ApplyCachedArgumentsCopy(Environment env, Globals globals)
        {
            // Used by closureid 2; (DragDropEffectsCopyKey) is built once and kept in
            // PendingCompound006.
            return env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound006 == null ? SstabConstantMappings.PendingCompound006 = new Compound((Sexp)SstabConstantMappings.DragDropEffectsCopyKey, Compound.nil) : SstabConstantMappings.PendingCompound006, null, globals);
        }



        public Flowable BindFirstArgumentAlt(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
                return bindings;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }



        public Flowable ApplyCachedArgumentsAlt(Environment env, Globals globals)
        {
            // Used by closureid 1; (TabAppearanceFlatButtonsKey) is built once and kept in
            // PendingCompound024.
            return env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound024 == null ? SstabConstantMappings.PendingCompound024 = new Compound((Sexp)SstabConstantMappings.TabAppearanceFlatButtonsKey, Compound.nil) : SstabConstantMappings.PendingCompound024, null, globals);
        }



        public Flowable BindFirstArgumentAltCopy(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
                return bindings;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }



        public Flowable ApplyCachedArgumentsAltCopy(Environment env, Globals globals)
        {
            // Used by closureid 0; (TabAppearanceNormalKey) is built once and kept in
            // PendingCompound025.
            return env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound025 == null ? SstabConstantMappings.PendingCompound025 = new Compound((Sexp)SstabConstantMappings.TabAppearanceNormalKey, Compound.nil) : SstabConstantMappings.PendingCompound025, null, globals);
        }

        /// <summary>
        /// Each case pairs one binder with one applier. Since the binders behave alike, the arms
        /// differ only in which cached list reaches z1236293.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retVal = null;
            Flowable test_exp = null;
            switch (closureid)
            {
                case 3:
                    test_exp = (Flowable)BindFirstArgument(args, env, globals);
                    if (test_exp != KStream.theEmptyStream)
                    {
                        retVal = ApplyCachedArguments(env.adjoin((Frame)test_exp.getHead()), globals);
                    }
                    break;
                case 2:
                    test_exp = (Flowable)BindFirstArgumentCopy(args, env, globals);
                    if (test_exp != KStream.theEmptyStream)
                    {
                        retVal = ApplyCachedArgumentsCopy(env.adjoin((Frame)test_exp.getHead()), globals);
                    }
                    break;
                case 1:
                    test_exp = (Flowable)BindFirstArgumentAlt(args, env, globals);
                    if (test_exp != KStream.theEmptyStream)
                    {
                        retVal = ApplyCachedArgumentsAlt(env.adjoin((Frame)test_exp.getHead()), globals);
                    }
                    break;
                case 0:
                    test_exp = (Flowable)BindFirstArgumentAltCopy(args, env, globals);
                    if (test_exp != KStream.theEmptyStream)
                    {
                        retVal = ApplyCachedArgumentsAltCopy(env.adjoin((Frame)test_exp.getHead()), globals);
                    }
                    break;
            }
            // The fallback is the same as in BindingClosure: m236270 gives the empty stream, a
            // symbol is returned as is, and anything else throws.
            if (test_exp == KStream.theEmptyStream)
            {
                if (exp == PreludeNames.m236270)
                {
                    retVal = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        retVal = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retVal;
        }



        /// <summary>
        /// Copies only closureid; the new closure captures the environment given here.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return (ClosureAtom)new ArgumentClosure2(closureid, env, null);
        }

    }

    /// <summary>
    /// Four arms whose lists hold TabAlignment constants: closureid 3 Top, 2 Right, 1 Left and 0
    /// Bottom, cached in PendingCompound026 to PendingCompound029.
    /// </summary>
    [System.Serializable()]
    public class ArgumentCopyClosure : ClosureAtom
    {

        /// <summary>
        /// Values 0 to 3 choose an arm; any other value leaves test_exp null, so apply returns
        /// null.
        /// </summary>
        public int closureid = 0;
        public ArgumentCopyClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Exactly one argument binds it under m236248; an empty or longer list returns
        /// KStream.theEmptyStream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
                return bindings;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }



        public Flowable ApplyCachedArguments(Environment env, Globals globals)
        {
            // closureid 3 arm: applies z1236293, found in the extended environment, to
            // (TabAlignmentTopKey), cached in PendingCompound026.
            return env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound026 == null ? SstabConstantMappings.PendingCompound026 = new Compound((Sexp)SstabConstantMappings.TabAlignmentTopKey, Compound.nil) : SstabConstantMappings.PendingCompound026, null, globals);
        }



        public Flowable BindFirstArgumentCopy(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
                return bindings;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }



        public Flowable ApplyCachedArgumentsCopy(Environment env, Globals globals)
        {
            // closureid 2 arm: the list holds TabAlignmentRightKey and is cached in
            // PendingCompound027.
            return env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound027 == null ? SstabConstantMappings.PendingCompound027 = new Compound((Sexp)SstabConstantMappings.TabAlignmentRightKey, Compound.nil) : SstabConstantMappings.PendingCompound027, null, globals);
        }



        public Flowable BindFirstArgumentAlt(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
                return bindings;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }



        public Flowable ApplyCachedArgumentsAlt(Environment env, Globals globals)
        {
            // closureid 1 arm: the list holds TabAlignmentLeftKey and is cached in
            // PendingCompound028.
            return env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound028 == null ? SstabConstantMappings.PendingCompound028 = new Compound((Sexp)SstabConstantMappings.TabAlignmentLeftKey, Compound.nil) : SstabConstantMappings.PendingCompound028, null, globals);
        }



        public Flowable BindFirstArgumentAltCopy(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
                return bindings;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }



        public Flowable ApplyCachedArgumentsAltCopy(Environment env, Globals globals)
        {
            // closureid 0 arm: the list holds TabAlignmentBottomKey and is cached in
            // PendingCompound029.
            return env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound029 == null ? SstabConstantMappings.PendingCompound029 = new Compound((Sexp)SstabConstantMappings.TabAlignmentBottomKey, Compound.nil) : SstabConstantMappings.PendingCompound029, null, globals);
        }

        /// <summary>
        /// Example: closureid 0 with args (v) returns z1236293 applied to (TabAlignmentBottomKey),
        /// while args (v w) falls through to the exp fallback.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retVal = null;
            Flowable test_exp = null;
            switch (closureid)
            {
                case 3:
                    test_exp = (Flowable)BindFirstArgument(args, env, globals);
                    if (test_exp != KStream.theEmptyStream)
                    {
                        retVal = ApplyCachedArguments(env.adjoin((Frame)test_exp.getHead()), globals);
                    }
                    break;
                case 2:
                    test_exp = (Flowable)BindFirstArgumentCopy(args, env, globals);
                    if (test_exp != KStream.theEmptyStream)
                    {
                        retVal = ApplyCachedArgumentsCopy(env.adjoin((Frame)test_exp.getHead()), globals);
                    }
                    break;
                case 1:
                    test_exp = (Flowable)BindFirstArgumentAlt(args, env, globals);
                    if (test_exp != KStream.theEmptyStream)
                    {
                        retVal = ApplyCachedArgumentsAlt(env.adjoin((Frame)test_exp.getHead()), globals);
                    }
                    break;
                case 0:
                    test_exp = (Flowable)BindFirstArgumentAltCopy(args, env, globals);
                    if (test_exp != KStream.theEmptyStream)
                    {
                        retVal = ApplyCachedArgumentsAltCopy(env.adjoin((Frame)test_exp.getHead()), globals);
                    }
                    break;
            }
            // Runs only when the chosen binder rejected args, never when no case matched.
            if (test_exp == KStream.theEmptyStream)
            {
                if (exp == PreludeNames.m236270)
                {
                    retVal = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        retVal = exp;
                    }
                    else
                    {
                        // Neither m236270 nor a symbol: the call fails with
                        // OutOfTheLanguageException.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retVal;
        }



        /// <summary>
        /// Returns a closure with the same arm choice bound to the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return (ClosureAtom)new ArgumentCopyClosure(closureid, env, null);
        }

    }

}
