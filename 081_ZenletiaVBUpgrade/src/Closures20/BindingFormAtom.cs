/*
 * Implements a closure holding four rewrite rules for upgrade forms, and the closure id given to
 * the constructor picks which rule runs. Each rule first matches the argument list and binds its
 * parts into a fresh frame. On a match the frame comes back as the result, and on a mismatch the
 * shared empty stream comes back. apply then adjoins that frame to the captured environment and
 * builds the output by calling functions looked up there, such as ForceType2 or ToRes. Rule 0
 * matches in two stages, joined through flatmap and the call callback, whose labels route back
 * into this class.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.Closures20
{
  [Serializable]
  public class BindingFormAtom : ClosureAtom
  {
    /// <summary>
    /// Rule 3 matches a three-element list (a T e), binding OtherType to a and Expression to e. T
    /// must pass the VbFixlenStringType check but is not bound, so (x T y) gives {OtherType=x,
    /// Expression=y}.
    /// </summary>
    public Flowable BindNameAndValue(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      // The length check keeps the three car/cdr steps below inside the list, and any other length
      // fails the match.
      if ( exp.Length() == 3 )
      {
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.OtherType, exp.car));
        exp = exp.cdr;
        if (!AMHelper.isType(UpgradeSymbols.VbFixlenStringType, exp.car, env, globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, exp.car));
        exp = exp.cdr;
        return((Flowable)cframe);
      }
      else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Calls ForceType2 on the list (OtherType, AmpString(), Expression). AmpString is applied to
    /// an empty list first and its result becomes the middle element. The environment must already
    /// hold the bindings from BindNameAndValue.
    /// </summary>
    public Flowable BuildApplyForm(Environment env, Globals globals)
    {
      return env.lookupVariable(UpgradeSymbols.ForceType2).apply(env.lookupVariable(UpgradeSymbols.OtherType).crossCons(env.lookupVariable(UpgradeSymbols.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
    }
    /// <summary>
    /// Rule 2 only type-checks the first two elements, against VbFixlenStringType and then
    /// VbStringType, so only the third element is bound, under Expression.
    /// </summary>
    public Flowable ParseTypedBindingPair(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if ( exp.Length() == 3 )
      {
        if (!AMHelper.isType(UpgradeSymbols.VbFixlenStringType, exp.car, env, globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp = exp.cdr;
        if (!AMHelper.isType(UpgradeSymbols.VbStringType, exp.car, env, globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, exp.car));
        exp = exp.cdr;
        return((Flowable)cframe);
      }
      else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Applies ToRes to the one-element list (Expression).
    /// </summary>
    public Flowable WrapValueList(Environment env, Globals globals)
    {
      return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
    }
    /// <summary>
    /// Rule 1 is like rule 3 with the type-checked element first, so (T a e) binds OtherType to a
    /// and Expression to e.
    /// </summary>
    public Flowable ParseNameValueBindings(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if ( exp.Length() == 3 )
      {
        if (!AMHelper.isType(UpgradeSymbols.VbFixlenStringType, exp.car, env, globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.OtherType, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, exp.car));
        exp = exp.cdr;
        return((Flowable)cframe);
      }
      else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Makes the same call as BuildApplyForm with the first two arguments swapped, so ForceType2
    /// gets (AmpString(), OtherType, Expression).
    /// </summary>
    public Flowable BuildNamedApply(Environment env, Globals globals)
    {
      return env.lookupVariable(UpgradeSymbols.ForceType2).apply(env.lookupVariable(UpgradeSymbols.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(UpgradeSymbols.OtherType).crossCons(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
    }
    /// <summary>
    /// First stage of rule 0: the head of a non-empty list must be a form with functor AmpShort and
    /// nothing after it. The resulting empty frame goes through flatmap to call label 0 together
    /// with the remaining elements, and an empty list fails at once.
    /// </summary>
    public Flowable EvaluateBodyList(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return CheckHeadAndParse(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
      }
      else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Second stage of rule 0 needs exactly two remaining elements and binds them as Type2 and Exp
    /// onto the frame from the first stage. A full match therefore has three elements: the AmpShort
    /// head, t and e.
    /// </summary>
    public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ( exp.Length() == 2 )
      {
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.Exp, exp.car));
        exp = exp.cdr;
        return((Flowable)cframe);
      }
      else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Flowable CheckHeadAndParse(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A non-null result means the functor matched, and it is assigned back to exp so it can be
      // cast to Compound below.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpShort)) != null)
      {
        return FinishFrame(((Compound)exp).cdr,cframe,env,globals);
      }
      else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Succeeds only when the head form has no arguments after its functor, and then passes the
    /// frame through unchanged.
    /// </summary>
    public Flowable FinishFrame(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        Flowable result = cframe;
        return((Flowable)result);
      }
      else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Applies ToRes to (Exp). Type2 is matched by rule 0 but not used here.
    /// </summary>
    public Flowable WrapResultList(Environment env, Globals globals)
    {
      return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
    }
    /// <summary>
    /// Continuation for flatmap. Label 0 continues rule 0's match with state {rest, env, globals},
    /// and label 1 finishes the Callxoperator path with state {globals}.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable result = null;
      switch (label)
      {
        case (1):
        {
          // Adjoins the matched frame to this closure's captured env. The result is stored in the
          // static InternalFunction.addjoinresult, shared across instances, before the result is
          // built from it.
          InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
          result = WrapResultList(InternalFunction.addjoinresult,(Globals)state[0]);
          break;
        }
        case (0):
        {
          result = BindPairFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
          break;
        }
      }
      return result;
    }
    /// <summary>
    /// Picks which of the four rules apply runs. The constructor sets it and getcopy carries it
    /// over.
    /// </summary>
    public int closureid = 0;

    public BindingFormAtom (int cid,Environment env, Globals globals) : base( env )
{
    closureid = cid;
}
    /// <summary>
    /// Dispatches on closureid. An id outside 0 to 3 matches no case, leaves aux and result null,
    /// and returns null.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable result = null;
      Flowable aux = null;
      switch (closureid)
      {
        case (3):{
aux = BindNameAndValue(args,env,globals);
// Only the first frame of the match is used, and it extends the environment so the builder can
// look up the bound names.
if (!(aux==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
result = BuildApplyForm(env.adjoin((Frame) aux.getHead()),globals);
}
break;
}
        case (2):{
aux = ParseTypedBindingPair(args,env,globals);
if (!(aux==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
result = WrapValueList(env.adjoin((Frame) aux.getHead()),globals);
}
break;
}
        case (1):{
aux = ParseNameValueBindings(args,env,globals);
if (!(aux==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
result = BuildNamedApply(env.adjoin((Frame) aux.getHead()),globals);
}
break;
}
        case (0):{
aux = EvaluateBodyList(args,env,globals);
if (!(aux==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
// When exp is the Callxoperator symbol, rule 0 maps the match stream through call label 1 instead
// of taking only its head.
if (!(exp==UpgradeSymbols.Callxoperator))
{
result = WrapResultList(env.adjoin((Frame) aux.getHead()),globals);
}
else {
result = aux.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));
}
}
break;
}
      }
      // On a mismatch the outcome depends on exp: Callxoperator yields the empty stream, any other
      // symbol is returned unchanged, and anything else throws OutOfTheLanguageException.
      if ((aux==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      {
        if ((exp==UpgradeSymbols.Callxoperator))
        {
          result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else {
          if ((exp is SymbolAtom))
          {
            result = exp;
          }
          else {
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      return result;
    }
    /// <summary>
    /// Rebuilds the closure over a new environment with the same rule id. globals is passed as
    /// null, and the constructor does not use it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new BindingFormAtom(closureid,env,null);
    }
  }
}
