/*
 * Implements two query closures over the Kablok runtime, selected by closureid: 1 runs the rules
 * path keyed by KeyEntry, and 0 runs the follow-up path keyed by StrKey. Each path binds its
 * single argument in a fresh frame and keeps the frame only if the IsString test on the bound
 * value does not return FALSE. It then runs its Execute method in the closure's environment
 * adjoined with that frame. When exp is CallXOperator, results are produced lazily through flatmap
 * continuations. The numbered labels passed to GenericInternalFunction are dispatched back into
 * call.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq
{
/// <summary>
/// The environment comes from the base ClosureAtom. The constructor does not keep globals, so each
/// method receives globals as a parameter or through continuation state.
/// </summary>
[System.Serializable()]
public class QueryClosure2:  ClosureAtom
{

  /// <summary>
  /// Accepts only a one-element argument list: (x) binds KeyEntry to x, while () or (x y) give the
  /// empty stream, which apply then resolves from exp.
  /// </summary>
  public Flowable RunQuery( Compound exp, Environment env,  Globals globals)
{
 Frame matchframe = PairFrame.nil;
 if((object)exp != (object)Compound.nil && (object)((Compound)exp).cdr == (object)Compound.nil)
{
 Flowable matchresult = BindFrame(((Compound)exp).car,matchframe, env, globals);
return ContinueQuery(matchresult , env, globals);
}
else{
return KStream.theEmptyStream;
}
}

/// <summary>
/// The loop always returns on its first pass. The frame survives when IsString gives a single
/// non-FALSE value. When the test yields several values, each one is filtered through label 5,
/// which keeps the frame once for every non-FALSE value.
/// </summary>
public Flowable ContinueQuery( Flowable matchresult , Environment env,  Globals globals)
{
 while(true){
 if((object)matchresult == (object)KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
else{
Flowable ret = null;
// The test runs in env adjoined with the candidate frame, so KeyEntry resolves to the value bound
// by BindFrame.
ret = FindAllRules(env.adjoin((Frame) matchresult), globals);;
if((object)ret == (object)KStream.theEmptyStream)
{
ret = KStream.theEmptyStream;
}
else if(ret.isSingletonStream())
{
if((object)ret != (object)Globals.FALSE)
{
ret = matchresult;
}
else{
ret = KStream.theEmptyStream;
}
}
else{
ret = ret.flatmap(new  GenericInternalFunction((DelayedCallInterface) this, 5 , matchresult));;
}
return ret;
}
}
}

/// <summary>
/// Looks up IsString and applies it to the current KeyEntry value as a one-element argument list.
/// </summary>
public Flowable FindAllRules( Environment env,  Globals globals)
{
return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.KeyEntry).crossCons((Flowable) Compound.nil)
, null , globals)
;
}

/// <summary>
/// Starts from the frame passed in, PairFrame.nil in RunQuery, so KeyEntry is the only binding.
/// </summary>
public Flowable BindFrame( Sexp exp,  Frame cframe, Environment env,  Globals globals)
{
cframe = cframe.addBinding((Binding) new Binding(LispSymbolCatalog.KeyEntry,exp) );
return cframe;;
}

/// <summary>
/// The three steps must run in this order. KeyEntry is first replaced by its StringAppend with
/// DollarAtom. PObj is then defined from that extended name. The condition chain reads PObj
/// afterwards.
/// </summary>
public Flowable ExecuteRules( Environment env,  Globals globals)
{
env.setVariable(LispSymbolCatalog.KeyEntry,env.lookupVariable(LispSymbolCatalog.StringAppend).apply(env.lookupVariable(LispSymbolCatalog.KeyEntry).crossCons(((Sexp)SexpressionAtoms.DollarAtom).crossCons((Flowable) Compound.nil))
, null , globals)
).forceAllSolutions();
((Sexp)env.defineVariable(LispSymbolCatalog.PObj,env.lookupVariable(LispSymbolCatalog.GetObjectFromCompleteName).apply(env.lookupVariable(LispSymbolCatalog.KeyEntry).crossCons((Flowable) Compound.nil)
, null , globals)
)).forceAllSolutions();
// The chain is IsNull(PObj) or (GetProxy of PObj equals ZeroAtom) or not (IsKindOf MethodInfoClass
// equals OneAtom), linked by labels 4, 3 and 2. ExecuteNegated runs only when the whole chain ends
// in FALSE; otherwise the result is nil.
if((object)env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.PObj).crossCons((Flowable) Compound.nil)
, null , globals)
.flatmap(new  GenericInternalFunction((DelayedCallInterface) this, 4 , env, globals))
.getHead() == (object)Globals.FALSE)
{
return ExecuteNegated(env,  globals);
}
else{
return Compound.nil;
}
}

/// <summary>
/// The first link of the chain. A symbolic value cannot be tested, so it throws. A non-FALSE value
/// short-circuits and is returned as is. FALSE moves on to the proxy-equals-ZeroAtom test.
/// </summary>
public Flowable ReduceCondition( Sexp arg, Environment env,  Globals globals)
{
    if(arg.symbolicP())
      throw new UnknownErrorException("Condition not reducible to constant");
if((object)arg == (object)Globals.FALSE)
{
return env.lookupVariable(LispSymbolCatalog.EqualOp).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,env.lookupVariable(LispSymbolCatalog.PObj)).apply((Compound) Compound.nil
, null , globals)
.crossCons(((Sexp)SexpressionAtoms.ZeroAtom).crossCons((Flowable) Compound.nil))
, null , globals)
.flatmap(new  GenericInternalFunction((DelayedCallInterface) this, 3 , env, globals))
;
}
else{
return arg;
}
}

public Flowable ReduceNotCondition( Sexp arg, Environment env,  Globals globals)
{
    if(arg.symbolicP())
      throw new UnknownErrorException("Condition not reducible to constant");
if((object)arg == (object)Globals.FALSE)
{
Flowable tmp5;
// Inverts the IsKindOf comparison: a non-FALSE equality becomes FALSE, and a FALSE equality
// becomes TRUE.
if((object)env.lookupVariable(LispSymbolCatalog.EqualOp).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.IsKindOf,env.lookupVariable(LispSymbolCatalog.PObj)).apply(env.lookupVariable(LispSymbolCatalog.MethodInfoClass).crossCons((Flowable) Compound.nil)
, null , globals)
.crossCons(((Sexp)SexpressionAtoms.OneAtom).crossCons((Flowable) Compound.nil))
, null , globals)
.getHead() != (object)Globals.FALSE)
{
Flowable tmp4 = Globals.FALSE;
tmp5 = tmp4;
}
else tmp5 = Globals.TRUE;
return tmp5
.flatmap(new  GenericInternalFunction((DelayedCallInterface) this, 2 , env, globals))
;
}
else{
return arg;
}
}

/// <summary>
/// The last link. It leaves any non-symbolic value unchanged, so FALSE here means every earlier
/// test failed.
/// </summary>
public Flowable ReduceToFalse( Sexp arg, Environment env,  Globals globals)
{
    if(arg.symbolicP())
      throw new UnknownErrorException("Condition not reducible to constant");
if((object)arg == (object)Globals.FALSE)
{
return Globals.FALSE;
}
else{
return arg;
}
}

/// <summary>
/// Defines PMethod in a child environment, so the binding does not leak into the caller's env. The
/// result is nil when IsStringTyped of PMethod does not equal OneAtom, and otherwise the value of
/// StringByRefType.
/// </summary>
public Flowable ExecuteNegated( Environment env,  Globals globals)
{
env = new Environment(env);
((Sexp)env.defineVariable(LispSymbolCatalog.PMethod,env.lookupVariable(LispSymbolCatalog.NewVbsldCMethodInfo).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,env.lookupVariable(LispSymbolCatalog.PObj)).apply((Compound) Compound.nil
, null , globals)
.crossCons((Flowable) Compound.nil)
, null , globals)
)).forceAllSolutions();
return env.lookupVariable(LispSymbolCatalog.EqualOp).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.IsStringTyped,env.lookupVariable(LispSymbolCatalog.PMethod)).apply((Compound) Compound.nil
, null , globals)
.crossCons(((Sexp)SexpressionAtoms.OneAtom).crossCons((Flowable) Compound.nil))
, null , globals)
.getHead() == (object)Globals.FALSE ? Compound.nil : env.lookupVariable(LispSymbolCatalog.StringByRefType).apply((Compound) Compound.nil, null , globals);
}

/// <summary>
/// The follow-up counterpart of RunQuery: a one-element argument list binds StrKey, and any other
/// shape gives the empty stream.
/// </summary>
public Flowable RunFollowUp( Compound exp, Environment env,  Globals globals)
{
 Frame matchframe = PairFrame.nil;
 if((object)exp != (object)Compound.nil && (object)((Compound)exp).cdr == (object)Compound.nil)
{
 Flowable matchresult = BindArguments(((Compound)exp).car,matchframe, env, globals);
return ContinueFollowUp(matchresult , env, globals);
}
else{
return KStream.theEmptyStream;
}
}

/// <summary>
/// Same filtering as ContinueQuery, but IsString tests StrKey and multi-valued results go through
/// label 0.
/// </summary>
public Flowable ContinueFollowUp( Flowable matchresult , Environment env,  Globals globals)
{
 while(true){
 if((object)matchresult == (object)KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
else{
Flowable ret = null;
ret = FindAllArguments(env.adjoin((Frame) matchresult), globals);;
if((object)ret == (object)KStream.theEmptyStream)
{
ret = KStream.theEmptyStream;
}
else if(ret.isSingletonStream())
{
if((object)ret != (object)Globals.FALSE)
{
ret = matchresult;
}
else{
ret = KStream.theEmptyStream;
}
}
else{
ret = ret.flatmap(new  GenericInternalFunction((DelayedCallInterface) this, 0 , matchresult));;
}
return ret;
}
}
}

public Flowable FindAllArguments( Environment env,  Globals globals)
{
return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons((Flowable) Compound.nil)
, null , globals)
;
}

public Flowable BindArguments( Sexp exp,  Frame cframe, Environment env,  Globals globals)
{
cframe = cframe.addBinding((Binding) new Binding(LispSymbolCatalog.StrKey,exp) );
return cframe;;
}

/// <summary>
/// PTypelib is defined directly in the passed env, not in a child. This lets ExecuteArguments and
/// ExpandResults read it from their child environments.
/// </summary>
public Flowable ExecuteFollowUp( Environment env,  Globals globals)
{
((Sexp)env.defineVariable(LispSymbolCatalog.PTypelib,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.SearchForVbLib,env.lookupVariable(LispSymbolCatalog.TypeLibManager)).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons((Flowable) Compound.nil)
, null , globals)
)).forceAllSolutions();
// A FALSE result from DiamondSymbol on PTypelib's proxy and ZeroAtom selects ExecuteArguments; any
// other result selects ExpandResults.
if((object)env.lookupVariable(LispSymbolCatalog.DiamondSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,env.lookupVariable(LispSymbolCatalog.PTypelib)).apply((Compound) Compound.nil
, null , globals)
.crossCons(((Sexp)SexpressionAtoms.ZeroAtom).crossCons((Flowable) Compound.nil))
, null , globals)
.getHead() == (object)Globals.FALSE)
{
return ExecuteArguments(env,  globals);
}
else{
return ExpandResults(env,  globals);
}
}

public Flowable ExpandResults( Environment env,  Globals globals)
{
env = new Environment(env);
((Sexp)env.defineVariable(LispSymbolCatalog.StrComplete,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.KGetName,env.lookupVariable(LispSymbolCatalog.PTypelib)).apply((Compound) Compound.nil
, null , globals)
)).forceAllSolutions();
// Builds Segment applied to a one-element list holding Epair of StrComplete and
// CreateTypeExpression(PTypelib).
return env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.Epair).apply(env.lookupVariable(LispSymbolCatalog.StrComplete).crossCons(env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(env.lookupVariable(LispSymbolCatalog.PTypelib).crossCons((Flowable) Compound.nil)
, null , globals)
.crossCons((Flowable) Compound.nil))
, null , globals)
.crossCons((Flowable) Compound.nil)
, null , globals)
;
}

/// <summary>
/// Looks up the global via FindGlobal on TypeLibManager with StrKey, then converts it with
/// GetExprFromGlobal.
/// </summary>
public Flowable ExecuteArguments( Environment env,  Globals globals)
{
env = new Environment(env);
((Sexp)env.defineVariable(LispSymbolCatalog.PObj,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbolCatalog.FindGlobal,env.lookupVariable(LispSymbolCatalog.TypeLibManager)).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons((Flowable) Compound.nil)
, null , globals)
)).forceAllSolutions();
return env.lookupVariable(LispSymbolCatalog.GetExprFromGlobal).apply(env.lookupVariable(LispSymbolCatalog.PObj).crossCons((Flowable) Compound.nil)
, null , globals)
;
}

/// <summary>
/// Continuation dispatcher. Labels 5 and 0 filter frames, with the frame in state[0]. Labels 4, 3
/// and 2 are the condition chain, with env in state[0] and globals in state[1]. Labels 6 and 1
/// resume an execute step, with globals in state[0].
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable tailrecurse = null;
switch(label)
{
  case 6:
// Uses the closure's own env, adjoined with the frame at the head of the streamed element, and
// stores it in InternalFunction.addjoinresult before passing it on.
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
tailrecurse = ExecuteRules(InternalFunction.addjoinresult , (Globals)state[0]);
break;
case 5:
if((object)arg != (object)Globals.FALSE)
{
return (Flowable)state[0];
}
else{
return KStream.theEmptyStream;
}
case 4:
tailrecurse = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]);
break;
case 3:
tailrecurse = ReduceNotCondition(arg, (Environment)state[0], (Globals)state[1]);
break;
case 2:
tailrecurse = ReduceToFalse(arg, (Environment)state[0], (Globals)state[1]);
break;
  case 1:
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
tailrecurse = ExecuteFollowUp(InternalFunction.addjoinresult , (Globals)state[0]);
break;
case 0:
if((object)arg != (object)Globals.FALSE)
{
return (Flowable)state[0];
}
else{
return KStream.theEmptyStream;
}
}
return tailrecurse;
}

/// <summary>
/// 1 selects the KeyEntry rules path and 0 selects the StrKey follow-up path in apply.
/// </summary>
public int closureid = 0;
public QueryClosure2 ( int cid , Environment env , Globals globals )
 : base( env)
{
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable tailrecurse = null;
Flowable ret = null;switch(closureid)
{
case 1:
ret = RunQuery(args, env, globals);
if((object)ret != (object)KStream.theEmptyStream)
{
// Outside CallXOperator only the first surviving frame is executed. With CallXOperator every frame
// is executed lazily through label 6.
if((object)exp != (object)LispSymbolCatalog.CallXOperator)
{
tailrecurse = ExecuteRules(env.adjoin((Frame) ret.getHead()), globals);
}
else{
tailrecurse = ret.flatmap(new  GenericInternalFunction((DelayedCallInterface) this, 6 , globals));
}
}
break;
case 0:
ret = RunFollowUp(args, env, globals);
if((object)ret != (object)KStream.theEmptyStream)
{
if((object)exp != (object)LispSymbolCatalog.CallXOperator)
{
tailrecurse = ExecuteFollowUp(env.adjoin((Frame) ret.getHead()), globals);
}
else{
tailrecurse = ret.flatmap(new  GenericInternalFunction((DelayedCallInterface) this, 1 , globals));
}
}
break;
}
// A failed match gives the empty stream under CallXOperator. Otherwise a symbol exp is returned
// unchanged, and any other exp throws OutOfTheLanguageException.
if((object)ret == (object)KStream.theEmptyStream)
{
if((object)exp == (object)LispSymbolCatalog.CallXOperator)
{
return KStream.theEmptyStream;
}
else if(exp is SymbolAtom)
{
return exp;
}
else{
throw new OutOfTheLanguageException(exp);
}
}
return tailrecurse;
}


/// <summary>
/// Keeps closureid so the copy dispatches the same path over the new env. The null globals is
/// ignored by the constructor.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
 return new  QueryClosure2(closureid, env, null);
}
}
}
