/*
 * Builds small runtime objects for the Kablok evaluator: four type constructors, each paired with
 * a closure class whose instances act as that object's methods. A constructor's DefineInstance
 * binds a new instance under a functor symbol, and the constructor binds RType to itself in the
 * given environment. Its execbody registers the methods once per environment, then defines
 * IsNullable and, in two classes, IncVarSize. Each closure's apply picks its behavior from the
 * closureid given at registration, so ids must stay in step with the execbody that creates them.
 * The setter closures change the state that the ResTo closures later read back from the same
 * environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
/// <summary>
/// Zero-argument type constructor whose methods are TableDispatchClosure instances with ids 0 to 2.
/// </summary>
[System.Serializable]
public class EmptyTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
/// <summary>
/// Builds the instance, whose constructor also binds RType, then binds it under functor in env and
/// returns whatever defineVariable returns.
/// </summary>
static public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineInstance(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.defineVariable(functor,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new EmptyTypeConstructor(env,globals));}
/// <summary>
/// Sets up a new instance's environment: the three methods are registered only while env reports it
/// is not initialized, so a repeated execbody does not register them again.
/// </summary>
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(!env.IsInitialized())
{
env.defineMethod(ParserSymbols.SetIsNullable,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new TableDispatchClosure(0,env, globals));
env.defineMethod(ParserSymbols.GetAccessor,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new TableDispatchClosure(1,env, globals));
env.defineMethod(ParserSymbols.ResTo,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new TableDispatchClosure(2,env, globals));
}
// Sits outside the initialization guard, so IsNullable is defined as FALSE on every execbody call,
// including ones where the methods already exist.
env.defineVariable(ParserSymbols.IsNullable,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
/// <summary>
/// Accepts only an empty argument list: Compound.nil gives an empty PairFrame with no bindings, and
/// any other list gives theEmptyStream, which marks a failed match.
/// </summary>
public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){ return  frame; }
else{ return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Stores e and g in the inherited env and globals fields, sets type to RType, and binds RType in e
/// to this instance, so code in e can reach the constructor through RType.
/// </summary>
public EmptyTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.UInteger){this.env=e;this.globals=g;type=ParserSymbols.RType;e.defineVariable(ParserSymbols.RType,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )this);}
}

/// <summary>
/// Method closure for NilTypeConstructor, where ids 0, 1 and 2 act as SetIsNullable, GetAccessor
/// and ResTo, in the order execbody registers them.
/// </summary>
[System.Serializable]
public class FirstArgumentClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Selects the branch apply runs; an id outside 0 to 2 falls through the switch, leaves result
/// null, and apply returns null.
/// </summary>
public int closureid=0;
/// <summary>
/// The globals argument is not stored, so getcopy can pass null for it without changing behavior.
/// </summary>
public FirstArgumentClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){closureid=cid;}
/// <summary>
/// Matches args against the branch's expected shape, evaluates that branch's body in env extended
/// with the matched frame, and falls back on exp when the match fails.
/// </summary>
public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable pairframe=null;
switch(closureid)
{
case 2:
// GetAccessor and ResTo take no arguments: an empty list evaluates the body in env with an empty
// frame adjoined, and any argument at all marks the match as failed.
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){pairframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=CallWithFlag(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)pairframe.getHead()),globals);}
else{pairframe=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
break;
case 1:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){pairframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ReturnSentinel(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)pairframe.getHead()),globals);}
else{pairframe=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
break;
case 0:
// For args (5) this binds Val to 5, and the body then stores 5 into IsNullable; for args () or (5
// 6) the bind fails.
pairframe=BindSingleArgument(args,env,globals);
if(pairframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){result=StoreBoundArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)pairframe.getHead()),globals);}
break;
}
// On a failed match, CallXOperator as exp yields theEmptyStream, any other symbol is returned
// unchanged as the result, and anything else raises OutOfTheLanguageException.
if(pairframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){if(exp==ParserSymbols.CallXOperator){result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){result=exp;}else{throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}}
return  result;
}
/// <summary>
/// Rebinds the same behavior to another environment; keeping closureid keeps the method meaning the
/// same in the copy.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){return  new FirstArgumentClosure(closureid,env,null);}

/// <summary>
/// Applies the function bound to UInt32Arrow to a one-element argument list holding the current
/// IsNullable value, passing null as exp, so ResTo reflects the latest SetIsNullable call.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallWithFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return   env.lookupVariable(ParserSymbols.UInt32Arrow).apply(env.lookupVariable(ParserSymbols.IsNullable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals); }
/// <summary>
/// Ignores its environment and always returns the shared CachedValues.Sentinel object.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSentinel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return   CachedValues.Sentinel; }
/// <summary>
/// Succeeds only on a list of exactly one element: a nil list or one whose cdr is not nil returns
/// theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){return   Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
// The single element is bound to Val in a fresh frame; the bodies read it back by looking up Val
// in the adjoined environment.
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Val,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return  frame;
}
/// <summary>
/// Val resolves in the adjoined frame and its value is assigned to IsNullable with setVariable; the
/// value setVariable returns becomes apply's result.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreBoundArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return   env.setVariable(ParserSymbols.IsNullable,env.lookupVariable(ParserSymbols.Val)); }
}

/// <summary>
/// Zero-argument type constructor with the same setup as EmptyTypeConstructor, but its methods are
/// FirstArgumentClosure instances and its base symbol is UInt32.
/// </summary>
[System.Serializable]
public class NilTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
static public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineInstance(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.defineVariable(functor,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new NilTypeConstructor(env,globals));}
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The ids passed here pick the branches in FirstArgumentClosure.apply, so reordering them changes
// which behavior each method name gets.
if(!env.IsInitialized())
{
env.defineMethod(ParserSymbols.SetIsNullable,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new FirstArgumentClosure(0,env, globals));
env.defineMethod(ParserSymbols.GetAccessor,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new FirstArgumentClosure(1,env, globals));
env.defineMethod(ParserSymbols.ResTo,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new FirstArgumentClosure(2,env, globals));
}
// Defines IsNullable as FALSE on every execbody call; until SetIsNullable runs, ResTo passes FALSE
// to UInt32Arrow.
env.defineVariable(ParserSymbols.IsNullable,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
}
/// <summary>
/// Matches only the empty argument list, returning an empty frame; any other list gives
/// theEmptyStream.
/// </summary>
public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){ return  frame; }
else{ return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Sets type to RType and binds RType in e to this instance, like the other constructors.
/// </summary>
public NilTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.UInt32){this.env=e;this.globals=g;type=ParserSymbols.RType;e.defineVariable(ParserSymbols.RType,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )this);}
}

/// <summary>
/// Method closure for PairTypeConstructor3, where ids 0 to 3 act as SetIsNullable, SetIncVarSize,
/// GetAccessor and ResTo.
/// </summary>
[System.Serializable]
public class PairClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public int closureid=0;
public PairClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){closureid=cid;}
public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable pairframe=null;
// An id outside 0 to 3 matches no case, so apply returns null without reaching the failure
// fallback.
switch(closureid)
{
case 3:
// ResTo runs only with no arguments; any argument fails the match and sends exp to the fallback
// below.
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){pairframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=CallWithArgumentPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)pairframe.getHead()),globals);}
else{pairframe=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
break;
case 2:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){pairframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ReturnSentinel(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)pairframe.getHead()),globals);}
else{pairframe=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
break;
case 1:
// Id 1 is the IncVarSize setter, storing a single argument; a zero- or two-element list fails.
pairframe=BindSingleArgument(args,env,globals);
if(pairframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){result=StoreBoundArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)pairframe.getHead()),globals);}
break;
case 0:
// Id 0 does the same one-argument bind but stores into IsNullable instead of IncVarSize.
pairframe=BindFirstArgument(args,env,globals);
if(pairframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){result=StoreResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)pairframe.getHead()),globals);}
break;
}
// Same failure rule as the other closures: CallXOperator gives theEmptyStream, another symbol is
// returned as is, and other expressions throw.
if(pairframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){if(exp==ParserSymbols.CallXOperator){result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){result=exp;}else{throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}}
return  result;
}
/// <summary>
/// The copy keeps closureid and takes the new environment, so it reads and writes that
/// environment's IsNullable and IncVarSize.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){return  new PairClosure(closureid,env,null);}

/// <summary>
/// Applies IntegerArrow to a two-element list, IncVarSize first and then IsNullable; with the
/// execbody defaults and no setter calls, that is the IncVarSizeGlobal value followed by FALSE.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallWithArgumentPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return   env.lookupVariable(ParserSymbols.IntegerArrow).apply(env.lookupVariable(ParserSymbols.IncVarSize).crossCons(env.lookupVariable(ParserSymbols.IsNullable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals); }
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSentinel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return   CachedValues.Sentinel; }
/// <summary>
/// Accepts exactly one argument and binds it to Val; nil or longer lists return theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){return   Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Val,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return  frame;
}
/// <summary>
/// Assigns the bound Val to IncVarSize, which becomes the first element CallWithArgumentPair
/// passes.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreBoundArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return   env.setVariable(ParserSymbols.IncVarSize,env.lookupVariable(ParserSymbols.Val)); }
/// <summary>
/// Same check and binding as BindSingleArgument; only the body that follows it differs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){return   Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Val,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return  frame;
}
/// <summary>
/// Assigns the bound Val to IsNullable, the second element CallWithArgumentPair passes.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return   env.setVariable(ParserSymbols.IsNullable,env.lookupVariable(ParserSymbols.Val)); }
}

/// <summary>
/// Zero-argument type constructor whose instances hold two values, IsNullable and IncVarSize, each
/// with its own setter closure.
/// </summary>
[System.Serializable]
public class PairTypeConstructor3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
static public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineInstance(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.defineVariable(functor,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PairTypeConstructor3(env,globals));}
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Registers four PairClosure methods once per environment; the ids 0 to 3 must match the cases in
// PairClosure.apply.
if(!env.IsInitialized())
{
env.defineMethod(ParserSymbols.SetIsNullable,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new PairClosure(0,env, globals));
env.defineMethod(ParserSymbols.SetIncVarSize,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new PairClosure(1,env, globals));
env.defineMethod(ParserSymbols.GetAccessor,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new PairClosure(2,env, globals));
env.defineMethod(ParserSymbols.ResTo,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new PairClosure(3,env, globals));
}
// Both variables are defined on every execbody call, not only the first, so they start from these
// defaults again each time.
env.defineVariable(ParserSymbols.IsNullable,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
// IncVarSize starts as a copy of whatever IncVarSizeGlobal resolves to in env, so that name must
// already be resolvable when execbody runs.
env.defineVariable(ParserSymbols.IncVarSize,env.lookupVariable(ParserSymbols.IncVarSizeGlobal));
}
public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){ return  frame; }
else{ return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Base symbol is IntegerKeyword; the rest matches the other constructors, binding RType in e to
/// this instance.
/// </summary>
public PairTypeConstructor3(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.IntegerKeyword){this.env=e;this.globals=g;type=ParserSymbols.RType;e.defineVariable(ParserSymbols.RType,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )this);}
}

/// <summary>
/// Method closure for TrueTypeConstructor, where ids 0 to 2 act as SetIncVarSize, GetAccessor and
/// ResTo; it has no IsNullable setter.
/// </summary>
[System.Serializable]
public class TrueClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public int closureid=0;
public TrueClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){closureid=cid;}
public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable pairframe=null;
// An id outside 0 to 2 gives a null result, as in the other closures.
switch(closureid)
{
case 2:
// ResTo needs an empty argument list; a non-empty list fails the match.
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){pairframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=CallWithTrueFlag(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)pairframe.getHead()),globals);}
else{pairframe=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
break;
case 1:
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){pairframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;result=ReturnSentinel(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)pairframe.getHead()),globals);}
else{pairframe=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
break;
case 0:
// For args (7) this binds Val to 7 and stores 7 into IncVarSize; any other length fails.
pairframe=BindFirstArgument(args,env,globals);
if(pairframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){result=StoreBoundArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)pairframe.getHead()),globals);}
break;
}
// Failure fallback shared with the other closures: empty stream for CallXOperator, the symbol
// itself for other symbols, and an exception otherwise.
if(pairframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){if(exp==ParserSymbols.CallXOperator){result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){result=exp;}else{throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}}
return  result;
}
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){return  new TrueClosure(closureid,env,null);}

/// <summary>
/// Unlike PairClosure, the second element is always the literal Globals.TRUE, not a lookup of
/// IsNullable, so IntegerArrow receives the current IncVarSize followed by TRUE.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallWithTrueFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return   env.lookupVariable(ParserSymbols.IntegerArrow).apply(env.lookupVariable(ParserSymbols.IncVarSize).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals); }
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSentinel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return   CachedValues.Sentinel; }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){return   Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Val,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return  frame;
}
/// <summary>
/// Assigns the bound Val to IncVarSize, the first value CallWithTrueFlag passes to IntegerArrow.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreBoundArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return   env.setVariable(ParserSymbols.IncVarSize,env.lookupVariable(ParserSymbols.Val)); }
}

/// <summary>
/// Zero-argument type constructor in which IsNullable is fixed at TRUE, and only IncVarSize can be
/// changed through a method.
/// </summary>
[System.Serializable]
public class TrueTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
static public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineInstance(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.defineVariable(functor,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new TrueTypeConstructor(env,globals));}
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// No SetIsNullable method is registered here; id 0 is bound to SetIncVarSize.
if(!env.IsInitialized())
{
env.defineMethod(ParserSymbols.SetIncVarSize,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new TrueClosure(0,env, globals));
env.defineMethod(ParserSymbols.GetAccessor,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new TrueClosure(1,env, globals));
env.defineMethod(ParserSymbols.ResTo,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )new TrueClosure(2,env, globals));
}
// Defined as TRUE on every execbody call, and no method of this object assigns it afterward.
env.defineVariable(ParserSymbols.IsNullable,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
// Copies IncVarSizeGlobal as the starting value of IncVarSize, so that name must resolve in env
// before execbody runs.
env.defineVariable(ParserSymbols.IncVarSize,env.lookupVariable(ParserSymbols.IncVarSizeGlobal));
}
public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){ return  frame; }
else{ return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}
/// <summary>
/// Base symbol is NullableInteger; like the other constructors it binds RType in e to this
/// instance.
/// </summary>
public TrueTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(ParserSymbols.NullableInteger){this.env=e;this.globals=g;type=ParserSymbols.RType;e.defineVariable(ParserSymbols.RType,( Zenletia.Kablok.Runtime.evaluator.streams.Flowable )this);}
}
}
