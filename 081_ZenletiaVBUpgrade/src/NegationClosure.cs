/*
 * Implements a two-mode closure whose closureid picks the body apply runs. Mode 0 takes one
 * argument and looks up its group number. When that number is above zero, it maps a mode-1 copy of
 * itself over FileGroupRep and flattens the results, falling back to SegmentKeyword when nothing
 * is collected. Mode 1 builds an Epair goal from GroupToGet and its argument, pattern-matches it,
 * and returns the argument's first part when the group matches. The two modes share GroupToGet
 * through the environment the mode-1 closure captures.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Reflection=System.Reflection;
using ISexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
namespace Zenletia.VBUpgrade
{
 #region Closures 

[Serializable]
public class NegationClosure : ClosureAtom
{
  /// <summary>
  /// Chooses the body apply dispatches to: 0 for the negation body, 1 for the per-element query;
  /// getcopy carries it over.
  /// </summary>
  public int closureid=0;
  /// <summary>
  /// The globals argument is not stored; only env reaches the base class.
  /// </summary>
  public NegationClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env) { closureid=cid; }

#region 0
 /// <summary>
 /// Succeeds only for exactly one argument, binding it to FileVar in a fresh frame; zero or several
 /// arguments yield the empty stream, which apply treats as a failed binding.
 /// </summary>
 public Flowable BindFirstArgument (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    Frame _FR = PairFrame.nil;
    if (!((exp==Compound.nil)||!(exp.cdr==Compound.nil)))
    {
      _FR=_FR.addBinding(new Binding(KnownSymbols.FileVar,(Flowable)exp.car));
      return _FR;
    }
    else
    return KStream.theEmptyStream;
  }

  public Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    // Res starts as nil so that, when the group number is not above zero, the null test below sees
    // an empty result.
    env.defineVariable(KnownSymbols.Res,Compound.nil).forceAllSolutions();
    // GroupToGet must be defined in env before the mode-1 closure is built from env, because that
    // closure's query reads it. If GroupToGet > 0 is false, the branch yields TRUE and Res stays
    // nil; otherwise Res becomes MapSegment of the mode-1 closure over FileGroupRep.
    env.defineVariable(KnownSymbols.GroupToGet,env.lookupVariable(KnownSymbols.GetFileGroupNumber).apply(env.lookupVariable(KnownSymbols.FileVar).crossCons(Compound.nil), (Flowable) null, globals)).forceAllSolutions();
    ((env.lookupVariable(KnownSymbols.GreaterSymbol).apply(env.lookupVariable(KnownSymbols.GroupToGet).crossCons(((Sexp) MigrationConstants.ZeroInteger).crossCons(Compound.nil)), (Flowable) null, globals).getHead()==Globals.FALSE)?Globals.TRUE:env.setVariable(KnownSymbols.Res,env.lookupVariable(KnownSymbols.MapSegment).apply(new NegationClosure((1),env,globals).crossCons(env.lookupVariable(KnownSymbols.FileGroupRep).crossCons(Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
    // A non-empty Res is flattened; an empty one falls back to calling SegmentKeyword with no
    // arguments.
    return (env.lookupVariable(KnownSymbols.NullPredicate).apply(env.lookupVariable(KnownSymbols.Res).crossCons(Compound.nil), (Flowable) null, globals).getHead()==Globals.FALSE)?env.lookupVariable(KnownSymbols.SegmentFlatten).apply(env.lookupVariable(KnownSymbols.Res).crossCons(Compound.nil), (Flowable) null, globals):env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil, (Flowable) null, globals);
  }
#endregion

#region 1
 /// <summary>
 /// In the mode-1 closure, FileVar names the argument it is applied to and shadows the outer
 /// FileVar, while GroupToGet still comes from the captured environment.
 /// </summary>
 public Flowable BindFirstArgumentAlt (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    Frame _FR = PairFrame.nil;
    if (!((exp==Compound.nil)||!(exp.cdr==Compound.nil)))
    {
      _FR=_FR.addBinding(new Binding(KnownSymbols.FileVar,(Flowable)exp.car));
      return _FR;
    }
    else
    return KStream.theEmptyStream;
  }

  public Flowable EvaluateFromEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)    {
    return EvaluateQuery(env,globals);
  }

  public Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    // The goal pairs the wanted group with the current argument, so matching checks that the
    // argument is itself an Epair whose second part equals GroupToGet.
    Sexp _Goal=env.lookupVariable(KnownSymbols.Epair).apply(env.lookupVariable(KnownSymbols.GroupToGet).crossCons(env.lookupVariable(KnownSymbols.FileVar).crossCons(Compound.nil)), (Flowable) null, globals).getHead();
    Flowable _FL=null;
    Frame _FR = PairFrame.nil;
    // On success, the match frame is added to env so FileKeyword resolves to the argument's first
    // part; on failure, SegmentKeyword is called instead.
    if (!((_FL=MatchGoal(_Goal,_FR,env,globals))==KStream.theEmptyStream))
    {
      env=env.adjoin((Frame)(_FL.getHead() as ISexp));
      return env.lookupVariable(KnownSymbols.FileKeyword);
    }
    else
    {
      _FL=PairFrame.nil;
      env=env.adjoin((Frame)(_FL.getHead() as ISexp));
      return env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil, (Flowable) null, globals);
    }
  }

  public Flowable MatchGoal(Sexp exp,Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    if ((exp = WfeHelper.wfeFunctorCheckExpression
    (exp,(Sexp)KnownSymbols.Epair))!=null)
    return MatchArgumentList(((Compound)(exp as ISexp)).cdr,cframe,env,globals);
    else
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Binds GroupVar to the first argument and requires exactly one more, which MatchTerm must
  /// accept; an empty list or a third argument fails.
  /// </summary>
  public Flowable MatchArgumentList(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
if (!(exp==Compound.nil))
    {
      cframe=cframe.addBinding(new Binding(KnownSymbols.GroupVar,(Flowable)exp.car));
      exp=exp.cdr;
    }
    else
    return KStream.theEmptyStream;
    if (!((exp==Compound.nil)||!(exp.cdr==Compound.nil)))
    return MatchTerm(exp.car,cframe,env,globals);
    else
    return KStream.theEmptyStream;
  }

  public Flowable MatchTerm(Sexp exp,Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    if ((exp = WfeHelper.wfeFunctorCheckExpression
    (exp,(Sexp)KnownSymbols.Epair))!=null)
    return MatchPairArguments(((Compound)(exp as ISexp)).cdr,cframe,env,globals);
    else
    return KStream.theEmptyStream;
  }

  public Flowable MatchPairArguments(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    // Example: arguments a and 3, with GroupVar bound to 3, bind FileKeyword to a and return the
    // frame; a and 5 fail with the empty stream.
    if (!(exp.Length()!=2))
    {
      cframe=cframe.addBinding(new Binding(KnownSymbols.FileKeyword,(Flowable)exp.car));
      exp=exp.cdr;
      if (!cframe.getBinding(KnownSymbols.GroupVar).firstValue().equalp(exp.car))
      return KStream.theEmptyStream;
      exp=exp.cdr;
      return (Flowable)cframe;
    }
    else
    return KStream.theEmptyStream;
  }

#endregion

  /// <summary>
  /// Runs the body chosen by closureid on the captured env plus the argument frame. When binding
  /// fails, a CallXOperator caller gets the empty stream, a symbol caller gets that symbol back,
  /// and anything else throws.
  /// </summary>
  public override Flowable apply(Compound args, Flowable exp, Globals globals)
  {
    Flowable _val=null;Flowable _FL=null;
    switch(closureid)
    {
      case 1 : if (!((_FL=BindFirstArgumentAlt(args,env,globals))==KStream.theEmptyStream)) _val=EvaluateFromEnvironment(env.adjoin((Frame)(_FL.getHead() as ISexp)),globals);
       break;
      case 0 : if (!((_FL=BindFirstArgument(args,env,globals))==KStream.theEmptyStream)) _val=EvaluateNegation(env.adjoin((Frame)(_FL.getHead() as ISexp)),globals);
       break;
    }

  // Any closureid other than 0 or 1 leaves _FL null, so this check is skipped and null is
  // returned.
  if (_FL==KStream.theEmptyStream)
    if (exp==KnownSymbols.CallXOperator)
      _val=KStream.theEmptyStream;
    else  if (exp is SymbolAtom)
      _val=exp;
    else
      throw new OutOfTheLanguageException(exp);
    return _val;
  }
  /// <summary>
  /// Keeps the mode but binds the copy to the given environment.
  /// </summary>
  public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new NegationClosure (closureid,env, null); }
}
#endregion
}
