/*
 * Rewrites four term shapes, selected by closureid, for a pattern-rule evaluator: a nullary %False
 * term becomes the result of applying %True, a nullary %True term becomes the result of applying
 * %False, and both (%Not X) and (%Paren (%Not X)) yield X. apply runs the Match chain for the
 * active rule, which walks the single argument term and returns a Frame of bindings or
 * KStream.theEmptyStream on mismatch. The matching Evaluate method then runs in env adjoined with
 * that frame. In CallXOperator mode every frame is handed back through call with the same case
 * number, so the numbering in apply and call must stay in step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
	
	[System.Serializable]
	public class NotRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule: 0 for %Not, 1 for %Paren around %Not, 2 for %True, 3 for %False. apply
		/// and call have no case for other values.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only cid is kept here; env goes to the base class, which apply, call and getcopy read as
		/// env.
		/// </summary>
		public NotRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Callback used by the flatmap in apply: label is the same case number apply passed to
		/// GenericInternalFunction, state[0] holds the Globals apply stored, and arg's head is one
		/// matched Frame. A label outside 0 to 3 returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @value = null;
			switch (label) 
			{
				
				case 3: 
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult and then read back from it on the next line.
					// Any other code that writes that field between the two lines would change
					// which environment the body sees.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					@value = EvaluateFalseBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				
				case 2: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					@value = EvaluateTrueBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				
				case 1: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					@value = EvaluateParenBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				
				case 0: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
					@value = EvaluateNotBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				
			}
			return @value;
		}
		
		/// <summary>
		/// Checks args against the rule chosen by closureid. With a match, the body runs on the
		/// first frame only, unless exp is CallXOperator, in which case every frame is flat-mapped
		/// through call. Example: closureid 1, args ((%Paren (%Not y))), exp not CallXOperator. The
		/// match binds Expression to y, and the result is y.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @value = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			bool condition;
			object[] callState;
			switch (closureid) 
			{
				
				case 3: 
					matchResult = MatchFalseArguments(args, env, globals);
					// An empty stream means the pattern did not match. The body is skipped, and
					// the fallback after the switch decides the result.
					condition = matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!condition)
					{
						// Only in CallXOperator mode are all frames of the match stream used.
						// Otherwise only getHead, the first frame, is evaluated.
						condition = exp == ParserSymbols.CallXOperator;
						
						if (!condition)
						{
							@value = EvaluateFalseBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead())), globals);
						}
						else
						{
							// Globals travels in slot 0 because call reads it back as state[0].
							callState = new object[1];
							callState[0] = globals;
							// The case number passed here (3) must equal the case in call that
							// runs EvaluateFalseBody. Cases 2, 1 and 0 below follow the same rule.
							@value = matchResult.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, callState)));
						}
					}
					break;
				
				case 2: 
					matchResult = MatchTrueArguments(args, env, globals);
					condition = matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!condition)
					{
						condition = exp == ParserSymbols.CallXOperator;
						
						if (!condition)
						{
							@value = EvaluateTrueBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead())), globals);
						}
						else
						{
							callState = new object[1];
							callState[0] = globals;
							@value = matchResult.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, callState)));
						}
					}
					break;
				
				case 1: 
					matchResult = MatchParenArguments(args, env, globals);
					condition = matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!condition)
					{
						condition = exp == ParserSymbols.CallXOperator;
						
						if (!condition)
						{
							@value = EvaluateParenBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead())), globals);
						}
						else
						{
							callState = new object[1];
							callState[0] = globals;
							@value = matchResult.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, callState)));
						}
					}
					break;
				
				case 0: 
					matchResult = MatchNotArguments(args, env, globals);
					condition = matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!condition)
					{
						condition = exp == ParserSymbols.CallXOperator;
						
						if (!condition)
						{
							@value = EvaluateNotBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead())), globals);
						}
						else
						{
							callState = new object[1];
							callState[0] = globals;
							@value = matchResult.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, callState)));
						}
					}
					break;
				
			}
			
			// Fallback on mismatch. If closureid is outside 0 to 3, matchResult stays null, which
			// is not the empty stream, so this block is skipped and null is returned.
			condition = matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			if (!condition)
			{
				// On mismatch in CallXOperator mode the result is the empty stream, meaning no
				// results.
				condition = exp != ParserSymbols.CallXOperator;
				
				if (!condition)
				{
					@value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// In any other mode, a non-symbol exp is returned unchanged, while a
					// SymbolAtom raises OutOfTheLanguageException.
					condition = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					
					if (!condition)
					{
						@value = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return @value;
		}
		
		/// <summary>
		/// The copy keeps the rule number and binds to the given environment instead of this one.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new NotRuleClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// The rule accepts exactly one argument: an empty list, or a list with a second element,
		/// gives the empty stream. Matching starts from an empty PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Equivalent to exp != nil && exp.cdr == nil, so it is true only for a one-element
			// list. The same test appears in every Match*Arguments method that takes one argument.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchFalseTerm(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The term must pass wfeFunctorCheckExpression against %False. The non-null result is then
		/// treated as a Compound whose cdr is the term's own argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checked result, so the cast and cdr below act on the value
			// the helper returned, not on the original argument.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentFalse)) != null)
			{
				return MatchFalseTermArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// %False must have no arguments. An empty list returns the unchanged frame, which is a
		/// Flowable and so becomes the match result, and anything else is a mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseTermArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Evaluates to whatever the %True binding in env returns when applied with no arguments
		/// and a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFalseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.PercentTrue).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same one-argument shape check as MatchFalseArguments, leading into the %True pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchTrueTerm(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes only a term that wfeFunctorCheckExpression accepts for %True, then examines its
		/// argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentTrue)) != null)
			{
				return MatchTrueTermArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// %True must be nullary; a term with any argument fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueTermArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The reverse of EvaluateFalseBody: applies the %False binding with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTrueBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.PercentFalse).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// One-argument check for rule 1, whose pattern nests %Not inside %Paren.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchParenTerm(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a %Paren term, then requires its arguments to hold a %Not term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParen)) != null)
			{
				return MatchParenTermArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// %Paren must have exactly one argument, and that argument is matched against %Not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenTermArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchParenNotTerm(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a %Not term inside %Paren, then binds its single argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenNotTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentNot)) != null)
			{
				return MatchParenNotTermArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// %Not must have exactly one argument. Otherwise the whole %Paren pattern fails with the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenNotTermArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The inner argument is cast to Flowable and bound to Expression, which
				// EvaluateParenBody reads. A value that is not a Flowable makes the cast throw
				// InvalidCastException.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The result is the operand bound during matching, so (%Paren (%Not x)) evaluates to x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateParenBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Expression);
		}
		
		/// <summary>
		/// One-argument check for rule 0, whose pattern is a bare %Not term.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchNotTerm(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a %Not term whose arguments are bound by MatchNotTermArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentNot)) != null)
			{
				return MatchNotTermArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// %Not must take exactly one argument, which is bound to Expression in a new frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotTermArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// addBinding returns the extended frame, so it is reassigned before being returned
				// as the match result.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns the operand of the matched %Not term unchanged, so (%Not x) evaluates to x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Expression);
		}
	}
}
