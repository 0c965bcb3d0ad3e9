/*
 * Runs one of four pattern-match clauses, chosen by closureid, against the closure's argument
 * list. apply first matches the arguments into a frame of bindings. Ids 0 to 2 bind the single
 * argument to XSymbol and keep the frame only if an integer, short or double type predicate from
 * the environment accepts it. Id 3 splits a SqlLikeSymbol form into TypeSymbol and RefSymbol, then
 * applies the number type predicate to the type. With CallXOperatorSymbol the results stay streams
 * and continue through call, which GenericInternalFunction invokes with a label; a failed match
 * returns the empty stream or the symbol itself, or throws.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	[Serializable]
	public class AlternativesClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the clause apply runs: 3 for the SqlLikeSymbol form, 2 for double, 1 for short,
		/// 0 for integer. getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and the environment passed to the base
		/// constructor are kept.
		/// </summary>
		public AlternativesClosure (int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Succeeds only for an argument list of exactly one element, e.g. (a) but not () or (a b).
		/// That element is matched starting from an empty frame; any other shape yields the empty
		/// stream.
		/// </summary>
		public Flowable EvaluateHead (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return EvaluateMatch(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateMatch (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The checker returns null when the expression is not a form headed by SqlLikeSymbol;
			// on success, the cdr of the returned compound holds the operands after the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol)) != null)
			{
				return BindFirstAndRest(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds TypeSymbol to the first operand and hands the remaining operands to BindSegment. A
		/// form with no operands fails with the empty stream.
		/// </summary>
		public Flowable BindFirstAndRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol, ((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The rest of the list, possibly nil, is wrapped whole as a SegmentAtom under
			// RefSymbol, so (SqlLike t a b) gives TypeSymbol=t and RefSymbol=segment of (a b). The
			// frame itself is returned as the match result.
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.RefSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
		}
		
		public Flowable CollectAll (Environment env, Globals globals)
		{
			// Body of clause 3: applies the procedure bound to NumberTypePredicateSymbol to a
			// one-element list holding the value of TypeSymbol. env must already contain the
			// matched frame.
			return env.lookupVariable(ReservedSymbols.NumberTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeSymbol).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same single-argument rule as EvaluateHead. The argument is bound to XSymbol, and
		/// HandleFirstResult then filters the frame.
		/// </summary>
		public Flowable EvaluateFirstPattern (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return HandleFirstResult(BindFirstPattern(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable HandleFirstResult (Flowable matchresult, Environment env, Globals globals)
		{
			// An empty stream from the binder means no match, so the predicate never runs.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			Flowable resexp = null;
			
			// The guard predicate runs in the closure environment extended with the candidate
			// frame, so XSymbol resolves to the argument.
			resexp = ApplyFirstPattern(env.adjoin(((Frame)(matchresult))), globals);
			if (resexp == KStream.theEmptyStream)
			{
				resexp = KStream.theEmptyStream;
			}
			else if (resexp.isSingletonStream())
			{
				// A single result acts as a boolean: anything other than FALSE keeps the frame,
				// and FALSE drops it.
				if (resexp != Globals.FALSE)
				{
					resexp = matchresult;
				}
				else
				{
					resexp = KStream.theEmptyStream;
				}
			}
			else
			{
				// A predicate that yields several values is filtered per value by call label 4,
				// which returns the captured frame for each non-FALSE value. The same frame can
				// therefore appear several times.
				resexp = resexp.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
			}
			return resexp;
		}
		
		public Flowable ApplyFirstPattern (Environment env, Globals globals)
		{
			// Guard of clause 2: applies the procedure bound to DoubleTypePredicateSymbol to the
			// value of XSymbol.
			return env.lookupVariable(ReservedSymbols.DoubleTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindFirstPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol, ((Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Body of clause 2 once the guard passes; it does not read the frame bindings.
		/// </summary>
		public Flowable ReturnTrueFirst (Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Clause 1 mirrors clause 2, using the short type predicate and call labels 2 and 3.
		/// </summary>
		public Flowable EvaluateSecondPattern (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return HandleSecondResult(BindSecondPattern(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable HandleSecondResult (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			Flowable resexp = null;
			
			resexp = ApplySecondPattern(env.adjoin(((Frame)(matchresult))), globals);
			if (resexp == KStream.theEmptyStream)
			{
				resexp = KStream.theEmptyStream;
			}
			else if (resexp.isSingletonStream())
			{
				if (resexp != Globals.FALSE)
				{
					resexp = matchresult;
				}
				else
				{
					resexp = KStream.theEmptyStream;
				}
			}
			else
			{
				// Label 2 is this clause's per-value filter.
				resexp = resexp.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
			}
			return resexp;
		}
		
		public Flowable ApplySecondPattern (Environment env, Globals globals)
		{
			return env.lookupVariable(ReservedSymbols.ShortTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindSecondPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol, ((Flowable)(exp))));
			return cframe;
		}
		
		public Flowable ReturnTrueSecond (Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Clause 0 mirrors clause 2, using the integer type predicate and call labels 0 and 1.
		/// </summary>
		public Flowable EvaluateThirdPattern (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return HandleThirdResult(BindThirdPattern(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable HandleThirdResult (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			Flowable resexp = null;
			
			resexp = ApplyThirdPattern(env.adjoin(((Frame)(matchresult))), globals);
			if (resexp == KStream.theEmptyStream)
			{
				resexp = KStream.theEmptyStream;
			}
			else if (resexp.isSingletonStream())
			{
				if (resexp != Globals.FALSE)
				{
					resexp = matchresult;
				}
				else
				{
					resexp = KStream.theEmptyStream;
				}
			}
			else
			{
				// Label 0 is this clause's per-value filter.
				resexp = resexp.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			}
			return resexp;
		}
		
		public Flowable ApplyThirdPattern (Environment env, Globals globals)
		{
			return env.lookupVariable(ReservedSymbols.IntegerTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindThirdPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol, ((Flowable)(exp))));
			return cframe;
		}
		
		public Flowable ReturnTrueThird (Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Resumes a stream operation started in apply or in a Handle method. Labels 0, 2 and 4 are
		/// guard filters: state[0] is the candidate frame and arg is the predicate value. Labels 1,
		/// 3, 5 and 6 run a clause body: arg's head is the frame and state[0] is the Globals.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				case 6:
				{
					// The extended environment passes through the static
					// InternalFunction.addjoinresult field, which each body label overwrites just
					// before using it.
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					result = CollectAll(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				case 5:
				{
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					result = ReturnTrueFirst(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				case 4:
				{
					if (arg != Globals.FALSE)
					{
						result = (Flowable)(state[0]);
					}
					else
					{
						// Returning here instead of breaking means a FALSE value adds nothing to
						// the flatmap.
						return KStream.theEmptyStream;
					}
					break;
				}
				
				case 3:
				{
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					result = ReturnTrueSecond(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				case 2:
				{
					if (arg != Globals.FALSE)
					{
						result = (Flowable)(state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				}
				
				case 1:
				{
					InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
					result = ReturnTrueThird(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				case 0:
				{
					if (arg != Globals.FALSE)
					{
						result = (Flowable)(state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				}
				
			}
			return result;
		}
		
		/// <summary>
		/// Matches args with the clause chosen by closureid. When exp is CallXOperatorSymbol, each
		/// matching frame goes through the body via flatmap. Otherwise only the head frame is used,
		/// and the body result is returned directly.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;
			
			switch (closureid)
			{
				case 3:
				{
					matchresult = EvaluateHead(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != ReservedSymbols.CallXOperatorSymbol)
						{
							// getHead takes the first frame; in this mode any further frames from
							// the match are ignored.
							result = CollectAll(env.adjoin(((Frame)(matchresult.getHead()))), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
						}
					}
					break;
				}
				
				case 2:
				{
					matchresult = EvaluateFirstPattern(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != ReservedSymbols.CallXOperatorSymbol)
						{
							result = ReturnTrueFirst(env.adjoin(((Frame)(matchresult.getHead()))), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
						}
					}
					break;
				}
				
				case 1:
				{
					matchresult = EvaluateSecondPattern(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != ReservedSymbols.CallXOperatorSymbol)
						{
							result = ReturnTrueSecond(env.adjoin(((Frame)(matchresult.getHead()))), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				}
				
				case 0:
				{
					matchresult = EvaluateThirdPattern(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != ReservedSymbols.CallXOperatorSymbol)
						{
							result = ReturnTrueThird(env.adjoin(((Frame)(matchresult.getHead()))), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				}
				
			}
			// With no match, the result depends on exp: the empty stream in stream mode, exp
			// itself when it is any other symbol, and OutOfTheLanguageException for anything else.
			if (matchresult == KStream.theEmptyStream)
			{
				if (exp == ReservedSymbols.CallXOperatorSymbol)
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
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Rebinds the same clause to a new environment. Passing null for globals is harmless
			// because the constructor does not use it.
			return new AlternativesClosure(closureid, env, null);
		}
	}
}
