using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Math = System.Math;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	
#pragma warning disable 1591
    /// <summary>
    /// Closure RuleClosure6
    /// </summary>
     [Serializable]
    public class RuleClosure6 : ClosureAtom
    {
        public int closureid = 0;
        
        /// <summary>
		/// Constructor of closure RuleClosure6 
		/// </summary>
        public RuleClosure6(int cid,Environment env, Globals globals) 
		:base(env)
		{
			closureid = cid;
		}       
        
        /// <summary>
		/// Action code of closure RuleClosure6. It implements the call of the closure.
		/// </summary>		
		/// <returns>The result of the call to the closure.</returns> 
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable result = null;
			Flowable args1 = null;
			switch(closureid)
			{
				// Closure id 3 rewrites a toolbar button drop-down handler, 2 corrects a handler's
				// argument list, 1 corrects a call inside a handler, and 0 rewrites a toolbar
				// button click handler.
				case 3 :
					args1 = this.EvaluateGoalSequence(args, env, globals);
					if (args1 != KStream.theEmptyStream) // matching succeeded
					{
						// go to body of closure
						if (exp != SymbolRegistry.CallXOperator)
							result = this.ExecuteRuleBody(env.adjoin((Frame)args1.getHead()), globals);
						else // funct
						result = args1.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
					}
					break;
				case 2 :
					args1 = this.BindTwoParams(args, env, globals);
					if (args1 != KStream.theEmptyStream) // matching succeeded
					{
						// go to body of closure
						result = this.Solve(env.adjoin((Frame)args1.getHead()), globals);
					}
					break;
				case 1 :
					args1 = this.BindOneParam(args, env, globals);
					if (args1 != KStream.theEmptyStream) // matching succeeded
					{
						// go to body of closure
						result = this.ResolveGoals(env.adjoin((Frame)args1.getHead()), globals);
					}
					break;
				case 0 :
					args1 = this.ParseFirstGoal(args, env, globals);
					if (args1 != KStream.theEmptyStream) // matching succeeded
					{
						// go to body of closure
						if (exp != SymbolRegistry.CallXOperator)
							result = this.DefineRule(env.adjoin((Frame)args1.getHead()), globals);
						else // funct
						result = args1.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
					}
					break;
			}
			// no pattern matched
			if (args1 == KStream.theEmptyStream)
			{
				// When nothing matched, a CallXOperator call yields no solutions, a bare symbol is
				// returned unchanged, and any other expression is rejected with an exception.
				if (exp == SymbolRegistry.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// Matches a single goal and passes it on to RunGoal.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable EvaluateGoalSequence(Compound exp, Environment env, Globals globals) 
		{
			// new frame
			Frame cframe = PairFrame.nil;
			// The argument list must hold exactly one goal; an empty list or one with two or more
			// goals fails the match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return RunGoal(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks the sub declaration functor of the goal.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable RunGoal(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
				return BindSevenParams(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the seven parts of a sub declaration.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable BindSevenParams(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// A sub declaration must have exactly seven parts. The bindings follow their order
			// (Modifiers, Type, MethodName, Args, Imps, Body, HandlesName), and the rewrite
			// rebuilds the declaration in that same order.
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			// matching succeeded
			return cframe;
		}

		/// <summary>
		/// Rewrites a toolbar button drop-down event handler.
		/// </summary>
		/// <returns>The rewritten sub declaration</returns> 
		public Flowable ExecuteRuleBody(Environment env, Globals globals) 
		{
			// The drop-down parameter correction runs on Args first, and its statements are put in
			// front of the existing Body.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq)
			.apply(env.lookupVariable(SymbolRegistry.RubyEventToolbarButtonDropdownParameterCorrection).apply(((Sexp)SymbolAtomTable.NilOperand).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons((Flowable)Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend((Flowable)Compound.nil)), null, globals)).forceAllSolutions(); // by value		
			((Sexp)env.defineVariable(SymbolRegistry.ComponentName, env.lookupVariable(SymbolRegistry.GetComponentId)
			.apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions(); // by value		
			((Sexp)env.defineVariable(SymbolRegistry.Iscontrolarray, (Flowable)Globals.FALSE)).forceAllSolutions(); // by value		
			(env.lookupVariable(SymbolRegistry.IsControlarrayQ).apply(env.lookupVariable(SymbolRegistry.ComponentName).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolRegistry.Iscontrolarray, (Flowable)Globals.TRUE)).forceAllSolutions(); // by value // environment transformer
			((Sexp)env.defineVariable(SymbolRegistry.NewHandlesName, env.lookupVariable(SymbolRegistry.BuildNewHandlesNameToolbarButtonStatusPanel)
			.apply(env.lookupVariable(SymbolRegistry.GlobalToolbarButtonsDropdown).crossCons(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(((Sexp)SymbolAtomTable.DropdownHandlesOperand).crossCons(env.lookupVariable(SymbolRegistry.Iscontrolarray).crossCons(env.lookupVariable(SymbolRegistry.GlobalToolbarButtonsControlArray).crossCons((Flowable)Compound.nil)))))), null, globals))).forceAllSolutions();			
			// Unlike the click rewrite, a control array here only sets the flag, and the body is
			// not passed through the sender-to-owner index change.
			Flowable seq = env.lookupVariable(SymbolRegistry.Seq); // by value
			Flowable changeParams = env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents); // by value
			Flowable segment = env.lookupVariable(SymbolRegistry.Segment); // by value
			Flowable vbArg = env.lookupVariable(SymbolRegistry.VbArg); // by value
			BooleanAtom falseAtom = Globals.FALSE; // by value
			Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor); // by value
			Compound cachedA;
			// This one-element list is built on first use, kept in SymbolAtomTable and reused by
			// later rewrites, so it must not be changed after it is built.
			if (SymbolAtomTable.CachedListA != null) cachedA = SymbolAtomTable.CachedListA;
			else
			{
				cachedA = new Compound((Sexp)SymbolAtomTable.ListItemA, (Compound)Compound.nil);
				SymbolAtomTable.CachedListA = cachedA;
			}
			Flowable firstArg = vbArg.apply(((Sexp)falseAtom).crossCons(constructor.apply(cachedA, null, globals)
			.crossCons(((Sexp)SymbolAtomTable.NilOperand).crossCons((Flowable)Compound.nil))), null, globals); // by value
			Flowable vbArg2 = env.lookupVariable(SymbolRegistry.VbArg); // by value
			BooleanAtom falseAtom2 = Globals.FALSE; // by value
			Flowable constructor2 = env.lookupVariable(SymbolRegistry.Constructor); // by value
			Compound cachedB;
			if (SymbolAtomTable.CachedListB != null) cachedB = SymbolAtomTable.CachedListB;
			else
			{
				cachedB = new Compound((Sexp)SymbolAtomTable.ListItemB, (Compound)Compound.nil);
				SymbolAtomTable.CachedListB = cachedB;
			}
			// The result is a sequence holding the converted event parameters followed by the
			// rebuilt sub declaration. That declaration carries the corrected Body and the new
			// handles name in place of the old one.
			return seq.apply(changeParams.apply(segment.apply(firstArg.crossCons(vbArg2.apply(((Sexp)falseAtom2).crossCons(constructor2.apply(cachedB, null, globals)
			.crossCons(((Sexp)SymbolAtomTable.ListItemC).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)), null, globals)
			.crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl)
			.apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.NewHandlesName).crossCons((Flowable)Compound.nil)))))))
			, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals); // end of begin
		}

		/// <summary>
		/// Binds the event parameter name and the arguments.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable BindTwoParams(Compound exp, Environment env, Globals globals) 
		{
			// new frame
			Frame cframe = PairFrame.nil;
			// Exactly two arguments are required: the event parameter name, then the argument
			// list.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.EventParamName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			// matching succeeded
			return cframe;
		}

		/// <summary>
		/// Entry of the argument correction.
		/// </summary>
		public Flowable Solve(Environment env, Globals globals) 
		{
			return SolveClauses(env, globals);
		}

		/// <summary>
		/// Builds the corrected argument list of a toolbar event.
		/// </summary>
		/// <returns>The corrected arguments</returns> 
		public Flowable SolveClauses(Environment env, Globals globals) 
		{
			// Args is expected to be a segment holding a single argument. Anything else takes the
			// fallback at the end and yields an empty segment.
			Sexp argList = env.lookupVariable(SymbolRegistry.Args).getHead(); // by value
			// Introducing new environment frame
			Flowable result0 = null;
			Frame newFrame0 = PairFrame.nil;
			if ((result0 = MatchSegment(argList, newFrame0, env, globals)) != KStream.theEmptyStream)
			{
				// The matched frame supplies Button, the name of the handler's single parameter,
				// which the definition built below uses.
				env = env.adjoin((Frame)result0.getHead());
				Flowable segment = env.lookupVariable(SymbolRegistry.Segment); // by value
				Flowable def = env.lookupVariable(SymbolRegistry.Def); // by value
				Flowable button = env.lookupVariable(SymbolRegistry.Button); // by value
				Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor); // by value
				Compound cachedD;
				if (SymbolAtomTable.CachedListD != null) cachedD = SymbolAtomTable.CachedListD;
				else
				{
					cachedD = new Compound((Sexp)SymbolAtomTable.ListItemD, (Compound)Compound.nil);
					SymbolAtomTable.CachedListD = cachedD;
				}
				Flowable buttonArg = constructor.apply(cachedD, null, globals); // by value
				Flowable callKeyword = env.lookupVariable(SymbolRegistry.CallKeyword); // by value
				Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword); // by value
				Compound cachedE;
				if (SymbolAtomTable.CachedListE != null) cachedE = SymbolAtomTable.CachedListE;
				else
				{
					cachedE = new Compound((Sexp)SymbolAtomTable.ListItemE, (Compound)Compound.nil);
					SymbolAtomTable.CachedListE = cachedE;
				}
				Flowable idArg = idKeyword.apply(cachedE, null, globals); // by value
				Flowable paramNameArg = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons((Flowable)Compound.nil), null, globals); // by value
				Flowable idKeyword2 = env.lookupVariable(SymbolRegistry.IdKeyword); // by value
				Compound cachedD2;
				// This reuses the same cached list as above; if it was already built, both
				// branches give the same instance.
				if (SymbolAtomTable.CachedListD != null) cachedD2 = SymbolAtomTable.CachedListD;
				else
				{
					cachedD2 = new Compound((Sexp)SymbolAtomTable.ListItemD, (Compound)Compound.nil);
					SymbolAtomTable.CachedListD = cachedD2;
				}
				return segment.apply(def.apply(button.crossCons(buttonArg.crossCons(callKeyword.apply(idArg.crossCons(paramNameArg.crossCons(idKeyword2.apply(cachedD2, null, globals).crossCons((Flowable)Compound.nil))), null, globals)
				.crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil), null, globals); // matching succeeded
			}
			else
			{
				// An empty frame is still adjoined, so the fallback runs at the same environment
				// depth as the success branch.
				result0 = PairFrame.nil;
				// Complete previous environment frame before evaluation
				env = env.adjoin((Frame)result0.getHead());
				// match failed for all the patterns
				return env.lookupVariable(SymbolRegistry.Segment).apply((Compound)Compound.nil, null, globals);
			}
		}

		/// <summary>
		/// Matches a segment of arguments.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp is SegmentAtom)
				return MatchSegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches a segment holding exactly one item.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Only a segment with exactly one item matches; an empty segment or one with several
			// items fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchItem(exp.car, cframe, env, globals); // length 1 element
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks the argument functor of the item.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
				return BindThreeParams(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the three parts of an argument.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable BindThreeParams(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// An argument must have exactly three parts, bound in the order F1, Type1, Button.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Button, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			// matching succeeded
			return cframe;
		}

		/// <summary>
		/// Binds the single expression argument.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable BindOneParam(Compound exp, Environment env, Globals globals) 
		{
			// new frame
			Frame cframe = PairFrame.nil;
			// Exactly one expression is required; an empty list or one with more expressions fails
			// the match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, (Flowable)exp.car));
				return cframe; // matching succeeded
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry of the call correction.
		/// </summary>
		public Flowable ResolveGoals(Environment env, Globals globals) 
		{
			return ResolveGoalsBody(env, globals);
		}

		/// <summary>
		/// Corrects the parameters of a call expression.
		/// </summary>
		/// <returns>The corrected call</returns> 
		public Flowable ResolveGoalsBody(Environment env, Globals globals) 
		{
			Sexp expression = env.lookupVariable(SymbolRegistry.Exp).getHead(); // by value
			Flowable result0 = null;
			// new frame
			Frame newFrame0 = PairFrame.nil;
			// Both call statements and function calls are tried. Only the head of the interleaved
			// stream is used, so only the first solution found takes part in the rewrite.
			if ((result0 = InterleaveGoals(expression, newFrame0, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result0.getHead());
				return ResolveRemainingGoals(env, globals); // matching succeeded
			}
			else
			{
				// When the expression is neither form, the call is handed to ChangeCalleventparams
				// unchanged, with a new-object argument added.
				result0 = PairFrame.nil;
				// Complete previous environment frame before evaluation
				env = env.adjoin((Frame)result0.getHead());
				Flowable changeCallParams = env.lookupVariable(SymbolRegistry.ChangeCalleventparams); // by value
				Flowable exp = env.lookupVariable(SymbolRegistry.Exp); // by value
				Flowable newKeyword = env.lookupVariable(SymbolRegistry.NewKeyword); // by value
				Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor); // by value
				Compound cachedB;
				if (SymbolAtomTable.CachedListB != null) cachedB = SymbolAtomTable.CachedListB;
				else
				{
					cachedB = new Compound((Sexp)SymbolAtomTable.ListItemB, (Compound)Compound.nil);
					SymbolAtomTable.CachedListB = cachedB;
				}
				return changeCallParams.apply(exp.crossCons(newKeyword.apply(constructor.apply(cachedB, null, globals)
				.crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			}
		}

		/// <summary>
		/// Corrects the parameters of a matched call.
		/// </summary>
		/// <returns>The corrected call</returns> 
		public Flowable ResolveRemainingGoals(Environment env, Globals globals) 
		{
			Sexp parameters = env.lookupVariable(SymbolRegistry.Params).getHead(); // by value
			Flowable result0 = null;
			// The call is rewritten around its argument only when Params holds exactly one term;
			// any other count takes the same fallback as an expression that does not match.
			if ((result0 = MatchSegmentOrTerm(parameters, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result0.getHead());
				Flowable callKeyword = env.lookupVariable(SymbolRegistry.CallKeyword); // by value
				Flowable functionRef = env.lookupVariable(SymbolRegistry.FunctionRef); // by value
				Flowable theButton = env.lookupVariable(SymbolRegistry.TheButton); // by value
				Flowable newKeyword = env.lookupVariable(SymbolRegistry.NewKeyword); // by value
				Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor); // by value
				Compound cachedB;
				if (SymbolAtomTable.CachedListB != null) cachedB = SymbolAtomTable.CachedListB;
				else
				{
					cachedB = new Compound((Sexp)SymbolAtomTable.ListItemB, (Compound)Compound.nil);
					SymbolAtomTable.CachedListB = cachedB;
				}
				// The rewritten call keeps the called function, passes the single original
				// argument, and appends a new-object argument.
				return callKeyword.apply(functionRef.crossCons(theButton.crossCons(newKeyword.apply(constructor.apply(cachedB, null, globals)
				.crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals); // matching succeeded
			}
			else
			{
				result0 = PairFrame.nil;
				// Complete previous environment frame before evaluation
				env = env.adjoin((Frame)result0.getHead());
				Flowable changeCallParams = env.lookupVariable(SymbolRegistry.ChangeCalleventparams); // by value
				Flowable exp = env.lookupVariable(SymbolRegistry.Exp); // by value
				Flowable newKeyword = env.lookupVariable(SymbolRegistry.NewKeyword); // by value
				Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor); // by value
				Compound cachedB;
				if (SymbolAtomTable.CachedListB != null) cachedB = SymbolAtomTable.CachedListB;
				else
				{
					cachedB = new Compound((Sexp)SymbolAtomTable.ListItemB, (Compound)Compound.nil);
					SymbolAtomTable.CachedListB = cachedB;
				}
				return changeCallParams.apply(exp.crossCons(newKeyword.apply(constructor.apply(cachedB, null, globals)
				.crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			}
		}

		/// <summary>
		/// Matches a segment holding a single term.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable MatchSegmentOrTerm(Sexp expr, Frame cframe, Environment env, Globals globals) 
		{
			if (expr is SegmentAtom)
			{
				// An empty result from BindTerm is passed straight on, so a failed inner match
				// never gets cast to a Frame.
				Flowable result = BindTerm(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
				if (result == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				cframe = (Frame)result;
			}
			else return KStream.theEmptyStream;
			// matching succeeded
			return cframe;
		}

		/// <summary>
		/// Binds the single term of a segment.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable BindTerm(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Only a single-term segment matches, and that term is bound to TheButton.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.TheButton, (Flowable)exp.car));
				return cframe; // matching succeeded
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches a call statement, interleaved with the match of a function call.
		/// </summary>
		/// <returns>The solutions of both matches</returns>
		public Flowable InterleaveGoals(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// The starting frame is saved for the delayed match, so the function call match starts
			// from the same bindings as the call statement match.
			Frame initialFrame = cframe;
			Flowable result = MatchGoalFunctor(exp, cframe, env, globals);
			// Label 1 must stay paired with the ExpandSegment branch in call. The state array is
			// read back by position, so its order is exp, frame, env, globals.
			return result.interleave(new GenericPromise(this, 1, new object[] { exp, initialFrame, env, globals }));
		}

		/// <summary>
		/// Delayed match of a function call.
		/// </summary>
		public Flowable ExpandSegment(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			return ExpandSegmentBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Checks the function call functor.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable ExpandSegmentBody(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Funcall)) != null)
				return ExpandSegmentRest(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the called function and its parameters.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable ExpandSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// At least the called function is required. The remaining parameters, possibly none,
			// become the Params segment.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return MakeSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds the remaining parameters as a segment.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable MakeSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			// iseg is not used. Params covers the whole rest of the list, for example all three
			// values in a call with three parameters.
			return cframe.addBinding(new Binding(SymbolRegistry.Params, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Checks the call statement functor.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallKeyword)) != null)
				return ExpandGoalArgs(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the called procedure and its parameters.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable ExpandGoalArgs(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// As with function calls, the procedure is bound first and the remaining parameters,
			// possibly none, become Params.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds the remaining parameters as a segment.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			return cframe.addBinding(new Binding(SymbolRegistry.Params, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Matches a single goal and passes it on to ParseGoalFunctor.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable ParseFirstGoal(Compound exp, Environment env, Globals globals) 
		{
			// new frame
			Frame cframe = PairFrame.nil;
			// The list must hold exactly one goal, just as in EvaluateGoalSequence.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return ParseGoalFunctor(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks the sub declaration functor of the goal.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable ParseGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
				return ParseGoalArgs(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the seven parts of a sub declaration.
		/// </summary>
		/// <returns>A solution of the pattern matching</returns>
		public Flowable ParseGoalArgs(Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// This uses the same seven-part order as BindSevenParams; both must agree with the
			// order of the rebuilt declaration.
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			// matching succeeded
			return cframe;
		}

		/// <summary>
		/// Rewrites a toolbar button click event handler.
		/// </summary>
		/// <returns>The rewritten sub declaration</returns> 
		public Flowable DefineRule(Environment env, Globals globals) 
		{
			((Sexp)env.defineVariable(SymbolRegistry.ComponentName, env.lookupVariable(SymbolRegistry.GetComponentId)
			.apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions(); // by value		
			((Sexp)env.defineVariable(SymbolRegistry.Iscontrolarray, (Flowable)Globals.FALSE)).forceAllSolutions(); // by value		
			(env.lookupVariable(SymbolRegistry.IsControlarrayQ).apply(env.lookupVariable(SymbolRegistry.ComponentName).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : this.MarkRuleSolved(env, globals)).forceAllSolutions(); // environment transformer
			// The click parameter correction runs after the control-array step, so a control
			// array's body has already been through the sender-to-owner index change when the
			// corrected parameters are put in front.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq)
			.apply(env.lookupVariable(SymbolRegistry.RubyEventToolbarButtonClickParameterCorrection).apply(((Sexp)SymbolAtomTable.NilOperand).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons((Flowable)Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend((Flowable)Compound.nil)), null, globals)).forceAllSolutions(); // by value		
			((Sexp)env.defineVariable(SymbolRegistry.NewHandlesName, env.lookupVariable(SymbolRegistry.BuildNewHandlesNameToolbarButtonStatusPanel)
			.apply(env.lookupVariable(SymbolRegistry.GlobalToolbarButtons).crossCons(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(((Sexp)SymbolAtomTable.ClickHandlesOperand).crossCons(env.lookupVariable(SymbolRegistry.Iscontrolarray).crossCons(env.lookupVariable(SymbolRegistry.GlobalToolbarButtonsControlArray).crossCons((Flowable)Compound.nil)))))), null, globals))).forceAllSolutions();
			// Result is defined in this environment, so the absent-controls check below can read
			// it and replace it.
			Environment resultEnv = env;
			SymbolAtom resultSymbol = SymbolRegistry.Result;
			Flowable seq = env.lookupVariable(SymbolRegistry.Seq); // by value
			Flowable changeParams = env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents); // by value
			Flowable segment = env.lookupVariable(SymbolRegistry.Segment); // by value
			Flowable vbArg = env.lookupVariable(SymbolRegistry.VbArg); // by value
			BooleanAtom falseAtom = Globals.FALSE; // by value
			Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor); // by value
			Compound cachedA;
			if (SymbolAtomTable.CachedListA != null) cachedA = SymbolAtomTable.CachedListA;
			else
			{
				cachedA = new Compound((Sexp)SymbolAtomTable.ListItemA, (Compound)Compound.nil);
				SymbolAtomTable.CachedListA = cachedA;
			}
			Flowable firstArg = vbArg.apply(((Sexp)falseAtom).crossCons(constructor.apply(cachedA, null, globals)
			.crossCons(((Sexp)SymbolAtomTable.NilOperand).crossCons((Flowable)Compound.nil))), null, globals); // by value
			Flowable vbArg2 = env.lookupVariable(SymbolRegistry.VbArg); // by value
			BooleanAtom falseAtom2 = Globals.FALSE; // by value
			Flowable constructor2 = env.lookupVariable(SymbolRegistry.Constructor); // by value
			Compound cachedB;
			if (SymbolAtomTable.CachedListB != null) cachedB = SymbolAtomTable.CachedListB;
			else
			{
				cachedB = new Compound((Sexp)SymbolAtomTable.ListItemB, (Compound)Compound.nil);
				SymbolAtomTable.CachedListB = cachedB;
			}
			((Sexp)resultEnv.defineVariable(resultSymbol, seq.apply(changeParams.apply(segment.apply(firstArg.crossCons(vbArg2.apply(((Sexp)falseAtom2).crossCons(constructor2.apply(cachedB, null, globals)
			.crossCons(((Sexp)SymbolAtomTable.ListItemC).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)), null, globals)
			.crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl)
			.apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.NewHandlesName).crossCons((Flowable)Compound.nil)))))))
			, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			(env.lookupVariable(SymbolRegistry.MustImproveEventMigrationWhenAbsentControlsQ).apply(env.lookupVariable(SymbolRegistry.Result).crossCons(((Sexp)SymbolAtomTable.AbsentControlsOperand).crossCons((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolRegistry.Result, env.lookupVariable(SymbolRegistry.ImproveEventMigrationWhenAbsentControls)
			.apply(env.lookupVariable(SymbolRegistry.Result).crossCons(((Sexp)Compound.nil).crossCons(((Sexp)SymbolAtomTable.ImproveOperandA).crossCons(((Sexp)SymbolAtomTable.ImproveOperandB).crossCons((Flowable)Compound.nil)))), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.Result);
		}

		/// <summary>
		/// Rewrites the body for a control array and marks it as such.
		/// </summary>
		public Flowable MarkRuleSolved(Environment env, Globals globals) 
		{
			// The body is rewritten first, and only then is the flag set, so the handles name
			// built later sees TRUE.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.ChangeGetIndexFromEventSenderToOwnerObject)
			.apply(((Sexp)SymbolAtomTable.OwnerObjectOperand).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			// Its return value is only forced by the caller; the change that matters is the
			// updated Body and flag in env.
			return env.setVariable(SymbolRegistry.Iscontrolarray, (Flowable)Globals.TRUE);
		}

		/// <summary>
		/// Delayed calls of the closure.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) 
		{
			Flowable result = null;
			switch(label)
			{
				case 2 :
					// The frame of one match solution is adjoined to the closure's own
					// environment, and the same handler as the direct path runs on it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExecuteRuleBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1 :
					result = ExpandSegment((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 0 :
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = DefineRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Copy of the closure over another environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) 
		{
			// Globals is not used by the constructor, so the copy keeps only the id and the new
			// environment.
			return new RuleClosure6(closureid, env, null);
		}
	}
}
