/*
 * Matches rule expressions against fixed shapes and reduces a comparison condition made of
 * constants. Each matcher returns the incoming frame as its single result on success, or
 * KStream.theEmptyStream on failure. The Check* wrappers turn that outcome into Globals.TRUE or
 * Globals.FALSE by comparing the result against the empty-stream instance. The reduce steps reject
 * symbolic values and chain further comparisons through flatmap with numbered
 * GenericInternalFunction callbacks. ResolveAllSolutions runs two reporting passes, one per
 * operand, forcing each before it picks the final transform.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures22
{
public partial class CondAtom : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for the exact shape DotWith(Id(IdArgument)); each step peels one layer and
		/// hands the argument list to the next method, and any mismatch yields the empty stream.
		/// </summary>
		public Flowable EvaluateHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A non-null return means the functor matched, and the cdr of the returned compound is
			// its argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolCatalog.DotWith)) != null)
			{
				return (Flowable) EvaluateSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Continues only when the list holds exactly one element: for (x) it proceeds, while
			// nil or (x y) give the empty stream.
			if(!(
			exp == Compound.nil ? true : exp.cdr != Compound.nil
			))
			{
				
				return (Flowable) EvaluateSecondForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolCatalog.Id)) != null)
			{
				return (Flowable) EvaluateEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Requires exactly one argument, and that argument must be equalp to
			// CompoundCache.IdArgument; a different argument, no argument or extra arguments all
			// fail.
			if(!(
			exp == Compound.nil ? true : exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.IdArgument)
			))
			{
				
				// Success adds no bindings, so the caller's frame is returned unchanged.
				return (Flowable) cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reduces one link of an or-style chain: a non-FALSE constant ends the chain as the
		/// result, and FALSE moves on to the next comparison.
		/// </summary>
		public Flowable ReduceConditionOne(Sexp arg, Environment env, Globals globals)
		{
			{
			Flowable
			comparison;
      // Only constant values can be reduced, so a value that is still symbolic aborts the whole
      // evaluation with an exception.
      if(arg.symbolicP())
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("" +
        "Condition not reducible to constant");
			if(!(arg != Globals.FALSE))
			{
				// Applies IsEqual to the two-element list (CompOp, GreaterKeyword), and each
				// result of that call is passed to callback 44 together with the same env and
				// globals.
				comparison = env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.GreaterKeyword).crossCons(Compound.nil)), null, globals);
				
				return comparison.flatmap(new GenericInternalFunction(this, 44,new object[]{env,globals}));
			}
			else
			return arg;
			}
		}

		/// <summary>
		/// Same chain step as ReduceConditionOne, with the comparison against LessEqualsKeyword
		/// continuing through callback 43.
		/// </summary>
		public Flowable ReduceConditionTwo(Sexp arg, Environment env, Globals globals)
		{
			{
			Flowable
			comparison;
      if(arg.symbolicP())
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("" +
        "Condition not reducible to constant");
			if(!(arg != Globals.FALSE))
			{
				comparison = env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.LessEqualsKeyword).crossCons(Compound.nil)), null, globals);
				
				return comparison.flatmap(new GenericInternalFunction(this, 43,new object[]{env,globals}));
			}
			else
			return arg;
			}
		}

		/// <summary>
		/// Same chain step, with the comparison against GreaterEqualsKeyword continuing through
		/// callback 42.
		/// </summary>
		public Flowable ReduceConditionThree(Sexp arg, Environment env, Globals globals)
		{
			{
			Flowable
			comparison;
      if(arg.symbolicP())
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("" +
        "Condition not reducible to constant");
			if(!(arg != Globals.FALSE))
			{
				comparison = env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.GreaterEqualsKeyword).crossCons(Compound.nil)), null, globals);
				
				return comparison.flatmap(new GenericInternalFunction(this, 42,new object[]{env,globals}));
			}
			else
			return arg;
			}
		}

		/// <summary>
		/// Closes the chain: after the symbolic check, both branches give back the incoming
		/// constant, so FALSE stays FALSE.
		/// </summary>
		public Flowable ReduceConditionFalseBranch(Sexp arg, Environment env, Globals globals)
		{
			{
      if(arg.symbolicP())
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("" +
        "Condition not reducible to constant");
			if(!(arg != Globals.FALSE))
			return Globals.FALSE;
			else
			return arg; 
			}
		}

		/// <summary>
		/// Tests whether the head of Exp1Type is of type VbTypeToObject and turns the match outcome
		/// into a boolean constant.
		/// </summary>
		public Flowable CheckHeadIsType(Environment env, Globals globals)
		{ 
			Sexp 
			task = env.lookupVariable(VbSymbolCatalog.Exp1Type).getHead();
			
			// Failure is detected by reference equality with KStream.theEmptyStream, which
			// MatchTypeFrame returns directly when the type test fails.
			return MatchTypeFrame(task, PairFrame.nil, env, globals) == KStream.theEmptyStream ? 
				(Flowable)(Globals.FALSE) : 
				(Flowable)(Globals.TRUE);
		}
		public Flowable MatchTypeFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ 
			if(!AMHelper.isType(VbSymbolCatalog.VbTypeToObject, expr, env, globals))
				return KStream.theEmptyStream; else return (Flowable) cframe;
		}

		/// <summary>
		/// Same test as CheckHeadIsType, applied to the head of Exp2Type.
		/// </summary>
		public Flowable CheckSecondHeadIsType(Environment env, Globals globals)
		{ 
			Sexp 
			task = env.lookupVariable(VbSymbolCatalog.Exp2Type).getHead();
			
			return MatchSecondTypeFrame(task, PairFrame.nil, env, globals) == KStream.theEmptyStream ? 
				(Flowable)(Globals.FALSE) : 
				(Flowable)(Globals.TRUE);
		}
		public Flowable MatchSecondTypeFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ 
			if(!AMHelper.isType(VbSymbolCatalog.VbTypeToObject, expr, env, globals))
				return KStream.theEmptyStream; else return (Flowable) cframe;
		}

		public Flowable ResolveAllSolutions(Environment env, Globals globals)
		{ 
			Flowable notAsp, notSatisfied, needsReport, report;
			
			// Holds the negation of the Asp result, so the reporting below runs only when Asp's
			// head is FALSE.
			notAsp = env.lookupVariable(VbSymbolCatalog.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE
				? Globals.FALSE
				: Globals.TRUE;
			if(notAsp.getHead() != Globals.FALSE)
			{ 
				// Reports only when HasSatisfyingArgument fails and IsEwi1037Exception is false
				// for Exp1T; in every other case report becomes Globals.TRUE.
				notSatisfied = HasSatisfyingArgument(env, globals).getHead() != Globals.FALSE
					? Globals.FALSE
					: Globals.TRUE;
				if(notSatisfied.getHead() != Globals.FALSE)
					needsReport = env.lookupVariable(VbSymbolCatalog.IsEwi1037Exception).apply(
						env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE
						? Globals.FALSE
						: Globals.TRUE;
				else
					needsReport = Globals.FALSE;
				report = needsReport.getHead() == Globals.FALSE
					? Globals.TRUE
					: env.lookupVariable(VbSymbolCatalog.PrintEwi1037).apply(
					  env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(
					  env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(Compound.nil)), null, globals);
			} 
			else
				report = Globals.TRUE;
			// Forces the report stream to completion so that any PrintEwi1037 call finishes before
			// the second operand is checked.
			report.forceAllSolutions();
			
			// Repeats the reporting pass for Exp2T, with CheckLastArgIsType as the satisfaction
			// test.
			notAsp = env.lookupVariable(VbSymbolCatalog.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE
				? Globals.FALSE
				: Globals.TRUE;
			if(notAsp.getHead() != Globals.FALSE)
			{ 
				notSatisfied = CheckLastArgIsType(env, globals).getHead() != Globals.FALSE
					? Globals.FALSE
					: Globals.TRUE;
				if(notSatisfied.getHead() != Globals.FALSE)
					needsReport = env.lookupVariable(VbSymbolCatalog.IsEwi1037Exception).apply(
						env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE
						? Globals.FALSE
						: Globals.TRUE;
				else
					needsReport = Globals.FALSE;
				report = needsReport.getHead() == Globals.FALSE
					? Globals.TRUE
					: env.lookupVariable(VbSymbolCatalog.PrintEwi1037).apply(
					  env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(
					  env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(Compound.nil)), null, globals);
			} 
			else
				report = Globals.TRUE;
			report.forceAllSolutions();
			
			// The Vb6Null test on Exp1T, flat-mapped through callback 41, picks the result: a
			// FALSE head leads to EquivalentOperator on (NameOp, Exp1T, Exp2T) once Globals.TRUE's
			// head is checked, and anything else leads to TransformComparisonObjects on (CompOp,
			// Exp1T, Exp2T, NameOpRes).
			return (CheckFirstIsTruthy(env, globals).flatmap(new GenericInternalFunction(this, 41,new object[]{env,globals})).getHead() == Globals.FALSE
				? Globals.TRUE.getHead() == Globals.FALSE
					? Globals.FALSE
					: env.lookupVariable(VbSymbolCatalog.EquivalentOperator).apply(
				    env.lookupVariable(VbSymbolCatalog.NameOp).crossCons(
				    env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(
				    env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(Compound.nil))), null, globals)
				: env.lookupVariable(VbSymbolCatalog.TransformComparisonObjects).apply(
				  env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(
				  env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(
				  env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(
				  env.lookupVariable(VbSymbolCatalog.NameOpRes).crossCons(Compound.nil)))), null, globals)); 
		}
		/// <summary>
		/// Returns TRUE when the head of Exp1T is of type Vb6Null and FALSE otherwise.
		/// </summary>
		public Flowable CheckFirstIsTruthy(Environment env, Globals globals)
		{ 
			Sexp 
			task = env.lookupVariable(VbSymbolCatalog.Exp1T).getHead();
			
			return MatchFirstTypeFrame(task, PairFrame.nil, env, globals) == KStream.theEmptyStream ? 
				(Flowable)(Globals.FALSE) : 
				(Flowable)(Globals.TRUE);
		}
		public Flowable MatchFirstTypeFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ 
			if(!AMHelper.isType(VbSymbolCatalog.Vb6Null, expr, env, globals))
				return KStream.theEmptyStream; else return (Flowable) cframe;
		}

		/// <summary>
		/// If the incoming constant is FALSE, continues with the Vb6Null test on Exp2T through
		/// callback 40; any other constant is returned unchanged.
		/// </summary>
		public Flowable FlatMapHeadTest(Sexp arg, Environment env, Globals globals)
		{
      if(arg.symbolicP())
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("" +
        "Condition not reducible to constant");
			if(!(arg != Globals.FALSE))
			{
				return CheckSecondArgType(env, globals).flatmap(new GenericInternalFunction(this, 40,new object[]{env,globals}));
			}
			else
			return arg;
		}

		/// <summary>
		/// Returns TRUE when the head of Exp2T is of type Vb6Null and FALSE otherwise.
		/// </summary>
		public Flowable CheckSecondArgType(Environment env, Globals globals)
		{ 
			Sexp 
			task = env.lookupVariable(VbSymbolCatalog.Exp2T).getHead();
			
			return MatchSecondArgType(task, PairFrame.nil, env, globals) == KStream.theEmptyStream ? 
				(Flowable)(Globals.FALSE) : 
				(Flowable)(Globals.TRUE);
		}
		public Flowable MatchSecondArgType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{ 
			if(!AMHelper.isType(VbSymbolCatalog.Vb6Null, expr, env, globals))
				return KStream.theEmptyStream; else return (Flowable) cframe;
		}

		/// <summary>
		/// Rejects symbolic values, then returns the incoming constant in both branches.
		/// </summary>
		public Flowable FalseIfNonConstant(Sexp arg, Environment env, Globals globals)
		{
      if(arg.symbolicP())
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("" +
        "Condition not reducible to constant");
			if(!(arg != Globals.FALSE))
			return Globals.FALSE;
			else
			return arg; 
		}

		/// <summary>
		/// Turns the interleaved pattern match on the head of Exp2T into TRUE or FALSE with the
		/// same empty-stream identity test.
		/// </summary>
		public Flowable CheckLastArgIsType(Environment env, Globals globals)
		{ 
			Sexp 
			task = env.lookupVariable(VbSymbolCatalog.Exp2T).getHead();
			
			return InterleaveTypeCheck(task, PairFrame.nil, env, globals) == KStream.theEmptyStream ? 
				(Flowable)(Globals.FALSE) : 
				(Flowable)(Globals.TRUE);
		}
		/// <summary>
		/// Results of MatchFunctorArgs are interleaved with a second alternative built by callback
		/// 39 from the same expression and starting frame.
		/// </summary>
		public Flowable InterleaveTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			// The starting frame is captured here so that the second alternative begins from the
			// frame before any match.
			Frame originalFrame = cframe;
			Flowable matches = MatchFunctorArgs(exp, cframe, env, globals);
			
			return matches
				.interleave(new GenericPromise(this, 39,new object[]{exp, originalFrame, env, globals}));
		}

		/// <summary>
		/// Delegates straight to MatchFunctorThenNil.
		/// </summary>
		public Flowable ForwardToNilCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			return MatchFunctorThenNil(exp, cframe, env, globals);
		}

		/// <summary>
		/// Delegates to MatchFunctorThenType, which matches the Nothing functor.
		/// </summary>
		public Flowable ForwardToTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			return MatchFunctorThenType(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only for Null applied to no arguments, as CheckNilTail accepts just an empty
		/// argument list.
		/// </summary>
		public Flowable MatchFunctorThenNil(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolCatalog.Null)) != null)
			{
				return (Flowable) CheckNilTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if(exp == Compound.nil)
			{
				return (Flowable) cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the Nothing functor and passes its argument list to ReturnFrameIfNoArgs.
		/// </summary>
		public Flowable MatchFunctorThenType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ 
			
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolCatalog.Nothing)) != null)
			{
				return (Flowable) ReturnFrameIfNoArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
