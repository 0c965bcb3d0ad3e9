/*
 * Provides the ExpressionType and ResTo methods of a string-inequality node, one per closureid
 * value. ExpressionType yields whatever the Boolean binding returns for no arguments. ResTo
 * applies the StrcompNotEqualArrow binding to the Params segment bound during matching. Either
 * body runs only for an empty argument list, inside the captured environment adjoined with the
 * frame at the head of PairFrame.nil.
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
public class StrcompNotEqualClosure : ClosureAtom
{
	public Flowable ResToBody(Environment env, Evaluator globals)
	{
		
		return env.lookupVariable(LispSymbols.StrcompNotEqualArrow).apply(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil), null, globals);
	}
	public Flowable ExpressionTypeBody(Environment env, Evaluator globals)
	{
		
		return env.lookupVariable(LispSymbols.Boolean).apply(Compound.nil, null, globals);
	}
	
	public int closureid = 0;
	public StrcompNotEqualClosure(int cid, Environment env, Evaluator globals) : base(env)
    {
		closureid = cid;
    }
	public override Flowable apply(Compound args, Flowable exp, Evaluator globals)
    {
		Flowable _retval = null;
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
		
		// When arguments are present, the Callxoperator symbol yields the empty stream, other
		// symbols are passed back unchanged, and any non-symbol throws OutOfTheLanguageException.
		// An id other than 0 or 1 skips this block and returns null.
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
        // The copy keeps its method id but captures the new environment.
        return new StrcompNotEqualClosure(closureid, env, null);
    }
}

}
