/*
 * Implements a closure whose behaviour is chosen by the closureid given at construction, picking
 * one of four rules. Ids 1 to 3 each accept only a one-element argument list holding one fixed
 * cached symbol. On a match they call the IdMarker value from the environment on two one-symbol
 * lists and pass both results to the DotMarker value. Id 0 accepts any arguments, binds them as a
 * segment under SymbolRegistry.Anything and hands that segment to
 * SymbolRegistry.VariableListMarker. When no rule matches, exp decides the outcome: an empty
 * stream, exp itself when it is a symbol, or an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
    
    #region Library namespaces
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    #endregion
    
    
    #region sample017426

    /// <summary>
    /// Serializable closure whose behaviour comes entirely from closureid; the environment is held
    /// by the ClosureAtom base and read as env in every rule.
    /// </summary>
    [System.Serializable()]
    public class JoinClosure : ClosureAtom
    {

        /// <summary>
        /// Match test for rule 3: a one-item list whose item is equalp to CompoundCache.m17478
        /// yields the empty frame, while an empty list, a two-item list or any other item yields
        /// the empty stream. A success carries no bindings of its own.
        /// </summary>
        public Flowable TryMatchHead(Compound exp, Environment env, Globals globals)
        {
            Frame sourceB62; sourceB62 = PairFrame.nil;
            Flowable target; target = sourceB62;
            // The whole failure test is negated by == false, so this first branch is the match.
            if (((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) 
                        || !exp.car.equalp(CompoundCache.m17478)) == false))
            {
                return target;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable JoinHeadWithTail(Environment env, Globals globals)
        {
            // Both rule variables are looked up in the environment that apply has already extended
            // with the match frame.
            Flowable mCar; mCar = env.lookupVariable(SymbolRegistry.DotMarker);
            Flowable mCdrCar; mCdrCar = env.lookupVariable(SymbolRegistry.IdMarker);
            // Lazily built one-element list kept in the static CompoundCache and shared by every
            // instance and all three rules; the first call stores it and later calls reuse the
            // same object.
            Compound ArenaVar1; ArenaVar1 = CompoundCache.m17466;
            if ((ArenaVar1 == null))
            {
                ArenaVar1 = new Compound(CompoundCache.z117465, Compound.nil);
                CompoundCache.m17466 = ArenaVar1;
            }
            Flowable mrCarCdrCar; mrCarCdrCar = mCdrCar.apply(ArenaVar1, null, globals);
            // IdMarker is looked up a second time rather than reusing mCdrCar; both lookups read
            // the same environment.
            Flowable mrCdrCdrCar; mrCdrCdrCar = env.lookupVariable(SymbolRegistry.IdMarker);
            Compound ArenaVar2; ArenaVar2 = CompoundCache.z117479;
            if ((ArenaVar2 == null))
            {
                ArenaVar2 = new Compound(CompoundCache.m17478, Compound.nil);
                CompoundCache.z117479 = ArenaVar2;
            }
            Flowable mrCdrCarCdrCar; mrCdrCarCdrCar = mrCdrCdrCar.apply(ArenaVar2, null, globals).crossCons(Compound.nil);
            Flowable mrCdrCar; mrCdrCar = mrCarCdrCar.crossCons(mrCdrCarCdrCar);
            return mCar.apply(mrCdrCar, null, globals);
        }
        
        /// <summary>
        /// Same one-element test as TryMatchHead, but against z117467; used by rule 2.
        /// </summary>
        public Flowable TryMatchSecond(Compound exp, Environment env, Globals globals)
        {
            Frame sourceB76; sourceB76 = PairFrame.nil;
            Flowable target; target = sourceB76;
            if (((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) 
                        || !exp.car.equalp(CompoundCache.z117467)) == false))
            {
                return target;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable JoinSecondWithTail(Environment env, Globals globals)
        {
            Flowable mCar; mCar = env.lookupVariable(SymbolRegistry.DotMarker);
            Flowable mCdrCar; mCdrCar = env.lookupVariable(SymbolRegistry.IdMarker);
            Compound ArenaVar1; ArenaVar1 = CompoundCache.m17466;
            if ((ArenaVar1 == null))
            {
                ArenaVar1 = new Compound(CompoundCache.z117465, Compound.nil);
                CompoundCache.m17466 = ArenaVar1;
            }
            Flowable mrCarCdrCar; mrCarCdrCar = mCdrCar.apply(ArenaVar1, null, globals);
            Flowable mrCdrCdrCar; mrCdrCdrCar = env.lookupVariable(SymbolRegistry.IdMarker);
            // This cached list wraps the symbol TryMatchSecond tests for; the third rule
            // caches its own list, so each rule repeats its own matched symbol.
            Compound ArenaVar2; ArenaVar2 = CompoundCache.m17468;
            if ((ArenaVar2 == null))
            {
                ArenaVar2 = new Compound(CompoundCache.z117467, Compound.nil);
                CompoundCache.m17468 = ArenaVar2;
            }
            Flowable mrCdrCarCdrCar; mrCdrCarCdrCar = mrCdrCdrCar.apply(ArenaVar2, null, globals).crossCons(Compound.nil);
            Flowable mrCdrCar; mrCdrCar = mrCarCdrCar.crossCons(mrCdrCarCdrCar);
            return mCar.apply(mrCdrCar, null, globals);
        }
        
        /// <summary>
        /// Same one-element test as TryMatchHead, but against z117471; used by rule 1.
        /// </summary>
        public Flowable TryMatchThird(Compound exp, Environment env, Globals globals)
        {
            Frame sourceB90; sourceB90 = PairFrame.nil;
            Flowable target; target = sourceB90;
            if (((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) 
                        || !exp.car.equalp(CompoundCache.z117471)) == false))
            {
                return target;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 1 body, built like JoinHeadWithTail except that the second IdMarker call gets the
        /// cached list of z117471.
        /// </summary>
        public Flowable JoinThirdWithTail(Environment env, Globals globals)
        {
            Flowable mCar; mCar = env.lookupVariable(SymbolRegistry.DotMarker);
            Flowable mCdrCar; mCdrCar = env.lookupVariable(SymbolRegistry.IdMarker);
            Compound ArenaVar1; ArenaVar1 = CompoundCache.m17466;
            if ((ArenaVar1 == null))
            {
                ArenaVar1 = new Compound(CompoundCache.z117465, Compound.nil);
                CompoundCache.m17466 = ArenaVar1;
            }
            Flowable mrCarCdrCar; mrCarCdrCar = mCdrCar.apply(ArenaVar1, null, globals);
            Flowable mrCdrCdrCar; mrCdrCdrCar = env.lookupVariable(SymbolRegistry.IdMarker);
            Compound ArenaVar2; ArenaVar2 = CompoundCache.m17472;
            if ((ArenaVar2 == null))
            {
                ArenaVar2 = new Compound(CompoundCache.z117471, Compound.nil);
                CompoundCache.m17472 = ArenaVar2;
            }
            Flowable mrCdrCarCdrCar; mrCdrCarCdrCar = mrCdrCdrCar.apply(ArenaVar2, null, globals).crossCons(Compound.nil);
            Flowable mrCdrCar; mrCdrCar = mrCarCdrCar.crossCons(mrCdrCarCdrCar);
            return mCar.apply(mrCdrCar, null, globals);
        }
        
        /// <summary>
        /// Rule 0 matcher: it never inspects exp, but starts from an empty frame and binds the
        /// whole argument list.
        /// </summary>
        public Flowable BindSegment(Compound exp, Environment env, Globals globals)
        {
            Frame sourceB104; sourceB104 = PairFrame.nil;
            Frame target; target = sourceB104;
            return AddSegmentBinding(exp, exp, target, env, globals);
        }
        
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The argument list is wrapped in a SegmentAtom with a nil tail and bound to
            // SymbolRegistry.Anything. The returned frame is the success value that apply adjoins
            // before ApplyBoundSegment reads it.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Anything, new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable ApplyBoundSegment(Environment env, Globals globals)
        {
            // The segment bound to Anything is crossAppended onto nil, and
            // SymbolRegistry.VariableListMarker is applied to that list.
            Flowable mCar; mCar = env.lookupVariable(SymbolRegistry.Anything).crossAppend(Compound.nil);
            return SymbolRegistry.VariableListMarker.apply(mCar, null, globals);
        }
        
        /// <summary>
        /// Callback for the GenericInternalFunction built in rule 0 of apply. Label 0 takes the
        /// head of arg as a match frame, adjoins it to env and runs ApplyBoundSegment with the
        /// Globals kept in state[0]; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result; result = null;
            switch (label)
            {
                case 0:
                {
                    // The adjoined environment is also stored in the static
                    // InternalFunction.addjoinresult before use, so it stays visible after this
                    // call.
                    return ApplyBoundSegment(
                                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()), 
                                (Globals)state[0]);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Selects the rule apply runs, one of 3, 2, 1 or 0; with any other value no case runs and
        /// apply returns null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only cid and the base environment are kept.
        /// </summary>
        public JoinClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the matcher for closureid; a non-empty result has its head cast to Frame and
        /// adjoined to env before the rule body runs, so the body's lookups see the match bindings.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result; result = null;
            Flowable evx; evx = null;
            switch (closureid)
            {
                case 3:
                {
                    evx = TryMatchHead(args, env, globals);
                    if ((evx != KStream.theEmptyStream))
                    {
                        result = JoinHeadWithTail(
                                env.adjoin((Frame)evx.getHead()), 
                                globals);
                    }
                    break;
                }
                case 2:
                {
                    evx = TryMatchSecond(args, env, globals);
                    if ((evx != KStream.theEmptyStream))
                    {
                        result = JoinSecondWithTail(
                                env.adjoin((Frame)evx.getHead()), 
                                globals);
                    }
                    break;
                }
                case 1:
                {
                    evx = TryMatchThird(args, env, globals);
                    if ((evx != KStream.theEmptyStream))
                    {
                        result = JoinThirdWithTail(
                                env.adjoin((Frame)evx.getHead()), 
                                globals);
                    }
                    break;
                }
                case 0:
                {
                    evx = BindSegment(args, env, globals);
                    if ((evx != KStream.theEmptyStream))
                    {
                        // Under CallXOperator the match stream is flat-mapped through call with
                        // label 0 instead of being run directly. Globals travels in the state
                        // array because call has no Globals parameter.
                        if ((exp != SymbolRegistry.CallXOperator))
                        {
                            result = ApplyBoundSegment(
                                    env.adjoin((Frame)evx.getHead()), 
                                    globals);
                        }
                        else
                        {
                            result = evx.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                                globals}));
                        }
                    }
                    break;
                }
            }
            // Fallback when the matcher failed: under CallXOperator the result is the empty
            // stream, a symbol exp is returned unchanged, and anything else raises
            // OutOfTheLanguageException.
            if ((evx == KStream.theEmptyStream))
            {
                if ((exp == SymbolRegistry.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// The copy keeps closureid but takes the new environment; passing null globals has no
        /// effect because the constructor ignores that argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new JoinClosure(this.closureid, env, null);
        }
    }
    #endregion
}
