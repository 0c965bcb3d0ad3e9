/*
 * Two closure classes that the Kablok runtime calls through apply, each picking one clause by the
 * closureid fixed at construction. For each clause, apply first matches the argument list. On a
 * match it runs the clause body in env adjoined with the matched frame; on a failed match it falls
 * back to a shared rule keyed on exp. MethodParamInfoFlowable has three zero-argument accessors
 * that read TheInstance from the environment and forward to a VBSLD.CMethodParamInfo native
 * object. ProcedureFlowable has four clauses that build values from nothing, an instance, a proxy
 * number or nil, and hand them to procedures looked up by name.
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
  public class MethodParamInfoFlowable:ClosureAtom
  {
    public Flowable GetProxy(Environment env,Globals globals)
    {
      return GetProxyNative(env,globals);
    }

    public Flowable GetProxyNative(Environment env,Globals globals)
    {
      // TheInstance is never bound by apply for these clauses, because the matched frame is empty,
      // so it must already be reachable from env, the environment the closure was created or
      // copied with.
      Flowable instance=env.lookupVariable(SymbolNames.TheInstance);

      if (instance is NativeTypedExpression)
      {
        // The native object is cast to VBSLD.CMethodParamInfo, so a native instance of another
        // type throws InvalidCastException rather than UnknownErrorException; the number from
        // _GetProxy is returned as an IntegerAtom.
        return new IntegerAtom(((VBSLD.CMethodParamInfo)((NativeTypedExpression)instance).getNativeInstance())._GetProxy());
      }
      else
      {
        throw new UnknownErrorException("Calling a method to a invalid type");
      }
    }

    public Flowable GetDefaultValue(Environment env,Globals globals)
    {
      return GetDefaultValueNative(env,globals);
    }

    public Flowable GetDefaultValueNative(Environment env,Globals globals)
    {
      Flowable instance=env.lookupVariable(SymbolNames.TheInstance);

      if (instance is NativeTypedExpression)
      {
        // The default value, like the name below, is wrapped with ImportUtils.wrapString, while
        // the proxy above comes back as an IntegerAtom.
        return ImportUtils.wrapString(((VBSLD.CMethodParamInfo)((NativeTypedExpression)instance).getNativeInstance()).KGetDefaultValue());
      }
      else
      {
        throw new UnknownErrorException("Calling a method to a invalid type");
      }
    }

    public Flowable GetName(Environment env,Globals globals)
    {
      return GetNameNative(env,globals);
    }

    public Flowable GetNameNative(Environment env,Globals globals)
    {
      Flowable instance=env.lookupVariable(SymbolNames.TheInstance);

      if (instance is NativeTypedExpression)
      {
        return ImportUtils.wrapString(((VBSLD.CMethodParamInfo)((NativeTypedExpression)instance).getNativeInstance()).KGetName());
      }
      else
      {
        throw new UnknownErrorException("Calling a method to a invalid type");
      }
    }

    /// <summary>
    /// Selects the clause apply runs: 0 is GetName, 1 is GetDefaultValue, 2 is GetProxy.
    /// </summary>
    public int closureid=0;
    public MethodParamInfoFlowable(int cid,Environment env,Globals globals):base(env)
    {
      closureid=cid;
    }

    public override Flowable apply(Compound args,Flowable exp,Globals globals)
    {

      Flowable result=null;
      Flowable argumentResult=null;

      switch (closureid)
      {
        case 2:
          // Every clause here accepts only an empty argument list; any argument makes the match
          // fail, which is recorded by setting argumentResult to theEmptyStream.
          if (args==Compound.nil)
          {
            argumentResult=PairFrame.nil;

            result=GetProxy(env.adjoin(argumentResult.getHead() as Frame),globals);
          }
          else
          {
            argumentResult=KStream.theEmptyStream;
          }
        break;
        case 1:
          if (args==Compound.nil)
          {
            argumentResult=PairFrame.nil;

            result=GetDefaultValue(env.adjoin(argumentResult.getHead() as Frame),globals);
          }
          else
          {
            argumentResult=KStream.theEmptyStream;
          }
        break;
        case 0:
          if (args==Compound.nil)
          {
            argumentResult=PairFrame.nil;

            result=GetName(env.adjoin(argumentResult.getHead() as Frame),globals);
          }
          else
          {
            argumentResult=KStream.theEmptyStream;
          }
        break;
      }
      // Fallback on a failed match: when exp is Callxoperator the result is theEmptyStream, any
      // other symbol is returned unchanged, and any non-symbol throws OutOfTheLanguageException.
      // For example, calling the GetName clause with one argument and exp equal to Callxoperator
      // yields theEmptyStream.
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

    /// <summary>
    /// The copy keeps the same clause but is bound to the new environment; globals are not kept, so
    /// null is passed.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new MethodParamInfoFlowable(closureid,env,null);
    }
  }
  [System.Serializable]
  public class ProcedureFlowable:ClosureAtom
  {
    public Flowable EvalGlobals(Environment env,Globals globals)
    {

      // Builds an RSObjects.Globals from the int unwrapped from SharedAtoms.IntegerOne, wraps it
      // as a .NET object and applies the procedure bound to RsobjectsGlobals to that one-element
      // list.
      return env.lookupVariable(SymbolNames.RsobjectsGlobals).apply(ImportUtils.wrapNetObject(new RSObjects.Globals(ImportUtils.unWrapAsInt(SharedAtoms.IntegerOne))).crossCons(Compound.nil),null,globals);
    }

    public Flowable BindInstanceForCObject(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      // Matches exactly one argument. It fails on the empty list and on any list whose cdr is not
      // nil: (a) binds TheInstance to a, while () and (a b) give theEmptyStream.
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

    public Flowable EvalCObjectFromInstance(Environment env,Globals globals)
    {
      // The procedure bound to Null is applied to the instance. Only when the head of its result
      // is Globals.FALSE is the instance passed to RsobjectsCobject; otherwise the result is nil.
      return (env.lookupVariable(SymbolNames.Null).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE?env.lookupVariable(SymbolNames.RsobjectsCobject).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil),null,globals):(Flowable)(Compound.nil));
    }

    public Flowable BindProxyForCObject(Compound exp,Environment env,Globals globals)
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

    public Flowable EvalCObjectFromProxy(Environment env,Globals globals)
    {

      // TheProxy must unwrap to an int. That number constructs a new RSObjects.CObject, which is
      // wrapped and passed to RsobjectsCobject.
      return env.lookupVariable(SymbolNames.RsobjectsCobject).apply(ImportUtils.wrapNetObject(new RSObjects.CObject(ImportUtils.unWrapAsInt(env.lookupVariable(SymbolNames.TheProxy)))).crossCons(Compound.nil),null,globals);
    }

    public Flowable MatchNilArgument(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      // Matches only a one-element list whose element is nil itself: (nil) succeeds with an empty
      // frame, while (), (a) and (nil a) all fail.
      if (!(exp==Compound.nil||exp.cdr!=Compound.nil||exp.car!=Compound.nil))
      {
        return frame;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Flowable EvalNil(Environment env,Globals globals)
    {
      return (Flowable)(Compound.nil);
    }

    /// <summary>
    /// Clause numbers: 3 builds Globals from no arguments, 2 takes a single instance, 1 builds from
    /// a proxy number, 0 maps a nil argument to nil.
    /// </summary>
    public int closureid=0;
    public ProcedureFlowable(int cid,Environment env,Globals globals):base(env)
    {
      closureid=cid;
    }

    public override Flowable apply(Compound args,Flowable exp,Globals globals)
    {

      Flowable result=null;
      Flowable argumentResult=null;

      bool cond;

      switch (closureid)
      {
        case 3:
          // Clause 3 takes no arguments, so any argument fails the match.
          cond=!(args==Compound.nil);

          if (!cond)
          {
            argumentResult=PairFrame.nil;

            result=EvalGlobals(env.adjoin(argumentResult.getHead() as Frame),globals);
          }
          else
          {
            argumentResult=KStream.theEmptyStream;
          }
        break;
        case 2:
          argumentResult=BindInstanceForCObject(args,env,globals);

          cond=!(argumentResult==KStream.theEmptyStream);

          if (cond)
          {
            result=EvalCObjectFromInstance(env.adjoin(argumentResult.getHead() as Frame),globals);
          }
        break;
        case 1:
          argumentResult=BindProxyForCObject(args,env,globals);

          cond=!(argumentResult==KStream.theEmptyStream);

          if (cond)
          {
            result=EvalCObjectFromProxy(env.adjoin(argumentResult.getHead() as Frame),globals);
          }
        break;
        case 0:
          argumentResult=MatchNilArgument(args,env,globals);

          cond=!(argumentResult==KStream.theEmptyStream);

          if (cond)
          {
            result=EvalNil(env.adjoin(argumentResult.getHead() as Frame),globals);
          }
        break;
      }
      // Same fallback as MethodParamInfoFlowable.apply: theEmptyStream for Callxoperator, exp
      // itself for any other symbol, OutOfTheLanguageException otherwise.
      cond=!(argumentResult==KStream.theEmptyStream);
      if (!cond)
      {
        cond=!(exp==SymbolNames.Callxoperator);
        if (!cond)
        {
          result=KStream.theEmptyStream;
        }
        else
        {
          cond=!(exp is SymbolAtom);
          if (!cond)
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
      return new ProcedureFlowable(closureid,env,null);
    }
  }
}
