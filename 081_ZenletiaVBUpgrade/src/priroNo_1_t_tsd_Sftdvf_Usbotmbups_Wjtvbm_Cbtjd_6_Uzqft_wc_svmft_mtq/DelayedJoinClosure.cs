/*
 * Turns a call's argument list into a one-binding frame and passes those arguments to a logical
 * operator looked up by name in the environment, with closureid choosing the operator: 3 for And,
 * 2 for Xor, 1 for Or, 0 for a bit-or variant. apply drives everything by calling the matching
 * Bind method, which binds Params to the whole argument list. It then either evaluates at once in
 * the closure's environment extended with that frame or, when exp is CallxOperator, defers
 * evaluation by flatmapping the bound result through a GenericInternalFunction carrying the same
 * number as a label for call. The bit-or variant also stores its Or result in Res and runs a
 * SetIsBitExp step on it before returning it. call writes each extended environment to the static
 * InternalFunction.addjoinresult, so that field is shared by every instance.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using MetadataAtoms = Zenletia.VBUpgrade.TypeRules.MetadataAtoms;
    
    
    /// <summary>
    /// Only closureid values 0 to 3 match a case in apply; any other value leaves both
    /// evalargsresult and retVal null, so apply returns null.
    /// </summary>
    [Serializable()]
    public class DelayedJoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Starts from the empty PairFrame and passes the argument list as both the whole
        /// expression and the starting segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchAndArgs(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Params to a SegmentAtom running from the start of the argument list to the empty
        /// list, so the operator later receives every argument, in order, as one segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame returned by addBinding is returned as the Flowable; apply later casts its
            // head back to a Frame and adjoins it to the environment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// env must already hold the frame built by MatchAndArgs, or the Params lookup has nothing
        /// to find; crossAppend onto the empty list turns the segment into the list that And is
        /// applied to, with a null exp. Example: args (a b) binds Params to a segment over (a b),
        /// and And receives a list built from it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalAnd(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.And).apply(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Same binding as BindAndArgs; only the operator that EvalXor later looks up differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindXorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchXorArgs(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Same shape as EvalAnd, but applies the value bound to Xor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalXor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Xor).apply(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Same binding as BindAndArgs, feeding EvalOr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOrArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchOrArgs(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Same shape as EvalAnd, but applies the value bound to Or; EvalBitOr reuses this same Or
        /// lookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Or).apply(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Same binding as BindAndArgs, feeding EvalBitOr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitOrArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchBitOrArgs(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitOrArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Unlike the other Eval methods, this one writes to env: it defines Res there, runs a
        /// SetIsBitExp step against it, and returns Res looked up afresh rather than the Or result
        /// directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalBitOr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions runs on the value returned by defineVariable, so the Or evaluation
            // is driven through before the SetIsBitExp step is built.
            env.defineVariable(SymbolCatalog.Res, env.lookupVariable(SymbolCatalog.Or).apply(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // the_sexecuting pairs the SetIsBitExp symbol with the stored result; the Flowable it
            // returns is applied further down.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable senv = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetIsBitExp, env.lookupVariable(SymbolCatalog.Res));
            // MetadataAtoms.TrueList is a shared one-element list holding Globals.TRUE, built
            // lazily: the first caller that finds it null creates and stores it, and later calls
            // reuse it.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound noenv = MetadataAtoms.TrueList;
            if ((object)noenv == null)
            {
                noenv = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                MetadataAtoms.TrueList = noenv;
            }
            // Applying the step to the TRUE list and forcing all solutions makes the step complete
            // before Res is read back below.
            senv.apply(noenv, null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Res);
        }
        
        /// <summary>
        /// Serves the labels that apply passes to GenericInternalFunction on its deferred path: 3
        /// And, 2 Xor, 1 Or, 0 bit-or, the same numbering as closureid. arg's head must be a Frame
        /// and state[0] the Globals placed there by apply, or the casts fail; any other label
        /// returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
            switch (label)
            {
                case 3:
                    // Extends the closure's captured env with the frame at the head of arg and
                    // stores it in the static addjoinresult before reading it back, so that field
                    // always holds the most recently extended environment from any caller.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    retVal = EvalAnd(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    retVal = EvalXor(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    retVal = EvalOr(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 0:
                    // Label 0 runs EvalBitOr, so every deferred element also redefines Res and
                    // reruns the SetIsBitExp step.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    retVal = EvalBitOr(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return retVal;
        }
        
        /// <summary>
        /// Selects the branch in apply and is copied by getcopy; it is public and mutable, so
        /// changing it after construction changes which operator later calls use.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// cid becomes closureid; env goes to the base ClosureAtom, whose env field apply and call
        /// extend with the argument frame.
        /// </summary>
        public DelayedJoinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// For any exp other than CallxOperator, only the head of the bound result is evaluated,
        /// and immediately; for CallxOperator, evaluation is deferred by flatmapping that result
        /// through call, so each element is evaluated in its own extended environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalargsresult = null;
            // Example: closureid 2, args (a b) and a plain exp go through BindXorArgs, which binds
            // Params over (a b), then EvalXor in env plus that frame, and Xor's result is
            // returned.
            switch (this.closureid)
            {
                case 3:
                    evalargsresult = BindAndArgs(args, this.env, globals);
                    // When binding yields theEmptyStream nothing is evaluated here; the fallback
                    // after the switch decides the result.
                    if (!(evalargsresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallxOperator))
                        {
                            retVal = EvalAnd(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(evalargsresult.getHead()))), globals);
                        }
                        else
                        {
                            // Label 3 must match the call case that runs EvalAnd; globals travels
                            // to it as state[0].
                            retVal = evalargsresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new System.Object[] {
                                        globals}));
                        }
                    }
                    break;
                case 2:
                    evalargsresult = BindXorArgs(args, this.env, globals);
                    if (!(evalargsresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallxOperator))
                        {
                            retVal = EvalXor(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(evalargsresult.getHead()))), globals);
                        }
                        else
                        {
                            // Label 2 selects EvalXor in call.
                            retVal = evalargsresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[] {
                                        globals}));
                        }
                    }
                    break;
                case 1:
                    evalargsresult = BindOrArgs(args, this.env, globals);
                    if (!(evalargsresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallxOperator))
                        {
                            retVal = EvalOr(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(evalargsresult.getHead()))), globals);
                        }
                        else
                        {
                            // Label 1 selects EvalOr in call.
                            retVal = evalargsresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[] {
                                        globals}));
                        }
                    }
                    break;
                case 0:
                    evalargsresult = BindBitOrArgs(args, this.env, globals);
                    if (!(evalargsresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != SymbolCatalog.CallxOperator))
                        {
                            retVal = EvalBitOr(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(evalargsresult.getHead()))), globals);
                        }
                        else
                        {
                            // Label 0 selects EvalBitOr in call, with its writes to env repeated
                            // for each element.
                            retVal = evalargsresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            // Fallback when binding produced theEmptyStream: a CallxOperator call yields the empty
            // stream, a symbol exp is returned unchanged, and anything else is rejected.
            if ((evalargsresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == SymbolCatalog.CallxOperator))
                {
                    retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        retVal = exp;
                    }
                    else
                    {
                        // Any exp that is neither CallxOperator nor a SymbolAtom, including null,
                        // ends the call with OutOfTheLanguageException carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // Still null when closureid is outside 0 to 3.
            return retVal;
        }
        
        /// <summary>
        /// Keeps closureid and binds the copy to the given env, so the copy applies the same
        /// operator but adjoins frames to the new environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new DelayedJoinClosure(this.closureid, env, null);
        }
    }
}
