/*
 * Implements four runtime closures, picked by closureid: resolving a value's name, making a new
 * name unique, building a numbered name, and cloning a user type. apply first runs a Match method,
 * which checks the argument shape and returns either a one-binding frame (Id, NewName, Name and
 * Number, or X) or the empty stream. On a match, the body method runs in the environment extended
 * with that frame and reads the bound names through lookupVariable. Names are checked against the
 * SymbolTable through GetInfo, and results are tested by comparing getHead() with Globals.FALSE.
 * Short-circuit conditions are built as flatmap continuations that re-enter through call with
 * labels 0 and 1.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
  /// <summary>
  /// Serializable closure whose behavior is fixed by closureid; getcopy keeps the id when rebinding
  /// to another environment.
  /// </summary>
  [System.Serializable]
 public class ControlFlowClosure:ClosureAtom
{

    /// <summary>
    /// Selects the branch in apply: 3 resolves a value name, 2 makes a new name unique, 1 builds a
    /// numbered name, 0 clones a user type.
    /// </summary>
    public int closureid = 0;
 public ControlFlowClosure(int cid, Environment env, Globals globals) : base(env) {closureid=cid;} 
 public Flowable MatchId(Compound exp, Environment env, Globals globals)
 {
 Frame frame = PairFrame.nil;
 // Passes only for a one-element list; a nil list or one with a tail yields the empty stream,
 // which apply reads as no match.
 if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
 	 {frame=frame.addBinding(new Binding(Symbols.Id,(Flowable) exp.car));
 	return frame;
 	 }
 	return KStream.theEmptyStream;
     }

      public Flowable ResolveValueName(Environment env,Globals globals)
       {
       Flowable tmp2; 
 // tmp2 is FALSE when IsNull reports LetPropVariableMappedInProperty as null, so renaming is
 // skipped in that case.
 if(env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.LetPropVariableMappedInProperty).crossCons(Compound.nil),(Flowable)null,globals).getHead()!=Globals.FALSE){tmp2=Globals.FALSE;}else tmp2=Globals.TRUE;
 // Acts as an and: the IdName of Id is returned unless the mapped property is non-null and that
 // IdName equals GenerateCaseSensitiveValueString; only then does RenameValueName run.
 return (tmp2.getHead()==Globals.FALSE?(Flowable)Globals.FALSE:env.lookupVariable(Symbols.Equal).apply(MUtils.the_sexecuting(Symbols.IdName,env.lookupVariable(Symbols.Id)).crossCons(env.lookupVariable(Symbols.GenerateCaseSensitiveValueString).apply(Compound.nil,(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null, globals)).getHead()==Globals.FALSE? MUtils.the_sexecuting(Symbols.IdName,env.lookupVariable(Symbols.Id)):RenameValueName(env,globals);
     }
public Flowable RenameValueName(Environment env, Globals globals)
{
// GetInfo is forced for Id first, before LetPropNewNameForValue and CompleteName are read.
MUtils.the_sexecuting(Symbols.GetInfo,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Id).crossCons(Compound.nil),(Flowable)null,globals).forceAllSolutions();
 (env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.LetPropNewNameForValue).crossCons(Compound.nil),(Flowable)null,globals).getHead()!=Globals.FALSE ? env.setVariable(Symbols.LetPropNewNameForValue, env.lookupVariable(Symbols.Equal).apply(MUtils.the_sexecuting(Symbols.CompleteName,env.lookupVariable(Symbols.Id)).crossCons(UpgradeSymbols.CodeMinus1.crossCons(Compound.nil)), (Flowable)null,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,1,new object[]{env,globals})).getHead()==Globals.FALSE? MUtils.the_sexecuting(Symbols.CompleteName,env.lookupVariable(Symbols.Id)): env.lookupVariable(Symbols.Rename).apply(env.lookupVariable(Symbols.GenerateCaseSensitiveValueString).apply(Compound.nil, (Flowable)null,globals).crossCons(UpgradeSymbols.Code2.crossCons(Compound.nil)), (Flowable)null,globals)):Compound.nil).forceAllSolutions();
// Returns the stored name, whether it was just set or set earlier.
return env.lookupVariable(Symbols.LetPropNewNameForValue);
   }

public Flowable CheckCompleteName(Sexp arg,Environment env,Globals globals)
{
// Second half of the or from RenameValueName; a symbolic result cannot be branched on, so it
// throws.
if (arg.symbolicP())
   throw new UnknownErrorException("Condition not reducible to constant");
if (arg==Globals.FALSE)
{
// Only after a FALSE first comparison is CompleteName compared with the generated string, and
// CheckCondition validates that result.
return env.lookupVariable(Symbols.Equal).apply(MUtils.the_sexecuting(Symbols.CompleteName, env.lookupVariable(Symbols.Id)).crossCons(env.lookupVariable(Symbols.GenerateCaseSensitiveValueString).apply(Compound.nil, (Flowable)null,globals).crossCons(Compound.nil)), (Flowable)null,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,0,new object[]{env,globals}));
}
else
   return arg;
}
  public Flowable CheckCondition(Sexp arg,Environment env,Globals globals)
{
// Label 0 continuation; it only ensures the value is constant and passes it through unchanged.
if (arg.symbolicP())
   throw new UnknownErrorException("Condition not reducible to constant");
if (arg==Globals.FALSE)
{
return (Globals.FALSE);
}
else
   return arg;
}
     public Flowable MatchNewName(Compound exp,Environment env, Globals globals)
     
 {
 Frame frame = PairFrame.nil;
if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
 	 {frame=frame.addBinding(new Binding(Symbols.NewName,(Flowable) exp.car));
 	return frame;
 	 }
 	return KStream.theEmptyStream;
     }


      public Flowable UniqueNewName(Environment env,Globals globals)
       {
 // If GetInfo finds NewName's symbol (IsNull gives FALSE), the name is taken and Rename is applied
 // to NewName and Code0; otherwise NewName is returned as is.
 return env.lookupVariable(Symbols.IsNull).apply(MUtils.the_sexecuting(Symbols.GetInfo,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.NewName).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals).getHead()==Globals.FALSE? env.lookupVariable(Symbols.Rename).apply(env.lookupVariable(Symbols.NewName).crossCons(UpgradeSymbols.Code0.crossCons(Compound.nil)),(Flowable)null, globals):env.lookupVariable(Symbols.NewName);
     }
     public Flowable MatchNameAndNumber(Compound exp,Environment env, Globals globals)
     
 {
 Frame frame = PairFrame.nil;
// Requires exactly two elements, bound in order as Name then Number.
if (exp.Length()==2)
 	 {frame=frame.addBinding(new Binding(Symbols.Name,(Flowable) exp.car));
exp=exp.cdr;
frame=frame.addBinding(new Binding(Symbols.Number,(Flowable) exp.car));
exp=exp.cdr;
	return frame;
 	 }
 	return KStream.theEmptyStream;
     }


      public Flowable NumberedName(Environment env,Globals globals)
       {
 ((Sexp)env.defineVariable(Symbols.NewName, env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.NumberToString).apply(env.lookupVariable(Symbols.Number).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil)),(Flowable)null,globals))).forceAllSolutions();
// If x3 is already in the SymbolTable, Rename is called with Name and Number plus 1 (x and 4);
// otherwise x3 is returned.
return env.lookupVariable(Symbols.IsNull).apply(MUtils.the_sexecuting(Symbols.GetInfo,env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.NewName).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals).crossCons(Compound.nil),(Flowable)null,globals).getHead()==Globals.FALSE? env.lookupVariable(Symbols.Rename).apply(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.Plus).apply(env.lookupVariable(Symbols.Number).crossCons(UpgradeSymbols.Code1.crossCons(Compound.nil)),(Flowable)null,globals).crossCons(Compound.nil)), (Flowable)null,globals):env.lookupVariable(Symbols.NewName);
     }
     public Flowable MatchUserType(Compound exp,Environment env, Globals globals)
     
 {
 Frame frame =PairFrame.nil;
if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
 	 {
	// A single argument that is not a VbUserType also fails the match.
	if(AMHelper.isType(Symbols.VbUserType,exp.car,env,globals))
	      frame=frame.addBinding(new Binding(Symbols.X,(Flowable) exp.car));
         		else
     		       return KStream.theEmptyStream;
return frame;
 	 }
 	return KStream.theEmptyStream;
     }

      public Flowable CloneUserType(Environment env,Globals globals)
       {return MUtils.the_sexecuting(Symbols.Clone,env.lookupVariable(Symbols.X)).apply(Compound.nil,(Flowable)null,globals);
     }

/// <summary>
/// Continuation entry for GenericInternalFunction; state holds the environment and globals captured
/// when the continuation was made. Other labels give null.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg)
{
Flowable result=null;
switch(label)
{
case 1: result=CheckCompleteName(arg,(Environment)state[0],(Globals)state[1]);break;
case 0: result=CheckCondition(arg,(Environment)state[0],(Globals)state[1]);break;
}
return result;
}

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {Flowable result=null;Flowable frame=null;
switch(closureid)
{
case 3:
frame=MatchId(args,env,globals);
// The frame's head is adjoined so the body sees the bound names as variables.
if(!(frame==KStream.theEmptyStream))
      result=ResolveValueName(env.adjoin((Frame)frame.getHead()),globals);
break;
case 2:
frame=MatchNewName(args,env,globals);
if(!(frame==KStream.theEmptyStream))
      result=UniqueNewName(env.adjoin((Frame)frame.getHead()),globals);
break;
case 1:
frame=MatchNameAndNumber(args,env,globals);
if(!(frame==KStream.theEmptyStream))
      result=NumberedName(env.adjoin((Frame)frame.getHead()),globals);
break;
case 0:
frame=MatchUserType(args,env,globals);
if(!(frame==KStream.theEmptyStream))
      result=CloneUserType(env.adjoin((Frame)frame.getHead()),globals);
break;
}
// On no match, a CallXOperator expression gives the empty stream, a symbol expression is returned
// as is, and anything else throws OutOfTheLanguageException.
if(frame==KStream.theEmptyStream)
{
if(exp==Symbols.CallXOperator)
return KStream.theEmptyStream;
else
	if(exp is SymbolAtom)return exp;
	else{
throw new OutOfTheLanguageException(exp);
}
}
return result;
}
/// <summary>
/// globals is passed as null; the constructor does not keep it.
/// </summary>
public override ClosureAtom getcopy(Environment env) {return new ControlFlowClosure(closureid,env,null);}

}
}
