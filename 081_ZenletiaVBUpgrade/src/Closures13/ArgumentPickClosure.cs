/*
 * Two serializable closure classes each use an integer id fixed at construction to pick one of
 * four pairs of methods. The first method in a pair accepts only a one-element argument list and
 * binds that element in a fresh frame. The second looks up an operation in the environment
 * extended by that frame and applies it to a one-element list cached in static ClosureCache
 * fields. When binding fails, apply falls back on exp: one particular symbol yields the empty
 * stream, any other SymbolAtom is returned unchanged, and anything else throws
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;

namespace Zenletia.VBUpgrade.Closures13{
  /// <summary>
  /// Closure whose behaviour depends on closureid, which decides which BindArgumentN/ApplyBoundN
  /// pair apply runs and so which cached argument list the looked-up operation receives.
  /// </summary>
  [Serializable]
  public class ArgumentPickClosure:ClosureAtom
  {
    /// <summary>
    /// Values 0 to 3 select a case in apply. Any other value matches no case, so result stays null
    /// and neither a binder nor an applier runs.
    /// </summary>
    public int closureid=0;
    /// <summary>
    /// The globals parameter is not stored. Only env reaches the base class, which is why getcopy
    /// can pass null for it.
    /// </summary>
    public ArgumentPickClosure(int cid,Environment env,Globals globals):base(env){
      closureid=cid;
    }
    
    /// <summary>
    /// The bound frame is never returned directly. apply adjoins it to the closure's own env and
    /// lets the applier compute the result there.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals)
    {
      Flowable retval=null;
      Flowable result=null;
      switch(closureid)
      {
      case 3:
        result=BindArgument3(args,env,globals);
        // A successful binder returns a Frame, and its head is cast to Frame and adjoined. That
        // way the symbol z1238677 is bound for the applier's lookup without changing env itself.
        if(result!=KStream.theEmptyStream)
        {
          retval=ApplyBound3(env.adjoin((Frame)result.getHead()),globals);
        }
        break;
      case 2:
        result=BindArgument2(args,env,globals);
        if(result!=KStream.theEmptyStream)
        {
          retval=ApplyBound2(env.adjoin((Frame)result.getHead()),globals);
        }
        break;
      case 1:
        result=BindArgument1(args,env,globals);
        if(result!=KStream.theEmptyStream)
        {
          retval=ApplyBound1(env.adjoin((Frame)result.getHead()),globals);
        }
        break;
      case 0:
        result=BindArgument0(args,env,globals);
        if(result!=KStream.theEmptyStream)
        {
          retval=ApplyBound0(env.adjoin((Frame)result.getHead()),globals);
        }
        break;
      }
      // Reached only when the chosen binder rejected args, for example an empty list or one with
      // two or more elements.
      if(result==KStream.theEmptyStream)
      {
        // Reference comparison: only that exact symbol object turns a failed match into the empty
        // stream, while other symbols pass through as the value.
        if(exp==ClosureSymbols.z1238699)
        {
          retval=KStream.theEmptyStream;
        }
        else if(exp is SymbolAtom)
        {
          retval=exp;
        }
        else
        {
          // Any non-symbol exp, including null, ends evaluation with an exception carrying exp.
          throw new OutOfTheLanguageException(exp);
        }
      }
      return retval;
    }
    /// <summary>
    /// Example: args (a) gives a frame binding z1238677 to a. Both () and (a b) give
    /// KStream.theEmptyStream, which apply treats as no match.
    /// </summary>
    public Flowable BindArgument3(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      {
        if(exp!=Compound.nil&&exp.cdr==Compound.nil)
        {
          frame=frame.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
return frame;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
    }
    /// <summary>
    /// m238708 is looked up in the adjoined environment, so a binding there shadows outer ones. The
    /// argument list is built once, stored in ClosureCache.z1239303, and reused by every later call
    /// of any instance. The operation is applied with a null exp.
    /// </summary>
    public Flowable ApplyBound3(Environment env,Globals globals)
    {
      Flowable operation=env.lookupVariable(ClosureSymbols.m238708);
      Compound arguments;
      if(ClosureCache.z1239303!=null)
      {
        arguments=ClosureCache.z1239303;
      }
      else
      {
        arguments=new Compound(ClosureCache.m239302,Compound.nil);
        ClosureCache.z1239303=arguments;
      }
      return operation.apply(arguments,null,globals);
    }
    /// <summary>
    /// Same one-element check and binding as BindArgument3. Used when closureid is 2.
    /// </summary>
    public Flowable BindArgument2(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      {
        if(exp!=Compound.nil&&exp.cdr==Compound.nil)
        {
          frame=frame.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
return frame;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
    }
    /// <summary>
    /// Differs from ApplyBound3 only in caching a list of ClosureCache.m239294 in z1239295.
    /// </summary>
    public Flowable ApplyBound2(Environment env,Globals globals)
    {
      Flowable operation=env.lookupVariable(ClosureSymbols.m238708);
      Compound arguments;
      if(ClosureCache.z1239295!=null)
      {
        arguments=ClosureCache.z1239295;
      }
      else
      {
        arguments=new Compound(ClosureCache.m239294,Compound.nil);
        ClosureCache.z1239295=arguments;
      }
      return operation.apply(arguments,null,globals);
    }
    /// <summary>
    /// Same one-element check and binding as BindArgument3. Used when closureid is 1.
    /// </summary>
    public Flowable BindArgument1(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      {
        if(exp!=Compound.nil&&exp.cdr==Compound.nil)
        {
          frame=frame.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
return frame;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
    }
    /// <summary>
    /// Caches a list holding ClosureCache.m239288 in z1239289 on first use.
    /// </summary>
    public Flowable ApplyBound1(Environment env,Globals globals)
    {
      Flowable operation=env.lookupVariable(ClosureSymbols.m238708);
      Compound arguments;
      if(ClosureCache.z1239289!=null)
      {
        arguments=ClosureCache.z1239289;
      }
      else
      {
        arguments=new Compound(ClosureCache.m239288,Compound.nil);
        ClosureCache.z1239289=arguments;
      }
      return operation.apply(arguments,null,globals);
    }
    /// <summary>
    /// Same one-element check and binding as BindArgument3. Used when closureid is 0.
    /// </summary>
    public Flowable BindArgument0(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      {
        if(exp!=Compound.nil&&exp.cdr==Compound.nil)
        {
          frame=frame.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
return frame;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
    }
    /// <summary>
    /// Caches a list holding ClosureCache.m239282 in z1239283 on first use.
    /// </summary>
    public Flowable ApplyBound0(Environment env,Globals globals)
    {
      Flowable operation=env.lookupVariable(ClosureSymbols.m238708);
      Compound arguments;
      if(ClosureCache.z1239283!=null)
      {
        arguments=ClosureCache.z1239283;
      }
      else
      {
        arguments=new Compound(ClosureCache.m239282,Compound.nil);
        ClosureCache.z1239283=arguments;
      }
      return operation.apply(arguments,null,globals);
    }
    /// <summary>
    /// Rebinds the same id to a new environment. Cached argument lists stay shared because they
    /// live in ClosureCache, not in the instance.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new ArgumentPickClosure(closureid,env,null);
    }
  }

  /// <summary>
  /// Same dispatch, binding and fallback as ArgumentPickClosure. It differs only in which
  /// ClosureCache fields supply the argument list passed to the operation.
  /// </summary>
  [Serializable]
  public class ArgumentSkipClosure:ClosureAtom
  {
    /// <summary>
    /// Selects a BindAltArgumentN/ApplyAltBoundN pair in apply. Values outside 0 to 3 run neither.
    /// </summary>
    public int closureid=0;
    public ArgumentSkipClosure(int cid,Environment env,Globals globals):base(env){
      closureid=cid;
    }
    
    /// <summary>
    /// The flow matches ArgumentPickClosure.apply: bind, adjoin the frame to env, then apply. A
    /// failed bind falls through to the exp check below.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals)
    {
      Flowable retval=null;
      Flowable result=null;
      switch(closureid)
      {
      case 3:
        result=BindAltArgument3(args,env,globals);
        if(result!=KStream.theEmptyStream)
        {
          retval=ApplyAltBound3(env.adjoin((Frame)result.getHead()),globals);
        }
        break;
      case 2:
        result=BindAltArgument2(args,env,globals);
        if(result!=KStream.theEmptyStream)
        {
          retval=ApplyAltBound2(env.adjoin((Frame)result.getHead()),globals);
        }
        break;
      case 1:
        result=BindAltArgument1(args,env,globals);
        if(result!=KStream.theEmptyStream)
        {
          retval=ApplyAltBound1(env.adjoin((Frame)result.getHead()),globals);
        }
        break;
      case 0:
        result=BindAltArgument0(args,env,globals);
        if(result!=KStream.theEmptyStream)
        {
          retval=ApplyAltBound0(env.adjoin((Frame)result.getHead()),globals);
        }
        break;
      }
      // The empty stream from a binder means args was not exactly one element long.
      if(result==KStream.theEmptyStream)
      {
        if(exp==ClosureSymbols.z1238699)
        {
          retval=KStream.theEmptyStream;
        }
        else if(exp is SymbolAtom)
        {
          retval=exp;
        }
        else
        {
          throw new OutOfTheLanguageException(exp);
        }
      }
      return retval;
    }
    /// <summary>
    /// Succeeds only for a one-element list, binding z1238677 to its element.
    /// </summary>
    public Flowable BindAltArgument3(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      {
        if(exp!=Compound.nil&&exp.cdr==Compound.nil)
        {
          frame=frame.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
return frame;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
    }
    /// <summary>
    /// Uses the list cached in ClosureCache.z1239277, built around m239276 on the first call.
    /// </summary>
    public Flowable ApplyAltBound3(Environment env,Globals globals)
    {
      Flowable operation=env.lookupVariable(ClosureSymbols.m238708);
      Compound arguments;
      if(ClosureCache.z1239277!=null)
      {
        arguments=ClosureCache.z1239277;
      }
      else
      {
        arguments=new Compound(ClosureCache.m239276,Compound.nil);
        ClosureCache.z1239277=arguments;
      }
      return operation.apply(arguments,null,globals);
    }
    /// <summary>
    /// Same one-element check and binding as BindAltArgument3.
    /// </summary>
    public Flowable BindAltArgument2(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      {
        if(exp!=Compound.nil&&exp.cdr==Compound.nil)
        {
          frame=frame.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
return frame;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
    }
    /// <summary>
    /// Uses the list cached in ClosureCache.z1239269, built around m239268 on the first call.
    /// </summary>
    public Flowable ApplyAltBound2(Environment env,Globals globals)
    {
      Flowable operation=env.lookupVariable(ClosureSymbols.m238708);
      Compound arguments;
      if(ClosureCache.z1239269!=null)
      {
        arguments=ClosureCache.z1239269;
      }
      else
      {
        arguments=new Compound(ClosureCache.m239268,Compound.nil);
        ClosureCache.z1239269=arguments;
      }
      return operation.apply(arguments,null,globals);
    }
    /// <summary>
    /// Same one-element check and binding as BindAltArgument3.
    /// </summary>
    public Flowable BindAltArgument1(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      {
        if(exp!=Compound.nil&&exp.cdr==Compound.nil)
        {
          frame=frame.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
return frame;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
    }
    /// <summary>
    /// Uses the list cached in ClosureCache.z1239263, built around m239262 on the first call.
    /// </summary>
    public Flowable ApplyAltBound1(Environment env,Globals globals)
    {
      Flowable operation=env.lookupVariable(ClosureSymbols.m238708);
      Compound arguments;
      if(ClosureCache.z1239263!=null)
      {
        arguments=ClosureCache.z1239263;
      }
      else
      {
        arguments=new Compound(ClosureCache.m239262,Compound.nil);
        ClosureCache.z1239263=arguments;
      }
      return operation.apply(arguments,null,globals);
    }
    /// <summary>
    /// Same one-element check and binding as BindAltArgument3.
    /// </summary>
    public Flowable BindAltArgument0(Compound exp,Environment env,Globals globals)
    {
      Frame frame=PairFrame.nil;
      {
        if(exp!=Compound.nil&&exp.cdr==Compound.nil)
        {
          frame=frame.addBinding(new Binding(ClosureSymbols.z1238677,exp.car));
return frame;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
    }
    /// <summary>
    /// Uses the list cached in ClosureCache.z1239257, built around m239256 on the first call.
    /// </summary>
    public Flowable ApplyAltBound0(Environment env,Globals globals)
    {
      Flowable operation=env.lookupVariable(ClosureSymbols.m238708);
      Compound arguments;
      if(ClosureCache.z1239257!=null)
      {
        arguments=ClosureCache.z1239257;
      }
      else
      {
        arguments=new Compound(ClosureCache.m239256,Compound.nil);
        ClosureCache.z1239257=arguments;
      }
      return operation.apply(arguments,null,globals);
    }
    /// <summary>
    /// Keeps closureid and replaces only the environment. Null globals is ignored by the
    /// constructor.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new ArgumentSkipClosure(closureid,env,null);
    }
  }
}
