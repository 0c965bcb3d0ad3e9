/*
 * Builds a type whose instances hold two flags, IsNullable and IncVarSize, plus four closures over
 * them; execbody leaves both flags FALSE. ToggleConstructor.execbody installs the closures on
 * first use, and each ToggleClosure runs the operation picked by its closureid. The operations are
 * two one-argument setters, a constant accessor, and ResTo, which passes both flags to LongArrow.
 * Every operation checks its argument list into a frame and adjoins that frame to the closure's
 * environment before evaluating. A mismatch falls to a handler keyed on exp.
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
public class ToggleConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
/// <summary>
/// Returns defineVariable's result for functor; by then the new constructor has also bound itself
/// to RType in env.
/// </summary>
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineToggle(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
      return env.defineVariable(functor,new ToggleConstructor(env,globals));
      }
    /// <summary>
    /// The closureid numbers follow the cases in ToggleClosure.apply: 0 sets IsNullable, 1 returns
    /// the accessor constant, 2 sets IncVarSize, and 3 is ResTo. They are defined only for an
    /// environment that is not yet initialized.
    /// </summary>
    public override void  execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
      if(!env.IsInitialized())
      {
        env.defineMethod(ParserSymbols.SetIsNullable,new ToggleClosure(0,env,globals));
      env.defineMethod(ParserSymbols.GetAccessor,new ToggleClosure(1,env,globals));
      env.defineMethod(ParserSymbols.SetIncVarSize,new ToggleClosure(2,env,globals));
      env.defineMethod(ParserSymbols.ResTo,new ToggleClosure(3,env,globals));
      }
      // Both flags are defined on every run, so a repeated execbody resets them to FALSE.
      env.defineVariable(ParserSymbols.IsNullable,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
      env.defineVariable(ParserSymbols.IncVarSize,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
      }
    /// <summary>
    /// Matches only nil arguments, returning the empty PairFrame; any other compound returns
    /// theEmptyStream.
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
	/// Uses LongKeyword for the base constructor, records e and g, sets type to RType and registers
	/// this object under RType in e.
	/// </summary>
	public  ToggleConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.LongKeyword)
        {
        this.env=e;
        this.globals=g;
	    this.type=ParserSymbols.RType;
        e.defineVariable(ParserSymbols.RType,this);
        }

}
[Serializable]
public class ToggleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
  /// <summary>
  /// Dispatch key for apply; the constructor sets it once and getcopy carries it over.
  /// </summary>
  public int closureid=0;
  public ToggleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
  {
    closureid=cid;
  }
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
  // In each case, frame ends as either a matched frame or theEmptyStream, and result is set only
  // on a match. An unknown closureid keeps frame null, which is not theEmptyStream, so apply
  // returns null.
  switch(closureid)
  {
  case 3:
    bool hasResToArgs = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    if(!hasResToArgs)
    {
      frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // With no arguments, the head of the empty PairFrame is adjoined to the closure's
      // environment, and both flags are read there.
      result = ApplyConsArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
    }
    else
    {
      frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    break;
  case 2:
    // Example: args (TRUE) bind Val to TRUE, and IncVarSize becomes TRUE. Args () or (TRUE FALSE)
    // yield theEmptyStream and leave IncVarSize unchanged.
    frame = ExtractSingleArgument(args,env,globals);
    bool incVarSizeBound = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    if(incVarSizeBound)
    {
        result = SetFromArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
    }
    break;
  case 1:
    bool hasAccessorArgs = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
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
    frame = ExtractArgumentBinding(args,env,globals);
    bool isNullableBound = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    if(isNullableBound)
    {
        result = AssignFromBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
    }
    break;
  }
    // Unmatched calls: an exp equal to CallXOperator gives theEmptyStream, a SymbolAtom exp is
    // returned as the result, and any other exp throws OutOfTheLanguageException.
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
    // Only closureid and the new env carry over; the constructor does not use globals, so null is
    // passed.
    return new ToggleClosure(closureid,env,null);
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  // Builds the argument list for LongArrow by crossConsing IsNullable onto nil, then crossConsing
  // IncVarSize onto that list. The call passes null as exp.
  return env.lookupVariable(ParserSymbols.LongArrow).apply(
        env.lookupVariable(ParserSymbols.IncVarSize).crossCons(env.lookupVariable(ParserSymbols.IsNullable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil as Zenletia.Kablok.Runtime.evaluator.streams.Flowable)),
        null,
        globals);
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  // Accepts exactly one argument: nil, or a list whose cdr is not nil, gives theEmptyStream.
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
  // Copies Val, bound by the frame adjoined in apply, into IncVarSize and returns setVariable's
  // result.
  return env.setVariable(ParserSymbols.IncVarSize,env.lookupVariable(ParserSymbols.Val));
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstantValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  // Always returns the shared CachedValues.AccessorResult, whatever env holds.
  return CachedValues.AccessorResult;
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractArgumentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  // Uses the same one-argument check as ExtractSingleArgument; a match here feeds
  // AssignFromBinding, which targets IsNullable.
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
  // Stores the bound Val into IsNullable, and setVariable's return becomes the result.
  return env.setVariable(ParserSymbols.IsNullable,env.lookupVariable(ParserSymbols.Val));
  }
}
}
