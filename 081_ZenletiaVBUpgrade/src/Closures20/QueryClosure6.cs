/*
 * Implements four pattern-matched rule bodies as one closure, with closureid choosing which one
 * apply runs. Each branch matches the argument list into a Frame of bindings, or returns
 * KStream.theEmptyStream when it does not match. On a match, the frame is adjoined to the
 * closure's environment and the body looks up and applies other closures from that environment.
 * Multi-step matches chain through flatmap with GenericInternalFunction continuations, and call
 * dispatches each continuation by its numeric label with a state array. When no frame matches,
 * what apply returns depends on the caller expression exp.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.Closures20
{
	
	/// <summary>
	/// Closure whose behaviour is fixed by closureid; getcopy keeps the id and binds a new
	/// environment.
	/// </summary>
	[System.Serializable()]
	public class QueryClosure6:ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply; only 0 through 3 are handled, and any other id leaves both
		/// locals null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only env reaches the base class.
		/// </summary>
		public QueryClosure6(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp identifies the caller: Callxoperator asks for a stream of every solution, a
		/// SymbolAtom is returned unchanged on failure, and anything else makes a failed match
		/// throw.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable extendedargs = null;
			switch (closureid)
			{
				
				// Matches (scalar-type user-type expression), expands the expression, keeps only
				// frames where the expansion differs from it, then applies ForceType.
				case 3: 
					extendedargs = BindQueryArguments(args, env, globals);
					if (! System.Object.ReferenceEquals(extendedargs, KStream.theEmptyStream))
					{
						// Non-Callxoperator callers get only the first matching frame's result;
						// Callxoperator flatmaps label 6 over every frame.
						if (! System.Object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
						{
							result = ApplyQueryConstraint(env.adjoin((Frame) extendedargs.getHead()), globals);
						}
						else
						{
							result = extendedargs.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
						}
					}

					break;
				
				// Matches any three arguments and runs the type-conversion sequence in
				// DefineRuleBindings.
				case 2: 
					extendedargs = BindTripleArguments(args, env, globals);
					if (! System.Object.ReferenceEquals(extendedargs, KStream.theEmptyStream))
					{
						result = DefineRuleBindings(env.adjoin((Frame) extendedargs.getHead()), globals);
					}

					break;
				
				// Matches (T T expression), where both leading arguments must be equalp, then
				// applies ToRes to the expression.
				case 1: 
					extendedargs = MatchEqualityPattern(args, env, globals);
					if (! System.Object.ReferenceEquals(extendedargs, KStream.theEmptyStream))
					{
						result = ApplyCollectedQuery(env.adjoin((Frame) extendedargs.getHead()), globals);
					}

					break;
				
				// Matches an AmpString functor form, then a fixed-length-string type and an
				// expression, and applies ToRes to the expression.
				case 0: 
					extendedargs = ProcessQueryList(args, env, globals);
					if (! System.Object.ReferenceEquals(extendedargs, KStream.theEmptyStream))
					{
						if (! System.Object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
						{
							result = ApplyRemainingQuery(env.adjoin((Frame) extendedargs.getHead()), globals);
						}
						else
						{
							// Label 1 repeats ApplyRemainingQuery for each frame in the stream.
							result = extendedargs.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}

					break;
			}
			// Fallback when the pattern did not match: a Callxoperator caller gets the empty
			// stream, meaning no solution.
			if (System.Object.ReferenceEquals(extendedargs, KStream.theEmptyStream))
			{
				if (System.Object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					// Reached only when exp is neither Callxoperator nor a SymbolAtom.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// The copy gets the same branch id; null globals is fine because the constructor ignores
		/// it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure6(closureid, env, null);
		}

		#region auxiliar methods declared

		/// <summary>
		/// Continuation entry point for flatmap: label picks the step, and state holds the values
		/// captured when the GenericInternalFunction was built.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				
				// Per-frame form of branch 3's body; the adjoined environment passes through the
				// shared static InternalFunction.addjoinresult.
				case 6: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyQueryConstraint(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				// Expands the frame (ExpandedExpr added), then sends each expanded frame to label
				// 4 for filtering.
				case 5: 
					result = ExtendQueryFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]).flatmap(new GenericInternalFunction(this, 4, new object[] { (Sexp) state[0], env, (Globals) state[2] }));
					break;
				
				case 4: 
					result = EvaluateQueryStep((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Turns one guard value into a frame or nothing: any value but FALSE yields the
				// captured frame; FALSE yields the empty stream.
				case 3: 
					if (! System.Object.ReferenceEquals(arg, Globals.FALSE))
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}

					break;
				
				// Each result of GetDefaultPropsToScalar becomes its own frame with ExpandedExpr
				// bound.
				case 2: 
					result = AddQueryBinding(arg, (Frame) state[0], (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyRemainingQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				// Second stage of branch 0: state[0] holds the arguments after the functor form.
				case 0: 
					result = BindTypedPair((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}

		#endregion

		#region methods declared

		/// <summary>
		/// Needs exactly three arguments: a VbScalarType bound as PrimitiveType, a VbUserType bound
		/// as SourceType, then an expression. A missing or wrong-typed argument returns the empty
		/// stream at once.
		/// </summary>
		public Flowable BindQueryArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! System.Object.ReferenceEquals(exp, Compound.nil))
			{
				if (AMHelper.isType(UpgradeSymbols.VbScalarType, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.PrimitiveType, (Flowable) exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (! System.Object.ReferenceEquals(exp, Compound.nil))
			{
				if (AMHelper.isType(UpgradeSymbols.VbUserType, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType, (Flowable) exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			// Rejects a missing third argument and any fourth one, so the list must have exactly
			// three elements.
			if (System.Object.ReferenceEquals(exp, Compound.nil) || ! System.Object.ReferenceEquals(exp.cdr, Compound.nil))
			{

				return KStream.theEmptyStream;
			}
			else
			{
				return BindQueryExpression(exp.car, cframe, env, globals);
			}
		}

		/// <summary>
		/// Binds Expr and starts the expand-then-filter chain through label 5.
		/// </summary>
		public Flowable BindQueryExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr, (Flowable) exp));
			result = cframe;
			return result.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
		}

		public Flowable EvaluateQueryStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return FilterQueryResults(PassQueryFrame(exp, cframe, env, globals), env, globals);
		}

		public Flowable ExtendQueryFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateQueryBody(cframe, env, globals);
		}

		/// <summary>
		/// Runs the NegateQuery guard on one frame. An empty guard drops the frame, a singleton
		/// keeps it unless it is FALSE, and a longer stream yields the frame once for each
		/// non-FALSE value via label 3.
		/// </summary>
		public Flowable FilterQueryResults(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			
			if (System.Object.ReferenceEquals(matchresult, KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				result = null;
				
				result = NegateQuery(env.adjoin((Frame) matchresult), globals);
				
				if (System.Object.ReferenceEquals(result, KStream.theEmptyStream))
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if (! System.Object.ReferenceEquals(result, Globals.FALSE))
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
				}
			}
			return result;
		}

		/// <summary>
		/// Compares Expr with ExpandedExpr through the environment's Equal: equal gives FALSE and
		/// unequal gives TRUE, so unchanged expansions are filtered out.
		/// </summary>
		public Flowable NegateQuery(Environment env, Globals globals)
		{
			if (! System.Object.ReferenceEquals(env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(env.lookupVariable(UpgradeSymbols.ExpandedExpr).crossCons(Compound.nil)), null, globals).getHead(), Globals.FALSE))
			{
				Flowable negated = Globals.FALSE;
				return negated;
			}
			else
			{
				return Globals.TRUE;
			}
		}

		/// <summary>
		/// Passes the frame through unchanged; exp, env and globals are unused.
		/// </summary>
		public Flowable PassQueryFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Adjoins the frame first so GetDefaultPropsToScalar and Expr are found from it and from
		/// the enclosing scopes.
		/// </summary>
		public Flowable EvaluateQueryBody(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			return env.lookupVariable(UpgradeSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { cframe, env, globals }));
		}

		public Flowable AddQueryBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ExpandedExpr, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Calls ForceType with the matched primitive type and the expanded expression.
		/// </summary>
		public Flowable ApplyQueryConstraint(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.PrimitiveType).crossCons(env.lookupVariable(UpgradeSymbols.ExpandedExpr).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the three arguments positionally to Type1, Type2 and Exp without checking their
		/// contents.
		/// </summary>
		public Flowable BindTripleArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Exp, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs in order: non-enum types are resolved with SolveAliases, Result starts as nil,
		/// ForceTypeCsharp sets it when GenerateCsharp is not FALSE, and ForceType2 sets it when
		/// IsNull(Result) is not FALSE. The final call gets SolveAliases(Type2) directly rather
		/// than NewSourceType. Each forceAllSolutions makes its step run before the next one reads
		/// the variables.
		/// </summary>
		public Flowable DefineRuleBindings(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(UpgradeSymbols.NewTargetType, env.lookupVariable(UpgradeSymbols.IsAEnum).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(UpgradeSymbols.SolveAliases).apply(env.lookupVariable(UpgradeSymbols.Type1).crossCons(Compound.nil), null, globals):env.lookupVariable(UpgradeSymbols.Type1))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.NewSourceType, env.lookupVariable(UpgradeSymbols.IsAEnum).apply(env.lookupVariable(UpgradeSymbols.Type2).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(UpgradeSymbols.SolveAliases).apply(env.lookupVariable(UpgradeSymbols.Type2).crossCons(Compound.nil), null, globals):env.lookupVariable(UpgradeSymbols.Type2))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.Result, (Flowable) Compound.nil)).forceAllSolutions();
			((env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead()) == Globals.FALSE?Globals.TRUE:env.setVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.ForceTypeCsharp).apply(env.lookupVariable(UpgradeSymbols.NewTargetType).crossCons(env.lookupVariable(UpgradeSymbols.NewSourceType).crossCons(env.lookupVariable(UpgradeSymbols.Exp).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			((env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.Result).crossCons(Compound.nil), null, globals).getHead()) == Globals.FALSE?Globals.TRUE:env.setVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.ForceType2).apply(env.lookupVariable(UpgradeSymbols.NewTargetType).crossCons(env.lookupVariable(UpgradeSymbols.SolveAliases).apply(env.lookupVariable(UpgradeSymbols.Type2).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Exp).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			// Whichever value the steps left in Result, nil included, is the answer.
			return env.lookupVariable(UpgradeSymbols.Result);
		}

		/// <summary>
		/// Example: (a a e) binds Type to a and Expression to e; (a b e) fails the equalp check; a
		/// list of two or four elements fails on length.
		/// </summary>
		public Flowable MatchEqualityPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, (Flowable) exp.car));
				exp = exp.cdr;
				if (! cframe.getBinding(UpgradeSymbols.Type).firstValue().equalp(exp.car))
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies ToRes to the matched Expression.
		/// </summary>
		public Flowable ApplyCollectedQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// An empty argument list fails at once; otherwise the first argument is checked, and the
		/// rest is checked per frame in label 0.
		/// </summary>
		public Flowable ProcessQueryList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! System.Object.ReferenceEquals(exp, Compound.nil))
			{
				return CheckFunctorExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Receives the arguments after the first: exactly two, the first a VbFixlenStringType
		/// (checked, not bound) and the second bound as Expression.
		/// </summary>
		public Flowable BindTypedPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (! AMHelper.isType(UpgradeSymbols.VbFixlenStringType, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A null from wfeFunctorCheckExpression means the argument is not the AmpString functor
		/// form; otherwise its cdr goes to CompleteFrame.
		/// </summary>
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.AmpString)) == null))
			{
				return CompleteFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when nothing follows, returning the frame unchanged.
		/// </summary>
		public Flowable CompleteFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs the same ToRes call as ApplyCollectedQuery, here on the Expression bound by
		/// BindTypedPair.
		/// </summary>
		public Flowable ApplyRemainingQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals);
		}

		#endregion
	}
}
