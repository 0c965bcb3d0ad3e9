/*
 * Builds a type whose instances hold two flags, IsNullable and IncVarSize, both set TRUE by
 * execbody, and four closures over them. SetConstructor.execbody installs the SetClosure objects
 * only for an environment that is not yet initialized. Apply dispatches on closureid to set either
 * flag from a single argument, return a cached accessor value, or pass both flags to LongArrow.
 * Arguments are checked into a frame that is adjoined to the closure's environment before the body
 * runs. Unmatched calls go to one handler that decides on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq {
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
[Serializable]
public class SetConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
/// <summary>
/// Registers a new constructor under functor and returns defineVariable's result. The constructor
/// itself has already defined RType in the same env.
/// </summary>
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSet(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
      return env.defineVariable(functor,new SetConstructor(env,globals));
      }
    /// <summary>
    /// Closure ids here line up with the switch in SetClosure.apply: 0 sets IsNullable, 1 is the
    /// accessor, 2 sets IncVarSize, and 3 is ResTo. Renumbering one side without the other would
    /// route calls to the wrong operation.
    /// </summary>
    public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
      if(!env.IsInitialized())
      {
        env.defineMethod(ParserSymbols.SetIsNullable,new SetClosure(0,env,globals));
      env.defineMethod(ParserSymbols.GetAccessor,new SetClosure(1,env,globals));
      env.defineMethod(ParserSymbols.SetIncVarSize,new SetClosure(2,env,globals));
      env.defineMethod(ParserSymbols.ResTo,new SetClosure(3,env,globals));
      }
      // Unlike the setters, these definitions run on each execbody call, so both flags start TRUE
      // again every time.
      env.defineVariable(ParserSymbols.IsNullable,Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
      env.defineVariable(ParserSymbols.IncVarSize,Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
      }
    /// <summary>
    /// A successful match needs nil arguments and returns the empty PairFrame; theEmptyStream
    /// signals any other shape.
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


	/// <summary>
	/// Passes NullableLong to the base constructor, keeps e and g in the inherited fields, tags the
	/// object with RType and binds it under RType in e.
	/// </summary>
	public  SetConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.NullableLong)
        {
        this.env=e;
        this.globals=g;
	    this.type=ParserSymbols.RType;
        e.defineVariable(ParserSymbols.RType,this);
        }

}
[Serializable]
public class SetClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
  /// <summary>
  /// Chooses the operation in apply; it never changes after construction.
  /// </summary>
  public int closureid=0;
  public SetClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
  {
    closureid=cid;
  }
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
  // Each case sets frame, and only a matched frame lets result be computed. If closureid has no
  // case, frame stays null, which is not theEmptyStream, so apply returns null.
  switch(closureid)
  {
  case 3:
    bool hasResToArgs = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    if(!hasResToArgs)
    {
      frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // ResTo works only with no arguments; the empty PairFrame's head extends the closure's
      // environment for the call.
      result = ApplyConsArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
    }
    else
    {
      frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    break;
  case 2:
    // Example: (FALSE) binds Val to FALSE and sets IncVarSize to FALSE. Two or zero arguments give
    // theEmptyStream, and the fallback decides the result.
    frame = ExtractSingleArgument(args,env,globals);
    bool incVarSizeBound = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    if(incVarSizeBound)
    {
        result = SetFromArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
    }
    break;
  case 1:
    bool hasAccessorArgs = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    // The accessor also requires an empty list; any argument routes the call to the fallback.
    if(!hasAccessorArgs)
    {
      frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      result = ReturnConstantValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
    }
    else
    {
      frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    break;
  case 0:
    // One argument sets IsNullable; otherwise frame is theEmptyStream and result stays null here.
    frame = ExtractArgumentBinding(args,env,globals);
    bool isNullableBound = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    if(isNullableBound)
    {
        result = AssignFromBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
    }
    break;
  }
    // When nothing matched: CallXOperator as exp gives theEmptyStream, a SymbolAtom exp is
    // returned itself, and any other exp throws OutOfTheLanguageException.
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
    // Keeps closureid and closes over env; null is passed for globals, which the constructor never
    // reads.
    return new SetClosure(closureid,env,null);
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  // Passes LongArrow a list built by crossConsing IncVarSize onto the list that crossConsing
  // IsNullable onto nil produced; the flags are read from the adjoined environment.
  return env.lookupVariable(ParserSymbols.LongArrow).apply(
        env.lookupVariable(ParserSymbols.IncVarSize).crossCons(env.lookupVariable(ParserSymbols.IsNullable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)),
        null,
        globals);
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  // Returns a frame binding Val only when exp has one element. Nil fails the first test, and a
  // list with a second element fails the cdr test.
  if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Val,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return frame;
    } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetFromArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  // Looks up Val in the adjoined environment and writes it into IncVarSize.
  return env.setVariable(ParserSymbols.IncVarSize,env.lookupVariable(ParserSymbols.Val));
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstantValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  // Returns CachedValues.AccessorResult without reading env.
  return CachedValues.AccessorResult;
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractArgumentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  // Uses the same single-argument test as ExtractSingleArgument, feeding the IsNullable setter.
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
  // Writes the bound Val into IsNullable and returns what setVariable returns.
  return env.setVariable(ParserSymbols.IsNullable,env.lookupVariable(ParserSymbols.Val));
  }
}
}
