/*
 * Implements a closure whose closureid picks one of four pairs of methods, each pair taking
 * exactly one argument. apply builds a frame that binds X to that argument and adjoins it to the
 * captured environment. The matching Run method then calls the EwiLog function for its effects and
 * returns what the IdKeyword value gives for a one-element list holding a constant. Those argument
 * lists are built once and kept in static MigrationConstants fields shared by every instance. When
 * the argument count is wrong, the exp parameter decides the result.
 */
using System;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator;namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq{
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

/// <summary>
/// Marked Serializable, so the public closureid field is serialized with the instance.
/// </summary>
[Serializable]
public class AssertClosureAtom : ClosureAtom
{

    /// <summary>
    /// For args (a) this returns a frame mapping X to a; for any other argument count it returns
    /// KStream.theEmptyStream, which apply treats as a mismatch marker.
    /// </summary>
    public Flowable BuildFirstFrame(Compound exp, Environment env, Globals globals)
    {
        // Starting from PairFrame.nil keeps this frame down to the single X binding; the outer
        // environment is joined later by env.adjoin in apply.
        Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

        // Both tests are needed: Compound.nil means no arguments and a non-nil cdr means two or
        // more, so () and (a b) both fall to the else branch.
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
    /// apply calls this with the captured environment adjoined with the X frame, and only when
    /// BuildFirstFrame matched.
    /// </summary>
    public Flowable RunFirstQuery(Environment env, Globals globals)
    {
        // The EwiLog call's own result is discarded; forceAllSolutions is applied to it so the
        // call is carried through before IdKeyword is looked up.
        env.lookupVariable(SymbolCatalog.EwiLog)
            .apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
                      .crossCons(((Sexp)MigrationConstants.z1244237)
                                .crossCons(((Sexp)MigrationConstants.z1244139)
                                          .crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Flowable sol = env.lookupVariable(SymbolCatalog.IdKeyword);
        Compound args;
        // The first call builds the list and stores it in a static field, so later calls on this
        // or any other instance reuse that same Compound.
        if (MigrationConstants.m244238 != null)
        {
            args = MigrationConstants.m244238;
        }
        else
        {
            args = new Compound(MigrationConstants.z1244237, Compound.nil);
            MigrationConstants.m244238 = args;
        }
        
        
        // The IdKeyword value is applied with a null exp, and its result is what apply returns for
        // closureid 3.
        return sol.apply(args, null, globals);

    }

    /// <summary>
    /// Same one-argument check and X binding as BuildFirstFrame; apply pairs this with
    /// RunSecondQuery for closureid 2.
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
    /// Differs from RunFirstQuery only in the constant it logs and passes, and in the static field
    /// that caches its argument list.
    /// </summary>
    public Flowable RunSecondQuery(Environment env, Globals globals)
    {
        env.lookupVariable(SymbolCatalog.EwiLog)
            .apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
                      .crossCons(((Sexp)MigrationConstants.z1244229)
                                .crossCons(((Sexp)MigrationConstants.z1244139)
                                          .crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Flowable sol = env.lookupVariable(SymbolCatalog.IdKeyword);
        Compound args;
        if (MigrationConstants.m244230 != null)
        {
            args = MigrationConstants.m244230;
        }
        else
        {
            args = new Compound(MigrationConstants.z1244229, Compound.nil);
            MigrationConstants.m244230 = args;
        }
        
        
        return sol.apply(args, null, globals);

    }

    /// <summary>
    /// Paired with RunThirdQuery by apply for closureid 1.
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
                      .crossCons(((Sexp)MigrationConstants.z1244223)
                                .crossCons(((Sexp)MigrationConstants.z1244139)
                                          .crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Flowable sol = env.lookupVariable(SymbolCatalog.IdKeyword);
        Compound args;
        if (MigrationConstants.m244224 != null)
        {
            args = MigrationConstants.m244224;
        }
        else
        {
            args = new Compound(MigrationConstants.z1244223, Compound.nil);
            MigrationConstants.m244224 = args;
        }
        
        
        return sol.apply(args, null, globals);

    }

    /// <summary>
    /// Paired with RunFourthQuery by apply for closureid 0.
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

    public Flowable RunFourthQuery(Environment env, Globals globals)
    {
        env.lookupVariable(SymbolCatalog.EwiLog)
            .apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog)
                      .crossCons(((Sexp)MigrationConstants.z1244217)
                                .crossCons(((Sexp)MigrationConstants.z1244139)
                                          .crossCons(Compound.nil))), null, globals).forceAllSolutions();
        Flowable sol = env.lookupVariable(SymbolCatalog.IdKeyword);
        Compound args;
        if (MigrationConstants.m244218 != null)
        {
            args = MigrationConstants.m244218;
        }
        else
        {
            args = new Compound(MigrationConstants.z1244217, Compound.nil);
            MigrationConstants.m244218 = args;
        }
        
        
        return sol.apply(args, null, globals);

    }

    /// <summary>
    /// Picks the branch in apply in reverse order: 3 runs the First pair, 2 the Second, 1 the Third
    /// and 0 the Fourth.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only cid and env are used; the globals argument is not stored.
    /// </summary>
    public AssertClosureAtom(int cid, Environment env, Globals globals) : base(env)
    {
        closureid = cid;
   
    }

    /// <summary>
    /// Example: with closureid 1 and args (a), BuildThirdFrame binds X to a and RunThirdQuery's
    /// result is returned; with args (a b) the frame step gives the empty stream and the fallback
    /// below builds the result from exp.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable cloEval = null;
        Flowable actualArgs = null;
        // For a closureid outside 0 to 3 no case matches, both locals stay null, the fallback is
        // skipped and apply returns null.
        switch(closureid)
        {
            case 3:
                actualArgs = BuildFirstFrame(args, env, globals);
                if (actualArgs != KStream.theEmptyStream)
                {
                    // The head of the built frame is cast to Frame and adjoined to the captured
                    // env, so the query runs with X bound.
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

        // Reached only when the selected Build method rejected the argument count.
        if (actualArgs == KStream.theEmptyStream)
        {
            // The CallXOperatorSymbol test comes first, so that symbol yields no solutions even
            // though it would also pass the SymbolAtom test. Any other symbol is returned
            // unevaluated, and anything else raises OutOfTheLanguageException carrying exp.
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
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }

        return cloEval;
    }

    /// <summary>
    /// Gives a closure with the same closureid over another environment; the null globals has no
    /// effect because the constructor never reads it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new AssertClosureAtom(closureid, env, null);
    }
}

}
