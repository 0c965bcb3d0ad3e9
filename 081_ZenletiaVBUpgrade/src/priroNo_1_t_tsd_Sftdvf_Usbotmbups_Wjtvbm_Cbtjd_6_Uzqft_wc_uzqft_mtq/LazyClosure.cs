/*
 * Implements the four methods that LazyConstructor installs, with closureid choosing the branch in
 * apply. Id 0 needs a single argument and copies it into OriginalType. Ids 1 to 3 need no
 * arguments. They yield, in turn, a nullable type name picked by the GenerateCsharp flag,
 * BooleanTypeName, or the result of applying whatever BooleanQKeyword is bound to. A mismatched
 * argument list drops to a shared tail. That tail returns theEmptyStream for Callxoperator,
 * returns other symbols unchanged, and otherwise throws.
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
public class LazyClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// apply switches on closureid, and LazyConstructor.execbody creates ids 0 to 3. globals is
/// accepted but not kept.
/// </summary>
public int closureid = 0; public LazyClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base (env){closureid = cid;}
/// <summary>
/// Finds BooleanQKeyword through the adjoined empty frame and env, then applies it to an empty
/// argument list with a null expression.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeNamedProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.BooleanQKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeAtoms.BooleanTypeName;
}
/// <summary>
/// Unlike GetStr in ConditionClosure, both outcomes are nullable names. A non-FALSE GenerateCsharp
/// head gives BoolNullableLowerTypeName, and Globals.FALSE gives BooleanNullableTypeName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranchValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable selected = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ;
if(env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeName = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeAtoms.BoolNullableLowerTypeName;
selected = typeName;
}else { selected = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeAtoms.BooleanNullableTypeName; } 
return selected;
}
/// <summary>
/// Accepts exactly one argument. nil or two or more give theEmptyStream. For example, (x) produces
/// a frame with NewType bound to x.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else {frame=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));return frame;  } 
}
/// <summary>
/// Sees NewType through BindArgument's frame and assigns that value to OriginalType, which execbody
/// defined as nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.setVariable(SymbolCatalog.OriginalType,env.lookupVariable(SymbolCatalog.NewType));
}
/// <summary>
/// env is the inherited closure environment. A successful match leaves bindings as a frame, a
/// failure as theEmptyStream, and an id outside 0 to 3 as null, which makes apply return null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ;
bool check ;
switch(closureid)
{
// Ids 1 to 3 run only for an empty argument list, inside an empty frame adjoined to env.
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
result=ReturnEmptyValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
}
else {bindings=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

break;
case 1:check = args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if(!check)
{
bindings=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result=SelectBranchValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
}
else {bindings=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

break;
// If BindArgument fails, AssignVariable is skipped and the fallback below decides the result.
case 0:bindings=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)BindArgument(args,env,globals);
check = bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!check)
{
result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)AssignVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
}

break;
}


// Fallback after a failed match. exp equal to Callxoperator gives theEmptyStream, another
// SymbolAtom is returned as is, and anything else, null included, throws
// OutOfTheLanguageException.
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
/// The copy keeps closureid and rebinds to env. globals is null because the constructor discards
/// it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)new LazyClosure(closureid,env,null);
}
}
}
