/*
 * Implements the four methods that SequenceConstructor installs, with closureid deciding the
 * branch in apply. Id 0 takes one argument and stores it in OriginalType. Ids 1 to 3 take none.
 * They return VariantTypeName, AmbiguousScalarText, or the result of applying whatever
 * VariantKeyword is bound to. Unlike the other closure classes, no branch reads the GenerateCsharp
 * flag. A mismatched argument list reaches a shared tail that returns theEmptyStream for
 * Callxoperator, echoes symbols and throws otherwise.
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
public class SequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// closureid picks the apply branch, and SequenceConstructor.execbody creates ids 0 to 3. globals
/// is unused.
/// </summary>
public int closureid = 0; public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base (env){closureid = cid;}
/// <summary>
/// Looks up VariantKeyword through the adjoined empty frame and applies it with no arguments and a
/// null expression.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeNamedProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolCatalog.VariantKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
}
/// <summary>
/// Backs id 2 (Lprint): it always returns AmbiguousScalarText.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSecondValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeAtoms.AmbiguousScalarText;
}
/// <summary>
/// Backs id 1 (GetStr): it always returns VariantTypeName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnThirdValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeAtoms.VariantTypeName;
}
/// <summary>
/// A single-element list (x) binds NewType to x in a fresh frame. nil, or two or more elements,
/// gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else {frame=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));return frame;  } 
}
/// <summary>
/// NewType resolves through BindArgument's frame, and its value replaces OriginalType, which
/// execbody set to nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignSequenceVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.setVariable(SymbolCatalog.OriginalType,env.lookupVariable(SymbolCatalog.NewType));
}
/// <summary>
/// Here env is the inherited closure environment. bindings ends as a frame on a match,
/// theEmptyStream on a mismatch, or null for an unknown id, and an unknown id makes apply return
/// null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null ;
bool check ;
switch(closureid)
{
// Ids 1 to 3 require an empty argument list and run in env with an empty frame adjoined.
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
result=ReturnSecondValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
}
else {bindings=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

break;
case 1:check = args!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if(!check)
{
bindings=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
result=ReturnThirdValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
}
else {bindings=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

break;
// AssignSequenceVariable runs only if BindArgumentList matched. Otherwise the fallback below
// handles exp.
case 0:bindings=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)BindArgumentList(args,env,globals);
check = bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if(!check)
{
result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)AssignSequenceVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
}

break;
}


// Fallback after a failed match. Callxoperator yields theEmptyStream, another SymbolAtom is
// returned, and any other exp, including null, throws OutOfTheLanguageException.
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
/// Same closureid over the new env. The constructor ignores globals, so null is passed.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)new SequenceClosure(closureid,env,null);
}
}
}
