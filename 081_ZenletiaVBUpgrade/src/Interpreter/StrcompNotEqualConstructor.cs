/*
 * Sets up the string-inequality node type. Define builds the constructor and binds it to the
 * supplied functor, and the constructor also binds RescueVbExpression to itself in the same
 * environment. match wraps the whole expression in a SegmentAtom bound as Params, which is the
 * segment the ResTo closure passes on.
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
public class StrcompNotEqualConstructor : TypeConstructor
{
	public static Flowable Define(SymbolAtom functor, Environment env, Evaluator globals)
	{
		
		return env.defineVariable(functor, new StrcompNotEqualConstructor(env, globals));
	}
	public override void execbody(Environment env, Evaluator globals)
	{
		
		// Only an uninitialized environment gets the methods, ExpressionType with closure id 0 and
		// ResTo with id 1, so running the body again adds nothing.
		if (! env.IsInitialized())
		{
			env.defineMethod(LispSymbols.ExpressionType, new StrcompNotEqualClosure(0, env, globals));
			env.defineMethod(LispSymbols.ResTo, new StrcompNotEqualClosure(1, env, globals));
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
	
	public StrcompNotEqualConstructor(Environment e, Evaluator g) : base(LispSymbols.StrcompNotEqual)
    {
        env = e;
        globals = g;
        type = LispSymbols.RescueVbExpression;
				e.defineVariable(LispSymbols.RescueVbExpression, this);
    }
}

}
