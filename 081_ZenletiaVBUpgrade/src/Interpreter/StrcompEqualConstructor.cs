/*
 * Registers the string-equality node type. Define creates the constructor and binds it under the
 * given functor, and the constructor itself also binds RescueVbExpression to the new instance.
 * execbody attaches the ExpressionType closure (id 0) and the ResTo closure (id 1). match binds
 * the whole matched expression as the Params segment that ResTo later reads.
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
public class StrcompEqualConstructor : TypeConstructor
{
	public static Flowable Define(SymbolAtom functor, Environment env, Evaluator globals)
	{
		
		return env.defineVariable(functor, new StrcompEqualConstructor(env, globals));
	}
	public override void execbody(Environment env, Evaluator globals)
	{
		
		// This guard keeps a repeated execution from registering the two methods again on an
		// environment that is already initialized.
		if (! env.IsInitialized())
		{
			env.defineMethod(LispSymbols.ExpressionType, new StrcompEqualClosure(0, env, globals));
			env.defineMethod(LispSymbols.ResTo, new StrcompEqualClosure(1, env, globals));
		}
	}
	
	public override Flowable match(Compound exp, Environment env, Evaluator globals)
	{
		Frame cframe = PairFrame.nil;
		return MatchParams(exp, exp, cframe, env, globals);
	}
	public Flowable MatchParams(Compound exp, Compound iseg, Frame cframe, Environment env, Evaluator globals)
	{
		
		return cframe = cframe.addBinding(new Binding(LispSymbols.Params, new SegmentAtom(exp, Compound.nil)));
	}
	
	public StrcompEqualConstructor(Environment e, Evaluator g) : base(LispSymbols.StrcompEqual)
    {
        env = e;
        globals = g;
        type = LispSymbols.RescueVbExpression;
				e.defineVariable(LispSymbols.RescueVbExpression, this);
    }
}

}
