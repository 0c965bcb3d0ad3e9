/*
 * Turns calls into rewritten expressions for the Kablok evaluator. Each class is a serializable
 * closure whose apply first checks the shape of its argument list. It then adjoins the resulting
 * frame to the environment the closure was built with and applies procedures looked up there. Five
 * classes accept only an argument list of exactly one element, bind nothing, and throw on any
 * other shape. The IsCallerInRole and Item classes pass the arguments through MUtils.mmpat. They
 * then run a chain of matchers that each either extend a frame or return KStream.theEmptyStream,
 * and that empty stream makes RewriteCall return Compound.nil. Every class builds its thunk body
 * once and keeps it in a static field of xxxxx.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.Maps
{
  /// <summary>
  /// Rewrite for a single-element argument list: the evaluated thunk is wrapped in a one-element
  /// list and passed to the procedure bound to xxxx.z1141.
  /// </summary>
  [Serializable()]
  public class NortaNia_ObjectContext_EnableCommit : ClosureAtom
  {
    /// <summary>
    /// The environment given here is kept by ClosureAtom and is the one each apply call extends, so
    /// lookups of xxxx.z1141 and xxxx.m142 resolve against it.
    /// </summary>
    public NortaNia_ObjectContext_EnableCommit(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment aux_env = null;
      // aux_env is still null here, and MatchNoArguments never reads its environment parameter, so
      // passing null is harmless.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux=MatchNoArguments(args,aux_env,globals); 
      // A mismatched argument list stops the rewrite with an exception rather than returning nil,
      // unlike the classes that use RewriteCall.
      if (aux==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) throw new Exception ("Map out the language"); 
      // The frame from MatchNoArguments is PairFrame.nil, so the adjoined environment adds no
      // bindings; the adjoin still gives lookups a fresh frame on top of env.
      aux_env  = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable _actProc_ =    aux_env.lookupVariable(xxxx.z1141); 
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable _actEnv_ =    aux_env.lookupVariable(xxxx.m142); 
      // The thunk body is a one-element Compound holding xxxxx.z1165; it is created on the first
      // call, stored back into xxxxx.m166, and reused by every later call.
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound _thunkBody_=xxxxx.m166;if(_thunkBody_==null)_thunkBody_=xxxxx.m166=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.z1165,Compound.nil);
      // Evaluation order: the xxxx.m142 procedure is applied to the thunk body, its result is
      // wrapped in a one-element list by crossCons(Compound.nil), and that list becomes the sole
      // argument to the xxxx.z1141 procedure.
      return _actProc_.apply(_actEnv_.apply(_thunkBody_,null,globals).crossCons(Compound.nil),null,globals);
  }
    /// <summary>
    /// Succeeds only when exp holds exactly one element: nil fails, and so does any list whose cdr
    /// is not nil. For example, (a) yields the empty frame, while () and (a b) yield
    /// KStream.theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
      if (!(exp==Compound.nil||exp.cdr!=Compound.nil)) return cframe; else return KStream.theEmptyStream;
      }
  }
  /// <summary>
  /// Rewrite for a call whose argument is itself a call, binding the inner argument to xxxx.m172
  /// and feeding it through the xxxx.z1147 procedure.
  /// </summary>
  [Serializable()]
  public class NortaNia_ObjectContext_IsCallerInRole : ClosureAtom
  {
    public NortaNia_ObjectContext_IsCallerInRole(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment aux_env = null;
      // mmpat matches the argument list against the pattern variable xxxx.m130 and returns an
      // environment; RewriteCall relies on that environment holding a binding for xxxx.m130.
      aux_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m130,args,env);
      return RewriteCall(aux_env,globals);
  }
    /// <summary>
    /// Reads the expression bound to xxxx.m130 and matches it as a call. On success it builds a
    /// two-element argument list for the xxxx.z1141 procedure; on failure it returns Compound.nil
    /// without evaluating anything.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // getHead takes the first value of the stream bound to xxxx.m130, so only that one
      // expression is matched even if the binding holds more.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(xxxx.m130).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
      // The matcher chain returns either the filled frame or KStream.theEmptyStream, and the
      // identity comparison with that shared instance is what separates success from failure.
      if ((aux=MatchCallExpression(exp,cframe,env,globals))!=KStream.theEmptyStream) {
        env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _actProc_ =    env.lookupVariable(xxxx.z1141); 
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _actEnv_ =    env.lookupVariable(xxxx.m142); 
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound _thunkBody_=xxxxx.z1179;if(_thunkBody_==null)_thunkBody_=xxxxx.z1179=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.m178,Compound.nil);
        // Builds the list (thunkResult inner), where thunkResult is xxxx.m142 applied to the
        // cached thunk body and inner is xxxx.z1147 applied to the one-element list holding the
        // value bound to xxxx.m172; xxxx.z1141 is then applied to that list.
        return _actProc_.apply(_actEnv_.apply(_thunkBody_,null,globals).crossCons(env.lookupVariable(xxxx.z1147).apply(env.lookupVariable(xxxx.m172).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
      } else {
      // A non-matching expression yields an empty list rather than an exception, so callers see
      // nil as "no rewrite".
      return Compound.nil;
      }
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // When the functor check against xxxx.m140 passes, the returned expression is cast to
      // Compound and only its cdr, the elements after the head, goes on to MatchCallParts.
      if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m140))!=null) return MatchCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
      }
    /// <summary>
    /// Requires exactly two elements: the first is bound to xxxx.z1175 and the second must match as
    /// an argument expression. Given (P (g A)), P is bound and (g A) goes on; (P) and (P Q R) both
    /// fail with KStream.theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      bool pcond=(exp==Compound.nil);
      // addBinding returns the extended frame, so the result is reassigned to cframe; keeping the
      // old reference would drop the binding.
      if (!(pcond)) {cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z1175,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp=exp.cdr;} else return KStream.theEmptyStream;
      // After consuming the first element, exactly one must remain: nil means too few, a non-nil
      // cdr means too many.
      pcond=(exp==Compound.nil||exp.cdr!=Compound.nil);
      if (!pcond) return MatchArgumentExpression(exp.car,cframe,env,globals); else return KStream.theEmptyStream;
      }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Same functor-check step as MatchCallExpression but against xxxx.m136; the cdr of the
      // matched expression is what BindArgument sees.
      if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m136))!=null) return BindArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
      }
    /// <summary>
    /// Accepts a list of exactly one element and binds it to xxxx.m172. The returned frame carries
    /// both this binding and the xxxx.z1175 binding added earlier.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!(exp==Compound.nil||exp.cdr!=Compound.nil)) {  cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m172,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); return cframe;} else return KStream.theEmptyStream;
      }
    }
  /// <summary>
  /// Rewrite for a single-element argument list that applies only the xxxx.m142 procedure to a
  /// cached thunk body, with no outer procedure call.
  /// </summary>
  [Serializable()]
  public class NortaNia_ObjectContext_IsInTransaction : ClosureAtom
  {
    public NortaNia_ObjectContext_IsInTransaction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment aux_env = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux=MatchNoArguments(args,aux_env,globals); 
      // Same shape check as the other single-element classes; any other argument list throws.
      if (aux==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) throw new Exception ("Map out the language"); 
      aux_env  = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
      // Only xxxx.m142 is looked up here, and its result is returned directly instead of being
      // wrapped and passed on.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable _actProc_ =    aux_env.lookupVariable(xxxx.m142); 
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound _thunkBody_=xxxxx.m184;if(_thunkBody_==null)_thunkBody_=xxxxx.m184=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.z1183,Compound.nil);
      // The thunk body holds xxxxx.z1183 and is cached in xxxxx.m184 after the first call.
      return _actProc_.apply(_thunkBody_,null,globals);
  }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
      if (!(exp==Compound.nil||exp.cdr!=Compound.nil)) return cframe; else return KStream.theEmptyStream;
      }
  }
  /// <summary>
  /// Same structure as IsInTransaction, differing only in the cached thunk body, which holds
  /// xxxxx.m188 and is stored in xxxxx.z1189.
  /// </summary>
  [Serializable()]
  public class NortaNia_ObjectContext_IsSecurityEnabled : ClosureAtom
  {
    public NortaNia_ObjectContext_IsSecurityEnabled(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment aux_env = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux=MatchNoArguments(args,aux_env,globals); 
      if (aux==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) throw new Exception ("Map out the language"); 
      aux_env  = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable _actProc_ =    aux_env.lookupVariable(xxxx.m142); 
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound _thunkBody_=xxxxx.z1189;if(_thunkBody_==null)_thunkBody_=xxxxx.z1189=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.m188,Compound.nil);
      return _actProc_.apply(_thunkBody_,null,globals);
  }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
      if (!(exp==Compound.nil||exp.cdr!=Compound.nil)) return cframe; else return KStream.theEmptyStream;
      }
  }
  /// <summary>
  /// Same matcher chain as IsCallerInRole, but the inner argument is bound to xxxx.z1195 and the
  /// thunk body holds xxxxx.m200.
  /// </summary>
  [Serializable()]
  public class NortaNia_ObjectContext_Item : ClosureAtom
  {
    public NortaNia_ObjectContext_Item(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment aux_env = null;
      // The pattern variable is xxxx.m130, the same one RewriteCall reads back below.
      aux_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m130,args,env);
      return RewriteCall(aux_env,globals);
  }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(xxxx.m130).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
      if ((aux=MatchCallExpression(exp,cframe,env,globals))!=KStream.theEmptyStream) {
        env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _actProc_ =    env.lookupVariable(xxxx.z1141); 
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _actEnv_ =    env.lookupVariable(xxxx.m142); 
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound _thunkBody_=xxxxx.z1201;if(_thunkBody_==null)_thunkBody_=xxxxx.z1201=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.m200,Compound.nil);
        // Mirrors IsCallerInRole, except the value passed to xxxx.z1147 is the one BindArgument
        // stored under xxxx.z1195, and the first list element comes from the thunk cached in
        // xxxxx.z1201.
        return _actProc_.apply(_actEnv_.apply(_thunkBody_,null,globals).crossCons(env.lookupVariable(xxxx.z1147).apply(env.lookupVariable(xxxx.z1195).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
      } else {
      return Compound.nil;
      }
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m140))!=null) return MatchCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
      }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      bool pcond=(exp==Compound.nil);
      if (!(pcond)) {cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z1175,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp=exp.cdr;} else return KStream.theEmptyStream;
      pcond=(exp==Compound.nil||exp.cdr!=Compound.nil);
      // On this path exp has exactly one element left, so exp.car is the argument expression
      // handed to MatchArgumentExpression.
      if (!pcond) return MatchArgumentExpression(exp.car,cframe,env,globals); else return KStream.theEmptyStream;
      }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m136))!=null) return BindArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
      }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Binds under xxxx.z1195, the name RewriteCall in this class looks up; a different name here
      // would leave that lookup unmatched.
      if (!(exp==Compound.nil||exp.cdr!=Compound.nil)) {  cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z1195,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); return cframe;} else return KStream.theEmptyStream;
      }
    }
  /// <summary>
  /// Same outer-call rewrite as EnableCommit, using a thunk body that holds xxxxx.z1205 and is
  /// cached in xxxxx.m206.
  /// </summary>
  [Serializable()]
  public class NortaNia_ObjectContext_SetAbort : ClosureAtom
  {
    public NortaNia_ObjectContext_SetAbort(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment aux_env = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux=MatchNoArguments(args,aux_env,globals); 
      if (aux==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) throw new Exception ("Map out the language"); 
      aux_env  = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable _actProc_ =    aux_env.lookupVariable(xxxx.z1141); 
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable _actEnv_ =    aux_env.lookupVariable(xxxx.m142); 
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound _thunkBody_=xxxxx.m206;if(_thunkBody_==null)_thunkBody_=xxxxx.m206=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.z1205,Compound.nil);
      // The result of xxxx.m142 on the thunk becomes the sole element of the list passed to
      // xxxx.z1141.
      return _actProc_.apply(_actEnv_.apply(_thunkBody_,null,globals).crossCons(Compound.nil),null,globals);
  }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
      if (!(exp==Compound.nil||exp.cdr!=Compound.nil)) return cframe; else return KStream.theEmptyStream;
      }
  }
  /// <summary>
  /// Same outer-call rewrite as EnableCommit and SetAbort, using a thunk body that holds xxxxx.m210
  /// and is cached in xxxxx.z1211.
  /// </summary>
  [Serializable()]
  public class NortaNia_ObjectContext_SetComplete : ClosureAtom
  {
    public NortaNia_ObjectContext_SetComplete(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Environment aux_env = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux=MatchNoArguments(args,aux_env,globals); 
      if (aux==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) throw new Exception ("Map out the language"); 
      aux_env  = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux.getHead());
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable _actProc_ =    aux_env.lookupVariable(xxxx.z1141); 
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable _actEnv_ =    aux_env.lookupVariable(xxxx.m142); 
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound _thunkBody_=xxxxx.z1211;if(_thunkBody_==null)_thunkBody_=xxxxx.z1211=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.m210,Compound.nil);
      // Applies xxxx.m142 to the cached thunk body, wraps the result in a one-element list, and
      // passes that list to xxxx.z1141.
      return _actProc_.apply(_actEnv_.apply(_thunkBody_,null,globals).crossCons(Compound.nil),null,globals);
  }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=PairFrame.nil;
      // Exactly one element is accepted: non-nil exp with a nil cdr returns PairFrame.nil,
      // anything else returns KStream.theEmptyStream and apply throws.
      if (!(exp==Compound.nil||exp.cdr!=Compound.nil)) return cframe; else return KStream.theEmptyStream;
      }
  }
}
