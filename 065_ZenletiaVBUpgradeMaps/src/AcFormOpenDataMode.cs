/*
 * Three closures that each pass their single argument expression to standard-map, paired with a
 * fixed type-name string from ConstantStrings. Each apply first calls BuildExprFrame, which
 * accepts exactly one argument and binds it under --expr. That frame is adjoined to env, and both
 * standard-map and the bound expression are looked up in the result. The three classes differ only
 * in which type name they pass.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.VBUpgrade.Maps.Symbols2;
namespace Zenletia.VBUpgrade.Maps{	[System.Serializable()]	public class Access_AcFormOpenDataMode_acFormAdd : ClosureAtom
{
public Access_AcFormOpenDataMode_acFormAdd(Environment env) : base(env)
{

}

/// <summary>
/// For args = (x), --expr is bound to x and standard-map is applied to the list (x,
/// FormAddTypeName) with a null exp. An empty list, or one with two or more elements, yields the
/// empty stream and throws before any lookup.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment frameEnv = null;
Flowable frame = this.BuildExprFrame(args, frameEnv, globals);
if (frame == KStream.theEmptyStream)
{
throw new System.Exception("Map out the language");
}
// The frame binds only --expr, so standard-map has to be found in the environment the frame is
// adjoined to.
frameEnv = env.adjoin((Frame) frame.getHead());
return frameEnv.lookupVariable(SymbolNames.StandardMapSymbol).apply(frameEnv.lookupVariable(SymbolNames.ExprSymbol).crossCons(((Sexp) ConstantStrings.FormAddTypeName).crossCons(Compound.nil)), null, globals);
}

/// <summary>
/// Returns a one-binding frame when exp has exactly one element (car present, cdr nil), otherwise
/// KStream.theEmptyStream, which apply detects by reference comparison.
/// </summary>
public Flowable BuildExprFrame(Compound exp, Environment env, Globals globals)
{
Frame result = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
result = result.addBinding(new Binding(SymbolNames.ExprSymbol, exp.car));
return result;
}
else
{
return KStream.theEmptyStream;
}
}

}
	/// <summary>
	/// Same as the acFormAdd closure, except that FormEditTypeName is passed.
	/// </summary>
	[System.Serializable()]	public class Access_AcFormOpenDataMode_acFormEdit : ClosureAtom
{
public Access_AcFormOpenDataMode_acFormEdit(Environment env) : base(env)
{

}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment frameEnv = null;
Flowable frame = this.BuildExprFrame(args, frameEnv, globals);
if (frame == KStream.theEmptyStream)
{
throw new System.Exception("Map out the language");
}
frameEnv = env.adjoin((Frame) frame.getHead());
return frameEnv.lookupVariable(SymbolNames.StandardMapSymbol).apply(frameEnv.lookupVariable(SymbolNames.ExprSymbol).crossCons(((Sexp) ConstantStrings.FormEditTypeName).crossCons(Compound.nil)), null, globals);
}

public Flowable BuildExprFrame(Compound exp, Environment env, Globals globals)
{
Frame result = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
result = result.addBinding(new Binding(SymbolNames.ExprSymbol, exp.car));
return result;
}
else
{
return KStream.theEmptyStream;
}
}

}
	/// <summary>
	/// Same as the acFormAdd closure, except that FormReadOnlyTypeName is passed.
	/// </summary>
	[System.Serializable()]	public class Access_AcFormOpenDataMode_acFormReadOnly : ClosureAtom
{
public Access_AcFormOpenDataMode_acFormReadOnly(Environment env) : base(env)
{

}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Environment frameEnv = null;
Flowable frame = this.BuildExprFrame(args, frameEnv, globals);
if (frame == KStream.theEmptyStream)
{
throw new System.Exception("Map out the language");
}
frameEnv = env.adjoin((Frame) frame.getHead());
return frameEnv.lookupVariable(SymbolNames.StandardMapSymbol).apply(frameEnv.lookupVariable(SymbolNames.ExprSymbol).crossCons(((Sexp) ConstantStrings.FormReadOnlyTypeName).crossCons(Compound.nil)), null, globals);
}

public Flowable BuildExprFrame(Compound exp, Environment env, Globals globals)
{
Frame result = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
result = result.addBinding(new Binding(SymbolNames.ExprSymbol, exp.car));
return result;
}
else
{
return KStream.theEmptyStream;
}
}

}
}
