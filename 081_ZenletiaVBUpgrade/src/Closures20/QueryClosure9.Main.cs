/*
 * Implements four clause bodies behind one closure, with the closureid given at construction
 * selecting which one apply runs. Each body first matches the argument list into a Frame of
 * bindings, or into KStream.theEmptyStream when the shape does not fit. It then evaluates its
 * right-hand side in env adjoined with that frame, by looking up other closures in env and
 * applying them. Where matching yields a stream of frames, the flatmap steps are built as
 * GenericInternalFunction objects that call back into call with an integer label and a captured
 * state array. The labels and state layouts in call must therefore stay in step with every flatmap
 * site that creates them.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures20
{
	[Serializable()]
	public class QueryClosure9:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		
		/// <summary>
		/// Succeeds only when exp is a list of exactly one element, because the condition rejects
		/// nil and any list whose cdr is not nil. For (x) it returns a one-binding frame with Item
		/// = x; for () or (x y) it returns the empty stream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame answerframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				answerframe = answerframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Item, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return answerframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of clause 3: gets a callable from MUtils.the_sexecuting using the GetType symbol
		/// and the value of SymbolTableStar, then applies it to the one-element list (Item). env
		/// must already hold the Item binding, so this runs only after BindSingle's frame has been
		/// adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Matches clause 2's arguments in two stages. The first argument must pass
		/// CheckFunctorThenBind, which gives a frame with Type and Arguments. Each such frame is
		/// then passed by flatmap through label 2 of call, which runs AddSingleBinding on the
		/// remaining arguments. An empty args list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// exp.cdr, env and globals are captured in that order, and call's case 2 reads
				// them back as state[0], state[1] and state[2].
				return CheckFunctorThenBind(exp.car, result, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second stage of clause 2's match: the leftover argument list must hold exactly one
		/// element, which is bound to Variable on top of the frame built so far. For leftover (x)
		/// the frame gains Variable = x; for () or (x y) the match yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Variable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Reassigns exp to the result of WfeHelper.wfeFunctorCheckExpression against AmpFunType; a
		/// null result means the check failed and the match gives the empty stream. On success the
		/// result is treated as a Compound, and only its cdr, the operands after the functor, goes
		/// on to AddTwoBindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp =WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpFunType)) != null)
			{
				return AddTwoBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTwoBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Requires exactly two operands: for (a b) it binds Type = a and Arguments = b on top
			// of cframe, and any other length yields the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of clause 2: applies the value of ForceType to the list (Type Variable), reading
		/// both from env; the Arguments binding made during matching is not read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.Variable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Clause 1's match: args must have exactly two elements, bound as Type and Variable in a
		/// fresh frame. For example, (t v) gives Type = t and Variable = v, while a one- or
		/// three-element list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Variable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of clause 1, run in two ordered steps. ReportErrorToConsole is first applied to
		/// (InvalidFunctorRef Type Variable), and forceAllSolutions drives that stream to
		/// completion at once, discarding its result. The returned answer is then ToRes applied to
		/// (Variable).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAndCollect(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			env.lookupVariable(UpgradeSymbols.ReportErrorToConsole).apply(VbNameTable.InvalidFunctorRef.crossCons(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.Variable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Variable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Clause 0's match: args must be a single element, which AddMatchBinding binds to Number,
		/// and ProcessMatchResult keeps that frame only if the guard holds. For (5) the frame
		/// Number = 5 is tested, while () or a two-element list yields the empty stream without
		/// running the guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return ProcessMatchResult(AddMatchBinding(exp.car, result, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies the clause guard to a candidate frame and returns the frame itself when the
		/// guard holds. The guard runs in env extended with the frame. An empty result rejects the
		/// frame, and a single result is compared with Globals.FALSE. A stream of several results
		/// is filtered through call's label 0, which maps each non-FALSE answer back to the same
		/// frame, so the frame can appear once per passing answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable Answer;
			if (!(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Answer = null;
				Answer = InvokeMatchRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (!(Answer != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					Answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (Answer.isSingletonStream())
					{
						if (Answer != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							Answer = matchresult;
						}
						else
						{
							Answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// matchresult travels as state[0], and case 0 of call returns it for each
						// answer that is not FALSE.
						Answer = Answer.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}));
					}
				}
				return Answer;
			}
		}
		
		/// <summary>
		/// Guard for clause 0: applies the closure bound to LessThanEqual to the list (Number
		/// IntegerZero), with Number taken from the adjoined frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeMatchRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return env.lookupVariable(UpgradeSymbols.LessThanEqual).apply(env.lookupVariable(UpgradeSymbols.Number).crossCons(VbNameTable.IntegerZero.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Binds the whole expression, not its car, to Number; this step cannot fail and returns
		/// the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddMatchBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Number, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Body of clause 0: applies the value of Segment to an empty argument list, so the Number
		/// binding reaches it only through env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeEmptyQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return env.lookupVariable(UpgradeSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction objects created in this class:
		/// label picks the step, and state holds what was captured at the flatmap site. Labels 3
		/// and 1 take an element whose head is a frame, adjoin it to the closure's own env field
		/// and run a clause body with globals from state[0]. Label 2 gets a frame directly as arg,
		/// and label 0 filters guard answers.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch (label)
			{
					case 3:
						// The adjoined environment is stored in the static
						// InternalFunction.addjoinresult before it is read, so the next case 1 or
						// 3 overwrites it.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
						ret = InvokeWithPair(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						break;
	
					case 2:
						// arg is cast straight to Frame here, unlike labels 1 and 3, which use
						// arg.getHead(). state holds exp.cdr, env and globals as captured in
						// EvaluateConjunction.
						ret = AddSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;
	
					case 1:
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
						ret = InvokeEmptyQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						break;
	
					case 0:
						// arg is one guard answer: any value other than Globals.FALSE yields the
						// frame held in state[0], while FALSE contributes the empty stream.
						if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						{
							ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
						}
						else
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
	
				}

			return ret;
		}
		/// <summary>
		/// env is handed to ClosureAtom and read by the clause bodies as the field env; globals is
		/// not stored, since apply gets it per call and call gets it through state.
		/// </summary>
		public QueryClosure9(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		
		/// <summary>
		/// Runs the clause chosen by closureid: it matches args into a frame and, on a non-empty
		/// result, evaluates the body in env adjoined with the frame's head. For clauses 2 and 0,
		/// when exp is Callxoperator, every matched frame is carried through flatmap (labels 3 and
		/// 1), so all solutions are returned. Otherwise only the head frame is used, and its body
		/// result is returned directly.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ansStream = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
			switch (closureid)
			{			
				case 3:
					matchresult = BindSingle(args, env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						ansStream = ApplyToHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
					}
					break;
	
				case 2:
					matchresult = EvaluateConjunction(args, env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							ansStream = InvokeWithPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
						}
						else
						{
							ansStream = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
	
				case 1:
					matchresult = BuildPairFrame(args, env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						ansStream = ForceAndCollect(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
					}
					break;
	
				case 0:
					matchresult = MatchFirstClause(args, env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							ansStream = InvokeEmptyQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
						}
						else
						{
							ansStream = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
	
			}
			// Fallback when the match itself failed: for Callxoperator the answer is the empty
			// stream, a SymbolAtom exp is returned as the answer, and any other exp raises
			// OutOfTheLanguageException. For example, clause 3 called with () and a symbol exp
			// returns that symbol.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
				{
					ansStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						ansStream = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return ansStream;
		}
		
		/// <summary>
		/// Builds a closure with the same closureid bound to the given env; null is passed for
		/// globals, which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure9(closureid, env, null);
		}
		
	}
	
}
