/*
 * Implements four behaviours in one closure class, chosen in apply by closureid: evaluating one
 * argument depth-first (2), evaluating one argument in the optimized environment (0), evaluating a
 * call form by mapping closure 2 over its arguments and then applying the evaluated functor (1),
 * and recording a renaming for a custom-mapped property (3). Each case first turns the argument
 * list into a binding frame, then adjoins that frame to the captured environment and runs a prove
 * method that reads the bound symbols back by name. Case 1 can pass through call, which gets each
 * matched frame from a flatmap and routes it by label. When binding yields the empty stream,
 * apply's result depends on exp.
 */
namespace Zenletia.VBUpgrade.Closures25
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;

#pragma warning disable 108,114

	[System.Serializable]
   public class RelationalClosure : ClosureAtom {

 	/// <summary>
 	/// Picks the branch taken by apply (0 to 3); getcopy carries it over to the copy.
 	/// </summary>
 	public int closureid = 0;

	/// <summary>
	/// The globals argument is not stored, so getcopy can pass null for it.
	/// </summary>
	public RelationalClosure( int cid,Environment env, Globals globals ) : base(env) 
	{
		
		closureid = cid;
		
	}

	/// <summary>
	/// Binds the four arguments in order; for (a b c d), NameSymbol=a, CompleteName=b, Context=c,
	/// ExtensibilityRename=d, and any other length gives the empty stream, which apply treats as a
	/// failed match.
	/// </summary>
	public Flowable BindFourArguments(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp.Length() != 4)
		{
			return KStream.theEmptyStream;
		}
		frame = frame.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
		exp = exp.cdr;
		frame = frame.addBinding(new Binding(SymbolRegistry.CompleteName, exp.car));
		exp = exp.cdr;
		frame = frame.addBinding(new Binding(SymbolRegistry.Context, exp.car));
		exp = exp.cdr;
		frame = frame.addBinding(new Binding(SymbolRegistry.ExtensibilityRename, exp.car));
		return frame;
	}

	/// <summary>
	/// Looks up the custom mapping for CompleteName and stores it as CustomMapInfo, which
	/// ProveMatchedGoal later reads. If IsNull gives anything other than FALSE, notNull becomes
	/// FALSE and the result is TRUE without any renaming; only when IsNull gives FALSE does the
	/// renaming step run.
	/// </summary>
	public Flowable ProveNegation(Environment env, Globals globals)
	{
		Flowable mapping = env.lookupVariable(SymbolRegistry.ApplyCustomMappingToPropertyReference).apply(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(Compound.nil), null, globals);
		((Sexp)env.defineVariable(SymbolRegistry.CustomMapInfo, mapping)).forceAllSolutions();

		Flowable isNull = env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons(Compound.nil), null, globals);
		Flowable notNull;
		if (isNull.getHead() != Globals.FALSE)
		{
			notNull = Globals.FALSE;
		}
		else
		{
			notNull = Globals.TRUE;
		}
		// notNull is FALSE exactly when the mapping was null, so TRUE means nothing needed
		// recording.
		return notNull.getHead() == Globals.FALSE ? Globals.TRUE : ProveMatchedGoal(env, globals);
	}

	public Flowable ProveMatchedGoal(Environment env, Globals globals)
	{
		// Argument order for AddRenaming is Context, CompleteName, NameSymbol, CustomMapInfo,
		// ExtensibilityRename, which differs from the order BindFourArguments bound them in.
		Compound renamingArgs = env.lookupVariable(SymbolRegistry.Context).crossCons(
			env.lookupVariable(SymbolRegistry.CompleteName).crossCons(
				env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(
					env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons(
						env.lookupVariable(SymbolRegistry.ExtensibilityRename).crossCons(Compound.nil)))));
		Flowable entry = MUtils.the_sexecuting(SymbolRegistry.AddRenaming, env.lookupVariable(SymbolRegistry.RenamingTable)).apply(renamingArgs, null, globals);
		((Sexp)env.defineVariable(SymbolRegistry.OldEntry, entry)).forceAllSolutions();
		return ProveBody(env, globals);
	}

	/// <summary>
	/// Splits OldEntry as an Epair form into Context1 and Rename1, then calls Puthash with
	/// CompleteName, the renaming cache and Rename1. If OldEntry does not have that form, it
	/// returns the empty list and the cache is left alone.
	/// </summary>
	public Flowable ProveBody(Environment env, Globals globals)
	{
		Sexp oldEntry = env.lookupVariable(SymbolRegistry.OldEntry).getHead();
		Flowable match = MatchFunctorHead(oldEntry, PairFrame.nil, env, globals);
		if (match == KStream.theEmptyStream)
		{
			return Compound.nil;
		}
		// Only the first matched frame is used; Rename1 must be bound before the Puthash arguments
		// are built.
		env = env.adjoin((Frame)(match.getHead()));
		Compound hashArgs = env.lookupVariable(SymbolRegistry.CompleteName).crossCons(
			env.lookupVariable(SymbolRegistry.VbpropsRenamingCacheForCustomMaps).crossCons(
				env.lookupVariable(SymbolRegistry.Rename1).crossCons(Compound.nil)));
		return env.lookupVariable(SymbolRegistry.Puthash).apply(hashArgs, null, globals);
	}

	public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Yields null unless exp is a form headed by Epair; the two arguments after the head go to
		// BindTwoArguments.
		exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.Epair);
		if (exp == null)
		{
			return KStream.theEmptyStream;
		}
		return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
	}

	public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// For (c r) this binds Context1=c and Rename1=r; any other count fails with the empty
		// stream.
		if (exp.Length() != 2)
		{
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding(SymbolRegistry.Context1, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolRegistry.Rename1, exp.car));
		return cframe;
	}

	/// <summary>
	/// Accepts exactly one argument, the form to evaluate, and produces frames binding Functor,
	/// Rest and OriginalStructure for it.
	/// </summary>
	public Flowable ExtractSingleArgument(Compound exp, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return FlatMapArgument(exp.car, PairFrame.nil, env, globals);
		}
		return KStream.theEmptyStream;
	}

	public Flowable FlatMapArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable checkedArgument = CheckArgument(exp, cframe, env, globals);
		// State read back in call case 0 by position: the form, then env, then globals.
		object[] state = new object[] { exp, env, globals };
		return checkedArgument.flatmap(new GenericInternalFunction(this, 0, state));
	}

	public Flowable BindSexpArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolRegistry.OriginalStructure, exp));
		return cframe;
	}

	public Flowable CheckArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		exp = WfeHelper.wfeCheckExpression(exp);
		if (exp == null)
		{
			return KStream.theEmptyStream;
		}
		return BindFirstAndRest((Compound)exp, cframe, env, globals);
	}

	/// <summary>
	/// For (f x y) this binds Functor=f and Rest to a segment over (x y); the empty list fails.
	/// </summary>
	public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding(SymbolRegistry.Functor, exp.car));
		exp = exp.cdr;
		return BindSegmentRest(exp, exp, cframe, env, globals);
	}

	public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe.addBinding(new Binding(SymbolRegistry.Rest, new SegmentAtom(exp, (Compound)Compound.nil)));
	}

	/// <summary>
	/// Evaluates every argument in Rest by mapping a fresh closure with id 2 (depth-first
	/// evaluation) over it and stores that as NewRest. The functor is then evaluated in the
	/// optimized environment, and its value is applied to the evaluated arguments spliced in as one
	/// list.
	/// </summary>
	public Flowable ProveJoinedSegments(Environment env, Globals globals)
	{
		Compound mapArgs = new RelationalClosure(2, env, globals).crossCons(env.lookupVariable(SymbolRegistry.Rest).crossCons(Compound.nil));
		Flowable newRest = env.lookupVariable(SymbolRegistry.MapSegment).apply(mapArgs, null, globals);
		((Sexp)env.defineVariable(SymbolRegistry.NewRest, newRest)).forceAllSolutions();

		Compound evalArgs = env.lookupVariable(SymbolRegistry.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil));
		Flowable evaluatedFunctor = env.lookupVariable(SymbolRegistry.Eval).apply(evalArgs, null, globals);
		Flowable result = evaluatedFunctor.apply(env.lookupVariable(SymbolRegistry.NewRest).crossAppend(Compound.nil), null, globals);
		((Sexp)env.defineVariable(SymbolRegistry.Result, result)).forceAllSolutions();
		return env.lookupVariable(SymbolRegistry.Result);
	}

	public Flowable ExtractFirstArgument(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}

	public Flowable ProveFirstArgument(Environment env, Globals globals)
	{
		// Hands the bound XSymbol to EvalDepthFirst as its one argument.
		return env.lookupVariable(SymbolRegistry.EvalDepthFirst).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals);
	}

	public Flowable ExtractOnlyArgument(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}

	public Flowable ProveOptimizedArgument(Environment env, Globals globals)
	{
		// Unlike case 2, XSymbol is evaluated with Eval against the optimized environment.
		Compound evalArgs = env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil));
		Flowable result = env.lookupVariable(SymbolRegistry.Eval).apply(evalArgs, null, globals);
		((Sexp)env.defineVariable(SymbolRegistry.Result, result)).forceAllSolutions();
		return env.lookupVariable(SymbolRegistry.Result);
	}

	/// <summary>
	/// Continuation for flatmap steps: label 0 adds the OriginalStructure binding to each frame
	/// from CheckArgument, and label 1 runs ProveJoinedSegments once per frame.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable ___result = null;
		switch (label)
		{
			case 1:
				// The adjoined environment goes through a static field on InternalFunction, which
				// is shared by every instance.
				InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
				___result = ProveJoinedSegments(InternalFunction.addjoinresult, (Globals)state[0]);
				break;

			case 0:
				___result = BindSexpArgument((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
		}
		return ___result;
	}

	public override Flowable apply(Compound args, Flowable exp , Globals globals){
		
		Flowable ___result = null;
		Flowable ___arg_local = null;
		
		switch(closureid)
		{
			
			case 2: 
				___arg_local = ExtractFirstArgument(args, env, globals);
				if (___arg_local != KStream.theEmptyStream)
				{
					___result = ProveFirstArgument(env.adjoin((Frame)(___arg_local.getHead())), globals);
				}
				break;
			
			case 3: 
				___arg_local = BindFourArguments(args, env, globals);
				if (___arg_local != KStream.theEmptyStream)
				{
					___result = ProveNegation(env.adjoin((Frame)(___arg_local.getHead())), globals);
				}
				break;
			
			case 1: 
				___arg_local = ExtractSingleArgument(args, env, globals);
				if (___arg_local != KStream.theEmptyStream)
				{
					// Outside a CallXOperator context only the first frame is used; with
					// CallXOperator every frame is flatmapped through call label 1.
					if (exp != SymbolRegistry.CallXOperator)
					{
						___result = ProveJoinedSegments(env.adjoin((Frame)(___arg_local.getHead())), globals);
					}
					else
					{
						___result = ___arg_local.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
				}
				break;

			case 0: 
				___arg_local = ExtractOnlyArgument(args, env, globals);
				if (___arg_local != KStream.theEmptyStream)
				{
					___result = ProveOptimizedArgument(env.adjoin((Frame)(___arg_local.getHead())), globals);
				}
				break;

		}
		
		// Fallback when the arguments did not fit: the empty stream under CallXOperator, the
		// symbol itself when exp is a SymbolAtom, and otherwise an OutOfTheLanguageException.
		if (___arg_local == KStream.theEmptyStream)
		{	
			
			if (exp == SymbolRegistry.CallXOperator)
			{
				___result = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom)
			{
				___result = exp;
			}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
			
		}
		return ___result;
		
	}

	/// <summary>
	/// Copies the closure onto another environment while keeping its closureid.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		
		return new RelationalClosure(closureid, env, null);
		
	}

			
}
}
