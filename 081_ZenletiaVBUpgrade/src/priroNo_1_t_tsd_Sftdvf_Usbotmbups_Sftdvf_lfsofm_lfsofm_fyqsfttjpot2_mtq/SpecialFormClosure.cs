/*
 * Implements four pattern-matching predicates as one closure, and closureid picks which one runs.
 * apply first matches the operand list against a fixed shape: on a match it builds a Frame of
 * bindings, otherwise it returns the empty stream. It then evaluates a body in the closure
 * environment extended with that frame. When exp is CallXOperatorSymbol, the match result is
 * instead flatmapped through a GenericInternalFunction that re-enters call with the same numeric
 * label, so closureid values and call labels must stay in step. On a failed match, apply returns
 * the empty stream, returns a symbol exp unchanged, or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	/// <summary>
	/// Bodies 3, 1 and 0 return constants; only body 2 consults the environment, looking up and
	/// applying another closure.
	/// </summary>
	[System.Serializable]
	public class SpecialFormClosure : ClosureAtom
	{
		public Flowable BindOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The condition holds only when exp has exactly one element: for args (foo) X is bound
			// to foo, while () or (a b) give the empty stream.
			if (!(((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))))
			{
				// The frame starts from PairFrame.nil, so X is its only binding.
				cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol, (Flowable)exp.car));
				return cframe;

			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Body for closureid 3; it ignores the extended env and yields FALSE once the operand
		/// shape has matched.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		public Flowable EvaluateFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Same single-operand guard as BindOperand, but the lone operand is passed on for a
			// head check rather than bound directly.
			if (!(((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))))
			{
				return MatchHeadAndBindRest(exp.car, cframe, env, globals);

			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		public Flowable MatchHeadAndBindRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The operand is replaced by the functor check's result. A null result with
			// SqlLikeSymbol means no match and ends in the empty stream; otherwise its cdr holds
			// the parts after the head.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol)) != null)
			{
				return BindRestOperands(((Compound)exp).cdr, cframe, env, globals);

			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		public Flowable BindRestOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// At least one part must follow the head: for (h T r1 r2) TypeSymbol is bound to T and
			// matching continues with (r1 r2), while a bare (h) fails.
			if (!((exp == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol, (Flowable)exp.car));
				exp = exp.cdr;

			}
			else
			{
				return KStream.theEmptyStream;

			}

			// The remainder, possibly empty, goes to BindSegment unchanged.
			return BindSegment(exp, exp, cframe, env, globals);

		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// RefSymbol is bound to a SegmentAtom running from exp to the end of the list, so for
			// (r1 r2) it covers both items and for () it is empty.
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.RefSymbol, new SegmentAtom(exp, Compound.nil)));

		}

		public Flowable ApplyCrossProduct(Environment env, Globals globals)
		{
			// Body for closureid 2: fetches the closure bound to RecordTypePredicateSymbol and
			// applies it, with a null exp, to the TypeSymbol value passed through crossCons with
			// the empty list. The result is whatever that closure returns.
			return env.lookupVariable(ReservedSymbols.RecordTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeSymbol).crossCons(Compound.nil), null, globals);

		}

		public Flowable ExamineFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Body 1's matcher: the same single-operand guard, then a functor check against
			// ConstructorSymbol.
			if (!(((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))))
			{
				return MatchTagAndRest(exp.car, cframe, env, globals);

			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		public Flowable MatchTagAndRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Unlike the SqlLike path, nothing is required after the head, so a tail of any
			// length, including none, matches.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.ConstructorSymbol)) != null)
			{
				return BindRestSegment(((Compound)exp).cdr, cframe, env, globals);

			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);

		}

		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S0Symbol is bound to a segment over the whole tail.
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.S0Symbol, new SegmentAtom(exp, Compound.nil)));

		}

		/// <summary>
		/// Body for closureid 1; yields TRUE whenever the shape matched.
		/// </summary>
		public Flowable ReturnTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}

		public Flowable InspectFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Body 0's matcher: a single operand whose functor check uses ClassDefSymbol, with the
			// tail then bound the same way as for body 1.
			if (!(((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))))
			{
				return MatchTagAndSkip(exp.car, cframe, env, globals);

			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		public Flowable MatchTagAndSkip(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.ClassDefSymbol)) != null)
			{
				return BindSkippedTail(((Compound)exp).cdr, cframe, env, globals);

			}
			else
			{
				return KStream.theEmptyStream;

			}

		}

		public Flowable BindSkippedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSkippedSegment(exp, exp, cframe, env, globals);

		}

		public Flowable BindSkippedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Same S0Symbol segment binding as BindTailSegment.
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.S0Symbol, new SegmentAtom(exp, Compound.nil)));

		}

		/// <summary>
		/// Body for closureid 0; yields TRUE whenever the shape matched.
		/// </summary>
		public Flowable ReturnTrueDefault(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}

		/// <summary>
		/// Selects which of the four matcher/body pairs apply runs; values other than 0 to 3 match
		/// no case in apply.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
		{

			closureid = cid;

		}

		/// <summary>
		/// Re-entry point for deferred evaluation: label picks the body just as closureid does in
		/// apply, the head of arg is cast to the Frame produced by the matcher, and state[0] must
		/// hold the Globals that apply packed.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{

				case 3:
					// The extended environment is written to the shared static
					// InternalFunction.addjoinresult before the body runs, so that field holds the
					// environment of the latest call.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ReturnFalse(InternalFunction.addjoinresult, (Globals)state[0]);

					break;

				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ApplyCrossProduct(InternalFunction.addjoinresult, (Globals)state[0]);

					break;

				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);

					break;

				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ReturnTrueDefault(InternalFunction.addjoinresult, (Globals)state[0]);

					break;


			}

			return ret;
		}

		/// <summary>
		/// args is the operand list to match; exp decides how the result is delivered.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			bool utest;
			Flowable ret = null;
			Flowable a = null;
			object[] restate;
			switch (closureid)
			{
				
				case 3: 
					a = BindOperand(args, env, globals);
					// A mismatch skips the body here and is handled after the switch.
					utest = (a == KStream.theEmptyStream);
					if (!(utest))
					{
						utest = (exp == ReservedSymbols.CallXOperatorSymbol);
						if (!(utest))
						{
							// Without CallXOperatorSymbol, the body runs once, on the head of the
							// match result.
							ret = ReturnFalse(env.adjoin((Frame)a.getHead()), globals);
						}
						else
						{
							Flowable pendingStream3 = a;
							SpecialFormClosure callTarget3 = this;
							int callLabel3 = 3;
							restate = new object[] { globals };
							// With CallXOperatorSymbol, the match result is flatmapped so that
							// call runs body 3 for each element, receiving globals through the
							// restate array.
							ret = pendingStream3.flatmap(new GenericInternalFunction(callTarget3, callLabel3, restate));
						}
					}
					break;
				
				case 2: 
					a = EvaluateFirstOperand(args, env, globals);
					utest = (a == KStream.theEmptyStream);
					if (!(utest))
					{
						utest = (exp == ReservedSymbols.CallXOperatorSymbol);
						if (!(utest))
						{
							ret = ApplyCrossProduct(env.adjoin((Frame)a.getHead()), globals);
						}
						else
						{
							Flowable pendingStream2 = a;
							SpecialFormClosure callTarget2 = this;
							int callLabel2 = 2;
							restate = new object[] { globals };
							ret = pendingStream2.flatmap(new GenericInternalFunction(callTarget2, callLabel2, restate));
						}
					}
					break;
				
				case 1: 
					a = ExamineFirstOperand(args, env, globals);
					utest = (a == KStream.theEmptyStream);
					if (!(utest))
					{
						utest = (exp == ReservedSymbols.CallXOperatorSymbol);
						if (!(utest))
						{
							ret = ReturnTrue(env.adjoin((Frame)a.getHead()), globals);
						}
						else
						{
							Flowable pendingStream1 = a;
							SpecialFormClosure callTarget1 = this;
							int callLabel1 = 1;
							restate = new object[] { globals };
							ret = pendingStream1.flatmap(new GenericInternalFunction(callTarget1, callLabel1, restate));
						}
					}
					break;
				
				case 0: 
					a = InspectFirstOperand(args, env, globals);
					utest = (a == KStream.theEmptyStream);
					if (!(utest))
					{
						utest = (exp == ReservedSymbols.CallXOperatorSymbol);
						if (!(utest))
						{
							ret = ReturnTrueDefault(env.adjoin((Frame)a.getHead()), globals);
						}
						else
						{
							Flowable pendingStream0 = a;
							SpecialFormClosure callTarget0 = this;
							int callLabel0 = 0;
							restate = new object[] { globals };
							ret = pendingStream0.flatmap(new GenericInternalFunction(callTarget0, callLabel0, restate));
						}
					}
					break;
				
			}
			// This branch is taken only after a failed match, when ret is still null.
			utest = !(a == KStream.theEmptyStream);
			if (!(utest))
			{
				// For a CallX request, the failure becomes an empty stream, meaning no results.
				utest = !(exp == ReservedSymbols.CallXOperatorSymbol);
				if (!(utest))
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					// Otherwise a symbol exp is returned unchanged, and any other exp raises
					// OutOfTheLanguageException.
					utest = !(exp is SymbolAtom);
					if (!(utest))
					{
						ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				
			}
			return ret;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but binds to the given environment; null for globals is
			// fine because the constructor ignores it.
			return new SpecialFormClosure(closureid, env, null);
		}

	}


}
