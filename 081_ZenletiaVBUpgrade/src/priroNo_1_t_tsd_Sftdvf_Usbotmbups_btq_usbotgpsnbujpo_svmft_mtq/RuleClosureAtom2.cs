/*
 * Implements a closure with the same structure as AssertClosureAtom but its own constants and
 * cache fields. closureid routes a call to one of four pairs: a Build method that accepts exactly
 * one argument and binds it to X, and a Run method that logs through EwiLog and then applies
 * IdKeyword to a cached one-element argument list. If the argument count does not fit, the exp
 * passed to apply supplies the result or an exception.
 */
using System;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator;namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq{
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

/// <summary>
/// Serializable; closureid is a public field and so travels with a serialized instance.
/// </summary>
[Serializable]
public class RuleClosureAtom2 : ClosureAtom
{

    /// <summary>
    /// A call with one argument, such as (b), yields a frame holding only X bound to b. Empty or
    /// longer argument lists yield KStream.theEmptyStream.
    /// </summary>
    public Flowable BuildFirstFrame(Compound exp, Environment env, Globals globals)
    {
        Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

        // A nil exp means zero arguments; a non-nil cdr means at least two. Only the exactly-one
        // case passes.
        if ((exp != Compound.nil && exp.cdr == Compound.nil))
        {
            frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
            return frame;
        }
        else
        {
            // apply compares the result against theEmptyStream, so this object is the only failure
            // signal the method gives.
            return KStream.theEmptyStream;;
        }
    
    
    }

    /// <summary>
    /// Runs in the env that apply extended with the X frame, and only after BuildFirstFrame
    /// accepted the arguments.
    /// </summary>
    public Flowable RunFirstQuery(Environment env, Globals globals)
    {
        // The logging call's result is not kept; forceAllSolutions makes it run through before the
        // IdKeyword lookup follows.
        env.lookupVariable(SymbolCatalog.EwiLog)
            .apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
                      .crossCons(((Sexp)MigrationConstants.m244264)
                                .crossCons(((Sexp)MigrationConstants.m244244)
                                          .crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Flowable sol = env.lookupVariable(SymbolCatalog.IdKeyword);
        Compound args;
        // Lazy static cache: the first call creates the list around m244264, and each later call,
        // from any instance, reuses it.
        if (MigrationConstants.z1244265 != null)
        {
            args = MigrationConstants.z1244265;
        }
        else
        {
            args = new Compound(MigrationConstants.m244264, Compound.nil);
            MigrationConstants.z1244265 = args;
        }
        
        
        // A null exp is passed on, and this result becomes apply's return value for closureid 3.
        return sol.apply(args, null, globals);

    }

    /// <summary>
    /// Identical check and binding to BuildFirstFrame; apply uses it for closureid 2.
    /// </summary>
    public Flowable BuildSecondFrame(Compound exp, Environment env, Globals globals)
    {
        Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

        if ((exp != Compound.nil && exp.cdr == Compound.nil))
        {
            frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
            return frame;
        }
        else
        {
            return KStream.theEmptyStream;;
        }
    
    
    }

    /// <summary>
    /// Differs from RunFirstQuery only in the constant logged and passed, and in the static field
    /// that caches the list.
    /// </summary>
    public Flowable RunSecondQuery(Environment env, Globals globals)
    {
        env.lookupVariable(SymbolCatalog.EwiLog)
            .apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
                      .crossCons(((Sexp)MigrationConstants.m244256)
                                .crossCons(((Sexp)MigrationConstants.m244244)
                                          .crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Flowable sol = env.lookupVariable(SymbolCatalog.IdKeyword);
        Compound args;
        if (MigrationConstants.z1244257 != null)
        {
            args = MigrationConstants.z1244257;
        }
        else
        {
            args = new Compound(MigrationConstants.m244256, Compound.nil);
            MigrationConstants.z1244257 = args;
        }
        
        
        return sol.apply(args, null, globals);

    }

    /// <summary>
    /// apply uses this for closureid 1, followed by RunThirdQuery.
    /// </summary>
    public Flowable BuildThirdFrame(Compound exp, Environment env, Globals globals)
    {
        Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

        if ((exp != Compound.nil && exp.cdr == Compound.nil))
        {
            frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
            return frame;
        }
        else
        {
            return KStream.theEmptyStream;;
        }
    
    
    }

    public Flowable RunThirdQuery(Environment env, Globals globals)
    {
        env.lookupVariable(SymbolCatalog.EwiLog)
            .apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
                      .crossCons(((Sexp)MigrationConstants.m244250)
                                .crossCons(((Sexp)MigrationConstants.m244244)
                                          .crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Flowable sol = env.lookupVariable(SymbolCatalog.IdKeyword);
        Compound args;
        if (MigrationConstants.z1244251 != null)
        {
            args = MigrationConstants.z1244251;
        }
        else
        {
            args = new Compound(MigrationConstants.m244250, Compound.nil);
            MigrationConstants.z1244251 = args;
        }
        
        
        return sol.apply(args, null, globals);

    }

    /// <summary>
    /// apply uses this for closureid 0, followed by RunFourthQuery.
    /// </summary>
    public Flowable BuildFourthFrame(Compound exp, Environment env, Globals globals)
    {
        Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

        if ((exp != Compound.nil && exp.cdr == Compound.nil))
        {
            frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
            return frame;
        }
        else
        {
            return KStream.theEmptyStream;;
        }
    
    
    }

    /// <summary>
    /// Here the constant is z1244243 and the cache field is z1244245, while the second logged value
    /// m244244 is the same one the other three Run methods use.
    /// </summary>
    public Flowable RunFourthQuery(Environment env, Globals globals)
    {
        env.lookupVariable(SymbolCatalog.EwiLog)
            .apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
                      .crossCons(((Sexp)MigrationConstants.z1244243)
                                .crossCons(((Sexp)MigrationConstants.m244244)
                                          .crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Flowable sol = env.lookupVariable(SymbolCatalog.IdKeyword);
        Compound args;
        if (MigrationConstants.z1244245 != null)
        {
            args = MigrationConstants.z1244245;
        }
        else
        {
            args = new Compound(MigrationConstants.z1244243, Compound.nil);
            MigrationConstants.z1244245 = args;
        }
        
        
        return sol.apply(args, null, globals);

    }

    /// <summary>
    /// Maps to the Build and Run pairs in reverse order: 3 runs First, 2 Second, 1 Third and 0
    /// Fourth.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals parameter is ignored; only cid is kept and env goes to the base class.
    /// </summary>
    public RuleClosureAtom2(int cid, Environment env, Globals globals) : base(env)
    {
        closureid = cid;
   
    }

    /// <summary>
    /// Example: closureid 0 with args (b) runs BuildFourthFrame then RunFourthQuery. With args ()
    /// the frame step fails and the result comes from exp.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable cloEval = null;
        Flowable actualArgs = null;
        // A closureid outside 0 to 3 matches no case, so both locals stay null and null is
        // returned.
        switch(closureid)
        {
            case 3:
                actualArgs = BuildFirstFrame(args, env, globals);
                if (actualArgs != KStream.theEmptyStream)
                {
                    // The built frame's head, cast to Frame, is adjoined to the captured env so
                    // that X is bound while the query runs.
                    cloEval = RunFirstQuery(env.adjoin((Frame)actualArgs.getHead()), globals);
                }
                break;
            case 2:
                actualArgs = BuildSecondFrame(args, env, globals);
                if (actualArgs != KStream.theEmptyStream)
                {
                    cloEval = RunSecondQuery(env.adjoin((Frame)actualArgs.getHead()), globals);
                }
                break;
            case 1:
                actualArgs = BuildThirdFrame(args, env, globals);
                if (actualArgs != KStream.theEmptyStream)
                {
                    cloEval = RunThirdQuery(env.adjoin((Frame)actualArgs.getHead()), globals);
                }
                break;
            case 0:
                actualArgs = BuildFourthFrame(args, env, globals);
                if (actualArgs != KStream.theEmptyStream)
                {
                    cloEval = RunFourthQuery(env.adjoin((Frame)actualArgs.getHead()), globals);
                }
                break;
        }

        // True only when the chosen Build method rejected the argument count.
        if (actualArgs == KStream.theEmptyStream)
        {
            // Checked before the SymbolAtom test, so this particular symbol yields the empty
            // stream rather than being returned.
            if (exp == SymbolCatalog.CallXOperatorSymbol)
            {
                cloEval =  KStream.theEmptyStream;
            }
            else if (exp is SymbolAtom)
            {
                cloEval = exp;
            }
            else
            {
                // Any exp that is neither CallXOperatorSymbol nor a SymbolAtom, including null,
                // ends here.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }

        return cloEval;
    }

    /// <summary>
    /// Copies the closure onto a new environment with the same closureid; null globals is fine
    /// since the constructor does not use it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new RuleClosureAtom2(closureid, env, null);
    }
}

}
