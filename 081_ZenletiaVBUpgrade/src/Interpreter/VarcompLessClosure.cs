/*
 * Implements the two methods of a less-than comparison node, selected by closureid. Id 0 applies
 * the Boolean binding with no arguments as its expression type, and id 1 applies the
 * VarcompLessArrow binding to the Params segment. Both run in the closure's environment adjoined
 * with the frame at the head of PairFrame.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Interpreter
{
using Evaluator = Zenletia.Kablok.Runtime.evaluator.Globals;

[Serializable]
public class VarcompLessClosure : ClosureAtom
{
	public Flowable ResToBody(Environment env, Evaluator globals)
	{
		
		return env.lookupVariable(LispSymbols.VarcompLessArrow).apply(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil), null, globals);
	}
	public Flowable ExpressionTypeBody(Environment env, Evaluator globals)
	{
		
		return env.lookupVariable(LispSymbols.Boolean).apply(Compound.nil, null, globals);
	}
	
	public int closureid = 0;
	public VarcompLessClosure(int cid, Environment env, Evaluator globals) : base(env)
    {
		closureid = cid;
    }
	public override Flowable apply(Compound args, Flowable exp, Evaluator globals)
    {
		Flowable _retval = null;
		// flwref stays null when no case matches. It is set to PairFrame.nil when a body ran, and
		// to the empty stream when arguments were passed, which triggers the fallback below.
		Flowable flwref = null;
		
		switch (closureid)
		{
		case 1:
			if (args == Compound.nil)
			{
				flwref = PairFrame.nil;
				_retval = ResToBody(env.adjoin((Frame) flwref.getHead()), globals);
			}
			else
			{
				flwref = KStream.theEmptyStream;
			}
			break;
		case 0:
			if (args == Compound.nil)
			{
				flwref = PairFrame.nil;
				_retval = ExpressionTypeBody(env.adjoin((Frame) flwref.getHead()), globals);
			}
			else
			{
				flwref = KStream.theEmptyStream;
			}
			break;
		
		}
		
		// This is the fallback for a non-empty argument list: Callxoperator gives the empty
		// stream, a symbol comes back as it is, and any other value throws.
		if (flwref == KStream.theEmptyStream)
		{
			if (exp == LispSymbols.Callxoperator)
			{
				_retval = KStream.theEmptyStream;
			}
			else
			{
				if (exp is SymbolAtom)
				{
					_retval = exp;
				}
				else
				{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}

		return _retval;
	}
	public override ClosureAtom getcopy(Environment env)
    {
        return new VarcompLessClosure(closureid, env, null);
    }
}

}
