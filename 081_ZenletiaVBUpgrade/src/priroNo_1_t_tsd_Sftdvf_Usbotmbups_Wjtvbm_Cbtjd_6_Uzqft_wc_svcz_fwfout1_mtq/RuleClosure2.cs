/*
 * Implements a compiled closure whose integer id selects one of four rule bodies, each of which
 * first matches its argument list against a pattern and then evaluates in an environment extended
 * with the matched bindings. The pattern helpers return either a Frame of bindings or
 * KStream.theEmptyStream when the arguments don't fit, and apply uses that sentinel to choose
 * between running the body and a fallback. Id 1 checks a single goal, splits it into Functor, Rest
 * and OriginalStructure bindings, maps a fresh id-2 closure over Rest and applies the evaluated
 * functor to the mapped list. Continuations for stream flatmaps come back through call, keyed by a
 * label and a captured state array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout1_mtq
{
[Serializable()]
public class RuleClosure2 : ClosureAtom
{
    /// <summary>
    /// Selects the body apply runs: 0 evaluates one argument, 1 evaluates a checked compound, 2
    /// evaluates one argument depth-first and 3 yields false. It is set by the constructor and
    /// carried over by getcopy.
    /// </summary>
    public int closureid=0;
    public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
    {
        // Each pattern helper starts from the empty frame, so the returned frame holds only this
        // call's bindings.
        Frame cframe = PairFrame.nil;
        /* pattern 1 in definition */
        if (exp.Length()==2)
        {
            // Matches only a two-element list: the first element is skipped and the second is
            // bound to ArgsCount, so (a 3) binds ArgsCount to 3.
            exp = exp.cdr;

            cframe = cframe.addBinding(new Binding(LispSymbols.ArgsCount,((Flowable)exp.car)));
            exp = exp.cdr;

            return cframe;
        }
        else
        {
        
            return KStream.theEmptyStream;
        }
    }
    public Flowable ReturnFalse(Environment env, Globals globals)
    {
        // Body of id 3: once the pattern matches, the result is the FALSE constant whatever
        // ArgsCount holds.
        return Globals.FALSE;
    }
    public Flowable ProcessFirstGoal(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        /* pattern 1 in definition */
        if (!(exp==Compound.nil || exp.cdr != Compound.nil))
        {
            // The test passes only for a one-element list: (g) goes on with g, while () or (g h)
            // give the empty stream.
            return ProcessEachSolution(exp.car, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Turns the single goal into a stream of frames: CheckExpression yields a frame with Functor
    /// and Rest, and flatmap sends each frame through call label 0, which adds OriginalStructure
    /// using the exp captured in the state array.
    /// </summary>
    public Flowable ProcessEachSolution(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable curStreams = null;
        curStreams = CheckExpression(exp, cframe, env, globals);
        Flowable curStreamsFaa = (Flowable)(curStreams);
        return curStreamsFaa.flatmap(new GenericInternalFunction(this,0,new object[] { exp, env, globals }));
    }
    public Flowable BindResult(Sexp exp, Frame cframe,  Environment env, Globals globals)
    {
        // exp is the value captured before checking, so this binding keeps the goal as given even
        // when wfeCheckExpression returned a different value.
        cframe = cframe.addBinding(new Binding(LispSymbols.OriginalStructure,((Flowable)exp)));
        return cframe;
    }
    public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // A null from wfeCheckExpression rejects the goal with the empty stream; any other result
        // is treated as a Compound.
        if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
        {
            return BindHead((Compound)exp, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        /* pattern 1 in definition */
        if (exp!=Compound.nil)
        {
            // A non-empty compound binds its head to Functor and continues with its tail; the
            // empty list fails the match.
            cframe = cframe.addBinding(new Binding(LispSymbols.Functor,((Flowable)exp.car)));
            exp = exp.cdr;

        }
        else
        {
        
            return KStream.theEmptyStream;
        }
        return BindSegment(exp, exp, cframe, env, globals);
    }
    public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // Rest is bound to a segment running from the tail to the end of the list, so for (f a b)
        // Functor is f and Rest covers (a b).
        return cframe = cframe.addBinding(new Binding(LispSymbols.Rest,(Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
    }
    /// <summary>
    /// Runs in the environment holding Functor and Rest: MapSegment applies a new id-2 closure over
    /// Rest and the list is stored as NewRest, then Functor is evaluated against the optimized
    /// environment and applied to NewRest, and that value is stored as Result and returned. Each
    /// defined value is forced so its solutions exist before the next step looks it up.
    /// </summary>
    public Flowable RunQuery(Environment env, Globals globals)
    {
        ((Sexp)env.defineVariable(LispSymbols.NewRest, env.lookupVariable(LispSymbols.MapSegment).apply(new RuleClosure2(2, env, globals).crossCons(env.lookupVariable(LispSymbols.Rest).crossCons(((Flowable)(Compound.nil)))), null, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Eval).apply(env.lookupVariable(LispSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(((Flowable)(Compound.nil)))), null, globals).apply(env.lookupVariable(LispSymbols.NewRest).crossAppend(((Flowable)(Compound.nil))), null, globals))).forceAllSolutions();
        return env.lookupVariable(LispSymbols.Result);
    }
    public Flowable GetFirstBinding(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        /* pattern 1 in definition */
        if (!(exp==Compound.nil || exp.cdr != Compound.nil))
        {
            // Binds the one argument to XVariable for ApplyRelation, which passes the list (x) to
            // EvalDepthFirst.
            cframe = cframe.addBinding(new Binding(LispSymbols.XVariable,((Flowable)exp.car)));
            return cframe;
        }
        else
        {

            return KStream.theEmptyStream;
        }
    }
    public Flowable ApplyRelation(Environment env, Globals globals)
    {
        return env.lookupVariable(LispSymbols.EvalDepthFirst).apply(env.lookupVariable(LispSymbols.XVariable).crossCons((Flowable)Compound.nil),null,globals);
    }
    public Flowable GetHeadFrame(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;
        /* pattern 1 in definition */
        if (!(exp==Compound.nil || exp.cdr != Compound.nil))
        {
            cframe = cframe.addBinding(new Binding(LispSymbols.XVariable,((Flowable)exp.car)));
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Evaluates the bound XVariable through Eval with the optimized environment, stores and forces
    /// the outcome as Result, then returns that stored value.
    /// </summary>
    public Flowable RunSimpleQuery(Environment env, Globals globals)
    {
        ((Sexp)env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Eval).apply(env.lookupVariable(LispSymbols.XVariable).crossCons(((Sexp)env.optimize()).crossCons(((Flowable)(Compound.nil)))), null, globals))).forceAllSolutions();
        return env.lookupVariable(LispSymbols.Result);
    }
    /// <summary>
    /// globals is not kept; only the id and, through the base constructor, the captured environment
    /// are stored.
    /// </summary>
    public RuleClosure2(int cid,Environment env,Globals globals)
        : base(env)
    {
        closureid = cid;


    }
    /// <summary>
    /// Continuation entry for GenericInternalFunction: label 0 receives a frame from
    /// ProcessEachSolution with state {exp, env, globals}, and label 1 receives an element of
    /// apply's id-1 stream with state {globals}, adjoins its head frame to this closure's
    /// environment and runs RunQuery.
    /// </summary>
    public override Flowable call(int label, Object[] state, Sexp arg)
    {
        Flowable ret = null;
        switch (label)
        {
            case 1:
                // The adjoined environment is kept in the static InternalFunction.addjoinresult,
                // so it is shared with any other code that reads that field.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                ret = RunQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 0:
                ret = BindResult((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
        }
        return ret;
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable ret = null;
        Flowable arg = null;
        switch(closureid)
        {
            case 2:
                arg = GetFirstBinding(args, env, globals);
                if(arg != KStream.theEmptyStream)
                {
                    // Only the head of the matched value is used as the frame adjoined to the
                    // captured environment.
                    ret = ApplyRelation(env.adjoin((Frame)arg.getHead()), globals);
                }
                break;
            case 3:
                arg = BindSingleArgument(args, env, globals);
                if(arg != KStream.theEmptyStream)
                {
                    ret = ReturnFalse(env.adjoin((Frame)arg.getHead()), globals);
                }
                break;
            case 1:
                arg = ProcessFirstGoal(args, env, globals);
                if(arg != KStream.theEmptyStream)
                {
                    // Unless called as CallXOperator, only the first frame of the stream is run;
                    // with CallXOperator every frame goes through call label 1 and the results are
                    // flattened into one stream.
                    if(exp != LispSymbols.CallXOperator)
                    {
                        ret = RunQuery(env.adjoin((Frame)arg.getHead()), globals);
                    }
                    else
                    {
                Flowable curStreamsFaa = (Flowable)(arg);
                ret = curStreamsFaa.flatmap(new GenericInternalFunction(this,1,new object[] { globals }));
                    }
                }
                break;
            case 0:
                arg = GetHeadFrame(args, env, globals);
                if(arg != KStream.theEmptyStream)
                {
                    ret = RunSimpleQuery(env.adjoin((Frame)arg.getHead()), globals);
                }
                break;
            
        }
        // On a pattern failure, CallXOperator gets an empty solution stream, a symbol exp is
        // returned as it stands, and any other exp raises OutOfTheLanguageException.
        if(arg == KStream.theEmptyStream)
        {
            if(exp == LispSymbols.CallXOperator)
            {
                ret = KStream.theEmptyStream;
            }
            else
            {   
                if(exp is SymbolAtom)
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
        // The copy keeps the same id but closes over the given environment; globals is passed as
        // null since the constructor doesn't store it.
        return new RuleClosure2(this.closureid,env,null);
    }
    
}
}
