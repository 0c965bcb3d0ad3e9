/*
 * Matches the expression bound by the entry pattern against two shapes and builds a replacement
 * expression from the parts it captures. apply binds the incoming arguments, and rewrite tries the
 * first shape before the second. The first shape is a functor followed by a two-part target, a
 * one-argument index and any remaining arguments; the second is a two-argument form. Each
 * successful match adds bindings to a frame that is adjoined to the environment, and ifmethod then
 * builds the output under labels 283 to 286. The first shape's steps are chained through flatmap
 * continuations that re-enter through call with labels 1 and 0.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
  /// <summary>
  /// A closure atom that acts as one rewrite rule; the environment passed to the constructor is the
  /// one apply matches the arguments against.
  /// </summary>
  [Serializable]
  public class ASPTypeLibrary_IVariantContents_Item:ClosureAtom 
  {
    public ASPTypeLibrary_IVariantContents_Item(Environment env ):base(env)
    {
    }
    /// <summary>
    /// Binds args against the entry pattern xxxx.z14265 to get a fresh environment, then rewrites
    /// whatever that pattern captured.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals)
    {
      Environment newEnv = null;
      newEnv = MUtils.mmpat(xxxx.z14265,args,env) ;
      return rewrite(newEnv, globals); 
    }
    /// <summary>
    /// The first shape is tried first, so an expression that fits both shapes is handled only by
    /// it. The head of the match result is taken as the frame of bindings, and the labelled
    /// branches read their values from the environment extended with that frame.
    /// </summary>
    public Flowable rewrite(Environment env, Globals globals)
    {
       Sexp exp= (env.lookupVariable(xxxx.z14265)).getHead();
      Flowable bindings= null;
      Frame cframe= PairFrame.nil;
      if ((bindings= matchFirstPattern(exp,cframe,env,globals))!= KStream.theEmptyStream)
      {
        env= env.adjoin(( Frame)bindings.getHead());
        // Labels 284 and 283 are handed to the ifinternalfunction flatmapped over the value of
        // xxxx.m4406; whichever one it selects is evaluated by ifmethod.
        return (env.lookupVariable(xxxx.m4406)).flatmap(new ifinternalfunction(284,283,this,env,globals));
      }
      else if ((bindings= matchSecondPattern(exp,cframe,env,globals))!= KStream.theEmptyStream)
      {
        env= env.adjoin(( Frame)bindings.getHead());
        return (env.lookupVariable(xxxx.m4406)).flatmap(new ifinternalfunction(286,285,this,env,globals));
      }
      else
      {
        bindings= PairFrame.nil;
        // When neither shape matches, the rule yields Compound.nil instead of a rewritten
        // expression.
        return Compound.nil;
      }
    }
    /// <summary>
    /// Accepts only an expression headed by the functor xxxx.z14279 and passes its argument list,
    /// without the functor, on for matching.
    /// </summary>
    public Flowable matchSecondPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      if ((exp= WfeHelper.wfeFunctorCheckExpression((Sexp)exp,(Sexp)xxxx.z14279))!= null)
      {
        return matchSecondPatternArgs(((Compound)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable matchSecondPatternArgs(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      // The form needs exactly two arguments, bound in order to xxxx.z14247 and xxxx.z14407; any
      // other count fails with the empty stream.
      if (exp.Length() == 2)
      {
        cframe= cframe.addBinding(new Binding(xxxx.z14247,(Flowable)exp.car ));
        exp= exp.cdr;
        cframe= cframe.addBinding(new Binding(xxxx.z14407,(Flowable)exp.car ));
        exp= exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    public Flowable matchFirstPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // The outer functor of the first shape is xxxx.m4288; its arguments are matched left to
      // right by the chain that starts below.
      if ((exp= WfeHelper.wfeFunctorCheckExpression((Sexp)exp,(Sexp)xxxx.m4288))!= null)
      {
        return matchFirstPatternArgs(((Compound)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable matchFirstPatternArgs(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (!(exp == Compound.nil))
      {
        // The first argument must be a target expression. On success, label 1 resumes through call
        // with the rest of the arguments, so an argument list with no elements fails here.
        return (matchTargetExpression(exp.car,cframe,env,globals) ).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
      }
      else
      {
        return  KStream.theEmptyStream;
      }
    }
    public Flowable matchFirstPatternRestArgs(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (!(exp == Compound.nil))
      {
        // The second argument must be an index expression. Label 0 then binds the remaining
        // arguments, so the first shape needs at least two arguments after the functor.
        return (matchIndexExpression(exp.car,cframe,env,globals) ).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
      }
      else
      {
        return  KStream.theEmptyStream;
      }
    }
    public Flowable matchRemainingSegment(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      return bindSegment(exp,exp,cframe,env,globals);
    }
    /// <summary>
    /// The whole remaining list, which may be empty, is bound to xxxx.m4400 as a single segment
    /// atom, so this step never fails.
    /// </summary>
    public Flowable bindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
    {
      return cframe= cframe.addBinding(new Binding(xxxx.m4400,(Flowable)new SegmentAtom(exp,Compound.nil )));
    }
    public Flowable matchIndexExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // The index expression is headed by the functor xxxx.z14285.
      if ((exp= WfeHelper.wfeFunctorCheckExpression((Sexp)exp,(Sexp)xxxx.z14285))!= null)
      {
        return matchIndexExpressionArgs(((Compound)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable matchIndexExpressionArgs(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      // Succeeds only when the list has exactly one element, which is bound to xxxx.m4396. A list
      // that is empty or has two or more elements fails.
      if (!(exp== Compound.nil||!(exp.cdr== Compound.nil)))
      {
        cframe= cframe.addBinding(new Binding(xxxx.m4396,(Flowable)exp.car ));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    public Flowable matchTargetExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
    {
      // The target uses the same functor, xxxx.z14279, as the second shape, but binds its two
      // arguments to xxxx.z14391 and xxxx.m4392.
      if ((exp= WfeHelper.wfeFunctorCheckExpression((Sexp)exp,(Sexp)xxxx.z14279))!= null)
      {
        return matchTargetExpressionArgs(((Compound)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable matchTargetExpressionArgs(Compound exp,Frame cframe,Environment env,Globals globals)
    {
      if (exp.Length() == 2)
      {
        cframe= cframe.addBinding(new Binding(xxxx.z14391,(Flowable)exp.car ));
        exp= exp.cdr;
        cframe= cframe.addBinding(new Binding(xxxx.m4392,(Flowable)exp.car ));
        exp= exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Continuation entry for the flatmaps above. The arg value is the frame produced by the
    /// previous step, and state carries the remaining list, environment and globals in that order.
    /// </summary>
    public override Flowable call(int label,object[] state,Sexp arg)
    {
      Flowable  result = null;
      switch(label)
      {
        case 1:
        result= matchFirstPatternRestArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 0:
        result= matchRemainingSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
      }
      return  result;
    }
    /// <summary>
    /// Builds the output expression for each branch label. Argument lists are made by chaining
    /// crossCons and ending with Compound.nil.
    /// </summary>
    public override Flowable ifmethod(int label,Environment env,Globals globals)
    {
      Flowable  result = null;
      switch(label)
      {
        // Calls xxxx.m4312 with two arguments: the converted xxxx.z14247 value and the result of
        // xxxx.z14313 applied to the constant argument list.
        case 285:
        Flowable wrapper= env.lookupVariable(xxxx.m4312);
        Flowable convertedKey= ((env.lookupVariable(xxxx.z14301)).apply((env.lookupVariable(xxxx.z14247)).crossCons( Compound.nil),null,globals));
        Flowable constantFunc= env.lookupVariable(xxxx.z14313);
        // The one-element constant argument list is created on first use and cached in
        // xxxxx.z14403, so later calls reuse the same object.
        Compound constantArgs;if (xxxxx.z14403 != null) constantArgs = xxxxx.z14403; else {constantArgs = new Compound((Sexp)xxxxx.z11067,Compound.nil);xxxxx.z14403 = constantArgs;}
        result= (wrapper.apply((convertedKey.crossCons((constantFunc.apply(constantArgs,null,globals)).crossCons( Compound.nil))),null,globals));
        break;
        case 286:
        // Gives back only the converted xxxx.z14247 value, without the wrapping that label 285
        // adds.
        result= ((env.lookupVariable(xxxx.z14301)).apply((env.lookupVariable(xxxx.z14247)).crossCons( Compound.nil),null,globals));
        break;
        case 283:
        // This branch is label 284 with its target first wrapped in the same way as label 285.
        Flowable outerCall= env.lookupVariable(xxxx.z14307);
        Flowable innerWrapper= env.lookupVariable(xxxx.m4312);
        Flowable convertedTarget= ((env.lookupVariable(xxxx.z14301)).apply((env.lookupVariable(xxxx.z14391)).crossCons( Compound.nil),null,globals));
        Flowable innerConstantFunc= env.lookupVariable(xxxx.z14313);
        Compound innerConstantArgs;if (xxxxx.z14403 != null) innerConstantArgs = xxxxx.z14403; else {innerConstantArgs = new Compound((Sexp)xxxxx.z11067,Compound.nil);xxxxx.z14403 = innerConstantArgs;}
        Flowable wrappedTarget=  (innerWrapper.apply((convertedTarget.crossCons((innerConstantFunc.apply(innerConstantArgs,null,globals)).crossCons( Compound.nil))),null,globals));
        Flowable indexBuilder= env.lookupVariable(xxxx.m4404);
        Flowable indexHead= env.lookupVariable(xxxx.z14405);
        Flowable indexValue= env.lookupVariable(xxxx.m4396);
        // xxxx.z14307 gets two arguments: the wrapped target, and xxxx.m4404 applied to the result
        // of calling xxxx.z14405 with no arguments together with the bound index value.
        result= (outerCall.apply((wrappedTarget.crossCons(  ((indexBuilder.apply((indexHead.apply( Compound.nil,null,globals)).crossCons(indexValue.crossCons( Compound.nil)),null,globals))).crossCons( Compound.nil))),null,globals));
        break;
        case 284:
        // Calls xxxx.z14307 with the converted target and the index built from xxxx.z14405 and
        // xxxx.m4396, leaving the target unwrapped.
        Flowable directCall= env.lookupVariable(xxxx.z14307);
        Flowable converter= env.lookupVariable(xxxx.z14301);
        Flowable targetValue= env.lookupVariable(xxxx.z14391);
        Flowable callArgs= ((converter.apply((targetValue.crossCons( Compound.nil)),null,globals)).crossCons(
          (
            (env.lookupVariable(xxxx.m4404)).apply((env.lookupVariable(xxxx.z14405)).apply( Compound.nil,null,globals).crossCons(
              (
                env.lookupVariable(xxxx.m4396)).crossCons( Compound.nil))
              ,null,globals))
          .crossCons( Compound.nil)))
        ;
        result= (directCall.apply(callArgs,null,globals));
        break;
      }
      return  result;
    }
}
}
