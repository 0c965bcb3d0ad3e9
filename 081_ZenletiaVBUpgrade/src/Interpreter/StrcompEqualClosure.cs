/*
 * Holds the two methods of a string-equality node, picked by closureid. ExpressionType applies the
 * Boolean binding to no arguments, and ResTo hands the bound Params segment to the
 * StrcompEqualArrow binding. Each body runs only for an empty argument list, in the captured
 * environment adjoined with the frame at the head of PairFrame.nil.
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
public class StrcompEqualClosure : ClosureAtom
{
	public Flowable ResToBody(Environment env, Evaluator globals)
	{
		
		return env.lookupVariable(LispSymbols.StrcompEqualArrow).apply(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil), null, globals);
	}
	public Flowable ExpressionTypeBody(Environment env, Evaluator globals)
	{
		
		return env.lookupVariable(LispSymbols.Boolean).apply(Compound.nil, null, globals);
	}
	
	public int closureid = 0;
	public StrcompEqualClosure(int cid, Environment env, Evaluator globals) : base(env)
    {
		closureid = cid;
    }
	public override Flowable apply(Compound args, Flowable exp, Evaluator globals)
    {
		Flowable _retval = null;
		Flowable flwref = null;
		
		// The ids 0 and 1 match the ids the constructor registers for ExpressionType and ResTo.
		// Any other id leaves flwref null, so apply returns null.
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
		
		// Non-empty arguments land here: the Callxoperator symbol gives the empty stream, any
		// other symbol is returned unchanged, and a non-symbol raises OutOfTheLanguageException.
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
        return new StrcompEqualClosure(closureid, env, null);
    }
}

}
