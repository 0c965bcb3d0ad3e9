/*
 * Matches the value bound under xxxx.z139 against two expression shapes and builds a result by
 * applying functions looked up in the environment. The value's head is tried first as a
 * two-argument xxxx.z145 form. If that fails, it is tried as an xxxx.z157 form wrapping that same
 * xxxx.z145 form plus one extra argument. Each matcher returns a frame of bindings or
 * KStream.theEmptyStream. The second shape resumes through call label 0 once its first argument
 * has matched. If neither shape matches, Compound.nil is returned.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure atom whose apply runs the match; call lets flatmap hand control back to this object
    /// mid-match.
    /// </summary>
    [Serializable]
    public class Vb_Printer_FontName : ClosureAtom
    {
    public Vb_Printer_FontName(Environment env) : base(env)
    {
    }

    override public Flowable apply(Compound args, Flowable exp, Globals globals)
    {
    Environment renv = null;
    // m254 reads xxxx.z139 back out of the environment that mmpat returns.
    renv = MUtils.mmpat(xxxx.z139, args, env);

{ return m254(renv,globals); }
}

    public Flowable m254(Environment env,Globals globals)
    { 
      // Only the head of the bound value is matched, and both shapes start from the empty
      // PairFrame.nil.
      Sexp head = env.lookupVariable(xxxx.z139).getHead();
      Flowable rbody = null;
      Frame first = PairFrame.nil;
      // A result other than the empty stream means the two-argument xxxx.z145 shape matched.
      if((rbody = m256(head,first,env,globals)) != KStream.theEmptyStream)
      {
        // Adjoining the first matched frame makes its bindings visible to the lookups below.
        env = env.adjoin(rbody.getHead() as Frame);
        // xxxx.m46 gets a two-element list: the result of xxxx.z147 called with no arguments, and
        // xxxx.m48 applied to a one-element constant list that is built on first use and cached in
        // xxxxx.m258.
        return env.lookupVariable(xxxx.m46).apply(env.lookupVariable(xxxx.z147).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(xxxx.m48).apply(((xxxxx.m258 ?? (xxxxx.m258 = new Compound(xxxxx.z1257,Compound.nil)))) ,null,globals).crossCons(Compound.nil)),null,globals);
      }
      else 
      {
        if((rbody = z1263(head,first,env,globals)) != KStream.theEmptyStream)
        {
        env = env.adjoin(rbody.getHead() as Frame);
        // Wraps the first branch's expression in xxxx.m58, pairing it with xxxx.z159 applied to
        // xxxx.m118's no-argument result and the value bound to xxxx.m54.
        return env.lookupVariable(xxxx.m58).apply(env.lookupVariable(xxxx.m46).apply(env.lookupVariable(xxxx.z147).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(xxxx.m48).apply(((xxxxx.m258 ?? (xxxxx.m258 = new Compound(xxxxx.z1257,Compound.nil)))) ,null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(xxxx.z159).apply(env.lookupVariable(xxxx.m118).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(xxxx.m54).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
        }
		else return Compound.nil;
      } 
    }

    public Flowable z1263(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
		// Only the argument list, without the functor, goes on to m262.
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z157)) != null) return m262(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;
	}

	
	public Flowable m262(Compound exp,Frame cframe,Environment env,Globals globals)
	{
    if(exp != Compound.nil) 
    {
        // Matches the first argument, then flatmaps each resulting frame through call label 0,
        // which receives the remaining arguments, env and globals as state.
        return z1261(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr, env, globals));
    }
      return KStream.theEmptyStream;
}

	public Flowable z1259(Compound exp,Frame cframe,Environment env,Globals globals)
    {
     // Accepts exactly one element: (c) binds xxxx.m54 to c, while () or (c d) yields the empty
     // stream.
     if(!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
	{
	cframe = cframe.addBinding(new Binding(xxxx.m54, exp.car));
    return cframe;
	} 
    else
    return KStream.theEmptyStream;
}


    public Flowable z1261(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z145)) != null) return m260(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;
	}

	
	public Flowable m260(Compound exp,Frame cframe,Environment env,Globals globals)
	{
	// For (a b), xxxx.m12 gets a and xxxx.m42 gets b; (a) or (a b c) gives the empty stream.
	if(exp.Length() == 2)
	{
		cframe = cframe.addBinding(new Binding(xxxx.m12, exp.car));
		exp = (Compound)(exp.cdr);
		cframe = cframe.addBinding(new Binding(xxxx.m42, exp.car));
		exp = (Compound)(exp.cdr);
		return cframe;
	}
    return KStream.theEmptyStream;
}

    public Flowable m256(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z145)) != null) return z1255(((Compound)exp).cdr,cframe,env,globals);
		return KStream.theEmptyStream;
	}

	
	public Flowable z1255(Compound exp,Frame cframe,Environment env,Globals globals)
	{
	if(exp.Length() == 2)
	{
		cframe = cframe.addBinding(new Binding(xxxx.m12, exp.car));
		exp = (Compound)(exp.cdr);
		cframe = cframe.addBinding(new Binding(xxxx.m42, exp.car));
		exp = (Compound)(exp.cdr);
		return cframe;
	}
    return KStream.theEmptyStream;
}
 /// <summary>
 /// state holds the tail list, environment and globals in that order, and arg is the frame from the
 /// first argument's match.
 /// </summary>
 public override Flowable call(int label,Object[] state,Sexp arg)
 {
  Flowable retv = null;
  switch(label)
  {
    case 0: retv = z1259((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
  }
  return retv;
 }
}
}
