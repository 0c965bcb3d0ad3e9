/*
 * Implements four closures in one class, selected by closureid. apply matches the argument list
 * against the shape each id expects, extends the captured environment with the resulting frame,
 * and runs the matching body. Id 0 takes three arguments, stores the table and primitives, then
 * evaluates through SetExtSymbolTableEnv. Id 1 takes one argument and computes an internal name
 * and class definition through hash lookups, id 2 takes none and assigns a class definition from
 * MultipleHashtableArrow, and id 3 takes one and returns false. A failed match returns the
 * expression or the empty stream, or throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq {
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

[Serializable]
public class SpecialFormClosure: ClosureAtom {
/// <summary>
/// Matches exactly one argument: for (a) it binds SymbolX to a, while () or (a b) give the empty
/// stream.
/// </summary>
public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if( exp != Compound.nil && exp.cdr == Compound.nil )
{
	frame = frame.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
	return frame;
}
return KStream.theEmptyStream;
}
public Flowable ReturnFalse(Environment env, Globals globals)
{
return Globals.FALSE;
}
public Flowable AssignCachedValue(Environment env, Globals globals)
{
// The argument list (FALSE) is built on first use and cached in TyperConstants.DateCompound, so
// later calls reuse that same compound.
return env.setVariable(SymbolCatalog.CurrentClassDefinition, env.lookupVariable(SymbolCatalog.MultipleHashtableArrow).apply(TyperConstants.DateCompound != null ? TyperConstants.DateCompound : TyperConstants.DateCompound = new Compound((Sexp)Globals.FALSE, Compound.nil), null, globals));
}
public Flowable BindValueArgument(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if( exp != Compound.nil && exp.cdr == Compound.nil )
{
	frame = frame.addBinding(new Binding(SymbolCatalog.FileNameAlt, (Flowable)exp.car));
	return frame;
}
return KStream.theEmptyStream;
}
/// <summary>
/// InternalName is defined first from GetHash applied to (FileNameAlt FileNames2), because the next
/// step reads it and combines it with UserTypes to set CurrentClassDefinition.
/// </summary>
public Flowable DefineAndAssign(Environment env, Globals globals)
{
((Sexp)env.defineVariable(SymbolCatalog.InternalName, env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.FileNameAlt).crossCons(env.lookupVariable(SymbolCatalog.FileNames2).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
return env.setVariable(SymbolCatalog.CurrentClassDefinition, env.lookupVariable(SymbolCatalog.GetHashMultipleModule).apply(env.lookupVariable(SymbolCatalog.InternalName).crossCons(env.lookupVariable(SymbolCatalog.UserTypes).crossCons(Compound.nil)), null, globals));
}
public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
// Binds three positional arguments in order: for (t p e), Table=t, Primitives=p and
// TyperEnvironment=e. Any other length gives the empty stream.
if( exp.Length() == 3 )
{
	frame = frame.addBinding(new Binding(SymbolCatalog.Table, (Flowable)exp.car));
	exp = exp.cdr;
	frame = frame.addBinding(new Binding(SymbolCatalog.Primitives, (Flowable)exp.car));
	exp = exp.cdr;
	frame = frame.addBinding(new Binding(SymbolCatalog.TyperEnvironment, (Flowable)exp.car));
	exp = exp.cdr;
	return frame;
}
return KStream.theEmptyStream;
}
public Flowable ApplyConfiguredBody(Environment env, Globals globals)
{
// Table and Primitives are copied into SymbolSource and SymbolPrimitives before Eval runs.
env.setVariable(SymbolCatalog.SymbolSource, env.lookupVariable(SymbolCatalog.Table)).forceAllSolutions();
env.setVariable(SymbolCatalog.SymbolPrimitives, env.lookupVariable(SymbolCatalog.Primitives)).forceAllSolutions();
// Eval receives two arguments: the result of SetExtSymbolTableEnv on (MyEnv), then
// TyperEnvironment.
return env.lookupVariable(SymbolCatalog.Eval).apply((env.lookupVariable(SymbolCatalog.SetExtSymbolTableEnv).apply(env.lookupVariable(SymbolCatalog.MyEnv).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnvironment).crossCons(Compound.nil))), null, globals);
}
public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env) {
	closureid=cid;
}

public int closureid = 0;
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable ret=null;
Flowable bindings = null;
// Each id's binder returns a frame or the empty stream. On success the frame is adjoined to the
// captured env, and the body runs in that extended environment.
if( closureid == 3 )
{
	if( ( bindings = BindFirstArgument(args, env, globals) ) != KStream.theEmptyStream )
	{
		ret = ReturnFalse(env.adjoin((Frame)bindings.getHead()), globals);
	}
}
else
if( closureid == 2 )
{
	// Id 2 accepts only an empty argument list and binds an empty frame; anything else marks the
	// match as failed.
	if( args == Compound.nil )
	{
		bindings = PairFrame.nil;
		ret = AssignCachedValue(env.adjoin((Frame)bindings.getHead()), globals);
	}
	else
	{
		bindings = KStream.theEmptyStream;
	}
}
else
if( closureid == 1 )
{
	if( ( bindings = BindValueArgument(args, env, globals) ) != KStream.theEmptyStream )
	{
		ret = DefineAndAssign(env.adjoin((Frame)bindings.getHead()), globals);
	}
}
else
if( closureid == 0 )
{
	if( ( bindings = BindThreeArguments(args, env, globals) ) != KStream.theEmptyStream )
	{
		ret = ApplyConfiguredBody(env.adjoin((Frame)bindings.getHead()), globals);
	}
}
// When no shape matched, CallXOperator yields the empty stream, any other symbol is returned
// unchanged, and any non-symbol expression throws OutOfTheLanguageException.
if( bindings == KStream.theEmptyStream )
{
	if( exp == SymbolCatalog.CallXOperator )
	{
		ret = KStream.theEmptyStream;
	}
	else
	if( exp is SymbolAtom )
	{
		ret = exp;
	}
	else
	{
		throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
	}
}
// An id outside 0 to 3 leaves bindings null, so the fallback above is skipped and null is
// returned.
return ret;
}
/// <summary>
/// The copy keeps closureid but captures the new environment and passes null for globals.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
	return new SpecialFormClosure(closureid, env, null);
}
}
}
