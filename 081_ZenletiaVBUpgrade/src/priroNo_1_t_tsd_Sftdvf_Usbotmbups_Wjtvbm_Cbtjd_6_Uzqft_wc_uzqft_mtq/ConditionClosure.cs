/*
 * Implements the four methods that ConditionConstructor installs, using one class whose closureid
 * picks the behaviour inside apply. Id 0 takes exactly one argument and stores it in the
 * OriginalType variable. Ids 1, 2 and 3 take no arguments. They return, in turn, a type name
 * chosen by the GenerateCsharp flag, a fixed type name, or the result of calling whatever is bound
 * to ByteKeyword. When the arguments don't fit the case, apply falls back to a shared tail. That
 * tail returns theEmptyStream for Callxoperator, echoes any other symbol, and throws for anything
 * else.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
[Serializable()]
public class ConditionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// closureid selects the case in apply, and ConditionConstructor.execbody creates ids 0 to 3. The
/// globals argument is not stored.
/// </summary>
public int closureid = 0; public ConditionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base (env){closureid = cid;}
/// <summary>
/// Resolves ByteKeyword outward from the adjoined empty frame and applies it with an empty argument
/// list and a null expression, passing its result straight back.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeNamedProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.ByteKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnAlternateValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeAtoms.ByteTypeName;
}
/// <summary>
/// A GenerateCsharp head other than Globals.FALSE gives ByteLowerTypeName. A head of FALSE gives
/// ByteTypeName, the same atom that ReturnAlternateValue returns.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectAlternateBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable selected = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ;
if(env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeName = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeAtoms.ByteLowerTypeName;
selected = typeName;
}else { selected = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeAtoms.ByteTypeName; } 
return selected;
}
/// <summary>
/// The match for id 0 needs exactly one element. nil or a list such as (a b) gives theEmptyStream,
/// which apply reads as no match. A list (x) gives a new frame binding NewType to x.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else {frame=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));return frame;  } 
}
/// <summary>
/// Runs in env extended by BindArgument's frame, so NewType resolves to the single argument. That
/// value is then assigned to OriginalType, which execbody defines as nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignAlternateVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.setVariable(SymbolCatalog.OriginalType,env.lookupVariable(SymbolCatalog.NewType));
}
/// <summary>
/// env here is the member inherited from ClosureAtom, not a parameter. bindings holds the match
/// outcome: a frame on success, or theEmptyStream on failure. It stays null for an id outside 0 to
/// 3, and then apply returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ;
bool check ;
switch(closureid)
{
// Ids 1 to 3 match only an empty argument list and run their body in env with an empty frame
// adjoined.
case 3:check = args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if(!check)
{
bindings=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result=InvokeNamedProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
}
else {bindings=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

break;
case 2:check = args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if(!check)
{
bindings=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result=ReturnAlternateValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
}
else {bindings=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

break;
case 1:check = args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if(!check)
{
bindings=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result=SelectAlternateBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
}
else {bindings=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

break;
// On a match, the body runs with NewType bound. On a failed match, bindings is left as
// theEmptyStream for the fallback below.
case 0:bindings=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)BindArgument(args,env,globals);
check = bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!check)
{
result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)AssignAlternateVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
}

break;
}


// Fallback after a failed match. Callxoperator yields theEmptyStream, and any other SymbolAtom
// becomes the result. Any other exp, including null, throws OutOfTheLanguageException.
check = bindings!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!check)
{
check = exp!=SymbolCatalog.Callxoperator;
if(!check)
{
result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
check = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
if(!check)
{
result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp;
}
else
{
throw (Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException)new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}

}


return result;
}
/// <summary>
/// Keeps the same id over the new environment. The constructor ignores globals, so null is passed.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)new ConditionClosure(closureid,env,null);
}
}
}
