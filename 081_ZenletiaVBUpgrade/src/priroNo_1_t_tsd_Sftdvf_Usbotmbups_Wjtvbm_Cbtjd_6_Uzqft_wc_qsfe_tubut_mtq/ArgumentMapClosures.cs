/*
 * Provides translation hooks for three VB predefined statements, plus one more closure set. Each
 * TypeConstructor checks the shape of an argument list, and each ClosureAtom subclass holds three
 * behaviours chosen by a numeric id. While the environment is not yet initialized, a type's
 * execbody registers GetStr, Lprint and ToRes as closures with ids 0, 1 and 2 of its paired
 * closure class. Applied with no arguments, id 0 yields the shared EmptyString atom, id 2 passes a
 * cached one-keyword list to ColonRem, and id 1 builds a keyword-led list and hands it to
 * ForceLine. Any non-empty argument list is refused, and the result then comes from a fallback on
 * exp.
 */
using kadabra = Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq{
/// <summary>
/// Closure paired with SingleArgumentType. closureid picks which of the three helper methods apply
/// runs; it is fixed at construction and carried over by getcopy.
/// </summary>
[System.Serializable]
public class ArgumentMapClosure : ClosureAtom
{
    /// <summary>
    /// Looks up ColonRem in the given environment and applies it to a one-element list holding the
    /// ChDrive keyword. The list lives in the static CompoundSlot28 and is built on first use, so
    /// later calls from any instance reuse that same Compound.
    /// </summary>
    public Flowable ApplyCachedArgs(Environment env, Globals globals) {
        Flowable colonRem=env.lookupVariable(VbSymbols.ColonRem);
        if(VbKeywordAtoms.CompoundSlot28==null)
        {
            VbKeywordAtoms.CompoundSlot28=new Compound((Sexp)VbKeywordAtoms.ChDriveKeyword,(Compound)Compound.nil);
        };
        return colonRem.apply(VbKeywordAtoms.CompoundSlot28,null,globals);
    }
    /// <summary>
    /// Builds the list (ChDriveKeyword, Jprint applied to (Drive)) and passes it to ForceLine.
    /// Drive is looked up in env and is the symbol SingleArgumentType.match binds to the sole
    /// operand: for an operand x, Jprint receives the one-element list (x), and its result becomes
    /// the second item of the list.
    /// </summary>
    public Flowable ApplyCrossConsResult(Environment env, Globals globals) {
        return env.lookupVariable(VbSymbols.ForceLine).apply(((Sexp)VbKeywordAtoms.ChDriveKeyword).crossCons(env.lookupVariable(VbSymbols.Jprint).apply(env.lookupVariable(VbSymbols.Drive).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
    }
    /// <summary>
    /// Used for id 0: ignores env and returns the shared EmptyString atom as is.
    /// </summary>
    public Flowable ReturnSharedValue(Environment env, Globals globals) {
        return VbKeywordAtoms.EmptyString;
    }
    /// <summary>
    /// Selects the behaviour in apply: 0, 1 or 2, as assigned in SingleArgumentType.execbody.
    /// </summary>
    public int closureid;
    /// <summary>
    /// globals is not stored; only env reaches the base class.
    /// </summary>
    public ArgumentMapClosure(int cid, Environment env, Globals globals):base(env) {
        closureid=cid;
    }

    /// <summary>
    /// Runs the behaviour chosen by closureid, and only when the argument list is empty.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result=null;
        Flowable targenv=null;
        bool test;
        switch(closureid) {
            case 2: 
                // With no arguments, targenv becomes PairFrame.nil and the helper runs in env
                // extended by adjoin with that frame's head. Any argument instead sets targenv to
                // the empty stream, so the fallback below decides the result.
                test= !(args==Compound.nil);
                if(!test)
                {
                    targenv=PairFrame.nil;
                    result=ApplyCachedArgs(env.adjoin((Frame)targenv.getHead()),globals);
                }
                else
                {
                    targenv=KStream.theEmptyStream;
                };
                break;
            case 1: 
                test= !(args==Compound.nil);
                if(!test)
                {
                    targenv=PairFrame.nil;
                    result=ApplyCrossConsResult(env.adjoin((Frame)targenv.getHead()),globals);
                }
                else
                {
                    targenv=KStream.theEmptyStream;
                };
                break;
            case 0: 
                test= !(args==Compound.nil);
                if(!test)
                {
                    targenv=PairFrame.nil;
                    result=ReturnSharedValue(env.adjoin((Frame)targenv.getHead()),globals);
                }
                else
                {
                    targenv=KStream.theEmptyStream;
                };
                break;
            // An id other than 0, 1 or 2 leaves both result and targenv null, so the fallback is
            // skipped and null is returned.
            default: break;
        }

        // Fallback for a refused argument list. If exp is the Callxoperator symbol, the empty
        // stream is returned; any other SymbolAtom is returned unchanged. A non-symbol exp,
        // including null, raises OutOfTheLanguageException.
        test=!(targenv==KStream.theEmptyStream);
        if(!test)
        {
            test=!(exp==VbSymbols.Callxoperator);
            if(!test)
            {
                result=KStream.theEmptyStream;
            }
            else
            {
                test=!((exp is SymbolAtom));
                if(!test)
                {
                    result=exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                };
            };
        };
        return result;
    }

    /// <summary>
    /// The copy keeps the id and takes the new environment; globals is passed as null, which the
    /// constructor does not use.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) { return new ArgumentMapClosure(closureid,env,null); }
}
/// <summary>
/// Type constructor whose functor is AmpChdrive. match accepts exactly one operand, and execbody
/// installs the ArgumentMapClosure behaviours.
/// </summary>
[System.Serializable]
public class SingleArgumentType : TypeConstructor
{
    /// <summary>
    /// Creates the type and binds it to functor in env. Constructing it also defines
    /// VbPredefinedStatement in env as the new instance.
    /// </summary>
    public static Flowable DefineSingleArgumentType(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor,new SingleArgumentType(env,globals)); }
    public override void execbody(Environment env, Globals globals)
    {
        // The guard skips registration once env reports itself initialized. Ids 0, 1 and 2 map
        // GetStr, Lprint and ToRes to ReturnSharedValue, ApplyCrossConsResult and ApplyCachedArgs.
        if(!env.IsInitialized())
        {
            env.defineMethod(VbSymbols.GetStr,new ArgumentMapClosure(0,/*env*/ env,globals));
            env.defineMethod(VbSymbols.Lprint,new ArgumentMapClosure(1,/*env*/ env,globals));
            env.defineMethod(VbSymbols.ToRes,new ArgumentMapClosure(2,/*env*/ env,globals));
        };
    }

    /// <summary>
    /// Returns a frame binding Drive to the single element, or the empty stream for any other
    /// shape. For (x) the frame holds Drive bound to x; for nil or (x y) the empty stream signals
    /// no match.
    /// </summary>
    public override Flowable match(Compound exp, Environment env, Globals globals)
    {
        Frame tok=PairFrame.nil;
        if((exp!=Compound.nil&&exp.cdr==Compound.nil))
        {
            tok=tok.addBinding(new Binding(VbSymbols.Drive,exp.car));
            return tok;
        }
        else
        {
            return KStream.theEmptyStream;
        };
    }

    /// <summary>
    /// Fills the inherited env, globals and type fields, then defines VbPredefinedStatement in e to
    /// refer to this instance.
    /// </summary>
    public SingleArgumentType(Environment e,Globals g):base(VbSymbols.AmpChdrive)
    {
        env=e;
        globals=g;
        type=VbSymbols.VbPredefinedStatement;
        e.defineVariable(VbSymbols.VbPredefinedStatement,this);
    }
}
/// <summary>
/// Same dispatch as ArgumentMapClosure, but its id 1 output reads the Path operand that
/// PairArgumentType.match binds.
/// </summary>
[System.Serializable]
public class PairOperatorClosure : ClosureAtom
{
    /// <summary>
    /// Id 2 behaviour: applies ColonRem to a one-element list of PathKeyword, built once and cached
    /// in the static CompoundSlot29.
    /// </summary>
    public Flowable ApplyCachedArgsPair(Environment env, Globals globals) {
        Flowable colonRem=env.lookupVariable(VbSymbols.ColonRem);
        if(VbKeywordAtoms.CompoundSlot29==null)
        {
            VbKeywordAtoms.CompoundSlot29=new Compound((Sexp)VbKeywordAtoms.PathKeyword,(Compound)Compound.nil);
        };
        return colonRem.apply(VbKeywordAtoms.CompoundSlot29,null,globals);
    }
    public Flowable ApplyCrossConsPair(Environment env, Globals globals) {
        // Id 1 leads the list with ChDirKeyword rather than the PathKeyword used by id 2, follows
        // it with Jprint of the bound Path value, and sends the list to ForceLine.
        return env.lookupVariable(VbSymbols.ForceLine).apply(((Sexp)VbKeywordAtoms.ChDirKeyword).crossCons(env.lookupVariable(VbSymbols.Jprint).apply(env.lookupVariable(VbSymbols.Path).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
    }
    public Flowable ReturnSharedPairValue(Environment env, Globals globals) {
        return VbKeywordAtoms.EmptyString;
    }
    public int closureid;
    public PairOperatorClosure(int cid, Environment env, Globals globals):base(env) {
        closureid=cid;
    }

    /// <summary>
    /// Same control flow as ArgumentMapClosure.apply: zero arguments run the helper picked by
    /// closureid, and anything else goes to the check on exp.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result=null;
        Flowable targenv=null;
        bool test;
        switch(closureid) {
            case 2: 
                test= !(args==Compound.nil);
                if(!test)
                {
                    targenv=PairFrame.nil;
                    result=ApplyCachedArgsPair(env.adjoin((Frame)targenv.getHead()),globals);
                }
                else
                {
                    targenv=KStream.theEmptyStream;
                };
                break;
            case 1: 
                test= !(args==Compound.nil);
                if(!test)
                {
                    targenv=PairFrame.nil;
                    result=ApplyCrossConsPair(env.adjoin((Frame)targenv.getHead()),globals);
                }
                else
                {
                    targenv=KStream.theEmptyStream;
                };
                break;
            case 0: 
                test= !(args==Compound.nil);
                if(!test)
                {
                    targenv=PairFrame.nil;
                    result=ReturnSharedPairValue(env.adjoin((Frame)targenv.getHead()),globals);
                }
                else
                {
                    targenv=KStream.theEmptyStream;
                };
                break;
            default: break;
        }

        // targenv equals the empty stream only when arguments were supplied, so a successful
        // helper call keeps its result.
        test=!(targenv==KStream.theEmptyStream);
        if(!test)
        {
            test=!(exp==VbSymbols.Callxoperator);
            if(!test)
            {
                result=KStream.theEmptyStream;
            }
            else
            {
                test=!((exp is SymbolAtom));
                if(!test)
                {
                    result=exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                };
            };
        };
        return result;
    }

    /// <summary>
    /// Keeps closureid, takes the new environment, and passes null for globals.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) { return new PairOperatorClosure(closureid,env,null); }
}
/// <summary>
/// Mirror of SingleArgumentType for AmpChdir. It matches one operand, binds it under Path, and
/// installs the PairOperatorClosure behaviours.
/// </summary>
[System.Serializable]
public class PairArgumentType : TypeConstructor
{
    public static Flowable DefinePairArgumentType(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor,new PairArgumentType(env,globals)); }
    public override void execbody(Environment env, Globals globals)
    {
        if(!env.IsInitialized())
        {
            // Ids 0, 1 and 2 select ReturnSharedPairValue, ApplyCrossConsPair and
            // ApplyCachedArgsPair for these three method names.
            env.defineMethod(VbSymbols.GetStr,new PairOperatorClosure(0,/*env*/ env,globals));
            env.defineMethod(VbSymbols.Lprint,new PairOperatorClosure(1,/*env*/ env,globals));
            env.defineMethod(VbSymbols.ToRes,new PairOperatorClosure(2,/*env*/ env,globals));
        };
    }

    public override Flowable match(Compound exp, Environment env, Globals globals)
    {
        Frame tok=PairFrame.nil;
        // Accepts only a one-element list. For (p), Path is bound to p in a fresh frame; any other
        // length returns the empty stream.
        if((exp!=Compound.nil&&exp.cdr==Compound.nil))
        {
            tok=tok.addBinding(new Binding(VbSymbols.Path,exp.car));
            return tok;
        }
        else
        {
            return KStream.theEmptyStream;
        };
    }

    public PairArgumentType(Environment e,Globals g):base(VbSymbols.AmpChdir)
    {
        env=e;
        globals=g;
        type=VbSymbols.VbPredefinedStatement;
        // Defines VbPredefinedStatement in e as this PairArgumentType instance, just as the other
        // type constructors do for themselves.
        e.defineVariable(VbSymbols.VbPredefinedStatement,this);
    }
}
/// <summary>
/// Closure set for a statement with no operands. Its id 1 and id 2 helpers send the same cached
/// Beep list to different targets.
/// </summary>
[System.Serializable]
public class ReversingClosure : ClosureAtom
{
    /// <summary>
    /// Id 2 behaviour: fills the static CompoundSlot30 with the one-element BeepKeyword list if it
    /// is still null, then applies ColonRem to it.
    /// </summary>
    public Flowable ApplyCachedArgsReversed(Environment env, Globals globals) {
        Flowable colonRem=env.lookupVariable(VbSymbols.ColonRem);
        if(VbKeywordAtoms.CompoundSlot30==null)
        {
            VbKeywordAtoms.CompoundSlot30=new Compound((Sexp)VbKeywordAtoms.BeepKeyword,(Compound)Compound.nil);
        };
        return colonRem.apply(VbKeywordAtoms.CompoundSlot30,null,globals);
    }
    public Flowable ApplyReversedArgs(Environment env, Globals globals) {
        // Shares CompoundSlot30 with the id 2 helper, so whichever runs first builds the list and
        // both pass the same Compound. Here it goes to ForceLine, and no operand is looked up.
        Flowable forceLine=env.lookupVariable(VbSymbols.ForceLine);
        if(VbKeywordAtoms.CompoundSlot30==null)
        {
            VbKeywordAtoms.CompoundSlot30=new Compound((Sexp)VbKeywordAtoms.BeepKeyword,(Compound)Compound.nil);
        };
        return forceLine.apply(VbKeywordAtoms.CompoundSlot30,null,globals);
    }
    public Flowable ReturnSharedReversedValue(Environment env, Globals globals) {
        return VbKeywordAtoms.EmptyString;
    }
    public int closureid;
    public ReversingClosure(int cid, Environment env, Globals globals):base(env) {
        closureid=cid;
    }

    /// <summary>
    /// Dispatch matches the other closure classes; only the helpers it reaches differ.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result=null;
        Flowable targenv=null;
        bool test;
        switch(closureid) {
            case 2: 
                test= !(args==Compound.nil);
                if(!test)
                {
                    targenv=PairFrame.nil;
                    result=ApplyCachedArgsReversed(env.adjoin((Frame)targenv.getHead()),globals);
                }
                else
                {
                    targenv=KStream.theEmptyStream;
                };
                break;
            case 1: 
                test= !(args==Compound.nil);
                if(!test)
                {
                    targenv=PairFrame.nil;
                    result=ApplyReversedArgs(env.adjoin((Frame)targenv.getHead()),globals);
                }
                else
                {
                    targenv=KStream.theEmptyStream;
                };
                break;
            case 0: 
                test= !(args==Compound.nil);
                if(!test)
                {
                    targenv=PairFrame.nil;
                    result=ReturnSharedReversedValue(env.adjoin((Frame)targenv.getHead()),globals);
                }
                else
                {
                    targenv=KStream.theEmptyStream;
                };
                break;
            default: break;
        }

        // Same fallback as the other closures: Callxoperator yields the empty stream, another
        // symbol is returned, and a non-symbol throws.
        test=!(targenv==KStream.theEmptyStream);
        if(!test)
        {
            test=!(exp==VbSymbols.Callxoperator);
            if(!test)
            {
                result=KStream.theEmptyStream;
            }
            else
            {
                test=!((exp is SymbolAtom));
                if(!test)
                {
                    result=exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                };
            };
        };
        return result;
    }

    /// <summary>
    /// The copy carries the id into the new environment; globals is not kept.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) { return new ReversingClosure(closureid,env,null); }
}
/// <summary>
/// Type for AmpBeep that matches only an empty operand list and installs the ReversingClosure
/// behaviours.
/// </summary>
[System.Serializable]
public class EmptyArgumentType : TypeConstructor
{
    public static Flowable DefineEmptyArgumentType(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor,new EmptyArgumentType(env,globals)); }
    public override void execbody(Environment env, Globals globals)
    {
        if(!env.IsInitialized())
        {
            env.defineMethod(VbSymbols.GetStr,new ReversingClosure(0,/*env*/ env,globals));
            env.defineMethod(VbSymbols.Lprint,new ReversingClosure(1,/*env*/ env,globals));
            env.defineMethod(VbSymbols.ToRes,new ReversingClosure(2,/*env*/ env,globals));
        };
    }

    public override Flowable match(Compound exp, Environment env, Globals globals)
    {
        Frame tok=PairFrame.nil;
        // nil matches and yields PairFrame.nil with no bindings; a list with any operand gives the
        // empty stream.
        if(exp==Compound.nil)
        {
            return tok;
        }
        else
        {
            return KStream.theEmptyStream;
        };
    }

    public EmptyArgumentType(Environment e,Globals g):base(VbSymbols.AmpBeep)
    {
        env=e;
        globals=g;
        type=VbSymbols.VbPredefinedStatement;
        // Like the other types, defines VbPredefinedStatement in e as the instance being built.
        e.defineVariable(VbSymbols.VbPredefinedStatement,this);
    }
}
/// <summary>
/// Closure set whose id 1 output carries two operands, Title and Wait. Ids 0 and 2 follow the
/// pattern of the classes above, with CompoundSlot31 as the cache.
/// </summary>
[System.Serializable]
public class NestedAppendClosure : ClosureAtom
{
    /// <summary>
    /// Caches the AppActivateSpaced atom, which is distinct from the AppActivateKeyword that leads
    /// the id 1 line, and applies ColonRem to that one-element list.
    /// </summary>
    public Flowable ApplyCachedNested(Environment env, Globals globals) {
        Flowable colonRem=env.lookupVariable(VbSymbols.ColonRem);
        if(VbKeywordAtoms.CompoundSlot31==null)
        {
            VbKeywordAtoms.CompoundSlot31=new Compound((Sexp)VbKeywordAtoms.AppActivateSpaced,(Compound)Compound.nil);
        };
        return colonRem.apply(VbKeywordAtoms.CompoundSlot31,null,globals);
    }
    /// <summary>
    /// Title and Wait are read from the environment passed in, which apply builds with adjoin over
    /// this closure's own env.
    /// </summary>
    public Flowable ApplyNestedCross(Environment env, Globals globals) {
        // Emits the AppActivate line. Title and Wait are each run through Jprint into a two-item
        // list, which WithSeparator joins with the comma-space symbol, so the output reads as
        // keyword, Title, comma, Wait. The list is built by consing Wait onto nil at the end, so
        // Wait is the final element.
        return env.lookupVariable(VbSymbols.ForceLine).apply(((Sexp)VbKeywordAtoms.AppActivateKeyword).crossCons(env.lookupVariable(VbSymbols.WithSeparator).apply(((Sexp)VbKeywordAtoms.CommaSpaceSymbol).crossCons(env.lookupVariable(VbSymbols.Jprint).apply(env.lookupVariable(VbSymbols.Title).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(VbSymbols.Jprint).apply(env.lookupVariable(VbSymbols.Wait).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals);
    }
    /// <summary>
    /// Id 0 ignores env and returns the shared EmptyString atom.
    /// </summary>
    public Flowable ReturnSharedNestedValue(Environment env, Globals globals) {
        return VbKeywordAtoms.EmptyString;
    }
    public int closureid;
    public NestedAppendClosure(int cid, Environment env, Globals globals):base(env) {
        closureid=cid;
    }

    /// <summary>
    /// With an empty argument list, the helper selected by closureid runs; otherwise exp decides
    /// the result, as in the classes above.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result=null;
        Flowable targenv=null;
        bool test;
        switch(closureid) {
            case 2: 
                test= !(args==Compound.nil);
                if(!test)
                {
                    targenv=PairFrame.nil;
                    result=ApplyCachedNested(env.adjoin((Frame)targenv.getHead()),globals);
                }
                else
                {
                    targenv=KStream.theEmptyStream;
                };
                break;
            case 1: 
                test= !(args==Compound.nil);
                if(!test)
                {
                    targenv=PairFrame.nil;
                    result=ApplyNestedCross(env.adjoin((Frame)targenv.getHead()),globals);
                }
                else
                {
                    targenv=KStream.theEmptyStream;
                };
                break;
            case 0: 
                test= !(args==Compound.nil);
                if(!test)
                {
                    targenv=PairFrame.nil;
                    result=ReturnSharedNestedValue(env.adjoin((Frame)targenv.getHead()),globals);
                }
                else
                {
                    targenv=KStream.theEmptyStream;
                };
                break;
            default: break;
        }

        // A supplied argument gives the empty stream for Callxoperator, returns exp for any other
        // symbol, and throws for a non-symbol.
        test=!(targenv==KStream.theEmptyStream);
        if(!test)
        {
            test=!(exp==VbSymbols.Callxoperator);
            if(!test)
            {
                result=KStream.theEmptyStream;
            }
            else
            {
                test=!((exp is SymbolAtom));
                if(!test)
                {
                    result=exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                };
            };
        };
        return result;
    }

    /// <summary>
    /// Keeps closureid and binds the copy to the given environment, with null for globals.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) { return new NestedAppendClosure(closureid,env,null); }
}
}
