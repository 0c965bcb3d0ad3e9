/*
 * Matches s-expression forms by head symbol and list length, recording the matched pieces as
 * bindings in a frame, and builds a rewritten statement sequence from those bindings. Each matcher
 * step either checks a head symbol with WfeHelper.wfeFunctorCheckExpression or checks a list's
 * length, and returns the empty stream at the first mismatch. Successful leaves return the
 * extended frame itself as the result. Longer lists are walked by flatmapping the first element's
 * result into numbered GenericInternalFunction continuations that carry the rest of the list.
 * RunProgram defines NewDeclaration and NewVarName, then calls SolveBody, which reads them.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    
    public partial class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
    	/// <summary>
    	/// Entry of the VariableList matcher chain; on success the result is a frame holding
    	/// whatever bindings the deeper steps add, otherwise the empty stream.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		// wfeFunctorCheckExpression yields the expression when its head is the given symbol
    		// and null otherwise; the assignment reuses exp so the cast below can take its
    		// argument list from cdr.
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.VariableList)) != null)
    		{
    			return EvaluateSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	/// <summary>
    	/// Accepts only a list of exactly one element: nil fails, and so does any list whose cdr is
    	/// not nil. For example (a) passes a on, while () and (a b) give the empty stream.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    		{
    			return EvaluateSecondForm(exp.car, cframe, env, globals);
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	/// <summary>
    	/// Second level of the chain: the single argument must itself be a VariableKeyword form,
    	/// whose arguments are then walked one by one.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.VariableKeyword)) != null)
    		{
    			return EvaluateChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	/// <summary>
    	/// Matches the first element with EvaluatePair and flatmaps each resulting frame into
    	/// continuation 40, which receives the remaining elements, env and globals, so the rest of
    	/// the list is matched against every frame produced for the head. An empty list fails here
    	/// rather than matching trivially.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    		{
    			return EvaluatePair(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 40, new Object[]{exp.cdr, env, globals}));
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	/// <summary>
    	/// Binds VarType to the sole element of a one-element list and returns the extended frame
    	/// as the success result; lists of any other length yield the empty stream.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    		{
    			// addBinding's return value is kept, so the frame handed back is the one that
    			// carries the new binding.
    			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarType, exp.car));
    			return cframe;
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	/// <summary>
    	/// Each element walked by EvaluateChain must be a VarKeyword form; its argument list goes
    	/// on to EvaluatePairOperands.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.VarKeyword)) != null)
    		{
    			return EvaluatePairOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	/// <summary>
    	/// Expects exactly two operands. For (n f) it binds VarName to n and hands f to
    	/// EvaluateThirdForm; for (), (n) or (n f g) it returns the empty stream.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		bool failed = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
    		if (!failed)
    		{
    			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.VarName, exp.car));
    			// Steps past the first operand so the following length test applies to what
    			// remains after it.
    			exp = exp.cdr;
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    		// What remains must hold exactly one element, so one check rejects both a missing and
    		// an extra operand.
    		failed = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
    		if (!failed)
    		{
    			return EvaluateThirdForm(exp.car, cframe, env, globals);
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	/// <summary>
    	/// The second operand must be an InitValue form; its arguments decide the Expr binding.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.InitValue)) != null)
    		{
    			return BindOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	/// <summary>
    	/// Binds Expr to the InitValue form's only argument, completing the frame that
    	/// EvaluatePairOperands began with VarName.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    		{
    			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr, exp.car));
    			return cframe;
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	/// <summary>
    	/// Filters a match result through a test: an empty match fails at once. Otherwise the match
    	/// frame is adjoined to env and the test is run. An empty test result fails. A result with
    	/// more than one solution is flatmapped into continuation 39 along with the original match.
    	/// A single solution keeps the match unless it equals Globals.FALSE.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
    		bool check = (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    		if (!check)
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    		result = null;
    		// The frame is adjoined before the lookup so that RunMatchLookup can see ScopedName
    		// from the match.
    		result = RunMatchLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
    		check = (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
    		if (!check)
    		{
    			result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}else
    		{
    			check = result.isSingletonStream();
    			if (!check)
    			{
    				// A stream with several solutions cannot be judged with one comparison, so
    				// each solution is passed to continuation 39, which also receives the match
    				// frame.
    				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new Object[]{matchresult}));
    			}else
    			{
    				// A singleton result is compared by reference with Globals.FALSE; any other
    				// single value counts as success and yields the match frame itself, not the
    				// test's value.
    				check = (result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
    				if (!check)
    				{
    					result = matchresult;
    				}else
    				{
    					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    				}
    			}
    		}
    		return result;
    	}
    	/// <summary>
    	/// Applies the value bound to IsString to a one-element argument list built by crossCons
    	/// from ScopedName's value onto nil; the call passes null for its frame argument.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		return env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.ScopedName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    	}
    	/// <summary>
    	/// Binds ScopedName to the whole expression, with no structural check, and returns the
    	/// extended frame.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ScopedName, exp));
    		return cframe;
    	}
    	/// <summary>
    	/// Both defineVariable calls must precede SolveBody, which looks up NewDeclaration and
    	/// NewVarName while building every rewrite; forceAllSolutions makes each definition's value
    	/// evaluate fully before the next step runs.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.NewDeclaration, (env.lookupVariable(ParserSymbols.IsDeclaration).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(ParserSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Declaration).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
    		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.NewVarName, (env.lookupVariable(ParserSymbols.IsScoped).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(ParserSymbols.VarName) : env.lookupVariable(ParserSymbols.ScopedName)))).forceAllSolutions();
    		// When IsDeclaration's head is Globals.FALSE, NewDeclaration is Segment applied to no
    		// arguments, otherwise Segment applied to Declaration. NewVarName takes VarName when
    		// IsScoped's head is FALSE, else ScopedName.
    		return SolveBody(env, globals);
    	}
    	/// <summary>
    	/// Rewrites the statement at the head of Stat's value into a Seq call. The statement is
    	/// spliced between the S1..S4 pieces and preceded by the new declaration. Three cases are
    	/// tried in order: a TryKeyword form, a match by SequenceMatcher, and a fallback that keeps
    	/// the statement unchanged.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ParserSymbols.Stat).getHead();
    		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    		// Each attempt starts from an empty frame, so bindings from a failed TryKeyword match
    		// never reach the SequenceMatcher attempt.
    		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		bool matched = (result = MatchSegmentForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		if (matched)
    		{
    			// Only the first solution's frame is adjoined; further solutions of the match are
    			// ignored.
    			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
    			// Builds DiscardVariables(Seq(S1 ++ NewDeclaration ++ S2 ++
    			// [DiscardTry(NewVarName, Stat)] ++ S3 ++ [Stat2] ++ S4)). crossAppend splices a
    			// list value, while crossCons adds one element, so the DiscardTry call and Stat2
    			// each take a single slot.
    			return env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.NewDeclaration).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.DiscardTry).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend(env.lookupVariable(ParserSymbols.Stat2).crossCons(env.lookupVariable(ParserSymbols.S4).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    		}else
    		{
    			// Second case: MatchSchArgs runs a SequenceMatcher over the statement, and each
    			// result is flatmapped into an SchMatcherInternalFunction tagged Sch with a fresh
    			// SequenceMatcher over the same env. A non-empty stream counts as a match.
    			matched = (result = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.SequenceMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure4.SequenceMatcher(env), null), exp, env))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    			if (matched)
    			{
    				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
    				// The statement slot becomes Replace applied to three arguments. These are
    				// Equals(Id(NewVarName), Expr4), Equals(Id of the cached one-element list,
    				// Expr4) and Stat. The list is built lazily into UsingsCompoundSlot3 on first
    				// use and reused afterwards. The surrounding S1..S4 splice and the
    				// DiscardVariables wrapper match the first case.
    				return env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.NewDeclaration).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.Replace).apply(env.lookupVariable(ParserSymbols.EqualsKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr4).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.EqualsKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(UsingDefaultsTable.UsingsCompoundSlot3 ?? (UsingDefaultsTable.UsingsCompoundSlot3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UsingDefaultsTable.UnderscoreSeparator, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr4).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend(env.lookupVariable(ParserSymbols.Stat2).crossCons(env.lookupVariable(ParserSymbols.S4).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    			}else
    			{
    				// The fallback adjoins the head of PairFrame.nil, so no match bindings are
    				// added before the lookups below.
    				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
    				// Fallback: Stat stays as it is between S2 and S3, and unlike the other two
    				// cases the Seq call is not wrapped in DiscardVariables.
    				return env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.NewDeclaration).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.Stat).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend(env.lookupVariable(ParserSymbols.Stat2).crossCons(env.lookupVariable(ParserSymbols.S4).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
    			}
    		}
    	}
    	/// <summary>
    	/// Accepts only a TryKeyword form and walks its arguments through SegmentChain; any other
    	/// head yields the empty stream, which SolveBody treats as no match.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.TryKeyword)) != null)
    		{
    			return SegmentChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	/// <summary>
    	/// Matches the first argument with EvaluateOperand and flatmaps each frame into
    	/// continuation 38 with the remaining arguments. A TryKeyword form with no arguments
    	/// therefore fails.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    		{
    			return EvaluateOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new Object[]{exp.cdr, env, globals}));
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	/// <summary>
    	/// Passes the list as both the segment and its start, binding the whole remaining list as
    	/// one segment.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		return BindSegment2(exp, exp, cframe, env, globals);
    	}
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		// Binds Rest to a SegmentAtom spanning every element of exp, ending at nil, so any
    		// remainder, even an empty one, matches.
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    	}
    	/// <summary>
    	/// Runs the SeqKeyword matcher on the operand, then flatmaps each frame into continuation
    	/// 37, which is handed the same operand together with env and globals.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    		result = EvaluateVariableForm(exp, cframe, env, globals);
    		return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 37, new Object[]{exp, env, globals}));
    	}
    	/// <summary>
    	/// Binds InternalBody to the expression as given, with no check, and returns the extended
    	/// frame.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.InternalBody, exp));
    		return cframe;
    	}
    	/// <summary>
    	/// The operand must be a SeqKeyword form; its whole argument list is captured as one
    	/// segment.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateVariableForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.SeqKeyword)) != null)
    		{
    			return EvaluateVariableTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateVariableTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		// Hands the same list in as both the segment and its start to the segment binder.
    		return BindVariableSegment(exp, exp, cframe, env, globals);
    	}
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVariableSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		// Binds Code to a SegmentAtom over all of the SeqKeyword form's arguments, so forms
    		// with any number of arguments, zero included, match.
    		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Code, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    	}
    	/// <summary>
    	/// Starts matching from an empty frame, so no earlier bindings apply. It requires an
    	/// argument list of exactly one element, which must be a SeqKeyword form.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    		{
    			return EvaluateVariableHead(exp.car, cframe, env, globals);
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    	/// <summary>
    	/// After the SeqKeyword head check the argument list goes to MatchClauses; other heads
    	/// yield the empty stream.
    	/// </summary>
    	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateVariableHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    	{
    		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ParserSymbols.SeqKeyword)) != null)
    		{
    			return MatchClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
    		}else
    		{
    			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    		}
    	}
    }
    
}
