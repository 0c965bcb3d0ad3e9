/*
 * Defines a property named tliteral that matches an expression only when number?, string? or
 * boolean? holds for it. smatch binds the expression to x in a fresh frame. FilterByCondition then
 * evaluates the condition in the environment extended by that frame and keeps the frame only where
 * the condition is not FALSE. The condition is a chain of continuations: number? is applied first,
 * and string? then boolean? are tried only when the previous result is FALSE. Each continuation is
 * a GenericInternalFunction whose label selects a case in call and whose extra arguments come back
 * as state.
 */
namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UPqfo_mtq {
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
[System.Serializable]

public class TLiteralProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{
	public Flowable FilterByCondition(Flowable matchresult, Environment env, Globals globals)
	{
		// An empty match result passes through untouched, and no condition is evaluated.
		if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else
		{
			Flowable result;
			result = null;
			// The cast holds on the smatch path because BindArgument returns a Frame; adjoining it
			// makes x visible to the predicates.
			result = EvaluateCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// A single result is decided here: FALSE drops the match and anything else returns
				// the original frame. With several results, label 3 maps each one to the frame or
				// to the empty stream.
				if (result.isSingletonStream())
				{
					if ((result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						result = matchresult;
					}
				}
				else
				{
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, matchresult));
				}
			}
			return result;
		}
	}
	
	public Flowable EvaluateCondition(Environment env, Globals globals)
	{
		// Builds a one-element argument list from the value of x and applies number? to it; its
		// result goes to OrStringCheck through label 2.
		return env.lookupVariable(Symbols.NumberP).apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, env, globals));
	}
	
	public Flowable BindArgument(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, exp));
		return cframe;
	}
	
	public Flowable OrStringCheck(Sexp arg, Environment env, Globals globals)
	{
		// A symbolic answer has no truth value to test, so matching stops with an exception
		// instead of continuing the chain.
		if ((arg.symbolicP()))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if ((arg == Globals.FALSE))
		{
			// For example, with a string value number? gives FALSE, so string? is applied here,
			// and its non-FALSE result is returned unchanged by OrBooleanCheck.
			return env.lookupVariable(Symbols.StringP).apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, env, globals));
		}
		else
		{
			return arg;
		}
	}
	
	public Flowable OrBooleanCheck(Sexp arg, Environment env, Globals globals)
	{
		if ((arg.symbolicP()))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if ((arg == Globals.FALSE))
		{
			return env.lookupVariable(Symbols.BooleanP).apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, env, globals));
		}
		else
		{
			return arg;
		}
	}
	/// <summary>
	/// Last link of the chain: after boolean? it returns FALSE or the predicate's own value, which
	/// FilterByCondition then tests.
	/// </summary>
	public Flowable FinishCheck(Sexp arg, Environment env, Globals globals)
	{
		if ((arg.symbolicP()))
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if ((arg == Globals.FALSE))
		{
			return Globals.FALSE;
		}
		else
		{
			return arg;
		}
	}
	
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		// Labels are assigned where each GenericInternalFunction is built: 2 after number?, 1
		// after string?, 0 after boolean?, and 3 when filtering multi-valued results, where
		// state[0] is the match frame.
		switch (label)
		{
			case 3:
				if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 2:
				result = OrStringCheck(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
				break;
			case 1:
				result = OrBooleanCheck(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
				break;
			case 0:
				result = FinishCheck(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
				break;
		}
		return result;
	}
	
	public TLiteralProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
	{
		// smatch and its helpers use the env and globals passed to them, not these fields.
		this.env = e;
		this.globals = g;
		this.type = Symbols.TLiteral;
		// The type is set before registering, and the property is then reachable by the name
		// tliteral in environment e.
		this.env.defineVariable(Symbols.TLiteral, this);
	}
	
	public override Flowable smatch(Sexp exp, Environment env, Globals globals)
	{
		Flowable result = null;
		// Starting from the empty PairFrame means the only binding in the match result is x.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cc = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		result = FilterByCondition(BindArgument(exp, cc, env, globals), env, globals);
		return result;
	}
}
}
