/*
 * Builds a type constructor that installs a set of closures and variables into an environment. On
 * creation the constructor binds itself under TyperSymbolTableInterface, and RegisterConstructor
 * also binds it under the given functor. When execbody runs, it attaches methods only if the
 * environment is not yet initialized. It then defines the source, primitives, environment and flag
 * variables on every call and copies MyEnv into MyEnvM. match accepts only an empty argument list.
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
public class BootstrapConstructor: TypeConstructor {
/// <summary>
/// Creating the constructor already binds it in env under TyperSymbolTableInterface; this then
/// binds it under functor too and returns the result of that definition.
/// </summary>
public static Flowable RegisterConstructor(SymbolAtom functor, Environment env, Globals globals)
{
return env.defineVariable(functor, new BootstrapConstructor(env, globals));
}
public override void execbody(Environment env, Globals globals)
{
// Method setup runs only for an uninitialized environment, while the variable definitions below
// run on each call. Each closure gets a number that selects which of its bodies apply runs, so one
// closure class serves several symbols.
if (!env.IsInitialized()) {
env.defineMethod(SymbolCatalog.Init, new SpecialFormClosure(0, env, globals));
env.defineMethod(SymbolCatalog.InitExtSymbolTable, new SpecialFormClosure(1, env, globals));
env.defineMethod(SymbolCatalog.ResetExtSymbolTable, new SpecialFormClosure(2, env, globals));
env.defineMethod(SymbolCatalog.IsVirtual, new SpecialFormClosure(3, env, globals));
env.defineMethod(SymbolCatalog.IsVirtual, new ListClosure(0, env, globals));
env.defineMethod(SymbolCatalog.ConvertVirtual, new ListClosure(1, env, globals));
env.defineMethod(SymbolCatalog.ConvertVirtual, new ListClosure(2, env, globals));
env.defineMethod(SymbolCatalog.RenameVirtual, new ListClosure(3, env, globals));
env.defineMethod(SymbolCatalog.StrToTypeDot, new QueryClosure2(0, env, globals));
env.defineMethod(SymbolCatalog.GetTypeCompleteName, new QueryClosure2(1, env, globals));
env.defineMethod(SymbolCatalog.GetMemberType, new QueryClosure2(2, env, globals));
env.defineMethod(SymbolCatalog.GetAncestor, new QueryClosure2(3, env, globals));
env.defineMethod(SymbolCatalog.SetLookingForPrimitiveSymb, new SpecialForm(0, env, globals));
env.defineMethod(SymbolCatalog.GetFromHashtableSeg, new SpecialForm(1, env, globals));
env.defineMethod(SymbolCatalog.GetFromHashtableSeg, new SpecialForm(2, env, globals));
env.defineMethod(SymbolCatalog.IsBound, new SpecialForm(4, env, globals));
env.defineMethod(SymbolCatalog.IsBound, new LambdaClosure(0, env, globals));
env.defineMethod(SymbolCatalog.CambieMultiples, new LambdaClosure(1, env, globals));
env.defineMethod(SymbolCatalog.CambieMultiples, new LambdaClosure(2, env, globals));
env.defineMethod(SymbolCatalog.BoundTo, new LambdaClosure(3, env, globals));
env.defineMethod(SymbolCatalog.BoundTo, new ApplyClosure(0, env, globals));
}
// Source and primitives start empty; the closure with id 0 later overwrites them with its first
// two arguments.
env.defineVariable(SymbolCatalog.SymbolSource, Compound.nil);
env.defineVariable(SymbolCatalog.SymbolPrimitives, Compound.nil);
// MyEnv holds the optimized environment, which the closure with id 0 passes to
// SetExtSymbolTableEnv.
env.defineVariable(SymbolCatalog.MyEnv, env.optimize());
env.defineVariable(SymbolCatalog.IsLookingForPrimitiveSymb, Globals.FALSE);
// This must follow the definition of MyEnv because it reads that variable; forceAllSolutions
// evaluates the assignment's result fully.
env.setVariable(SymbolCatalog.MyEnvM, env.lookupVariable(SymbolCatalog.MyEnv)).forceAllSolutions();
}
/// <summary>
/// Succeeds with an empty frame only for an empty argument list; any argument yields the empty
/// stream, which signals no match.
/// </summary>
public override Flowable match(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if( exp == Compound.nil )
{
	return frame;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Stores e and g, sets type, and binds this instance in e before returning, so the constructor is
/// reachable as soon as it exists.
/// </summary>
public BootstrapConstructor(Environment e, Globals g) : base(SymbolCatalog.PrimitivesSymbolTableType) {
env = e; globals = g;
type = SymbolCatalog.TyperSymbolTableInterface; e.defineVariable(SymbolCatalog.TyperSymbolTableInterface, this);
}

}
}
