/*
 * Implements the closures and the constructor for a two-operand operation value.
 * `RelationConstructor3.match` accepts exactly two arguments and binds them as A and B. `execbody`
 * installs methods and variables in the instance environment. Among them are `SolverClosure`
 * instances with ids 2 and 3 (`GetStr`, `SetType`) and with ids 0 and 1 (`GetAType`, `GetBType`).
 * Each `SolverClosure.apply` checks its arguments, adjoins the resulting frame to its captured
 * environment and runs the body chosen by `closureid`. The type getters cache their result in
 * AType or BType, which `InitializeRuleVariables` starts at nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Rules
{
 [Serializable] public class SolverClosure:ClosureAtom
 {
/// <summary>
/// Each case sets b to the matched frame stream or to the empty stream, and result is computed only
/// when the arguments fit. Id 3 needs exactly one argument, while ids 0 to 2 need none. An id
/// outside 0 to 3 leaves both b and result null, so null is returned.
/// </summary>
override public Flowable apply(Compound args, Flowable exp,Globals globals)
 {
Flowable result=null,b=null;
switch(closureid)
 {
 case 3:
 if((b=BindSingleArgument(args,env,globals)) != KStream.theEmptyStream)
  result=CopyVariable(env.adjoin((Frame )b.getHead()),globals);
 break;
 case 2:
 if(args == Compound.nil)
  result=SolveConjunction(env.adjoin((Frame )(b=PairFrame.nil).getHead()),globals);
 else b=KStream.theEmptyStream;
 break;
 case 1:
 if(args == Compound.nil)
  result=SolveUnlessHolds(env.adjoin((Frame )(b=PairFrame.nil).getHead()),globals);
 else b=KStream.theEmptyStream;
 break;
 case 0:
 if(args == Compound.nil)
  result=SolveUnlessHoldsAlt(env.adjoin((Frame )(b=PairFrame.nil).getHead()),globals);
 else b=KStream.theEmptyStream;
 break;
 }
// A mismatch is resolved from exp rather than the arguments. Callxoperator yields the empty
// stream, a non-symbol throws, and any other symbol is returned unchanged.
if(b == KStream.theEmptyStream)
 {
if(exp == CommonSymbols.Callxoperator)
 result=KStream.theEmptyStream;
else if(!(exp is SymbolAtom))
 throw new OutOfTheLanguageException(exp);
else result=exp;
}return result;
}
 /// <summary>
 /// The resolver runs only when IsNull applied to AType does not return FALSE. Otherwise TRUE is
 /// forced as a no-op, and the cached AType is returned either way.
 /// </summary>
 public Flowable SolveUnlessHoldsAlt(Environment env , Globals globals)
{
((env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.AType).crossCons(Compound.nil),null,globals).getHead() ==Globals.FALSE) ? Globals.TRUE : ResolveClauseAlt(env,globals)).forceAllSolutions();
return env.lookupVariable(CommonSymbols.AType);
}
 public Flowable ResolveClauseAlt(Environment env , Globals globals)
{
// ExpandedA must be stored before ResolveHeadAlt runs, because that method reads ExpandedA from
// the environment rather than taking it as a parameter.
env.setVariable(CommonSymbols.ExpandedA,env.lookupVariable(CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil),null,globals)).forceAllSolutions();
return env.setVariable(CommonSymbols.AType,ResolveHeadAlt(env,globals));
}
 public Flowable ResolveHeadAlt(Environment env , Globals globals)
{
// GetOnlyType is applied to ExpandedA. Its head is matched first as an AmpFunType functor form,
// and otherwise bound whole as TheType.
Sexp exp=env.lookupVariable(CommonSymbols.GetOnlyType).apply(env.lookupVariable(CommonSymbols.ExpandedA).crossCons(Compound.nil),null,globals).getHead();
Flowable result=null; Frame cframe=PairFrame.nil;
if((result=MatchAltFunctor(exp,cframe,env,globals)) != KStream.theEmptyStream)
{
env=env.adjoin((Frame )result.getHead());return env.lookupVariable(CommonSymbols.TheType);
}
else if((result=BindAltResultFrame(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
{
env=env.adjoin((Frame )result.getHead());return env.lookupVariable(CommonSymbols.TheType);
}
else
 throw new OutOfTheLanguageException(AtomConstants.m68898);
}
 /// <summary>
 /// Binds the whole expression as TheType without any check, so it serves as the fallback when the
 /// functor pattern fails.
 /// </summary>
 public Flowable BindAltResultFrame(Sexp expr,Frame cframe, Environment env,Globals globals)
{
cframe=cframe.addBinding(new Binding (CommonSymbols.TheType,expr));return cframe;
}
 /// <summary>
 /// The functor check returns null when exp is not an AmpFunType form. Otherwise only the argument
 /// list after the functor is matched.
 /// </summary>
 public Flowable MatchAltFunctor(Sexp exp, Frame cframe, Environment env ,Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpFunType))!=null)
 return MatchAltArguments(((Compound )exp).cdr ,cframe,env,globals) ;
else return KStream.theEmptyStream;
}
 public Flowable MatchAltArguments(Compound exp, Frame cframe, Environment env ,Globals globals)
{
// Exactly two arguments are required, and the second must be an empty SegmentAtom. For example,
// with arguments T and an empty segment, TheType is bound to T; two arguments with a non-empty
// second yield the empty stream.
if(exp.Length()==2)
{
cframe=cframe.addBinding(new Binding (CommonSymbols.TheType,exp.car));
exp=exp.cdr;
if(!(exp.car is SegmentAtom && ((SegmentAtom )exp.car).isEmpty()))
 return KStream.theEmptyStream;
exp=exp.cdr;
return cframe;
}
 else return KStream.theEmptyStream;
}
 /// <summary>
 /// Succeeds only for a one-element list, binding its element as NewType. Both nil and lists of two
 /// or more yield the empty stream.
 /// </summary>
 public Flowable BindSingleArgument(Compound exp, Environment env ,Globals globals)
{
Frame cframe=PairFrame.nil;
if(exp != Compound.nil && exp.cdr == Compound.nil)
{
cframe=cframe.addBinding(new Binding (CommonSymbols.NewType,exp.car));return cframe;
}
 else return KStream.theEmptyStream;
}
 /// <summary>
 /// Overwrites Type in the instance environment with the value passed to `SetType`.
 /// </summary>
 public Flowable CopyVariable(Environment env , Globals globals)
{
return env.setVariable(CommonSymbols.Type,env.lookupVariable(CommonSymbols.NewType));
}
 /// <summary>
 /// Returns StringAppend over three parts in order: GetExpr of FormatExpression applied to A, the
 /// constant `m69754`, and the same formatter applied to B.
 /// </summary>
 public Flowable SolveConjunction(Environment env , Globals globals)
{
return env.lookupVariable(CommonSymbols.StringAppend).apply(MUtils.the_sexecuting(CommonSymbols.GetExpr,env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil),null,globals).crossCons(((Sexp)AtomConstants.m69754).crossCons(MUtils.the_sexecuting(CommonSymbols.GetExpr,env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals);
}
 /// <summary>
 /// Mirrors `SolveUnlessHoldsAlt` for operand B, reading and caching BType instead of AType.
 /// </summary>
 public Flowable SolveUnlessHolds(Environment env , Globals globals)
{
((env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.BType).crossCons(Compound.nil),null,globals).getHead() ==Globals.FALSE) ? Globals.TRUE : ResolveClause(env,globals)).forceAllSolutions();
return env.lookupVariable(CommonSymbols.BType);
}
 public Flowable ResolveClause(Environment env , Globals globals)
{
// ExpandedB is set before ResolveHead, which reads it from the environment.
env.setVariable(CommonSymbols.ExpandedB,env.lookupVariable(CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil),null,globals)).forceAllSolutions();
return env.setVariable(CommonSymbols.BType,ResolveHead(env,globals));
}
 public Flowable ResolveHead(Environment env , Globals globals)
{
Sexp exp=env.lookupVariable(CommonSymbols.GetOnlyType).apply(env.lookupVariable(CommonSymbols.ExpandedB).crossCons(Compound.nil),null,globals).getHead();
Flowable result=null; Frame cframe=PairFrame.nil;
if((result=MatchFunctorArguments(exp,cframe,env,globals)) != KStream.theEmptyStream)
{
env=env.adjoin((Frame )result.getHead());return env.lookupVariable(CommonSymbols.TheType);
}
else if((result=BindResultFrame(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
{
env=env.adjoin((Frame )result.getHead());return env.lookupVariable(CommonSymbols.TheType);
}
else
 throw new OutOfTheLanguageException(AtomConstants.m68898);
}
 public Flowable BindResultFrame(Sexp expr,Frame cframe, Environment env,Globals globals)
{
cframe=cframe.addBinding(new Binding (CommonSymbols.TheType,expr));return cframe;
}
 /// <summary>
 /// Same functor test as `MatchAltFunctor`, with the B-side argument matcher.
 /// </summary>
 public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env ,Globals globals)
{
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpFunType))!=null)
 return MatchPairArguments(((Compound )exp).cdr ,cframe,env,globals) ;
else return KStream.theEmptyStream;
}
 /// <summary>
 /// Same rule as `MatchAltArguments`: two arguments, with an empty segment in second place; the
 /// first becomes TheType.
 /// </summary>
 public Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env ,Globals globals)
{
if(exp.Length()==2)
{
cframe=cframe.addBinding(new Binding (CommonSymbols.TheType,exp.car));
exp=exp.cdr;
if(!(exp.car is SegmentAtom && ((SegmentAtom )exp.car).isEmpty()))
 return KStream.theEmptyStream;
exp=exp.cdr;
return cframe;
}
 else return KStream.theEmptyStream;
}
 /// <summary>
 /// Selects the body run by apply: 0 resolves AType, 1 resolves BType, 2 joins formatted A and B, 3
 /// sets Type.
 /// </summary>
 public int closureid = 0;

 public SolverClosure(int cid,Environment env,Globals globals):base(env) { closureid=cid; }
 
 
 /// <summary>
 /// The copy keeps the id but captures the given environment, so the same body runs against another
 /// instance's variables.
 /// </summary>
 public override ClosureAtom getcopy(Environment env)
 { 
 return new SolverClosure(closureid, env,null);
 }
  }
 [Serializable] public class RelationConstructor3:TypeConstructor
 {
 
 override public Flowable match(Compound exp, Environment env , Globals globals)
 {
    Frame senv = PairFrame.nil;
    // A two-element list such as x y binds A to x and B to y. Any other length gives the empty
    // stream.
    if(exp.Length()==2)
   {
    senv=senv.addBinding(new Binding (CommonSymbols.A,exp.car));
    exp=exp.cdr;
    senv=senv.addBinding(new Binding (CommonSymbols.B,exp.car));
    exp=exp.cdr;
    return senv;
   }
   else return KStream.theEmptyStream;
  }
 public static Flowable DefineFunctor(SymbolAtom functor, Environment env, Globals globals)
 {
 return env.defineVariable(functor,new RelationConstructor3(env,globals));
 }

 /// <summary>
 /// Registers itself under VbOperation in the given environment as soon as it is built.
 /// </summary>
 public RelationConstructor3(Environment e,Globals g):base(CommonSymbols.AmpPlus)
{
env=e; globals=g; type=CommonSymbols.VbOperation; e.defineVariable(CommonSymbols.VbOperation,this);
}
 public override void execbody(Environment env,Globals globals)
 {
 // Methods are installed only for an environment not yet initialized. The variables below are
 // defined on every call.
 if(!env.IsInitialized()) 
{
env.defineMethod(CommonSymbols.GetStr,new SolverClosure(2, env, globals));
env.defineMethod(CommonSymbols.SetType,new SolverClosure(3, env, globals));
env.defineMethod(CommonSymbols.IsFixString,new PrimitiveClosure(0, env, globals));
env.defineMethod(CommonSymbols.GetType,new PrimitiveClosure(1, env, globals));
env.defineMethod(CommonSymbols.ConstExpression,new PrimitiveClosure(2, env, globals));
env.defineMethod(CommonSymbols.SetTargetType,new PrimitiveClosure(3, env, globals));
env.defineMethod(CommonSymbols.ToRes,new RuleClosure6(0, env, globals));
}
 env.defineVariable(CommonSymbols.Type,AtomConstants.m68434);
 // TargetType starts as the result of calling AmpDouble with no arguments.
 env.defineVariable(CommonSymbols.TargetType,env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil,null,globals));
 env.defineVariable(CommonSymbols.TargetTypeOverriden,Globals.FALSE);
 InitializeRuleVariables(env,globals).forceAllSolutions();
  }

/// <summary>
/// ExpandedA, ExpandedB, AType and BType start as nil before the getters that fill them are
/// defined. Id 0 becomes `GetAType` and id 1 becomes `GetBType`.
/// </summary>
public Flowable InitializeRuleVariables(Environment env, Globals globals)
 {
((Sexp)env.defineVariable(CommonSymbols.ExpandedA,Compound.nil)).forceAllSolutions();
((Sexp)env.defineVariable(CommonSymbols.ExpandedB,Compound.nil)).forceAllSolutions();
((Sexp)env.defineVariable(CommonSymbols.AType,Compound.nil)).forceAllSolutions();
((Sexp)env.defineVariable(CommonSymbols.BType,Compound.nil)).forceAllSolutions();
((Sexp)env.defineVariable(CommonSymbols.GetAType,new SolverClosure(0, env, globals))).forceAllSolutions();
 return env.defineVariable(CommonSymbols.GetBType,new SolverClosure(1, env, globals));
}

 }
}
