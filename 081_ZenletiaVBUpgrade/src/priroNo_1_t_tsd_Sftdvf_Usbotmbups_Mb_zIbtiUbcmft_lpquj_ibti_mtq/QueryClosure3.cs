/*
 * Implements four one-argument query rules in one closure, and closureid selects which rule apply
 * runs. Each rule binds its single argument to StrKey in a fresh frame and keeps that frame only
 * while IsString of it is not FALSE. It then runs a chain of goal methods that look up a type,
 * method or object through functions held in the environment. Each goal defines variables such as
 * PTypeInfo, PType or PObj, which later goals read, and forceAllSolutions makes each definition
 * take effect before the next step. Deferred steps are GenericInternalFunction objects that call
 * back into call with a label and a state array. A value equal to Globals.FALSE counts as false,
 * anything else as true, and a failed goal yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;





namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq { 


/// <summary>
/// Besides the base environment, closureid is the only field declared here, and getcopy rebuilds an
/// instance from it alone.
/// </summary>
[Serializable]
public class QueryClosure3: ClosureAtom {

/// <summary>
/// Selects the rule: 3 is the rule body, 2 the alternative, 1 the negated and 0 the conjunction
/// rule; any other value matches no case in apply, which then returns null.
/// </summary>
public  int closureid = 0;
/// <summary>
/// globals is accepted but not stored, and getcopy passes null for it.
/// </summary>
public  QueryClosure3(int cid,
Environment env, Globals globals) : base(env) {
closureid = cid;
}




/// <summary>
/// Matches only a one-element argument list: for (x) StrKey is bound to x, while nil or (a b) fails
/// the guard and yields the empty stream, which apply treats as no match.
/// </summary>
public Flowable EvaluateHead(Compound exp, Environment env, Globals globals) {
// Starting from the empty frame makes the StrKey binding the only one the match adds.
Frame cframe = PairFrame.nil;
if (!( exp == Compound.nil || exp.cdr != Compound.nil))
{
return ContinueWithMatch(BindGoal((Sexp)exp.car,cframe,env,globals),env,globals);
}
else
{
      return KStream.theEmptyStream;
    }}



/// <summary>
/// Keeps the match frame only if the IsString test, run in env extended with that frame, is not
/// FALSE; the empty stream means the match was rejected.
/// </summary>
public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals) {
if (!( matchresult == KStream.theEmptyStream))
{
      Flowable allres = null;
    // The cast through object reinterprets the Flowable as the Frame that BindGoal returned, so it
    // depends on BindGoal returning a Frame.
    allres = ExecuteQuery(env.adjoin((Frame)(object)matchresult),globals);
    if (!( allres == KStream.theEmptyStream))
{
// A multi-valued test is flatmapped through label 8, which emits the saved frame once per
// non-FALSE value, so the same frame can come back more than once.
if (!( allres.isSingletonStream()))
{
return allres.flatmap(new GenericInternalFunction(this,8,new object[] {matchresult} ));
}
else
{
// A singleton result is compared with Globals.FALSE by reference: any other value passes the frame
// through unchanged.
if (!( allres == Globals.FALSE))
{
      return  matchresult;
    }
else
{
      return KStream.theEmptyStream;
    }}
}
else
{
      return KStream.theEmptyStream;
    }}
else
{
      return  KStream.theEmptyStream;
    }}



/// <summary>
/// StrKey is resolved at call time, so this only works in an environment that the match frame has
/// been adjoined to.
/// </summary>
public Flowable ExecuteQuery(Environment env, Globals globals) {
return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Compound.nil),null,globals);
}



/// <summary>
/// env and globals are unused; the extended frame itself is returned as a Flowable and cast back by
/// ContinueWithMatch.
/// </summary>
public Flowable BindGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
         cframe = cframe.addBinding(new Binding(LispSymbolCatalog.StrKey,exp));
    return cframe;
  
}}



public Flowable ProcessRuleBody(Environment env, Globals globals) {
(env.defineVariable(LispSymbolCatalog.PTypeInfo,env.lookupVariable(LispSymbolCatalog.GetTypeInfoFromCompleteName).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Compound.nil),null,globals))).forceAllSolutions();
(env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Compound.nil),null,globals).getHead() ==  Globals.FALSE ?  Globals.TRUE :  env.setVariable(LispSymbolCatalog.PTypeInfo,  MUtils.the_sexecuting(LispSymbolCatalog.GetFirstVbType,env.lookupVariable(LispSymbolCatalog.TypeLibManager)).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Compound.nil),null,globals))).forceAllSolutions();
// PTypeInfo comes from GetTypeInfoFromCompleteName, and when IsNull reports it null, from
// TypeLibManager's GetFirstVbType. IsEqual giving FALSE means its proxy differs from ZeroAtom, and
// only then does the chain go on.
return env.lookupVariable(LispSymbolCatalog.IsEqual).apply( MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Compound.nil,null,globals).crossCons(SexpressionAtoms.ZeroAtom.crossCons(Compound.nil)),null,globals).getHead() ==  Globals.FALSE ?  ProcessSecondGoal(env, globals):   Compound.nil;
}



/// <summary>
/// Reads PTypeInfo defined by ProcessRuleBody, so it must run in the environment that method
/// received.
/// </summary>
public Flowable ProcessSecondGoal(Environment env, Globals globals) {
(env.defineVariable(LispSymbolCatalog.TypeKind, MUtils.the_sexecuting(LispSymbolCatalog.GetTypeKind,env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Compound.nil,null,globals))).forceAllSolutions();
Flowable condition;
// condition is inverted: it becomes FALSE when TypeKind is included in the segment built from
// TypeKindCoclass and TypeKindDispatch, and FALSE is what leads to ProcessThirdGoal; any other
// type kind ends with Compound.nil.
if (env.lookupVariable(LispSymbolCatalog.SegmentIncludes).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.TypeKindCoclass).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindDispatch).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).getHead() !=  Globals.FALSE)
{
condition = Globals.FALSE;
}
else
{
condition = Globals.TRUE;
}
return condition.getHead() ==  Globals.FALSE ?  ProcessThirdGoal(env, globals) : Compound.nil;
}



public Flowable ProcessThirdGoal(Environment env, Globals globals) {
(env.defineVariable(LispSymbolCatalog.StrExtends, MUtils.the_sexecuting(LispSymbolCatalog.GetExtendsName,env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Compound.nil,null,globals))).forceAllSolutions();
// Stores the extends name and continues only when it is not equal to SexpressionAtoms.EmptyAtom.
return env.lookupVariable(LispSymbolCatalog.IsEqual).apply(env.lookupVariable(LispSymbolCatalog.StrExtends).crossCons(SexpressionAtoms.EmptyAtom.crossCons(Compound.nil)),null,globals).getHead() ==  Globals.FALSE ? ProcessFinalGoal(env, globals):   Compound.nil;
}



/// <summary>
/// Looks up StrExtends in PTypeInfo's type library, and when that result's proxy equals ZeroAtom,
/// replaces it through GetFirstVbType, the same fallback ProcessRuleBody uses for the key.
/// </summary>
public Flowable ProcessFinalGoal(Environment env, Globals globals) {
(env.defineVariable(LispSymbolCatalog.PTypeExtends, MUtils.the_sexecuting(LispSymbolCatalog.KFindTypeInfo,MUtils.the_sexecuting(LispSymbolCatalog.GetTypelib,env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Compound.nil,null,globals)).apply(env.lookupVariable(LispSymbolCatalog.StrExtends).crossCons(Compound.nil),null,globals))).forceAllSolutions();
(env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,env.lookupVariable(LispSymbolCatalog.PTypeExtends)).apply(Compound.nil,null,globals).crossCons(SexpressionAtoms.ZeroAtom.crossCons(Compound.nil)),null,globals).getHead() ==  Globals.FALSE ?  Globals.TRUE :  env.setVariable(LispSymbolCatalog.PTypeExtends, MUtils.the_sexecuting(LispSymbolCatalog.GetFirstVbType,env.lookupVariable(LispSymbolCatalog.TypeLibManager)).apply(env.lookupVariable(LispSymbolCatalog.StrExtends).crossCons(Compound.nil),null,globals))).forceAllSolutions();
// Returns CreateTypeExpression of the extends type unless DiamondSymbol applied to its proxy and
// ZeroAtom gives FALSE, in which case the result is Compound.nil.
return env.lookupVariable(LispSymbolCatalog.DiamondSymbol).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,env.lookupVariable(LispSymbolCatalog.PTypeExtends)).apply(Compound.nil,null,globals).crossCons(SexpressionAtoms.ZeroAtom.crossCons(Compound.nil)),null,globals).getHead() ==  Globals.FALSE ?   Compound.nil : env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(env.lookupVariable(LispSymbolCatalog.PTypeExtends).crossCons(Compound.nil),null,globals);
}



/// <summary>
/// Same one-argument match as EvaluateHead, feeding the alternative filter.
/// </summary>
public Flowable EvaluateAlternativeHead(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (!( exp == Compound.nil || exp.cdr != Compound.nil))
{
return ContinueAlternativeMatch(BindAlternativeGoal((Sexp)exp.car,cframe,env,globals),env,globals);
}
else
{
      return KStream.theEmptyStream;
    }}



/// <summary>
/// Same filtering as ContinueWithMatch, except that multi-valued IsString results are flatmapped
/// through label 6.
/// </summary>
public Flowable ContinueAlternativeMatch(Flowable matchresult, Environment env, Globals globals) {
if (!( matchresult == KStream.theEmptyStream))
{
      Flowable allres = null;
    allres = ExecuteAlternativeQuery(env.adjoin((Frame)(object)matchresult),globals);
    if (!( allres == KStream.theEmptyStream))
{
if (!( allres.isSingletonStream()))
{
return allres.flatmap(new GenericInternalFunction(this,6,new object[] {matchresult} ));
}
else
{
if (!( allres == Globals.FALSE))
{
      return  matchresult;
    }
else
{
      return KStream.theEmptyStream;
    }}
}
else
{
      return KStream.theEmptyStream;
    }}
else
{
      return  KStream.theEmptyStream;
    }}



/// <summary>
/// Same IsString test on StrKey as ExecuteQuery.
/// </summary>
public Flowable ExecuteAlternativeQuery(Environment env, Globals globals) {
return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Compound.nil),null,globals);
}



/// <summary>
/// Same StrKey binding as BindGoal; env and globals are unused.
/// </summary>
public Flowable BindAlternativeGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
         cframe = cframe.addBinding(new Binding(LispSymbolCatalog.StrKey,exp));
    return cframe;
  
}}



public Flowable ProcessAlternativeBody(Environment env, Globals globals) {
(env.defineVariable(LispSymbolCatalog.PType,env.lookupVariable(LispSymbolCatalog.GetTypeInfoFromCompleteName).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Compound.nil),null,globals))).forceAllSolutions();
// Unlike ProcessRuleBody there is no fallback lookup: a null PType ends the alternative rule with
// Compound.nil.
return env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.PType).crossCons(Compound.nil),null,globals).getHead() ==  Globals.FALSE?ProcessAlternativeSecondGoal(env,globals):Compound.nil;
}



public Flowable ProcessAlternativeSecondGoal(Environment env,Globals globals) {
// StrEvents is defined in a child environment rather than in the one passed in, and that child is
// handed to the final goal.
env = new Environment(env);
(env.defineVariable(LispSymbolCatalog.StrEvents, MUtils.the_sexecuting(LispSymbolCatalog.KGetClassName,MUtils.the_sexecuting(LispSymbolCatalog.GetEvents,env.lookupVariable(LispSymbolCatalog.PType)).apply(Compound.nil,null,globals)).apply(Compound.nil,null,globals))).forceAllSolutions();
// Continues only when the class name of PType's events is not equal to EmptyAtom.
return env.lookupVariable(LispSymbolCatalog.IsEqual).apply(env.lookupVariable(LispSymbolCatalog.StrEvents).crossCons(SexpressionAtoms.EmptyAtom.crossCons(Compound.nil)),null,globals).getHead() ==  Globals.FALSE?ProcessAlternativeFinalGoal(env,globals):Compound.nil;
}



public Flowable ProcessAlternativeFinalGoal(Environment env,Globals globals) {
// Another child environment holds TheTypeLib, StrTypeLib and PTypeEvents, each defined in order
// because each one reads the one before.
env = new Environment(env);
(env.defineVariable(LispSymbolCatalog.TheTypeLib, MUtils.the_sexecuting(LispSymbolCatalog.GetTypelib,env.lookupVariable(LispSymbolCatalog.PType)).apply(Compound.nil,null,globals))).forceAllSolutions();
(env.defineVariable(LispSymbolCatalog.StrTypeLib, MUtils.the_sexecuting(LispSymbolCatalog.KGetName,env.lookupVariable(LispSymbolCatalog.TheTypeLib)).apply(Compound.nil,null,globals))).forceAllSolutions();
(env.defineVariable(LispSymbolCatalog.PTypeEvents, MUtils.the_sexecuting(LispSymbolCatalog.KFindTypeInfo,env.lookupVariable(LispSymbolCatalog.TheTypeLib)).apply(env.lookupVariable(LispSymbolCatalog.StrEvents).crossCons(Compound.nil),null,globals))).forceAllSolutions();
// On success, yields a Bag of three values in this order: the type library name,
// CreateTypeExpression of the events type and that type's name. When the events type's proxy
// equals ZeroAtom, the result is Compound.nil.
return env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,env.lookupVariable(LispSymbolCatalog.PTypeEvents)).apply(Compound.nil,null,globals).crossCons(SexpressionAtoms.ZeroAtom.crossCons(Compound.nil)),null,globals).getHead() ==  Globals.FALSE?env.lookupVariable(LispSymbolCatalog.Bag).apply(env.lookupVariable(LispSymbolCatalog.StrTypeLib).crossCons(env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(env.lookupVariable(LispSymbolCatalog.PTypeEvents).crossCons(Compound.nil),null,globals).crossCons(MUtils.the_sexecuting(LispSymbolCatalog.KGetName,env.lookupVariable(LispSymbolCatalog.PTypeEvents)).apply(Compound.nil,null,globals).crossCons(Compound.nil))),null,globals):Compound.nil;
}



/// <summary>
/// Same one-argument match as EvaluateHead, feeding the negated filter.
/// </summary>
public Flowable EvaluateNegatedHead(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (!( exp == Compound.nil || exp.cdr != Compound.nil))
{
return ContinueNegatedMatch(BindNegatedGoal((Sexp)exp.car,cframe,env,globals),env,globals);
}
else
{
      return KStream.theEmptyStream;
    }}



/// <summary>
/// Same filtering as ContinueWithMatch, with multi-valued results flatmapped through label 4.
/// </summary>
public Flowable ContinueNegatedMatch(Flowable matchresult, Environment env, Globals globals) {
if (!( matchresult == KStream.theEmptyStream))
{
      Flowable allres = null;
    allres = ExecuteNegatedQuery(env.adjoin((Frame)(object)matchresult),globals);
    if (!( allres == KStream.theEmptyStream))
{
if (!( allres.isSingletonStream()))
{
return allres.flatmap(new GenericInternalFunction(this,4,new object[] {matchresult} ));
}
else
{
if (!( allres == Globals.FALSE))
{
      return  matchresult;
    }
else
{
      return KStream.theEmptyStream;
    }}
}
else
{
      return KStream.theEmptyStream;
    }}
else
{
      return  KStream.theEmptyStream;
    }}



/// <summary>
/// Same IsString test on StrKey as ExecuteQuery.
/// </summary>
public Flowable ExecuteNegatedQuery(Environment env, Globals globals) {
return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Compound.nil),null,globals);
}



/// <summary>
/// Same StrKey binding as BindGoal; env and globals are unused.
/// </summary>
public Flowable BindNegatedGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
         cframe = cframe.addBinding(new Binding(LispSymbolCatalog.StrKey,exp));
    return cframe;
  
}}



public Flowable ProcessNegatedBody(Environment env, Globals globals) {
(env.defineVariable(LispSymbolCatalog.PType,env.lookupVariable(LispSymbolCatalog.GetTypeInfoFromCompleteName).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Compound.nil),null,globals))).forceAllSolutions();
// Stops with Compound.nil when PType is null.
return env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.PType).crossCons(Compound.nil),null,globals).getHead() ==  Globals.FALSE ?  ProcessNegatedSecondGoal(env, globals):  Compound.nil;
}



public Flowable ProcessNegatedSecondGoal(Environment env, Globals globals) {
// PMethod is the default method from GetMethods, and when its proxy equals ZeroAtom, the following
// step replaces it with the default method of GetDispatch.
env = new Environment(env);
(env.defineVariable(LispSymbolCatalog.PMethod, MUtils.the_sexecuting(LispSymbolCatalog.GetDefaultMethod,MUtils.the_sexecuting(LispSymbolCatalog.GetMethods,env.lookupVariable(LispSymbolCatalog.PType)).apply(Compound.nil,null,globals)).apply(Compound.nil,null,globals))).forceAllSolutions();
(env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,env.lookupVariable(LispSymbolCatalog.PMethod)).apply(Compound.nil,null,globals).crossCons(SexpressionAtoms.ZeroAtom.crossCons(Compound.nil)),null,globals).getHead() ==  Globals.FALSE ?  Globals.TRUE :  env.setVariable(LispSymbolCatalog.PMethod, MUtils.the_sexecuting(LispSymbolCatalog.GetDefaultMethod,MUtils.the_sexecuting(LispSymbolCatalog.GetDispatch,env.lookupVariable(LispSymbolCatalog.PType)).apply(Compound.nil,null,globals)).apply(Compound.nil,null,globals))).forceAllSolutions();
// The method name is returned only if the chosen PMethod's proxy differs from ZeroAtom; otherwise
// Compound.nil.
return env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,env.lookupVariable(LispSymbolCatalog.PMethod)).apply(Compound.nil,null,globals).crossCons(SexpressionAtoms.ZeroAtom.crossCons(Compound.nil)),null,globals).getHead() ==  Globals.FALSE?      MUtils.the_sexecuting(LispSymbolCatalog.KGetName,env.lookupVariable(LispSymbolCatalog.PMethod)).apply(Compound.nil,null,globals):Compound.nil;
}



/// <summary>
/// Same one-argument match as EvaluateHead, feeding the conjunction filter.
/// </summary>
public Flowable EvaluateConjunctionHead(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (!( exp == Compound.nil || exp.cdr != Compound.nil))
{
return ContinueConjunctionMatch(BindConjunctionGoal((Sexp)exp.car,cframe,env,globals),env,globals);
}
else
{
      return KStream.theEmptyStream;
    }}



/// <summary>
/// Same filtering as ContinueWithMatch, with multi-valued results flatmapped through label 2.
/// </summary>
public Flowable ContinueConjunctionMatch(Flowable matchresult, Environment env, Globals globals) {
if (!( matchresult == KStream.theEmptyStream))
{
      Flowable allres = null;
    allres = ExecuteConjunctionQuery(env.adjoin((Frame)(object)matchresult),globals);
    if (!( allres == KStream.theEmptyStream))
{
if (!( allres.isSingletonStream()))
{
return allres.flatmap(new GenericInternalFunction(this,2,new object[] {matchresult} ));
}
else
{
if (!( allres == Globals.FALSE))
{
      return  matchresult;
    }
else
{
      return KStream.theEmptyStream;
    }}
}
else
{
      return KStream.theEmptyStream;
    }}
else
{
      return  KStream.theEmptyStream;
    }}



/// <summary>
/// Same IsString test on StrKey as ExecuteQuery.
/// </summary>
public Flowable ExecuteConjunctionQuery(Environment env, Globals globals) {
return env.lookupVariable(LispSymbolCatalog.IsString).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Compound.nil),null,globals);
}



/// <summary>
/// Same StrKey binding as BindGoal; env and globals are unused.
/// </summary>
public Flowable BindConjunctionGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
{
         cframe = cframe.addBinding(new Binding(LispSymbolCatalog.StrKey,exp));
    return cframe;
  
}}



public Flowable ProcessConjunctionBody(Environment env, Globals globals) {
(env.defineVariable(LispSymbolCatalog.PObj,env.lookupVariable(LispSymbolCatalog.GetObjectFromCompleteName).apply(env.lookupVariable(LispSymbolCatalog.StrKey).crossCons(Compound.nil),null,globals))).forceAllSolutions();
(env.defineVariable(LispSymbolCatalog.PropertyList, Compound.nil )).forceAllSolutions();
// PropertyList is bound to nil before ProcessConditionNegation may set it. The IsNull result goes
// through label 1, so the head is FALSE only when PObj is not null and its proxy differs from
// ZeroAtom, and only then does ProcessConditionNegation run.
return env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.PObj).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this,1,new object[] {env,globals} )).getHead() ==  Globals.FALSE?        ProcessConditionNegation(env,globals):   Compound.nil;
}



/// <summary>
/// Short-circuits the conjunction: a FALSE from IsNull (PObj present) is replaced by the EqualOp
/// proxy test, reduced through label 0. Any other constant passes through unchanged, so GetProxy is
/// never called on a null PObj. A symbolic value cannot be decided and throws.
/// </summary>
public Flowable ReduceConditionStream(Sexp arg, Environment env, Globals globals) {
if ( arg.symbolicP())
{
      throw new UnknownErrorException("Condition not reducible to constant");
    }

if ( arg == Globals.FALSE)
{
return env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,env.lookupVariable(LispSymbolCatalog.PObj)).apply(Compound.nil,null,globals).crossCons(SexpressionAtoms.ZeroAtom.crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,0,new object[] {env,globals} ));
}
else
{
return arg;
}}



/// <summary>
/// After rejecting symbolic values, both FALSE and any other value come back as they are.
/// </summary>
public Flowable ReduceConditionValue(Sexp arg, Environment env, Globals globals) {
if ( arg.symbolicP())
{
      throw new UnknownErrorException("Condition not reducible to constant");
    }

if ( arg == Globals.FALSE)
{
      return Globals.FALSE;
}
else
{
return arg;
}}



public Flowable ProcessConditionNegation(Environment env, Globals globals) {
// If IsKindOf(MethodInfoClass) on PObj equals OneAtom, PropertyList becomes GetMethodProperties of
// a NewVbsldCMethodInfo built from PObj's proxy. Otherwise, if IsKindOf(VarInfoClass) equals
// OneAtom, it becomes GetVarProperties of a NewVbsldCVarInfo. Failing both, it keeps the nil from
// ProcessConjunctionBody, and the method test is tried first.
env = new Environment(env);
(env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsKindOf,env.lookupVariable(LispSymbolCatalog.PObj)).apply(env.lookupVariable(LispSymbolCatalog.MethodInfoClass).crossCons(Compound.nil),null,globals).crossCons(SexpressionAtoms.OneAtom.crossCons(Compound.nil)),null,globals).getHead() ==  Globals.FALSE?(env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.IsKindOf,env.lookupVariable(LispSymbolCatalog.PObj)).apply(env.lookupVariable(LispSymbolCatalog.VarInfoClass).crossCons(Compound.nil),null,globals).crossCons(SexpressionAtoms.OneAtom.crossCons(Compound.nil)),null,globals).getHead() ==  Globals.FALSE ?  Globals.TRUE :   env.setVariable(LispSymbolCatalog.PropertyList,env.lookupVariable(LispSymbolCatalog.GetVarProperties).apply(env.lookupVariable(LispSymbolCatalog.NewVbsldCVarInfo).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,env.lookupVariable(LispSymbolCatalog.PObj)).apply(Compound.nil,null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals))):env.setVariable(LispSymbolCatalog.PropertyList,env.lookupVariable(LispSymbolCatalog.GetMethodProperties).apply(env.lookupVariable(LispSymbolCatalog.NewVbsldCMethodInfo).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,env.lookupVariable(LispSymbolCatalog.PObj)).apply(Compound.nil,null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();
// Returns the property list when IsNull says it is not null, so the neither-kind case ends as
// Compound.nil.
return env.lookupVariable(LispSymbolCatalog.IsNull).apply(env.lookupVariable(LispSymbolCatalog.PropertyList).crossCons(Compound.nil),null,globals).getHead() ==  Globals.FALSE ?  env.lookupVariable(LispSymbolCatalog.PropertyList) :    Compound.nil;
}

/// <summary>
/// The label and state must match what the creating method packed: labels 9, 7, 5 and 3 expect
/// {globals} and a frame in arg; 8, 6, 4 and 2 expect {frame}; 1 and 0 expect {env, globals}. An
/// unknown label returns null.
/// </summary>
public override Flowable  call(int label, object[] state, Sexp arg) {
Flowable retvalue=null;

switch(label) {

case 9: {
// Adjoins the frame to the closure's own environment; the static addjoinresult slot is read right
// after being written, so its value only matters for this call.
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
retvalue = ProcessRuleBody(InternalFunction.addjoinresult,(Globals)state[0]);
    break; }


// Emits the saved match frame for a non-FALSE IsString value and drops it for FALSE.
case 8:     if (!( arg == Globals.FALSE)) {
      retvalue =  (Flowable)state[0];
    }
else
{
      return KStream.theEmptyStream;
    }

    break;


case 7: {
// Same as label 9, but runs the alternative body.
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
retvalue = ProcessAlternativeBody(InternalFunction.addjoinresult,(Globals)state[0]);
    break; }


// Same frame filter as label 8, for the alternative rule.
case 6:     if (!( arg == Globals.FALSE)) {
      retvalue =  (Flowable)state[0];
    }
else
{
      return KStream.theEmptyStream;
    }

    break;


case 5: {
// Same as label 9, but runs the negated body.
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
retvalue = ProcessNegatedBody(InternalFunction.addjoinresult,(Globals)state[0]);
    break; }


// Same frame filter as label 8, for the negated rule.
case 4:     if (!( arg == Globals.FALSE)) {
      retvalue =  (Flowable)state[0];
    }
else
{
      return KStream.theEmptyStream;
    }

    break;


case 3: {
// Same as label 9, but runs the conjunction body.
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
retvalue = ProcessConjunctionBody(InternalFunction.addjoinresult,(Globals)state[0]);
    break; }


// Same frame filter as label 8, for the conjunction rule.
case 2:     if (!( arg == Globals.FALSE)) {
      retvalue =  (Flowable)state[0];
    }
else
{
      return KStream.theEmptyStream;
    }

    break;


case 1: 
// Reduces the IsNull result produced in ProcessConjunctionBody.
retvalue = ReduceConditionStream(arg,
(Environment)state[0],
(Globals)state[1]);
    break;


case 0: 
// Reduces the proxy comparison started by ReduceConditionStream.
retvalue = ReduceConditionValue(arg,
(Environment)state[0],
(Globals)state[1]);
    break;
 }
return retvalue;

}




/// <summary>
/// With exp equal to CallXOperator, every matching frame runs the body lazily through flatmap.
/// Otherwise only the head frame is used and the body runs at once.
/// </summary>
public override Flowable  apply(Compound args, Flowable exp, Globals globals) {
Flowable retvalue = null;
// Stays null for an unknown closureid, which also skips the no-match handling below.
Flowable resultMatch = null;

switch(closureid) {

case 3: {
resultMatch = EvaluateHead( args,env,
globals);

if (!( resultMatch == KStream.theEmptyStream)) {
if (!( exp == LispSymbolCatalog.CallXOperator))
{
      // Only the first frame of resultMatch is used on this path.
      retvalue = ProcessRuleBody( env.adjoin((Frame)(object)resultMatch.getHead()),  globals);
    }
else
{
      retvalue = resultMatch.flatmap(new GenericInternalFunction(this,9, new object[] {  globals }));
    }}
 }

    break;


case 2: {
resultMatch = EvaluateAlternativeHead( args,env,
globals);

if (!( resultMatch == KStream.theEmptyStream)) {
if (!( exp == LispSymbolCatalog.CallXOperator))
{
      retvalue = ProcessAlternativeBody( env.adjoin((Frame)(object)resultMatch.getHead()),  globals);
    }
else
{
      retvalue = resultMatch.flatmap(new GenericInternalFunction(this,7, new object[] {  globals }));
    }}
 }

    break;


case 1: {
resultMatch = EvaluateNegatedHead( args,env,
globals);

if (!( resultMatch == KStream.theEmptyStream)) {
if (!( exp == LispSymbolCatalog.CallXOperator))
{
      retvalue = ProcessNegatedBody( env.adjoin((Frame)(object)resultMatch.getHead()),  globals);
    }
else
{
      retvalue = resultMatch.flatmap(new GenericInternalFunction(this,5, new object[] {  globals }));
    }}
 }

    break;


case 0: {
resultMatch = EvaluateConjunctionHead( args,env,
globals);

if (!( resultMatch == KStream.theEmptyStream)) {
if (!( exp == LispSymbolCatalog.CallXOperator))
{
      retvalue = ProcessConjunctionBody( env.adjoin((Frame)(object)resultMatch.getHead()),  globals);
    }
else
{
      retvalue = resultMatch.flatmap(new GenericInternalFunction(this,3, new object[] {  globals }));
    }}
 }

    break;
 }


// Example: args (a b) fails the one-argument check, so resultMatch is the empty stream.
// CallXOperator then gets the empty stream, a SymbolAtom exp is returned as it is, and any other
// exp throws OutOfTheLanguageException.
if ( resultMatch == KStream.theEmptyStream) {
if ( exp == LispSymbolCatalog.CallXOperator) {
      return KStream.theEmptyStream;
    }
else
{
if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
{
      return exp;
    }
else
{
      throw new OutOfTheLanguageException(exp);
    }
}
 }

 return retvalue;
}


/// <summary>
/// Rebinds the same rule to another environment: only closureid is carried over, and globals is
/// passed as null because the constructor ignores it.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new QueryClosure3(closureid,env,null);
}


}}
