/*
 * Implements four pattern-matching closures, chosen by closureid, whose apply tries one argument
 * pattern and, on a match, runs a body in the environment extended with the matched frame.
 * Matchers return a Frame on success or KStream.theEmptyStream on failure. Guarded matches call
 * the function bound to SymbolCatalog.z150271 on a bound value, and drop the frame when it answers
 * Globals.FALSE. When a guard yields a multi-valued stream, work continues lazily through flatmap,
 * whose GenericInternalFunction calls back into call with a numeric label and a saved state array.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	
	[Serializable()]
	public class LogicalClosure : ClosureAtom
	{
		
		/// <summary>
		/// Matches only a one-element argument list whose element is equalp to Keywords.m50462; the
		/// returned frame binds nothing.
		/// </summary>
		public Flowable MatchConstantArgument(Compound exp, Environment env, Globals globals)
		{
			
			Frame matchresult = PairFrame.nil;
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp((Sexp) Keywords.m50462))
				{
					return matchresult;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable TrueResult(Environment env, Globals globals)
		{
			
			return Globals.TRUE;
		}
		/// <summary>
		/// Matches any one-element list: (x) matches, while () and (x y) do not.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			
			Frame matchresult = PairFrame.nil;
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					return matchresult;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable FalseResult(Environment env, Globals globals)
		{
			
			return Globals.FALSE;
		}
		/// <summary>
		/// Binds the first argument to m49676 and checks it with the guard. Each surviving frame
		/// then goes to call label 2, which matches the rest with EvaluateSingleOperand. For (a b)
		/// both guards must pass; for (a b c) the rest (b c) has two elements, so the result is the
		/// empty stream.
		/// </summary>
		public Flowable EvaluateConjunction(Compound exp, Environment env, Globals globals)
		{
			
			Frame matchresult = PairFrame.nil;
			{
				if (exp != Compound.nil)
				{
					
					return EvaluateFirstOperand(BindFirstOperand(exp.car, matchresult, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new System.Object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Requires exactly one remaining argument, binds it to m50440 in the frame carried over
		/// from the first operand, then guards it.
		/// </summary>
		public Flowable EvaluateSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					
					return ApplyPatternResult(BindOperand(exp.car, cframe, env, globals), env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// Turns the guard's outcome into the match result: empty stays empty, a singleton other
		/// than Globals.FALSE keeps the frame, Globals.FALSE drops it, and a longer stream is
		/// filtered element by element through call label 1.
		/// </summary>
		public Flowable ApplyPatternResult(Flowable matchresult, Environment env, Globals globals)
		{
			
			
			
			Flowable result;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			// Quick determination of success.
			result = null;
			result = ReturnEmptyBindings(env.adjoin((Frame) matchresult), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				// For a singleton, the stream object itself is compared with Globals.FALSE.
				if (result != Globals.FALSE)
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
				result = result.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, new System.Object[]{matchresult}));
			}
			return result;
		}
		/// <summary>
		/// Calls the function bound to z150271 in env with the value of m50440 as its single
		/// argument, so env must already hold the frame built by BindOperand.
		/// </summary>
		public Flowable ReturnEmptyBindings(Environment env, Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m50440).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50440, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Mirrors ApplyPatternResult for the first operand, filtering multi-valued guard results
		/// through call label 0.
		/// </summary>
		public Flowable EvaluateFirstOperand(Flowable matchresult, Environment env, Globals globals)
		{
			
			Flowable result;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			result = null;
			result = ReturnFirstBindings(env.adjoin((Frame) matchresult), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				if (result != Globals.FALSE)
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
				result = result.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new System.Object[]{matchresult}));
			}
			return result;
		}
		/// <summary>
		/// Guards the m49676 value with the z150271 function; env must already include the frame
		/// from BindFirstOperand.
		/// </summary>
		public Flowable ReturnFirstBindings(Environment env, Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) exp));
			return cframe;
		}
		public Flowable BuildDisjunctionResult(Environment env, Globals globals)
		{
			
			// Applies the function bound to ApplySymbol to a two-element list: the value of
			// m50440, and the result of calling the z150441 function with the m49676 value and the
			// keyword m50442.
			return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.m50440).crossCons(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Sexp) Keywords.m50442).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matches only lists of length 2 and makes no bindings.
		/// </summary>
		public Flowable MatchTwoArguments(Compound exp, Environment env, Globals globals)
		{
			
			Frame matchresult = PairFrame.nil;
			{
				if (exp.Length() == 2)
				{
					exp = exp.cdr;
					exp = exp.cdr;
					return matchresult;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable FailedMatch(Environment env, Globals globals)
		{
			
			return Globals.FALSE;
		}
		/// <summary>
		/// Selects which clause apply runs (0 to 3); getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		public LogicalClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Resumption point for flatmap: label picks the continuation, and state holds what was
		/// captured when the GenericInternalFunction was built.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 3: 
					
					// Label 3 stores the extended environment in the static
					// InternalFunction.addjoinresult, which is shared by all instances, before
					// building the result.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildDisjunctionResult((Environment) InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 2: 
					
					result = EvaluateSingleOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					
					// Labels 0 and 1 receive one element of a multi-valued guard result; any value
					// other than Globals.FALSE keeps the saved frame.
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 0: 
					
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			
			// The copy keeps the id but binds to the given environment; globals is passed as null
			// because the constructor does not use it.
			return new LogicalClosure(closureid, env, null);
		}
		/// <summary>
		/// exp is the fallback: SymbolCatalog.EndMarker asks for every result as a stream, while
		/// other values are returned or rejected when the match fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable testresult = null;
			switch (this.closureid)
			{
				
				case 3: 
					
					testresult = MatchConstantArgument(args, env, globals);
					if (testresult != KStream.theEmptyStream)
					{
						result = TrueResult(env.adjoin((Frame) testresult.getHead()), globals);
					}
					break;
				
				case 2: 
					
					testresult = MatchSingleArgument(args, env, globals);
					if (testresult != KStream.theEmptyStream)
					{
						result = FalseResult(env.adjoin((Frame) testresult.getHead()), globals);
					}
					break;
				
				case 1: 
					
					testresult = EvaluateConjunction(args, env, globals);
					if (testresult != KStream.theEmptyStream)
					{
						
						// Without EndMarker only the head frame is used, giving one result; with
						// it, every frame is mapped lazily through call label 3.
						if (exp != SymbolCatalog.EndMarker)
						{
							result = BuildDisjunctionResult(env.adjoin((Frame) testresult.getHead()), globals);
						}
						else
						{
							
							result = testresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 3, new System.Object[]{globals}));
						}
					}
					break;
				
				case 0: 
					
					testresult = MatchTwoArguments(args, env, globals);
					if (testresult != KStream.theEmptyStream)
					{
						result = FailedMatch(env.adjoin((Frame) testresult.getHead()), globals);
					}
					break;
				}
			// On a failed match, EndMarker gives the empty stream, a symbol fallback is returned
			// unchanged, and anything else raises OutOfTheLanguageException.
			if (testresult == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.EndMarker)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
	}
}
