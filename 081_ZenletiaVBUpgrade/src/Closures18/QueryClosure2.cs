/*
 * Implements four closure behaviours in one class, chosen by closureid: ids 3 and 1 bind their
 * single argument as Type, keep it only if a StringPredicate test succeeds, then run a follow-up
 * query, while ids 2 and 0 accept any single argument and yield Compound.nil. apply validates the
 * argument count through a guard method, and when the guard stream is non-empty it either
 * continues with the first frame or, under CallXOperator, flatmaps over every frame. Deferred work
 * is wrapped in GenericInternalFunction objects whose labels route back into call, where labels 3
 * and 1 resume the follow-up query and labels 2 and 0 filter frames.
 */
namespace Zenletia.VBUpgrade.Closures18
{
	
	[System.Serializable]
	public class QueryClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects both the apply branch and, indirectly, the continuation labels used; ids outside
		/// 0–3 hit the default case, leaving result and answer null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is not stored; each apply call receives its own.
		/// </summary>
		public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		
		
		
		/// <summary>
		/// When exp is CallXOperator every successful frame is explored and a failed guard yields
		/// the empty stream; otherwise only the first frame is used and a failed guard falls back
		/// to exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Each case first calls a guard that returns theEmptyStream unless args has exactly
			// one element; the fallback after the switch depends on result keeping that sentinel.
			switch (closureid)
			{
				
				
				// For args (t), the frame {Type = t} survives only if StringPredicate accepts t,
				// and ApplyJoinRule then runs with Type bound to t.
				case  3: 
					result = ExpandFirstMatch(args, env, globals);
					if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Outside CallXOperator only the head frame is adjoined, so any further
						// frames in result are ignored.
						if (exp != MappingSymbols.CallXOperator)
						{
							answer = ApplyJoinRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
						}
						else
						{
							// Label 3 makes call run ApplyJoinRule for each frame, with globals
							// carried in state[0] because call receives no globals parameter.
							answer = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				
				
				// CheckQueryEmpty returns PairFrame.nil on success, so the adjoined frame adds no
				// bindings before ReturnNilList.
				case  2: 
					result = CheckQueryEmpty(args, env, globals);
					if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						answer = ReturnNilList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
					}
					break;
				
				
				// Same flow as case 3, but the follow-up is TestQueryHolds and the continuation
				// label is 1.
				case  1: 
					result = ExpandSecondMatch(args, env, globals);
					if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != MappingSymbols.CallXOperator)
						{
							answer = TestQueryHolds(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
						}
						else
						{
							answer = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				
				
				// Mirror of case 2 using CheckSecondQueryEmpty and ReturnNilTail.
				case  0: 
					result = CheckSecondQueryEmpty(args, env, globals);
					if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						answer = ReturnNilTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
					}
					break;
				
				
				// Any other id leaves result null, which is not theEmptyStream, so the fallback
				// below is skipped.
				default: 
					break;
				
			}
			// Reached only when the guard rejected args; a later empty answer from a follow-up
			// query does not enter here, because result still holds the non-empty frame stream.
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == MappingSymbols.CallXOperator)
				{
					answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// For example, with args (a b) and exp a SymbolAtom, apply returns exp itself
					// instead of failing.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						answer = exp;
					}
					else
					{
						// Neither CallXOperator nor a symbol: rejected arguments become an
						// OutOfTheLanguageException carrying exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return answer;
		}
		
		/// <summary>
		/// globals is passed as null because the constructor does not use it.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.Closures18.QueryClosure2(closureid, env, null);
		}
		
		/// <summary>
		/// Starts from the empty PairFrame.nil, so the resulting frame holds only the Type binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one argument is required: nil fails the first test, and two or more fail the
			// cdr test.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ExtendWithMatch(BindMatchValue(exp.car, result, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns matchresult (the frame) when the predicate succeeds, theEmptyStream when it
		/// fails, and a lazily filtered stream when the predicate yields several answers.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable queryResult = null;
			bool test;
			test = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!test)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				queryResult = null;
				// matchresult is cast to a Frame here; it is the frame built by BindMatchValue, so
				// Type is visible to FindRuleMatches.
				queryResult = FindRuleMatches(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				test = queryResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!test)
				{
					queryResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A singleton answer is decided at once; any other shape is deferred to the
					// label 2 continuation.
					test = !queryResult.isSingletonStream();
					if (!test)
					{
						// This compares the singleton result itself with Globals.FALSE; only that
						// object counts as failure, and any other singleton keeps the frame.
						test = queryResult == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						if (!test)
						{
							queryResult = matchresult;
						}
						else
						{
							queryResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// matchresult is stored in state[0] so that call label 2 can emit it for
						// each answer that is not FALSE.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{matchresult});
						queryResult = queryResult.flatmap(continuation);
					}
				}
				return queryResult;
			}
		}
		
		/// <summary>
		/// Applies StringPredicate to the one-element list (Type), built by crossCons onto
		/// Compound.nil; the null argument is passed as exp to the callee's apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindRuleMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.Type).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Only exp and cframe are used; addBinding's return value is kept, so the binding comes
		/// from what it returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Calls ExtendTypeInfo with the two-element argument list (Type SpecialConstructor), both
		/// looked up in env, which includes the adjoined match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyJoinRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MappingSymbols.ExtendTypeInfo).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.SpecialConstructor).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// The guard succeeds with an empty frame for exactly one argument; the argument value
		/// itself is never bound or inspected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// env and globals are unused; the result is constant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNilList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Same argument rule as ExpandFirstMatch, feeding ExtendWithSecondMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ExtendWithSecondMatch(BindSecondMatchValue(exp.car, result, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same decision steps as ExtendWithMatch; the only difference is the deferred
		/// continuation, which uses label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithSecondMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable queryResult = null;
			bool test;
			test = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!test)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				queryResult = null;
				queryResult = FindSecondRuleMatches(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				test = queryResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!test)
				{
					queryResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					test = !queryResult.isSingletonStream();
					if (!test)
					{
						test = queryResult == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						if (!test)
						{
							queryResult = matchresult;
						}
						else
						{
							queryResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// Label 0 in call filters each answer against FALSE and emits the stored
						// frame.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult});
						queryResult = queryResult.flatmap(continuation);
					}
				}
				return queryResult;
			}
		}
		
		/// <summary>
		/// Same query as FindRuleMatches, over the Type bound by BindSecondMatchValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindSecondRuleMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.Type).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Identical binding step to BindMatchValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondMatchValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// First defines KTableRes as ExtendTypeInfo applied to (Type DefaultPropertiesList) and
		/// forces every solution of the value returned by defineVariable, so KTableRes is defined
		/// before the two lookups below read it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestQueryHolds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MappingSymbols.KTableRes, env.lookupVariable(MappingSymbols.ExtendTypeInfo).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.DefaultPropertiesList).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// If NullPredicate on (KTableRes) has FALSE as its head, KTableRes is returned;
			// otherwise the result comes from Gethash applied to (Type DefaultProperties).
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(MappingSymbols.KTableRes):env.lookupVariable(MappingSymbols.Gethash).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.DefaultProperties).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Mirror of CheckQueryEmpty for case 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondQueryEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Constant result; both parameters are ignored.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNilTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Callback target for every GenericInternalFunction created in this class; label matches
		/// the number given there and state holds the object array captured with it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			switch (label)
			{
				
				
				case  3: 
					// addjoinresult is a static field on InternalFunction, so it is shared by all
					// instances and overwritten on each call; it is read straight back on the next
					// line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					ret = ApplyJoinRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				
				case  2: 
					// arg is a single predicate answer; any value other than Globals.FALSE keeps
					// the match frame stored in state[0].
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				
				// Same as label 3 but resumes with TestQueryHolds.
				case  1: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					ret = TestQueryHolds(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				
				// Same filter as label 2, for frames produced by ExtendWithSecondMatch.
				case  0: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				
				default: 
					break;
				
			}
			// An unknown label returns null.
			return ret;
		}
	}
}
