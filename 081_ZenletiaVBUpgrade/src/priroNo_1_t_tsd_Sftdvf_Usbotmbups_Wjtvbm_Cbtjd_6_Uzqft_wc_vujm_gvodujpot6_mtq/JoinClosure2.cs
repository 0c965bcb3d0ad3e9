/*
 * Rewrites nested %add and %subtract forms by pattern matching. apply picks one of four rules by
 * closureid and matches its single argument against a nested pattern. Matched parts are bound to
 * Exp1, Exp2, CSymbol, C1 or C2 in a Frame, and a replacement is built and passed to the
 * environment's SimplifyArithmeticExpression value. Every match step returns either a Frame or
 * KStream.theEmptyStream, and that empty-stream object is the only failure signal, compared by
 * reference. Steps that can yield several frames continue through flatmap with a
 * GenericInternalFunction, whose integer label matches a case in call and whose state array
 * carries the remaining pattern and context.
 */
using System;

using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
    /// <summary>
    /// The closure's behaviour is fixed by closureid at construction, and getcopy keeps that id
    /// when it rebinds the environment.
    /// </summary>
    [System.Serializable]
    public class JoinClosure2 : ClosureAtom
    {
		/// <summary>
		/// Entry for rule 3, whose pattern is (%add e1 (%subtract e2)). Matching starts from the
		/// empty PairFrame.nil, so only this rule's bindings end up in the frame.
		/// </summary>
		public Flowable EvaluateFirstClause(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			// True only for a list of length one, meaning not nil and with a nil tail. An empty
			// list and a list of two or more arguments both fail with the empty stream.
			if (!(((System.Object)(exp) == (System.Object)(Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Compound.nil)))) 
			{
				return MatchFunctorClause(exp.car, frame, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A null result from wfeFunctorCheckExpression against PercentAdd ends the match. A
		/// non-null result is reassigned to exp and cast to Compound, whose cdr is passed on as the
		/// argument list.
		/// </summary>
		public Flowable MatchFunctorClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PercentAdd)) != null)
			{
				return BindClauseArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first argument to Exp1, then requires exactly one more argument, which must
		/// match %subtract. For example, arguments (x (%subtract y)) bind Exp1 = x and pass
		/// (%subtract y) on; no arguments, or three or more, give the empty stream.
		/// </summary>
		public Flowable BindClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool condition;
			condition = ((System.Object)(exp) == (System.Object)(Compound.nil));
			if (!condition)
			{
				// The frame returned by addBinding is kept, and exp then advances to the remaining
				// arguments.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp1, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			
			condition = (((System.Object)(exp) == (System.Object)(Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Compound.nil)));
			if (!condition)
			{
				return MatchSecondClause(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same functor test as MatchFunctorClause, but against PercentSubtract, for the inner
		/// operand of rule 3.
		/// </summary>
		public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PercentSubtract)) != null)
			{
				return BindSecondClauseArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The %subtract form must have exactly one argument, which is bound to Exp2. The frame
		/// itself is returned as the match result, so a successful rule-3 match is one Frame.
		/// </summary>
		public Flowable BindSecondClauseArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((System.Object)(exp) == (System.Object)(Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Compound.nil)))) 
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp2, exp.car));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the rule 3 result. It applies the PercentSubtract value to the list (Exp1 Exp2),
		/// then passes that single value as a one-element list to SimplifyArithmeticExpression; for
		/// (%add x (%subtract y)), PercentSubtract receives (x y).
		/// </summary>
		public Flowable BuildJoinExpression(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply( env.lookupVariable(SymbolCatalog.PercentSubtract).apply( env.lookupVariable(SymbolCatalog.Exp1).crossCons( env.lookupVariable(SymbolCatalog.Exp2).crossCons( Compound.nil )), null, globals).crossCons( Compound.nil ), null, globals);
		}

		/// <summary>
		/// Entry for rule 2, whose pattern is (%add e1 c), with c checked at run time. It has the
		/// same one-argument requirement and fresh frame as EvaluateFirstClause.
		/// </summary>
		public Flowable EvaluateSecondClause(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			if (!(((System.Object)(exp) == (System.Object)(Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Compound.nil)))) 
			{
				return MatchThirdClause(exp.car, frame, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchThirdClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PercentAdd)) != null)
			{
				return BindThirdClauseArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Exp1 as BindClauseArguments does, but the second argument is not matched by shape.
		/// BindFilterValue binds it to CSymbol and ApplyFilterClause then tests it, so this rule
		/// depends on the value rather than its structure.
		/// </summary>
		public Flowable BindThirdClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool condition;
			condition = ((System.Object)(exp) == (System.Object)(Compound.nil));
			if (!condition)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp1, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			
			condition = (((System.Object)(exp) == (System.Object)(Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Compound.nil)));
			if (!condition)
			{
				return ApplyFilterClause(BindFilterValue(exp.car, cframe, env, globals), env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Keeps matchresult only if the test holds. An empty-stream result rejects; a singleton
		/// that is Globals.FALSE rejects and any other singleton returns matchresult unchanged. A
		/// longer stream is flatmapped with label 8, so FALSE elements drop out and each other
		/// element yields matchresult again; three non-FALSE values give the frame three times.
		/// </summary>
		public Flowable ApplyFilterClause(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable flowable;
			
			if ((System.Object)(matchresult) == (System.Object)(KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				flowable = null;
				// The frame's bindings are layered onto env with adjoin so the test can look up
				// CSymbol by name. The cast to Frame holds because matchresult comes from
				// BindFilterValue.
				flowable = TestFilterPredicate(env.adjoin(((Frame)matchresult)), globals);
				if ((System.Object)(flowable) == (System.Object)(KStream.theEmptyStream))
				{
					flowable = KStream.theEmptyStream;
				}
				else 
				{
					if (flowable.isSingletonStream())
					{
						if ((System.Object)(flowable) == (System.Object)(Globals.FALSE))
						{
							flowable = KStream.theEmptyStream;
						}
						else 
						{
							flowable = matchresult;
						}
					}
					else 
					{
						flowable = flowable.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
					}
				}
				return flowable;
			}
		}

		/// <summary>
		/// If IsNumber applied to (CSymbol) has Globals.FALSE as its head, the result is FALSE at
		/// once and LessThanOp is never called. Otherwise the result is whatever LessThanOp returns
		/// for (CSymbol QuoteSymbol).
		/// </summary>
		public Flowable TestFilterPredicate(Environment env, Globals globals)
		{
			return ((System.Object)(env.lookupVariable(SymbolCatalog.IsNumber).apply( env.lookupVariable(SymbolCatalog.CSymbol).crossCons( Compound.nil ), null, globals).getHead()) == (System.Object)(Globals.FALSE)) ? Globals.FALSE : env.lookupVariable(SymbolCatalog.LessThanOp).apply( env.lookupVariable(SymbolCatalog.CSymbol).crossCons( VisualBasicNameTable.QuoteSymbol.crossCons( Compound.nil ) ), null, globals);
		}

		/// <summary>
		/// Binds the raw second argument to CSymbol without any check. The returned Frame is the
		/// matchresult that ApplyFilterClause filters.
		/// </summary>
		public Flowable BindFilterValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.CSymbol, exp));
			return cframe;
		}

		/// <summary>
		/// Builds the rule 2 result. MinusOp is applied to the one-element list (CSymbol), that
		/// value follows Exp1 in the list given to PercentSubtract, and the outcome is simplified;
		/// for (%add x c), PercentSubtract receives (x MinusOp-of-c).
		/// </summary>
		public Flowable BuildFilteredJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply( env.lookupVariable(SymbolCatalog.PercentSubtract).apply( env.lookupVariable(SymbolCatalog.Exp1).crossCons( env.lookupVariable(SymbolCatalog.MinusOp).apply( env.lookupVariable(SymbolCatalog.CSymbol).crossCons( Compound.nil ), null, globals).crossCons( Compound.nil )), null, globals).crossCons( Compound.nil ), null, globals);
		}

		/// <summary>
		/// Entry for rule 1, whose pattern is (%add (%subtract e1 c1) c2), where c1 and c2 must
		/// both pass IsNumber. It requires exactly one argument, as EvaluateFirstClause does.
		/// </summary>
		public Flowable EvaluateFourthClause(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			if (!(((System.Object)(exp) == (System.Object)(Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Compound.nil)))) 
			{
				return MatchFourthClause(exp.car, frame, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFourthClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PercentAdd)) != null)
			{
				return ExpandFourthClauseArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first %add argument against the inner %subtract pattern, which may yield
		/// several frames. Each frame is flatmapped with label 6, so ProcessFifthClause checks the
		/// rest of the arguments (exp.cdr) against it. env and globals travel in the state array
		/// because the continuation receives only the frame as arg.
		/// </summary>
		public Flowable ExpandFourthClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((System.Object)(exp) == (System.Object)(Compound.nil)))
			{
				return MatchSixthClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reached through call label 6 with a frame that already holds Exp1 and C1. The remaining
		/// %add arguments must be exactly one, which is bound to C2 and tested.
		/// </summary>
		public Flowable ProcessFifthClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((System.Object)(exp) == (System.Object)(Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Compound.nil)))) 
			{
				return ApplyFifthClause(BindFifthClauseValue(exp.car, cframe, env, globals), env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Uses the same accept and reject logic as ApplyFilterClause, with ProbeFifthClause as the
		/// test and label 5 for results with several values.
		/// </summary>
		public Flowable ApplyFifthClause(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable flowable;
			
			if ((System.Object)(matchresult) == (System.Object)(KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				flowable = null;
				flowable = ProbeFifthClause(env.adjoin(((Frame)matchresult)), globals);
				if ((System.Object)(flowable) == (System.Object)(KStream.theEmptyStream))
				{
					flowable = KStream.theEmptyStream;
				}
				else 
				{
					if (flowable.isSingletonStream())
					{
						if ((System.Object)(flowable) == (System.Object)(Globals.FALSE))
						{
							flowable = KStream.theEmptyStream;
						}
						else 
						{
							flowable = matchresult;
						}
					}
					else 
					{
						flowable = flowable.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
					}
				}
				return flowable;
			}
		}

		/// <summary>
		/// Unlike TestFilterPredicate, this returns the whole IsNumber result, so the caller's
		/// FALSE and stream checks apply to it directly.
		/// </summary>
		public Flowable ProbeFifthClause(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsNumber).apply( env.lookupVariable(SymbolCatalog.C2).crossCons( Compound.nil ), null, globals);
		}

		/// <summary>
		/// Adds C2 to a frame that already carries Exp1 and C1, so the final frame holds all three
		/// bindings.
		/// </summary>
		public Flowable BindFifthClauseValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.C2, exp));
			return cframe;
		}

		/// <summary>
		/// Inner pattern of rule 1: the first %add argument must pass the functor test against
		/// PercentSubtract.
		/// </summary>
		public Flowable MatchSixthClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PercentSubtract)) != null)
			{
				return BindSixthClauseArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Inside the %subtract form, binds Exp1 to the first argument and C1 to the only second
		/// argument, then filters on IsNumber(C1). For example, (%subtract x 3) gives Exp1 = x and
		/// C1 = 3.
		/// </summary>
		public Flowable BindSixthClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool condition;
			condition = ((System.Object)(exp) == (System.Object)(Compound.nil));
			if (!condition)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp1, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			
			condition = (((System.Object)(exp) == (System.Object)(Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Compound.nil)));
			if (!condition)
			{
				return ApplySixthClause(BindSixthClauseValue(exp.car, cframe, env, globals), env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Uses the accept and reject logic of ApplyFilterClause, testing C1 and using label 4.
		/// </summary>
		public Flowable ApplySixthClause(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable flowable;
			
			if ((System.Object)(matchresult) == (System.Object)(KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				flowable = null;
				flowable = ProbeSixthClause(env.adjoin(((Frame)matchresult)), globals);
				if ((System.Object)(flowable) == (System.Object)(KStream.theEmptyStream))
				{
					flowable = KStream.theEmptyStream;
				}
				else 
				{
					if (flowable.isSingletonStream())
					{
						if ((System.Object)(flowable) == (System.Object)(Globals.FALSE))
						{
							flowable = KStream.theEmptyStream;
						}
						else 
						{
							flowable = matchresult;
						}
					}
					else 
					{
						flowable = flowable.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
					}
				}
				return flowable;
			}
		}

		public Flowable ProbeSixthClause(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsNumber).apply( env.lookupVariable(SymbolCatalog.C1).crossCons( Compound.nil ), null, globals);
		}

		public Flowable BindSixthClauseValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.C1, exp));
			return cframe;
		}

		/// <summary>
		/// Builds the rule 1 result. MinusOp is applied to (C2 C1) in that order, PercentAdd to
		/// (Exp1 result), and the outcome is simplified; for (%add (%subtract x 3) 5), Exp1 = x, C1
		/// = 3, C2 = 5, and MinusOp receives (5 3).
		/// </summary>
		public Flowable BuildSeventhJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply( env.lookupVariable(SymbolCatalog.PercentAdd).apply( env.lookupVariable(SymbolCatalog.Exp1).crossCons( env.lookupVariable(SymbolCatalog.MinusOp).apply( env.lookupVariable(SymbolCatalog.C2).crossCons( env.lookupVariable(SymbolCatalog.C1).crossCons( Compound.nil )), null, globals).crossCons( Compound.nil )), null, globals).crossCons( Compound.nil ), null, globals);
		}

		/// <summary>
		/// Entry for rule 0, whose pattern is (%add (%add e1 c1) c2) with c1 and c2 both numeric.
		/// It works like rule 1, with PercentAdd instead of PercentSubtract as the inner functor.
		/// </summary>
		public Flowable EvaluateEighthClause(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			if (!(((System.Object)(exp) == (System.Object)(Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Compound.nil)))) 
			{
				return MatchEighthClause(exp.car, frame, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEighthClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PercentAdd)) != null)
			{
				return ExpandEighthClauseArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Works as ExpandFourthClauseArguments does, with the inner %add matched by
		/// MatchTenthClause and label 2 continuing into ProcessNinthClause.
		/// </summary>
		public Flowable ExpandEighthClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((System.Object)(exp) == (System.Object)(Compound.nil)))
			{
				return MatchTenthClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the last outer argument to C2 on the frame from the inner match and tests it with
		/// IsNumber; label 1 handles tests that return several values.
		/// </summary>
		public Flowable ProcessNinthClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((System.Object)(exp) == (System.Object)(Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Compound.nil)))) 
			{
				return ApplyNinthClause(BindNinthClauseValue(exp.car, cframe, env, globals), env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ApplyNinthClause(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable flowable;
			
			if ((System.Object)(matchresult) == (System.Object)(KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				flowable = null;
				flowable = ProbeNinthClause(env.adjoin(((Frame)matchresult)), globals);
				if ((System.Object)(flowable) == (System.Object)(KStream.theEmptyStream))
				{
					flowable = KStream.theEmptyStream;
				}
				else 
				{
					if (flowable.isSingletonStream())
					{
						if ((System.Object)(flowable) == (System.Object)(Globals.FALSE))
						{
							flowable = KStream.theEmptyStream;
						}
						else 
						{
							flowable = matchresult;
						}
					}
					else 
					{
						flowable = flowable.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
					}
				}
				return flowable;
			}
		}

		public Flowable ProbeNinthClause(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsNumber).apply( env.lookupVariable(SymbolCatalog.C2).crossCons( Compound.nil ), null, globals);
		}

		public Flowable BindNinthClauseValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.C2, exp));
			return cframe;
		}

		/// <summary>
		/// The inner argument of rule 0 must itself pass the PercentAdd functor test.
		/// </summary>
		public Flowable MatchTenthClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PercentAdd)) != null)
			{
				return BindTenthClauseArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Exp1 and C1 from the inner %add, which must have exactly two arguments, then
		/// filters on IsNumber(C1) using label 0.
		/// </summary>
		public Flowable BindTenthClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool condition;
			condition = ((System.Object)(exp) == (System.Object)(Compound.nil));
			if (!condition)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp1, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			
			condition = (((System.Object)(exp) == (System.Object)(Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Compound.nil)));
			if (!condition)
			{
				return ApplyTenthClause(BindTenthClauseValue(exp.car, cframe, env, globals), env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ApplyTenthClause(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable flowable;
			
			if ((System.Object)(matchresult) == (System.Object)(KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else 
			{
				flowable = null;
				flowable = ProbeTenthClause(env.adjoin(((Frame)matchresult)), globals);
				if ((System.Object)(flowable) == (System.Object)(KStream.theEmptyStream))
				{
					flowable = KStream.theEmptyStream;
				}
				else 
				{
					if (flowable.isSingletonStream())
					{
						if ((System.Object)(flowable) == (System.Object)(Globals.FALSE))
						{
							flowable = KStream.theEmptyStream;
						}
						else 
						{
							flowable = matchresult;
						}
					}
					else 
					{
						flowable = flowable.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
					}
				}
				return flowable;
			}
		}

		public Flowable ProbeTenthClause(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsNumber).apply( env.lookupVariable(SymbolCatalog.C1).crossCons( Compound.nil ), null, globals);
		}

		public Flowable BindTenthClauseValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.C1, exp));
			return cframe;
		}

		/// <summary>
		/// Builds the rule 0 result. PlusOp is applied to (C1 C2), PercentAdd to (Exp1 result), and
		/// the outcome is simplified; for (%add (%add x 2) 5), PlusOp receives (2 5).
		/// </summary>
		public Flowable BuildTenthJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply( env.lookupVariable(SymbolCatalog.PercentAdd).apply( env.lookupVariable(SymbolCatalog.Exp1).crossCons( env.lookupVariable(SymbolCatalog.PlusOp).apply( env.lookupVariable(SymbolCatalog.C1).crossCons( env.lookupVariable(SymbolCatalog.C2).crossCons( Compound.nil )), null, globals).crossCons( Compound.nil )), null, globals).crossCons( Compound.nil ), null, globals);
		}
		/// <summary>
		/// Selects the rule in apply: ids 3, 2, 1 and 0 run the patterns started by
		/// EvaluateFirstClause, EvaluateSecondClause, EvaluateFourthClause and
		/// EvaluateEighthClause.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only cid is stored, and env goes to the base class. globals is not kept, which is why
		/// getcopy can pass null.
		/// </summary>
		public JoinClosure2(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;

		}

		/// <summary>
		/// Continuation dispatcher for the flatmap calls built in this class. Labels 10, 9, 7 and 3
		/// take a matched frame as the head of arg and build the result for rules 3, 2, 1 and 0,
		/// with globals in state[0]. Labels 6 and 2 resume the outer-argument match, and labels 8,
		/// 5, 4, 1 and 0 take one test value.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch(label)
			{
				case 10:
					// The adjoined environment is written to the shared field
					// InternalFunction.addjoinresult before use, so after each call the field
					// holds the latest frame's environment. It is built from this closure's env.
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					result = BuildJoinExpression(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 9:
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					result = BuildFilteredJoin(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 8:
				{
					// A FALSE value is dropped by returning the empty stream; any other value
					// keeps the frame saved in state[0].
					if (!((System.Object)(arg) == (System.Object)(Globals.FALSE)))
					{
						result = (Flowable)state[0];
					}
					else 
					{
						return KStream.theEmptyStream;
					}
				}
				break;
				case 7:
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					result = BuildSeventhJoin(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 6:
					// Unlike labels 10, 9, 7 and 3, arg is cast directly to Frame instead of going
					// through getHead. The state array holds the remaining outer arguments, the
					// environment and globals, in the order ExpandFourthClauseArguments packs
					// them.
					result = ProcessFifthClause((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 5:
				{
					if (!((System.Object)(arg) == (System.Object)(Globals.FALSE)))
					{
						result = (Flowable)state[0];
					}
					else 
					{
						return KStream.theEmptyStream;
					}
				}
				break;
				case 4:
				{
					if (!((System.Object)(arg) == (System.Object)(Globals.FALSE)))
					{
						result = (Flowable)state[0];
					}
					else 
					{
						return KStream.theEmptyStream;
					}
				}
				break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					result = BuildTenthJoin(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 2:
					result = ProcessNinthClause((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 1:
				{
					if (!((System.Object)(arg) == (System.Object)(Globals.FALSE)))
					{
						result = (Flowable)state[0];
					}
					else 
					{
						return KStream.theEmptyStream;
					}
				}
				break;
				case 0:
				{
					if (!((System.Object)(arg) == (System.Object)(Globals.FALSE)))
					{
						result = (Flowable)state[0];
					}
					else 
					{
						return KStream.theEmptyStream;
					}
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Runs the rule chosen by closureid on args. When exp is CallXOperator every matching
		/// frame is rewritten through flatmap; otherwise only the head frame is used. Builders read
		/// pattern variables from env.adjoin(frame), so a frame must hold every variable its
		/// builder looks up.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable joinresult = null;
			
			switch(closureid)
			{
				case 3: 
					joinresult = EvaluateFirstClause(args, env, globals);
					// This is a reference comparison: only the shared empty-stream object counts
					// as no match.
					if (!((System.Object)(joinresult) == (System.Object)(KStream.theEmptyStream)))
					{
						
						if (!((System.Object)(exp) == (System.Object)(SymbolCatalog.CallXOperator)))
						{
							result = BuildJoinExpression(env.adjoin(((Frame)joinresult.getHead())), globals);
						}
						else 
						{
							result = joinresult.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
						}
					}
				break;
				case 2: 
					joinresult = EvaluateSecondClause(args, env, globals);
					if (!((System.Object)(joinresult) == (System.Object)(KStream.theEmptyStream)))
					{
						
						if (!((System.Object)(exp) == (System.Object)(SymbolCatalog.CallXOperator)))
						{
							result = BuildFilteredJoin(env.adjoin(((Frame)joinresult.getHead())), globals);
						}
						else 
						{
							result = joinresult.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
						}
					}
				break;
				case 1: 
					joinresult = EvaluateFourthClause(args, env, globals);
					if (!((System.Object)(joinresult) == (System.Object)(KStream.theEmptyStream)))
					{
						
						if (!((System.Object)(exp) == (System.Object)(SymbolCatalog.CallXOperator)))
						{
							result = BuildSeventhJoin(env.adjoin(((Frame)joinresult.getHead())), globals);
						}
						else 
						{
							result = joinresult.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
						}
					}
				break;
				case 0: 
					joinresult = EvaluateEighthClause(args, env, globals);
					if (!((System.Object)(joinresult) == (System.Object)(KStream.theEmptyStream)))
					{
						
						if (!((System.Object)(exp) == (System.Object)(SymbolCatalog.CallXOperator)))
						{
							result = BuildTenthJoin(env.adjoin(((Frame)joinresult.getHead())), globals);
						}
						else 
						{
							result = joinresult.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
				break;
			}
			
			// On no match, a CallXOperator caller gets the empty stream. Otherwise a SymbolAtom
			// exp is returned as is, and any other exp raises OutOfTheLanguageException carrying
			// exp.
			if ((System.Object)(joinresult) == (System.Object)(KStream.theEmptyStream))
			{
				
				if ((System.Object)(exp) == (System.Object)(SymbolCatalog.CallXOperator))
				{
					result = KStream.theEmptyStream;
				}
				else 
				{
					if ((exp is SymbolAtom))
					{
						return exp;
					}
					else 
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same rule to a new environment; globals is passed as null because the
		/// constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new JoinClosure2(closureid, env, null);
		}
    }
}
