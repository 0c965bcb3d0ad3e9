/*
 * Builds a type whose instances hold one flag, IsNullable, and three closures over it.
 * BindingConstructor.execbody installs the closures and resets the flag, and each BindingClosure2
 * runs the operation picked by its closureid. An operation checks the argument list, adjoins a
 * matching frame to the closure's environment and evaluates its body there. When the arguments do
 * not match, the call falls to a shared handler that decides on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq {
using System;
using System.Timers;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
[Serializable]
public class BindingConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
/// <summary>
/// Binds functor to a new constructor and returns what defineVariable returns. The constructor also
/// binds RType in the same env, so both names point at one object.
/// </summary>
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSequence(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
      return env.defineVariable(functor,new BindingConstructor(env,globals));
      }
    /// <summary>
    /// Closures are defined only while env is not yet initialized. Each closureid must match a case
    /// in BindingClosure2.apply: 0 sets IsNullable, 1 returns the accessor constant, and 2 passes
    /// IsNullable to ULongArrow.
    /// </summary>
    public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
      if(!env.IsInitialized())
      {
        env.defineMethod(ParserSymbols.SetIsNullable,new BindingClosure2(0,env,globals));
      env.defineMethod(ParserSymbols.GetAccessor,new BindingClosure2(1,env,globals));
      env.defineMethod(ParserSymbols.ResTo,new BindingClosure2(2,env,globals));
      }
      // Runs on every call, so IsNullable is reset to FALSE even when the closures already exist.
      env.defineVariable(ParserSymbols.IsNullable,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
      }
    /// <summary>
    /// Only an empty argument list matches: nil yields the empty PairFrame, and anything else
    /// yields theEmptyStream, which the code here treats as no match.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      { return emptyFrame;
      } else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      }


	public  BindingConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.ULong)
        {
        this.env=e;
        this.globals=g;
	    this.type=ParserSymbols.RType;
        e.defineVariable(ParserSymbols.RType,this);
        }

}
[Serializable]
public class BindingClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
  public int closureid=0;
  public BindingClosure2(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
  {
    closureid=cid;
  }
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
  // A closureid outside 0 to 2 leaves frame null, which differs from theEmptyStream, so apply
  // returns null without reaching the fallback.
  switch(closureid)
  {
  case 2:
    // ResTo takes no arguments; any argument makes the call unmatched and hands it to the
    // fallback.
    bool hasResToArgs = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    if(!hasResToArgs)
    {
      frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      result = ApplyToEmptyArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
    }
    else
    {
      frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    break;
  case 1:
    bool hasAccessorArgs = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    if(!hasAccessorArgs)
    {
      frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      result = ReturnConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
    }
    else
    {
      frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    break;
  case 0:
    // For args (x), Val is bound to x and the assignment runs. For () or (x y), frame is
    // theEmptyStream and result stays null until the fallback sets it.
    frame = BindFirstArgument(args,env,globals);
    bool isNullableBound = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    if(isNullableBound)
    {
        result = AssignFromBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
    }
    break;
  }
    // Fallback for unmatched arguments: CallXOperator yields theEmptyStream, a symbol exp is
    // returned unchanged, and any other exp raises OutOfTheLanguageException.
    bool frameMatched = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    if(!frameMatched)
      {
      bool notCallX = exp != ParserSymbols.CallXOperator;
      if(!notCallX)
        {
        result =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else {
        bool isSymbol = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        if(!isSymbol)
          {
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          } else {
          result = exp;
          }
        }
      }
  return result;
  }
  public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
  {
    // The copy keeps closureid but closes over the given env. The constructor ignores its globals
    // parameter, so passing null loses nothing.
    return new BindingClosure2(closureid,env,null);
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmptyArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  // Applies ULongArrow, with null as exp, to a one-element list made by crossConsing the current
  // IsNullable value onto nil.
  return env.lookupVariable(ParserSymbols.ULongArrow).apply(
        env.lookupVariable(ParserSymbols.IsNullable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable),
        null,
        globals);
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  return CachedValues.AccessorResult;
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  // Succeeds only for exactly one argument: nil fails the first test, and a non-nil cdr fails the
  // second. Example: (TRUE) gives a frame that binds Val to TRUE.
  if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Val,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return frame;
    } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignFromBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  // Reads Val from the frame the caller adjoined and stores it in IsNullable; whatever setVariable
  // returns becomes the result.
  return env.setVariable(ParserSymbols.IsNullable,env.lookupVariable(ParserSymbols.Val));
  }
}
}
