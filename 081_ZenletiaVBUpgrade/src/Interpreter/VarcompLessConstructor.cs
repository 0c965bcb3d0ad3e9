/*
 * Defines the less-than node type for the interpreter. The constructor names itself after
 * VarcompLess, records RescueVbExpression as its type and binds that symbol to itself in the given
 * environment. Define then binds the same instance to the caller's functor.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Interpreter
{
using Evaluator = Zenletia.Kablok.Runtime.evaluator.Globals;

[Serializable]
public class VarcompLessConstructor : TypeConstructor
{
	public static Flowable Define(SymbolAtom functor, Environment env, Evaluator globals)
	{
		
		return env.defineVariable(functor, new VarcompLessConstructor(env, globals));
	}
	public override void execbody(Environment env, Evaluator globals)
	{
		
		if (! env.IsInitialized())
		{
			// Ids 0 and 1 select the ExpressionType and ResTo bodies inside the closure.
			env.defineMethod(LispSymbols.ExpressionType, new VarcompLessClosure(0, env, globals));
			env.defineMethod(LispSymbols.ResTo, new VarcompLessClosure(1, env, globals));
		}
	}
	
	public override Flowable match(Compound exp, Environment env, Evaluator globals)
	{
		// Matching always starts from PairFrame.nil and binds Params to a segment holding the
		// entire expression, with no check of its contents.
		Frame cframe = PairFrame.nil;
		return MatchParams(exp, exp, cframe, env, globals);
	}
	public Flowable MatchParams(Compound exp, Compound iseg, Frame cframe, Environment env, Evaluator globals)
	{
		
		return cframe = cframe.addBinding(new Binding(LispSymbols.Params, new SegmentAtom(exp, Compound.nil)));
	}
	
	public VarcompLessConstructor(Environment e, Evaluator g) : base(LispSymbols.VarcompLess)
    {
        env = e;
        globals = g;
        type = LispSymbols.RescueVbExpression;
				e.defineVariable(LispSymbols.RescueVbExpression, this);
    }
}

}
