/*
 * Implements one rewrite rule keyed on the type of the value bound to Param. Evaluation starts in
 * apply, which requires closureid 0 and an empty argument list. It looks up that type through
 * GetType and SymbolTable, then tries five type patterns in a fixed order. The first pattern that
 * yields a frame wins: its bindings are adjoined to the environment, and a result expression is
 * built by applying procedures looked up by symbol. Each matcher returns either a Frame, used as a
 * one-element Flowable, or KStream.theEmptyStream for failure. Branches with several results are
 * built with interleave and flatmap, using numbered continuations that call dispatches back into
 * this class.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Rules
{
  /// <summary>
  /// Serializable closure atom. Its only own state is closureid, and getcopy rebuilds an instance
  /// from that id and a new environment.
  /// </summary>
  [System.Serializable]
  public class MatchFormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Entry point reached from apply once the environment already holds the empty call frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return EvaluateClauses(env,globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Applies the GetType procedure, run against the SymbolTable value, to a one-element list
      // holding Param. Only the head of the resulting stream is kept, so any further results are
      // ignored.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp paramType=Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType,env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Param).crossCons(Compound.nil),null,globals).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched=null;
      // Every clause starts from this same empty frame, so each clause begins without bindings
      // from earlier failed attempts.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Clause 1 matches a type AmpBoolean with no arguments, or an AmpArray whose first element
      // is AmpBoolean with no arguments. Only the first frame of the combined stream is used.
      if(!((object)(matched=InterleaveClauses(paramType,emptyFrame,env,globals))==(object)KStream.theEmptyStream))
      {
        // The matched frame is adjoined so the result expression is built in an environment that
        // also sees the clause's bindings. The cast assumes the stream head is a Frame, which
        // every matcher here returns on success.
        env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
        // Builds Minus applied to StrictForceType(AmpInteger(), Param). AmpInteger is applied to
        // an empty list, and its value is consed in front of Param's value.
        return env.lookupVariable(CommonSymbols.Minus).apply(env.lookupVariable(CommonSymbols.StrictForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.Param).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
      }
      // Clause 2 matches only the type AmpDate with no arguments. It adds no bindings.
      if(!((object)(matched=MatchPatternClause(paramType,emptyFrame,env,globals))==(object)KStream.theEmptyStream))
      {
        env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
        // Traced inside out: AmpDouble() and Param are passed to AmpCoerce, AmpNeg wraps that
        // result, and ForceType receives AmpDate() followed by the negated value.
        return env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDate).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.AmpNeg).apply(env.lookupVariable(CommonSymbols.AmpCoerce).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.Param).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
      }
      // Clause 3 accepts any type that AMHelper.isType reports as a VbNumericType, and binds Type
      // to it.
      if(!((object)(matched=MatchTypedPattern(paramType,PairFrame.nil,env,globals))==(object)KStream.theEmptyStream))
      {
        env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
        return env.lookupVariable(CommonSymbols.Minus).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Param).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);
      }
      // Clause 4 always binds Type through AddPatternBinding. Whether it matches depends only on
      // the IsEnum test in SelectMatchResult.
      if(!((object)(matched=SelectMatchResult(AddPatternBinding(paramType,emptyFrame,env,globals),env,globals))==(object)KStream.theEmptyStream))
      {
        env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
        return env.lookupVariable(CommonSymbols.Minus).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.Param).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
      }
      // Clause 5 binds ParamType with no test of its own. It is the last clause tried before the
      // NoRuleMatched exception.
      if(!((object)(matched=AddExpressionBinding(paramType,PairFrame.nil,env,globals))==(object)KStream.theEmptyStream))
      {
        env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
        return env.lookupVariable(CommonSymbols.Minus).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.Param).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
      }
      // Raised when none of the five clauses produced a frame.
      throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(AtomConstants.NoRuleMatched);
    }
    /// <summary>
    /// Extends the frame with ParamType bound to the type expression, cast to Flowable, and returns
    /// the frame as the successful match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe=cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Binding(CommonSymbols.ParamType,(Flowable)expr));
      return cframe;
    }
    /// <summary>
    /// Filters a candidate frame by evaluating IsEnum with that frame's bindings in scope. For
    /// example, a frame binding Type to some type passes through unchanged when IsEnum returns a
    /// non-FALSE value. It becomes the empty stream when IsEnum returns FALSE or nothing.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
      // A failed earlier match propagates as failure without running the test.
      if((object)matchresult==(object)KStream.theEmptyStream)
      {
        return KStream.theEmptyStream;
      }
      // The candidate frame is adjoined so that the Type lookup inside ApplyWithEmptyList sees the
      // binding just made.
      result=ApplyWithEmptyList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
      if((object)result==(object)KStream.theEmptyStream)
      {
        result=KStream.theEmptyStream;
      }
      else if(result.isSingletonStream())
      {
        // A one-element result counts as success unless it is the FALSE object itself. The
        // comparison is by reference identity.
        if((object)result!=(object)Globals.FALSE)
        {
          result=matchresult;
        }
        else
        {
          result=KStream.theEmptyStream;
        }
      }
      else
      {
        // For a multi-valued test result, continuation 2 runs once per value. Each non-FALSE value
        // re-emits the same frame, so the frame may appear several times, although EvaluateClauses
        // only reads the head.
        result=result.flatmap(new GenericInternalFunction(this,2,new object[]{matchresult}));
      }
      return result;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Applies IsEnum to a one-element list holding the current value of Type, which must already
      // be bound in env.
      return env.lookupVariable(CommonSymbols.IsEnum).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil),null,globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPatternBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Unconditional: binds Type to the expression and always succeeds.
      cframe=cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Binding(CommonSymbols.Type,(Flowable)exp));
      return cframe;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Succeeds only when AMHelper.isType reports the expression as a VbNumericType. Otherwise it
      // fails without touching the frame.
      if(AMHelper.isType(CommonSymbols.VbNumericType,expr,env,globals))
      {
        cframe=cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Binding(CommonSymbols.Type,(Flowable)expr));
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // wfeFunctorCheckExpression returns a non-null compound when the expression has the functor
      // AmpDate. Its cdr is then the argument list.
      if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpDate)) != null)
      {
        return MatchEndOfList(((Compound)(object)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Succeeds only when the argument list is empty, so AmpDate followed by any argument fails.
      if(exp==(object)Compound.nil)
      {
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveClauses(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The starting frame is captured so the deferred branch begins from the same bindings as the
      // immediate one.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame=cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatch=MatchHeadClause(exp,cframe,env,globals);
      // Combines two alternatives. The bare AmpBoolean test runs now, while the AmpArray form is
      // wrapped in a promise, with continuation 1, and evaluated only when the stream needs it.
      return headMatch.interleave(new GenericPromise(this,1,new object[]{exp,startFrame,env,globals}));
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchMatchClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Target of continuation 1. It forwards unchanged to the AmpArray matcher.
      return MatchFormClause(exp,cframe,env,globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Matches only compounds with the functor AmpArray. It hands their argument list on as a
      // Compound.
      if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpArray)) != null)
      {
        return MatchClauseList(((Compound)(object)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // An AmpArray with no arguments fails. Otherwise the first argument must match, and
      // continuation 0 then binds the remaining arguments in each resulting frame.
      if(exp!=(object)Compound.nil)
      {
        return MatchFirstElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
      }
      return KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Example: for AmpArray(AmpBoolean(), X, Y), this receives the list (X Y), and Rest is bound
      // to a segment covering both elements.
      return BindSegmentAtom(exp,exp,cframe,env,globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Binds Rest to a SegmentAtom spanning from exp up to nil, which is the whole remaining
      // list. With no remaining elements, the segment runs from nil to nil.
      return cframe=cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Binding(CommonSymbols.Rest,new SegmentAtom(exp,(Compound)Compound.nil)));
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The first array element must have the functor AmpBoolean.
      if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpBoolean)) != null)
      {
        return MatchEmptyTail(((Compound)(object)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The AmpBoolean element must have no arguments.
      if(exp==(object)Compound.nil)
      {
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Same AmpBoolean test as MatchFirstElement, but applied to the whole type rather than to an
      // array element.
      if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpBoolean)) != null)
      {
        return MatchEndMarker(((Compound)(object)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Succeeds only when the AmpBoolean head carries no arguments.
      if(exp==(object)Compound.nil)
      {
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Dispatches the numbered continuations. The layout of each state array must match where it
    /// was created: 0 holds the rest list, env and globals, with arg being a frame; 1 holds exp,
    /// the start frame, env and globals; 2 holds the candidate frame, with arg being one IsEnum
    /// value.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable output=null;
      switch(label)
      {
        case 2:
          // Any value other than the FALSE object keeps the candidate frame. FALSE drops it.
          if(arg!=(object)Globals.FALSE)
          {
            output=(Flowable)state[0];
          }
          else
          {
            return KStream.theEmptyStream;
          }
          break;
        case 1:
          return DispatchMatchClause((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
        case 0:
          return MatchWholeSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      }
      return output;
    }
    /// <summary>
    /// Chooses behaviour in apply. Only id 0 runs the rule body.
    /// </summary>
    public int closureid=0;
    /// <summary>
    /// The globals argument is not stored. Only the environment, passed to the base class, and the
    /// id are kept.
    /// </summary>
    public MatchFormClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):
        base(env)
    {
      closureid=cid;
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame=null;
      int step=closureid;
      if(step==0)
      {
        // The rule takes no arguments. A non-empty list falls through to the fallback below.
        if(args==(object)Compound.nil)
        {
          frame=PairFrame.nil;
          // Evaluates in the closure's own environment, extended with an empty frame.
          result=Evaluate(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
        }
        else
        {
          frame=KStream.theEmptyStream;
        }
      }
      if((object)frame==(object)KStream.theEmptyStream)
      {
        // In the fallback, Callxoperator yields an empty stream, a symbol is returned as itself,
        // and any other expression raises OutOfTheLanguageException.
        if(exp==(object)CommonSymbols.Callxoperator)
        {
          return KStream.theEmptyStream;
        }
        if(exp is SymbolAtom)
        {
          result=exp;
        }
        else
        {
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
      return result;
    }
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      // Produces a closure with the same id bound to the given environment.
      return new MatchFormClosure(closureid,env,null);
    }
  }
}
