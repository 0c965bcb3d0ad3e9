/*
 * Rewrites one argument list by matching it against a nested term shape and, on success, building
 * a new call from the captured parts. apply stores the arguments under xxxx.z1983, and call_1
 * matches the head of that value against an m998 term. That term's first argument must be a z11189
 * term, which must in turn open with a z1989 pair and an m1184 single. Each match_ method returns
 * either a frame of bindings or the empty stream, and the steps chain through flatmap, with call
 * dispatching each continuation by label. Bindings therefore build up in one frame from left to
 * right, and only the first frame produced is used.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class MSFlexGridLib_MSFlexGrid_ColPosition : ClosureAtom
    {
    
           public MSFlexGridLib_MSFlexGrid_ColPosition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)  : base(env)
            {
            }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        { 
            Environment tenv=null;
            // The whole argument list is bound under xxxx.z1983 in the environment that
            // MUtils.mmpat returns, and call_1 reads the input only from there.
            tenv = MUtils.mmpat(xxxx.z1983,args,env);
            return call_1(tenv,globals);
        }
    
public Flowable call_1(Environment env, Globals globals)
{
    Sexp bexp = (env.lookupVariable(xxxx.z1983)).getHead();
    Flowable mf = null;

    Frame cframe= PairFrame.nil;
    // When the match fails, the method returns Compound.nil instead of throwing, so input of any
    // other shape yields an empty result.
    if((mf = match_rDim(bexp,cframe,env,globals))!= KStream.theEmptyStream)
    {
       // Only the first frame of the match stream is joined into env, which makes z1713, m986,
       // m1542, m1546 and z11561 available to lookupVariable.
       env = env.adjoin(mf.getHead());


      
        // Builds m1058 applied to three arguments: m768 of (m770 of z1713, z1773 of the literal
        // xxxxx.m2076); z11165 of (m1194 called with no arguments, m1542); and m770 of z11561. For
        // (m998 (z11189 (z1989 w h) (m1184 r)) d) this gives m1058(m768(m770(w), z1773(m2076)),
        // z11165(m1194(), r), m770(d)). Every function is looked up in env, so the closure
        // environment must define each one.
        return env.lookupVariable(xxxx.m1058).apply(env.lookupVariable(xxxx.m768).apply(env.lookupVariable(xxxx.m770).apply(env.lookupVariable(xxxx.z1713).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.z1773).apply(new Compound(xxxxx.m2076,Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.z11165).apply(env.lookupVariable(xxxx.m1194).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(xxxx.m1542).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m770).apply(env.lookupVariable(xxxx.z11561).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
    }
    mf = PairFrame.nil;
    return Compound.nil;
   
}



public Flowable match_rDim(Sexp exp,Frame cframe,Environment env,Globals globals)
{
    // Succeeds only when exp carries the functor xxxx.m998, and the cdr is then matched as a
    // positional argument list.
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m998))!=null)
    {
        return match_rDimC(((Compound)exp).cdr,cframe,env,globals);
    }
    return KStream.theEmptyStream;
}


public Flowable match_rDimC(Compound exp,Frame cframe,Environment env,Globals globals)
{
    if(exp != Compound.nil)
    {
        // The first argument must be a z11189 term. Every frame it yields goes, together with the
        // remaining arguments, to label 2 (match_rDimRest).
        Flowable r = match_rCol(exp.car,cframe,env,globals);

        return r.flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
    }

    return KStream.theEmptyStream;
}


public Flowable match_rDimRest(Compound exp,Frame cframe,Environment env,Globals globals)
{
    // Exactly one argument must remain after the z11189 term, so an m998 term with any other arity
    // fails. That argument is bound as z11561 without being inspected.
    if(exp != Compound.nil && (exp.cdr == Compound.nil))
    {
        cframe = cframe.addBinding(new Binding(xxxx.z11561, exp.car));
        return cframe;
    }

    return KStream.theEmptyStream;
}



public Flowable match_rCol(Sexp exp,Frame cframe,Environment env,Globals globals)
{
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z11189))!=null)
    {
        return match_rColC(((Compound)exp).cdr,cframe,env,globals);
    }
    return KStream.theEmptyStream;
}

public Flowable match_rColC(Compound exp,Frame cframe,Environment env,Globals globals)
{
    if(exp != Compound.nil)
{
    // The z11189 arguments must begin with a z1989 term. Each resulting frame then goes through
    // label 1 to match an m1184 term next.
    Flowable r = match_rColWid(exp.car,cframe,env,globals);

    return r.flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
}

    return KStream.theEmptyStream;
}

public Flowable match_rColRest(Compound exp,Frame cframe,Environment env,Globals globals)
{
    if(exp != Compound.nil)
{
    Flowable r = match_rRow(exp.car,cframe,env,globals);

    return r.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
}

    return KStream.theEmptyStream;
}

public Flowable match_vDim(Compound exp,Frame cframe,Environment env,Globals globals)
{

    return match_vDimC(exp,exp,cframe,env,globals);
}

public Flowable match_vDimC(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
    // Whatever follows the m1184 term, from zero to any number of elements, is captured as a
    // SegmentAtom under m1546, so this step cannot fail.
    return cframe = cframe.addBinding(new Binding(xxxx.m1546, new SegmentAtom(exp,Compound.nil)));
}


public Flowable match_rRow(Sexp exp,Frame cframe,Environment env,Globals globals)
{
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m1184))!=null)
    {
        return match_rRowC(((Compound)exp).cdr,cframe,env,globals);
    }
    return KStream.theEmptyStream;
}

public Flowable match_rRowC(Compound exp,Frame cframe,Environment env,Globals globals)
{
    // Requires exactly one argument and binds it as m1542. For (m1184 r), m1542 = r.
    if(exp != Compound.nil && (exp.cdr == Compound.nil))
    {
        cframe = cframe.addBinding(new Binding(xxxx.m1542, exp.car));
        return cframe;
    }

    return KStream.theEmptyStream;
}


public Flowable match_rColWid(Sexp exp,Frame cframe,Environment env,Globals globals)
{
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z1989))!=null)
    {
        return match_rColWidC(((Compound)exp).cdr,cframe,env,globals);
    }
    return KStream.theEmptyStream;
}


public Flowable match_rColWidC(Compound exp,Frame cframe,Environment env,Globals globals)
{
    // Requires exactly two arguments. For (z1989 w h), z1713 = w and m986 = h.
    if( exp.Length() == 2)
    {

        cframe = cframe.addBinding(new Binding(xxxx.z1713, exp.car));
        exp = (Compound)exp.cdr;
        cframe = cframe.addBinding(new Binding(xxxx.m986, exp.car));
        exp = (Compound)exp.cdr;
        return cframe;
    }

    return KStream.theEmptyStream;
}


/// <summary>
/// flatmap calls this continuation. state holds the remaining argument list, the environment and
/// the globals captured when the continuation was created. arg is the frame from the previous step,
/// which the next step extends. This class creates labels 2, 1 and 0.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
    Flowable r = null;
    switch(label)
    {
        case 2:
            r = match_rDimRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
            break;
        case 1:
            r = match_rColRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
            break;
        case 0:
            r = match_vDim((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
            break;
    }
    return r;
}

}
}
