/*
 * OrdinalFlowable is a closure with four single-argument clauses chosen by closureid. Each clause
 * pairs a binder that accepts exactly one argument with a body that passes that argument on to a
 * procedure looked up by name. Clauses 3 and 2 get type info through VbsldVbtypeinfo, from an
 * instance or from a proxy number. Clauses 1 and 0 pass a non-null instance to VbsldCruntimeclass
 * or VbsldCtypelibmanager and give nil for a null one. A failed binding falls through to the same
 * exp-based fallback that MethodParamInfoFlowable and ProcedureFlowable use.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{
  using System;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.parser;
  using Zenletia.Kablok.Runtime.kni;
  using Zenletia.Kablok.Runtime.exceptions;

  [System.Serializable]
  public class OrdinalFlowable:ClosureAtom
  {
    public Flowable BindInstanceForTypeInfo(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      // Binds TheInstance only for a one-element argument list; () or a list of two or more yields
      // theEmptyStream. The RuntimeClass and TypelibManager binders below follow the same rule.
      if (!(exp==Compound.nil||!(exp.cdr==Compound.nil)))
      {
        frame=frame.addBinding(new Binding(SymbolNames.TheInstance,exp.car));

        return frame;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Defines Ptypeinfo in env as the result of applying VbsldVbtypeinfo to TheInstance, then
    /// forces all solutions on the Sexp that defineVariable returns. Only after that does it read
    /// Ptypeinfo back from env, so the value returned is the one stored in the variable, not the
    /// raw call result.
    /// </summary>
    public Flowable EvalTypeInfoFromInstance(Environment env,Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.Ptypeinfo,env.lookupVariable(SymbolNames.VbsldVbtypeinfo).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil),null,globals))).forceAllSolutions();

      return env.lookupVariable(SymbolNames.Ptypeinfo);
    }

    public Flowable BindProxyForTypeInfo(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      if (!(exp==Compound.nil||!(exp.cdr==Compound.nil)))
      {
        frame=frame.addBinding(new Binding(SymbolNames.TheProxy,exp.car));

        return frame;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Flowable EvalTypeInfoFromProxy(Environment env,Globals globals)
    {

      // TheProxy must unwrap to an int, which constructs a new VBSLD.vbTypeInfo. That wrapped
      // object, not the proxy number, is what VbsldVbtypeinfo receives.
      return env.lookupVariable(SymbolNames.VbsldVbtypeinfo).apply(ImportUtils.wrapNetObject(new VBSLD.vbTypeInfo(ImportUtils.unWrapAsInt(env.lookupVariable(SymbolNames.TheProxy)))).crossCons(Compound.nil),null,globals);
    }

    public Flowable BindInstanceForRuntimeClass(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      if (!(exp==Compound.nil||!(exp.cdr==Compound.nil)))
      {
        frame=frame.addBinding(new Binding(SymbolNames.TheInstance,exp.car));

        return frame;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Flowable EvalRuntimeClass(Environment env,Globals globals)
    {
      // If the procedure bound to Null reports the instance as null, the result is nil; otherwise
      // the instance goes to VbsldCruntimeclass. For example, if Null returns FALSE for x, the
      // list (x) yields VbsldCruntimeclass applied to x.
      return (env.lookupVariable(SymbolNames.Null).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE?env.lookupVariable(SymbolNames.VbsldCruntimeclass).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil),null,globals):(Flowable)(Compound.nil));
    }

    public Flowable BindInstanceForTypelibManager(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      if (!(exp==Compound.nil||!(exp.cdr==Compound.nil)))
      {
        frame=frame.addBinding(new Binding(SymbolNames.TheInstance,exp.car));

        return frame;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Flowable EvalTypelibManager(Environment env,Globals globals)
    {
      return (env.lookupVariable(SymbolNames.Null).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE?env.lookupVariable(SymbolNames.VbsldCtypelibmanager).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil),null,globals):(Flowable)(Compound.nil));
    }

    /// <summary>
    /// Clause numbers that apply dispatches on: 3 type info from an instance, 2 type info from a
    /// proxy, 1 runtime class, 0 typelib manager.
    /// </summary>
    public int closureid=0;
    public OrdinalFlowable(int cid,Environment env,Globals globals):base(env)
    {
      closureid=cid;
    }

    public override Flowable apply(Compound args,Flowable exp,Globals globals)
    {

      Flowable result=null;
      Flowable argumentResult=null;

      switch (closureid)
      {
        case 3:
          argumentResult=BindInstanceForTypeInfo(args,env,globals);

          if (!(argumentResult==KStream.theEmptyStream))
          {
            result=EvalTypeInfoFromInstance(env.adjoin(argumentResult.getHead() as Frame),globals);
          }
        break;
        case 2:
          argumentResult=BindProxyForTypeInfo(args,env,globals);

          if (!(argumentResult==KStream.theEmptyStream))
          {
            result=EvalTypeInfoFromProxy(env.adjoin(argumentResult.getHead() as Frame),globals);
          }
        break;
        case 1:
          argumentResult=BindInstanceForRuntimeClass(args,env,globals);

          if (!(argumentResult==KStream.theEmptyStream))
          {
            result=EvalRuntimeClass(env.adjoin(argumentResult.getHead() as Frame),globals);
          }
        break;
        case 0:
          argumentResult=BindInstanceForTypelibManager(args,env,globals);

          if (!(argumentResult==KStream.theEmptyStream))
          {
            result=EvalTypelibManager(env.adjoin(argumentResult.getHead() as Frame),globals);
          }
        break;
      }
      // On a failed match: theEmptyStream for Callxoperator, exp returned as is for any other
      // symbol, OutOfTheLanguageException for non-symbols.
      if (argumentResult==KStream.theEmptyStream)
      {
        if (exp==SymbolNames.Callxoperator)
        {
          result=KStream.theEmptyStream;
        }
        else
        {
          if (exp is SymbolAtom)
          {
            result=exp;
          }
          else
          {
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      return result;
    }

    public override ClosureAtom getcopy(Environment env)
    {
      // The copy keeps the clause but binds the new environment and drops globals.
      return new OrdinalFlowable(closureid,env,null);
    }
  }
}
