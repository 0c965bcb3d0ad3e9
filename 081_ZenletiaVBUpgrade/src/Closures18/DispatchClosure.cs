/*
 * Implements six closures in one class, with closureid choosing which one runs. Each apply call
 * first matches its argument list into a frame of named bindings, then runs a body in the
 * closure's environment extended by that frame. Ids 3, 4 and 5 apply a mapping lambda to an
 * expression inside TryCatch, with id 5 logging failures; ids 0, 1 and 2 evaluate a symbol, a
 * compound, or a value depth first. Compound matching builds frames through flatmap, and call
 * resumes those steps by label. When nothing matches, apply falls back on its exp argument instead
 * of running a body.
 */
namespace Zenletia.VBUpgrade.Closures18 {
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; using Zenletia.Kablok.Runtime.parser.sexpressions; using Zenletia.Kablok.Runtime.parser; using Zenletia.Kablok.Runtime.evaluator.environments; using Zenletia.Kablok.Runtime.evaluator.streams; using Zenletia.Kablok.Runtime.evaluator; using Zenletia.Kablok.Runtime.exceptions; using Zenletia.Kablok.Runtime.utils; using Zenletia.Kablok.Runtime.matcher;

/// <summary>
/// Instances differ only in closureid and environment; getcopy keeps the id and swaps the
/// environment.
/// </summary>
[System.Serializable]
public class DispatchClosure:ClosureAtom
{

	/// <summary>
	/// Expects exactly three arguments, bound in order to MapLambda, Expression and CompleteName,
	/// so (f e n) gives a frame with f, e and n. Any other length yields the empty stream, which
	/// apply treats as no match.
	/// </summary>
	public Flowable MatchMapArgs (Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp.Length () == 3)
		{
			cframe = cframe.addBinding (new Binding (MappingSymbols.MapLambda, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Binding (MappingSymbols.Expression, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Binding (MappingSymbols.CompleteName, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}

	public Flowable TryMap (Environment env, Globals globals)
	{
		// Hands TryCatch two new closures over this environment: id 4, the protected call, and id
		// 5, the handler. Both read the bindings made by MatchMapArgs through env.
		return env.lookupVariable (MappingSymbols.TryCatch).apply (new DispatchClosure (4, env, globals).crossCons (new DispatchClosure (5, env, globals).crossCons ((Flowable)Compound.nil)), null, globals);
	}

	/// <summary>
	/// Takes exactly two arguments, the exception message and the stack trace, in that order; any
	/// other length yields the empty stream.
	/// </summary>
	public Flowable MatchHandlerArgs (Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp.Length () == 2)
		{
			cframe = cframe.addBinding (new Binding (MappingSymbols.ExceptionMessageName, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Binding (MappingSymbols.Stacktrace, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}

	public Flowable LogMapError (Environment env, Globals globals)
	{
		// Joins three constant atoms, the CompleteName value and the formatted Expression into one
		// message and logs it at the error level. forceAllSolutions runs the logging stream to its
		// end here.
		env.lookupVariable (MappingSymbols.LogMessage).apply (env.lookupVariable (MappingSymbols.StringAppend).apply (((Sexp)AtomTable.z1107135).crossCons (env.lookupVariable (MappingSymbols.CompleteName).crossCons (((Sexp)AtomTable.z1107137).crossCons (env.lookupVariable (MappingSymbols.Format).apply (((Sexp)Compound.nil).crossCons (((Sexp)AtomTable.z1107139).crossCons (env.lookupVariable (MappingSymbols.Expression).crossCons ((Flowable)Compound.nil))), null, globals).crossCons ((Flowable)Compound.nil)))), null, globals).crossCons (env.lookupVariable (MappingSymbols.VbLogLevelError).crossCons ((Flowable)Compound.nil)), null, globals).forceAllSolutions ();
		// The handler returns the empty list whatever was logged.
		return Compound.nil;
	}

	public Flowable MapExpression (Environment env, Globals globals)
	{
		// Applies the bound lambda to the bound expression as its only argument.
		return env.lookupVariable (MappingSymbols.MapLambda).apply (env.lookupVariable (MappingSymbols.Expression).crossCons ((Flowable)Compound.nil), null, globals);
	}

	public Flowable MatchCompoundArg (Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		// Only a one-element list passes, and its single element is then matched as a structure.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return MatchStructure (exp.car, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

	public Flowable MatchStructure (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable matched = null;
		matched = CheckStructure (exp, cframe, env, globals);
		Flowable source = matched;
		DispatchClosure target = this;
		int label = 0;
		// Sends each frame from CheckStructure back through call with label 0, which adds the
		// OriginalStructure binding. The state array holds exp, env and globals in the order call
		// reads them.
		return source.flatmap (new GenericInternalFunction (target, label, new object[]{exp, env, globals}));
	}

	public Flowable BindOriginalStructure (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding (new Binding (MappingSymbols.OriginalStructure, (Flowable)exp));
		return cframe;
	}

	public Flowable CheckStructure (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// The expression is replaced by the helper's result. A non-null result is treated as a
		// compound; null gives no match.
		if ((object)(exp = WfeHelper.wfeCheckExpression (exp)) != null)
		{
			return MatchFunctor ((Compound)(object)exp, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

	public Flowable MatchFunctor (Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// An empty compound has no functor to bind, so it fails. Otherwise the head becomes the
		// functor and the tail goes on as the rest.
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding (new Binding (MappingSymbols.Functor, (Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return MatchRest (exp, exp, cframe, env, globals);
	}

	public Flowable MatchRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// The remaining arguments are bound as one segment, so (g a b) gives Functor g and a Rest
		// holding a and b.
		return cframe = cframe.addBinding (new Binding (MappingSymbols.Rest, (Flowable)new SegmentAtom (exp, Compound.nil)));
	}

	/// <summary>
	/// Passes closure 2 and the Rest segment to MapSegment to get NewRest. It then evaluates
	/// Functor in the optimized environment and applies that value to NewRest's elements spliced
	/// into a list. Each definition is forced before the next step reads it.
	/// </summary>
	public Flowable EvalCompound (Environment env, Globals globals)
	{
		((Sexp)env.defineVariable (MappingSymbols.NewRest, env.lookupVariable (MappingSymbols.MapSegment).apply (new DispatchClosure (2, env, globals).crossCons (env.lookupVariable (MappingSymbols.Rest).crossCons ((Flowable)Compound.nil)), null, globals))).forceAllSolutions ();
		((Sexp)env.defineVariable (MappingSymbols.Result, env.lookupVariable (MappingSymbols.Eval).apply (env.lookupVariable (MappingSymbols.Functor).crossCons (((Sexp)env.optimize ()).crossCons ((Flowable)Compound.nil)), null, globals).apply (env.lookupVariable (MappingSymbols.NewRest).crossAppend ((Flowable)Compound.nil), null, globals))).forceAllSolutions ();
		return env.lookupVariable (MappingSymbols.Result);
	}

	/// <summary>
	/// Uses the same one-argument shape as MatchEvalSymbol, and the argument becomes SymbolX.
	/// </summary>
	public Flowable MatchDepthFirstArg (Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding (new Binding (MappingSymbols.SymbolX, (Flowable)exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}

	public Flowable EvalDepthFirstBody (Environment env, Globals globals)
	{
		return env.lookupVariable (MappingSymbols.EvalDepthFirst).apply (env.lookupVariable (MappingSymbols.SymbolX).crossCons ((Flowable)Compound.nil), null, globals);
	}

	public Flowable MatchEvalSymbol (Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding (new Binding (MappingSymbols.SymbolX, (Flowable)exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Evaluates SymbolX against the optimized environment, stores the value as Result and returns
	/// it.
	/// </summary>
	public Flowable EvalSymbol (Environment env, Globals globals)
	{
		((Sexp)env.defineVariable (MappingSymbols.Result, env.lookupVariable (MappingSymbols.Eval).apply (env.lookupVariable (MappingSymbols.SymbolX).crossCons (((Sexp)env.optimize ()).crossCons ((Flowable)Compound.nil)), null, globals))).forceAllSolutions ();
		return env.lookupVariable (MappingSymbols.Result);
	}

	/// <summary>
	/// Resumes the flatmap steps: label 0 receives one frame from CheckStructure, and label 1 one
	/// frame from MatchCompoundArg.
	/// </summary>
	public override Flowable call (int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
		case 1:
			// Stores the extended environment in a static field of InternalFunction, shared by
			// every caller, before EvalCompound reads it.
			InternalFunction.addjoinresult = env.adjoin ((Frame)(object)arg.getHead ());
			result = EvalCompound (InternalFunction.addjoinresult, (Globals)state [0]);
			break;
		case 0:
			result = BindOriginalStructure ((Sexp)state [0], (Frame)(object)arg, (Environment)state [1], (Globals)state [2]);
			break;
		}
		return result;
	}

	public int closureid = 0;

	/// <summary>
	/// Keeps only cid and env; globals is not stored, which is why getcopy can pass null.
	/// </summary>
	public DispatchClosure (int cid, Environment env, Globals globals) : base (env)
	{
		closureid = cid;
	}

	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable bindings = null;
		// Each case matches args, and on success only the head frame of the bindings extends env.
		// An id outside 0 to 5 leaves bindings and result null, so apply returns null.
		switch (closureid)
		{
		case 5:
			bindings = MatchHandlerArgs (args, env, globals);
			if (bindings != KStream.theEmptyStream)
			{
				result = LogMapError (env.adjoin ((Frame)(object)bindings.getHead ()), globals);
			}
			break;
		case 4:
			// Id 4 takes no arguments, so only an empty list matches, with an empty frame.
			if (args == Compound.nil)
			{
				bindings = PairFrame.nil;
				result = MapExpression (env.adjoin ((Frame)(object)bindings.getHead ()), globals);
			}
			else
			{
				bindings = KStream.theEmptyStream;
			}
			break;
		case 2:
			bindings = MatchDepthFirstArg (args, env, globals);
			if (bindings != KStream.theEmptyStream)
			{
				result = EvalDepthFirstBody (env.adjoin ((Frame)(object)bindings.getHead ()), globals);
			}
			break;
		case 3:
			bindings = MatchMapArgs (args, env, globals);
			if (bindings != KStream.theEmptyStream)
			{
				result = TryMap (env.adjoin ((Frame)(object)bindings.getHead ()), globals);
			}
			break;
		case 1:
			bindings = MatchCompoundArg (args, env, globals);
			if (bindings != KStream.theEmptyStream)
			{
				// Normally only the first frame is evaluated. When exp is CallXOperator, every
				// frame is evaluated through call label 1 and flatmap combines the results.
				if (exp != MappingSymbols.CallXOperator)
				{
					result = EvalCompound (env.adjoin ((Frame)(object)bindings.getHead ()), globals);
				}
				else
				{
					Flowable source = bindings;
					DispatchClosure target = this;
					int label = 1;
					result = source.flatmap (new GenericInternalFunction (target, label, new object[]{globals}));
				}
			}
			break;
		case 0:
			bindings = MatchEvalSymbol (args, env, globals);
			if (bindings != KStream.theEmptyStream)
			{
				result = EvalSymbol (env.adjoin ((Frame)(object)bindings.getHead ()), globals);
			}
			break;
		}
		// With no match, CallXOperator yields the empty stream, a symbol returns itself, and
		// anything else throws OutOfTheLanguageException.
		if (bindings == KStream.theEmptyStream)
		{
			if (exp == MappingSymbols.CallXOperator)
			{
				result = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom)
			{
				result = exp;
			}
			else
			{
				throw new OutOfTheLanguageException (exp);
			}
		}
		return result;
	}

	public override ClosureAtom getcopy (Environment env) 
	{
		return new DispatchClosure (closureid, env, null);
	}
}
}
