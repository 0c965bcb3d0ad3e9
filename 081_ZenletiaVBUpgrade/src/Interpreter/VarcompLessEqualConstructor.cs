/*
 * Registers the less-or-equal node type. Define creates the constructor, which binds
 * RescueVbExpression to itself, and then binds it under the given functor. When execbody meets an
 * environment that is not yet initialized, it attaches the ExpressionType and ResTo closures with
 * ids 0 and 1. match binds the whole expression as the Params segment that the ResTo body forwards
 * to the VarcompLessEqualArrow binding.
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
public class VarcompLessEqualConstructor : TypeConstructor
{
	public static Flowable Define(SymbolAtom functor, Environment env, Evaluator globals)
	{
		
		return env.defineVariable(functor, new VarcompLessEqualConstructor(env, globals));
	}
	public override void execbody(Environment env, Evaluator globals)
	{
		
		if (! env.IsInitialized())
		{
			env.defineMethod(LispSymbols.ExpressionType, new VarcompLessEqualClosure(0, env, globals));
			env.defineMethod(LispSymbols.ResTo, new VarcompLessEqualClosure(1, env, globals));
		}
	}
	
	public override Flowable match(Compound exp, Environment env, Evaluator globals)
	{
		Frame cframe = PairFrame.nil;
		return MatchParams(exp, exp, cframe, env, globals);
	}
	public Flowable MatchParams(Compound exp, Compound iseg, Frame cframe, Environment env, Evaluator globals)
	{
		
		// The result is the frame with the one Params binding added to cframe.
		return cframe = cframe.addBinding(new Binding(LispSymbols.Params, new SegmentAtom(exp, Compound.nil)));
	}
	
	public VarcompLessEqualConstructor(Environment e, Evaluator g) : base(LispSymbols.VarcompLessEqual)
    {
        env = e;
        globals = g;
        type = LispSymbols.RescueVbExpression;
				e.defineVariable(LispSymbols.RescueVbExpression, this);
    }
}

}
