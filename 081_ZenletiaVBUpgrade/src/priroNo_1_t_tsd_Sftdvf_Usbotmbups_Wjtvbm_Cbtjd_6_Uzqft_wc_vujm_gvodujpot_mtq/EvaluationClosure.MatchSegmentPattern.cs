/*
 * Matches an argument list against one of four patterns, chosen by closureid, and then evaluates a
 * rule body in the environment extended with the bindings the match produced. Each pattern is a
 * chain of small matcher methods that take a frame and return either a frame, a stream of frames,
 * or KStream.theEmptyStream when there is no match. Steps that can yield several frames hand the
 * next step to flatmap or interleave through GenericInternalFunction or GenericPromise objects.
 * Those objects call back into call in the other part of this class, with an integer label picking
 * the continuation. Rule 0 goes further: it looks up a type's default property, follows it through
 * ancestors and the type of the result, and stops at array, function or control-array types.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	[System.Serializable]
	public partial class EvaluationClosure : ClosureAtom
	{
	/// <summary>
	/// Selects the pattern and body that apply runs: 3 is MatchSegmentPattern, 2 is
	/// MatchHeadThenContinue, 1 is MatchHeadThenTail and 0 is MatchHeadThenSegment. getcopy carries
	/// it over to copies.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// The environment goes to the ClosureAtom base and becomes env. The globals argument is not
	/// stored, which is why getcopy can pass null.
	/// </summary>
	public EvaluationClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
		this.closureid = cid;
	}
	
	/// <summary>
	/// When exp is Symbols.CallXOperator, every solution of the match is evaluated and the result
	/// is a stream. Otherwise only the first matching frame is used and the body's value is
	/// returned directly. The four cases have the same shape and differ only in the matcher, the
	/// body and the callback label.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		Flowable returnResult = (Flowable) null;
		Flowable resultOfMatch = ((Flowable) null);
		switch (closureid)
		{
		case 3:
			// Pattern 3 always matches, because it only binds the whole argument list to Anything,
			// so its body NilResult always runs.
			resultOfMatch = MatchSegmentPattern(args, env , globals);
			if (resultOfMatch != KStream.theEmptyStream)
			{
				// Without CallXOperator only getHead, the first frame, is adjoined to the
				// environment, and any other solutions are ignored.
				if (exp != Symbols.CallXOperator)
				{
					returnResult = this.NilResult(env .adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultOfMatch.getHead()),globals);
				}
				else
				{
					Flowable resultSolutionsFlowable3_1019 = resultOfMatch;
					// Label 14 in call adjoins each solution frame to env and runs NilResult, so
					// the result has one nil for every frame.
					returnResult = resultSolutionsFlowable3_1019.flatmap(
						new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14,
						globals));
				}
			}
			break;
		case 2:
			// Pattern 2 has a FunTypeSymbol form with two items followed by exactly two more
			// arguments. Its body passes Type, FunctionRef and IsParams to GetDefaultPropForCall,
			// through label 13 for the all-solutions path.
			resultOfMatch = MatchHeadThenContinue(args, env , globals);
			if (resultOfMatch != KStream.theEmptyStream)
			{
				if (exp != Symbols.CallXOperator)
				{
					returnResult = this.ApplyCollectedBindings(env .adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultOfMatch.getHead()),globals);
				}
				else
				{
					Flowable resultSolutionsFlowable3_1025 = resultOfMatch;
					returnResult = resultSolutionsFlowable3_1025.flatmap(
						new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,
						globals));
				}
			}
			break;
		case 1:
			// Pattern 1 has a TypeDotSymbol form followed by exactly two arguments. Its body runs
			// ReduceTypeDots on Type before the call, through label 11 on the all-solutions path.
			resultOfMatch = MatchHeadThenTail(args, env , globals);
			if (resultOfMatch != KStream.theEmptyStream)
			{
				if (exp != Symbols.CallXOperator)
				{
					returnResult = this.ApplyNestedBindings(env .adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultOfMatch.getHead()),globals);
				}
				else
				{
					Flowable resultSolutionsFlowable3_1031 = resultOfMatch;
					returnResult = resultSolutionsFlowable3_1031.flatmap(
						new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,
						globals));
				}
			}
			break;
		case 0:
			// Pattern 0 has a TypeSymbol form with at least one item followed by exactly two
			// arguments. Its body is RunQueryPipeline, reached through label 8 on the
			// all-solutions path.
			resultOfMatch = MatchHeadThenSegment(args, env , globals);
			if (resultOfMatch != KStream.theEmptyStream)
			{
				if (exp != Symbols.CallXOperator)
				{
					returnResult = this.RunQueryPipeline(env .adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)resultOfMatch.getHead()),globals);
				}
				else
				{
					Flowable resultSolutionsFlowable3_1037 = resultOfMatch;
					returnResult = resultSolutionsFlowable3_1037.flatmap(
						new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,
						globals));
				}
			}
			break;
		}

		// This is the no-match fallback. Under CallXOperator an empty stream means there are no
		// solutions. Otherwise a symbol is returned unchanged, and any other expression is
		// rejected with OutOfTheLanguageException.
		if (resultOfMatch == KStream.theEmptyStream)
		{
			if (exp == Symbols.CallXOperator)
			{
				returnResult = KStream.theEmptyStream;
			}
			else
			{
				if (exp is SymbolAtom)
				{
					returnResult = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}
		return returnResult;
	}
	
	/// <summary>
	/// The copy keeps the rule selector but is bound to the new environment. null is enough for
	/// globals because the constructor ignores it.
	/// </summary>
	public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new EvaluationClosure(closureid, env, null);
	}
	
	/// <summary>
	/// Pattern 3 starts from an empty PairFrame and passes the whole argument list as both the
	/// expression and the segment start.
	/// </summary>
	public Flowable MatchSegmentPattern(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return BindSegmentFrame(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindSegmentFrame(Compound exp,Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
	// The segment runs from exp to Compound.nil, so Anything covers every argument. An empty
	// argument list still matches, giving an empty segment.
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Anything, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
	return cframe;
	}
	
	/// <summary>
	/// Body of pattern 3. It ignores the environment and globals and always yields Compound.nil.
	/// </summary>
	public Flowable NilResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		return  Compound.nil;
	}
	
	/// <summary>
	/// The first argument is matched on its own. Label 12 then matches the remaining arguments
	/// (exp.cdr) against every frame that first match produced. An empty argument list fails at
	/// once.
	/// </summary>
	public Flowable MatchHeadThenContinue(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Compound.nil)
		{
			return MatchFunctorTail(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,
				exp.cdr,
				env,
				globals));
		}
		
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Continuation for pattern 2, receiving the frame built from the first argument. It extends
	/// that frame rather than starting a new one, so Type, FunctionRef and IsParams all end up in
	/// one frame.
	/// </summary>
	public Flowable BindPairOfTwo(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		// Exactly two remaining arguments are needed: for the list (f true), FunctionRef becomes f
		// and IsParams becomes true. One or three arguments give the empty stream.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionRef, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsParams, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// wfeFunctorCheckExpression returns null when exp does not pass the check for FunTypeSymbol.
	/// When it passes, the returned value is treated as a Compound and its cdr, the items after the
	/// head, is matched next.
	/// </summary>
	public Flowable MatchFunctorTail(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunTypeSymbol)) != null)
		{
			return this.BindSingleAfterFunctor( ((Compound) exp).cdr,cframe,env,globals);
		}
		
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// The items after the FunTypeSymbol head must number exactly two. Only the first is kept, as
	/// Type.
	/// </summary>
	public Flowable BindSingleAfterFunctor(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, exp.car));
			exp = exp.cdr;
			// The second item is stepped over without a binding, so its value has no effect on the
			// match.
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Builds the list (Type FunctionRef IsParams) with crossCons, innermost first, and passes it
	/// to whatever GetDefaultPropForCall is bound to in the environment. A null exp is passed, so
	/// the callee takes its first-solution path.
	/// </summary>
	public Flowable ApplyCollectedBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		return env.lookupVariable(Symbols.GetDefaultPropForCall).apply(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.FunctionRef).crossCons(env.lookupVariable(Symbols.IsParams).crossCons(Compound.nil))), null, globals);
	}
	
	/// <summary>
	/// Same shape as MatchHeadThenContinue, but the first argument goes through MatchSexpHeadChain
	/// and the remaining two arguments through label 10, BindFirstTwoItems.
	/// </summary>
	public Flowable MatchHeadThenTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Compound.nil)
		{
			return MatchSexpHeadChain(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,
				exp.cdr,
				env,
				globals));
		}
		
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Continuation for pattern 1. It matches the two arguments after the first exactly as
	/// BindPairOfTwo does, extending the frame that already holds R and Type.
	/// </summary>
	public Flowable BindFirstTwoItems(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionRef, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsParams, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// The TypeDotSymbol check and R binding come first. Label 9 then binds Type to the whole first
	/// argument, head included, in each resulting frame.
	/// </summary>
	public Flowable MatchSexpHeadChain(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{
		Flowable res2_3_3911 = null;
		Flowable resultSolutionsFlowable3_3912 = ( MatchFunctorTailSexp(exp, cframe, env, globals));
		res2_3_3911 = resultSolutionsFlowable3_3912;
		return res2_3_3911.flatmap(
			new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,
			exp,
			env,
			globals));
	}
	
	public Flowable BindSexpItem(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, exp));
	return cframe;
	}
	
	/// <summary>
	/// The items after the TypeDotSymbol head are all kept as segment R, and none of them is
	/// tested.
	/// </summary>
	public Flowable MatchFunctorTailSexp(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDotSymbol)) != null)
		{
			return this.MatchSegmentTail( ((Compound) exp).cdr,cframe,env,globals);
		}
		
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchSegmentTail(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		return BindSegmentTail(exp, exp,  cframe, env, globals);
	}
	
	public Flowable BindSegmentTail(Compound exp,Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
	// An empty tail still matches, leaving R as an empty segment.
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.R, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
	return cframe;
	}
	
	/// <summary>
	/// Same call as ApplyCollectedBindings, except that Type is first passed through ReduceTypeDots
	/// and its result takes the first slot of the argument list.
	/// </summary>
	public Flowable ApplyNestedBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		return env.lookupVariable(Symbols.GetDefaultPropForCall).apply(env.lookupVariable(Symbols.ReduceTypeDots).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.FunctionRef).crossCons(env.lookupVariable(Symbols.IsParams).crossCons(Compound.nil))), null, globals);
	}
	
	/// <summary>
	/// The first argument is matched by MatchHeadWithDelay. Label 7 then requires exactly two more
	/// arguments and binds them to FunctionRef and IsParams.
	/// </summary>
	public Flowable MatchHeadThenSegment(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Compound.nil)
		{
			return MatchHeadWithDelay(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,
				exp.cdr,
				env,
				globals));
		}
		
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable BindSecondAndThird(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionRef, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsParams, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Matches the TypeSymbol form first. Label 6 then binds Type to the whole first argument in
	/// each frame, just as pattern 1 does.
	/// </summary>
	public Flowable MatchHeadWithDelay(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{
		Flowable res2_3_3980 = null;
		Flowable resultSolutionsFlowable3_3981 = (MatchInnerFunctor(exp, cframe, env, globals));
		res2_3_3980 = resultSolutionsFlowable3_3981;
		return res2_3_3980.flatmap(
			new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,
			exp,
			env,
			globals));
	}
	
	public Flowable BindSexpBinding(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, exp));
	return cframe;
	}
	
	/// <summary>
	/// The TypeSymbol check is the only difference from MatchFunctorTailSexp. The items after the
	/// head go on to MatchRestAfterFirst.
	/// </summary>
	public Flowable MatchInnerFunctor(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol)) != null)
		{
			return this.MatchRestAfterFirst( ((Compound) exp).cdr,cframe,env,globals);
		}
		
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// At least one item must follow the head. The first becomes TypeName and the rest becomes
	/// segment R, which may be empty. For (TypeSymbol a b c), TypeName is a and R spans b c.
	/// </summary>
	public Flowable MatchRestAfterFirst(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeName, exp.car));
			exp = exp.cdr;
		}
		
		else
		{
			return KStream.theEmptyStream;
		}
		
		return this.BindRestSegment((Compound)exp, exp,  cframe, env, globals);
	}
	
	public Flowable BindRestSegment(Compound exp,Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.R, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
	return cframe;
	}
	
	/// <summary>
	/// Body of pattern 0. It defines NewFunRef as nil and CompleteTypeName as the result of running
	/// GetCompleteName, from the SymbolTable, on Type. forceAllSolutions evaluates both values
	/// completely before ResolveFirstMatch reads them.
	/// </summary>
	public Flowable RunQueryPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		((Sexp)env.defineVariable(Symbols.NewFunRef, Compound.nil)).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.CompleteTypeName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		// Every later step reads and sets variables in this same environment, so they must run
		// after both definitions above.
		return ResolveFirstMatch(env, globals);
	}
	
	/// <summary>
	/// Looks up the default property of CompleteTypeName and keeps only its first value. A nil
	/// result leads to the ancestor search. Any other result is bound to DefaultProp and followed
	/// by ApplyAssignmentRule.
	/// </summary>
	public Flowable ResolveFirstMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{
		Sexp expr2_3_3924 = env.lookupVariable(Symbols.GetDefaultPropAllSources).apply(env.lookupVariable(Symbols.CompleteTypeName).crossCons(Compound.nil), null, globals).getHead();
		Flowable result_3_3938 = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame matchframe_3_3939 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// CheckEmptyResult gives back the empty frame only when the value is Compound.nil, so
		// adjoining it adds no bindings.
		if ((result_3_3938 = (CheckEmptyResult(expr2_3_3924, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_3_3938.getHead());
			return ResolveAlternative(env, globals);
		}
		else
		{
			// BindNegatedExpr has no condition, so any non-nil default property reaches this
			// branch.
			if ((result_3_3938 = (BindNegatedExpr(expr2_3_3924, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_3_3938.getHead());
				return ApplyAssignmentRule(env, globals);
			}
			else
			{
				// This is reached only if both branches above return the empty stream.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
			}
		}
	}
	
	/// <summary>
	/// Sets the NewFunRef defined in RunQueryPipeline to the result of DotSymbol applied to
	/// FunctionRef and the IdSymbol result for DefaultProp. Its solutions are forced before the
	/// type of the new reference is looked up.
	/// </summary>
	public Flowable ApplyAssignmentRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		env.setVariable(Symbols.NewFunRef, env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.FunctionRef).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.DefaultProp).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
		return CheckAndBindResult(env, globals);
	}
	
	/// <summary>
	/// Looks up the type of NewFunRef and takes its first value. If that type matches one of the
	/// InterleaveMatches shapes, NewFunRef is returned as it is. Otherwise the search continues
	/// from that type.
	/// </summary>
	public Flowable CheckAndBindResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{
		Sexp expr2_3_3943 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.NewFunRef).crossCons(Compound.nil), null, globals).getHead();
		Flowable result_3_3954 = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame matchframe_3_3955 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Only the first frame from InterleaveMatches is adjoined. Which alternative produced it
		// does not matter, because NewFunRef is returned either way.
		if ((result_3_3954 = (InterleaveMatches(expr2_3_3943, matchframe_3_3955, env, globals))) != KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_3_3954.getHead());
			return env.lookupVariable(Symbols.NewFunRef);
		}
		else
		{
			// BindExprBinding has no condition and binds NewType to the type found, so the throw
			// below is reached only if it returns the empty stream.
			if ((result_3_3954 = (BindExprBinding(expr2_3_3943, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_3_3954.getHead());
				// When IsParams is FALSE, the new reference is returned without any further
				// lookup.
				if (env.lookupVariable(Symbols.IsParams).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return env.lookupVariable(Symbols.NewFunRef);
				}
				
				else
				{
					// Otherwise the lookup repeats with NewType in place of the original type,
					// using the same argument order as ApplyCollectedBindings.
					return env.lookupVariable(Symbols.GetDefaultPropForCall).apply(env.lookupVariable(Symbols.NewType).crossCons(env.lookupVariable(Symbols.NewFunRef).crossCons(env.lookupVariable(Symbols.IsParams).crossCons(Compound.nil))), null, globals);
				}
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
			}
		}
	}
	
	/// <summary>
	/// Unconditional binding of the type of NewFunRef to NewType, used when none of the
	/// InterleaveMatches shapes applies.
	/// </summary>
	public Flowable BindExprBinding(Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewType, expr));
	return cframe;
	}
	
	/// <summary>
	/// Tries three shapes in order: an ArraySymbol form here, then a FunTypeSymbol form, then a
	/// control-array TypeSymbol form. The later two come from label 5, wrapped in a GenericPromise,
	/// and their frames are interleaved with the array match. frame1 holds the original frame so
	/// the deferred alternatives start from it.
	/// </summary>
	public Flowable InterleaveMatches(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame1_3_3965 = cframe;
		Flowable res2_3_3966 = null;
		Flowable resultSolutionsFlowable3_3967 = (MatchPredicateFunctor(exp, cframe, env, globals));
		res2_3_3966 = resultSolutionsFlowable3_3967;
		return res2_3_3966.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, exp, frame1_3_3965, env, globals));
	}
	
	/// <summary>
	/// Matches the control-array TypeSymbol form. Label 3 then keeps each frame only if the
	/// complete name of its Type equals VirtualControlArrayMarker. The environment is captured so
	/// that each frame can be adjoined to it for that test.
	/// </summary>
	public Flowable FlatMapBindings(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{
		Flowable res2_2_3994 = (DelegateWithDelay(exp, cframe, env, globals));
		return res2_2_3994.flatmap(
			new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,
			(Zenletia.Kablok.Runtime.evaluator.environments.Environment) 
					(env),
			globals));
	}
	
	/// <summary>
	/// Function-type alternative of InterleaveMatches, called from label 5.
	/// </summary>
	public Flowable DelegateMatch(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
	return MatchFunctorBody(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Runs GetCompleteName from the SymbolTable on Type and compares the result with
	/// VirtualControlArrayMarker using the Equal bound in the environment. The answer is a truth
	/// value that label 3 uses as a filter.
	/// </summary>
	public Flowable ApplyEvaluationFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		return env.lookupVariable(Symbols.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil), null, globals).crossCons(((Sexp)UpgradeSymbols.VirtualControlArrayMarker).crossCons(Compound.nil)), null, globals);
	}
	
	public Flowable DelegateWithDelay(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		return MatchExprContinue(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// After the control-array form matches, label 1 binds Type to the whole expression, so
	/// ApplyEvaluationFrame can read it.
	/// </summary>
	public Flowable MatchExprContinue(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{
		Flowable res2_3_3999 = null;
		Flowable resultSolutionsFlowable3_4000 = (MatchTailOfList(exp, cframe, env, globals));
		res2_3_3999 = resultSolutionsFlowable3_4000;
		return res2_3_3999.flatmap(
			new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,
			exp,
			env,
			globals));
	}
	
	public Flowable BindSourceExpression(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, exp));
	return cframe;
	}
	
	/// <summary>
	/// The items after the TypeSymbol head must start with ControlArrayName, which MatchListRest
	/// checks.
	/// </summary>
	public Flowable MatchTailOfList(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol)) != null)
		{
			return this.MatchListRest( ((Compound) exp).cdr,cframe,env,globals);
		}
		
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchListRest(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		// This passes only when the list is non-empty and its first item equals ControlArrayName
		// under equalp. The marker is then dropped and the remaining items become Content.
		if (!(exp == Compound.nil ||  !exp.car.equalp(UpgradeSymbols.ControlArrayName)))
		{
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		
		return this.BindListRest((Compound) exp, (Compound) exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe, env, globals);
	}
	
	public Flowable BindListRest(Compound exp,Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Content, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
	return cframe;
	}
	
	/// <summary>
	/// The items after the FunTypeSymbol head are passed to MatchSecondElement.
	/// </summary>
	public Flowable MatchFunctorBody(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunTypeSymbol)) != null)
		{
			return this.MatchSecondElement( ((Compound) exp).cdr,cframe,env,globals);
		}
		
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Exactly two items must follow the head. The first is skipped and the second is bound to
	/// Params, then filtered by SelectMatchResult. For (FunTypeSymbol r p), Params becomes p, while
	/// zero, one or three items give no match.
	/// </summary>
	public Flowable MatchSecondElement(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if (exp != Compound.nil)
		{
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		
		// After the first item is skipped, exactly one must remain: the remainder must be non-nil
		// and its cdr must be nil.
		if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			return this.SelectMatchResult(this.BindPatternCandidate(exp.car, cframe, env, globals), env, globals);
		}
		
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Keeps the candidate frame matchresult only where NegateCheck, evaluated with that frame
	/// adjoined, gives something other than FALSE. A failed binding comes in as the empty stream
	/// and goes out unchanged.
	/// </summary>
	public Flowable SelectMatchResult(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if (matchresult == KStream.theEmptyStream)
		{
			return KStream.theEmptyStream;
		}
		
		Flowable resultOfQueryExecution = null;
		// matchresult is the frame returned by BindPatternCandidate itself, so it is cast and
		// adjoined directly, not through getHead.
		resultOfQueryExecution = NegateCheck(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
		if (resultOfQueryExecution == KStream.theEmptyStream)
		{
			resultOfQueryExecution = KStream.theEmptyStream;
		}
		else
		{
			// A single value is tested here. The FALSE comparison is by reference, which matches
			// NegateCheck returning the Globals.TRUE and Globals.FALSE objects.
			if (resultOfQueryExecution.isSingletonStream() == true)
			{
				if (resultOfQueryExecution != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					resultOfQueryExecution = matchresult;
				}
				else
				{
					resultOfQueryExecution = KStream.theEmptyStream;
				}
				
			}
			else
			{
				Flowable resultSolutionsFlowable3_4008 = resultOfQueryExecution;
				// A test with several values is filtered one value at a time by label 0, which
				// yields the frame for each non-FALSE value.
				resultOfQueryExecution = resultSolutionsFlowable3_4008.flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,
					matchresult));
			}
			
		}
		
		return resultOfQueryExecution;
	}
	
	/// <summary>
	/// Gives FALSE only when IsParams is not FALSE and IsEmptySegment reports Params as empty, and
	/// TRUE otherwise. So with IsParams true and a function type whose Params is empty, the
	/// function-type alternative is dropped.
	/// </summary>
	public Flowable NegateCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{
		return ((env.lookupVariable(Symbols.IsParams).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.Params).crossCons(Compound.nil), null, globals).getHead() != (Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (Flowable)(((Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : ((Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
	}
	
	/// <summary>
	/// Unconditional binding used by MatchSecondElement before the NegateCheck filter.
	/// </summary>
	public Flowable BindPatternCandidate(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, exp));
	return cframe;
	}
	
	/// <summary>
	/// Array alternative of InterleaveMatches. Any items after the ArraySymbol head are accepted
	/// and kept as Content.
	/// </summary>
	public Flowable MatchPredicateFunctor(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArraySymbol)) != null)
		{
			return this.ApplyPredicateBody( ((Compound) exp).cdr,cframe,env,globals);
		}
		
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable ApplyPredicateBody(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		return BindPredicateSegment(exp, exp,  cframe, env, globals);
	}
	
	public Flowable BindPredicateSegment(Compound exp,Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
	// The segment may be empty, so a bare ArraySymbol form still matches.
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Content, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
	return cframe;
	}
	
	/// <summary>
	/// Unconditional binding of the default property value. ResolveFirstMatch relies on it to catch
	/// every non-nil result.
	/// </summary>
	public Flowable BindNegatedExpr(Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DefaultProp, expr));
	return cframe;
	}
	
	/// <summary>
	/// Reached when the type has no default property of its own. It defines AncestorAllSources from
	/// GetAncestorAllSources on CompleteTypeName and forces it, then asks for the default property
	/// through that ancestor.
	/// </summary>
	public Flowable ResolveAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		((Sexp)env.defineVariable(Symbols.AncestorAllSources, env.lookupVariable(Symbols.GetAncestorAllSources).apply(env.lookupVariable(Symbols.CompleteTypeName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		// Gives nil when there is no ancestor, or when the complete name of the ancestor equals
		// CompleteTypeName. In the second case the lookup is not asked again for a type that names
		// itself as its ancestor.
		if (env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.AncestorAllSources).crossCons(Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE || env.lookupVariable(Symbols.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.CompleteName, env.lookupVariable(Symbols.AncestorAllSources)).crossCons(env.lookupVariable(Symbols.CompleteTypeName).crossCons(Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			return Compound.nil;
		}
		
		// Passes the ancestor, FunctionRef and IsParams to GetDefaultPropForCall, so the lookup
		// goes one level up the ancestor chain.
		return env.lookupVariable(Symbols.GetDefaultPropForCall).apply(env.lookupVariable(Symbols.AncestorAllSources).crossCons(env.lookupVariable(Symbols.FunctionRef).crossCons(env.lookupVariable(Symbols.IsParams).crossCons(Compound.nil))), null, globals);
	}
	
	/// <summary>
	/// Inverted test: a non-nil value fails, and only Compound.nil returns the given frame, which
	/// is empty at the only call site.
	/// </summary>
	public Flowable CheckEmptyResult(Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	
	{
		if (expr != Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		return cframe;
		}
	}
	}
