/*
 * Runs one of four pattern-matching clauses of a closure, picked by closureid. Each clause first
 * matches the argument list against a fixed shape. A match gives a binding frame and a failure
 * gives the empty stream. The clause body then runs in the closure environment extended by that
 * frame. When the expression handed to apply is CallXOperatorSymbol, the body is deferred: the
 * match result is flatmapped through a GenericInternalFunction that calls back into call with a
 * label. Otherwise the body runs at once on the first frame.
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
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq;








namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	[System.Serializable()]
	public class JoinClosure2 : ClosureAtom
	{
			/// <summary>
			/// Clause for closureid 3. Only a one-element argument list goes on: args (e) passes e,
			/// while () or (e f) gives the empty stream.
			/// </summary>
			public Flowable EvalFirstElement(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return EvalCheckedElement(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable EvalCheckedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// wfeFunctorCheckExpression signals a mismatch with null. On success its cdr,
				// everything after the head, is matched next.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol)) != null)
				{
					return BindFirstSegment(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable BindFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// The first argument after the functor binds to TypeSymbol, and having none fails
				// the match. For arguments (t a b), TypeSymbol gets t and (a b) goes on.
				if (!(exp == Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return BindRemainderSegment(exp, exp, cframe, env, globals);
			}
			
			public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// All remaining arguments, possibly none, are wrapped in one SegmentAtom bound to
				// RefSymbol. The returned frame is itself the match result that apply reads back
				// with getHead.
				return cframe = cframe.addBinding(new Binding(ReservedSymbols.RefSymbol, new SegmentAtom(exp, Compound.nil)));
			}
			
			public Flowable ApplyLookupWithNil(Environment env, Globals globals)
			{
				// Body for closureid 3 and call label 2. It looks up ShortTypePredicateSymbol in
				// the extended environment and applies it to the TypeSymbol value crossConsed onto
				// nil, so it needs the frame to have bound TypeSymbol.
				return env.lookupVariable(ReservedSymbols.ShortTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeSymbol).crossCons(Compound.nil), null, globals);
			}
			
			public Flowable EvalFirstOfList(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return EvalCheckedOfList(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Clause for closureid 2. Its single argument must be headed by SmallIntSymbol.
			/// </summary>
			public Flowable EvalCheckedOfList(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SmallIntSymbol)) != null)
				{
					return ReturnFrameIfEmpty(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Only a bare functor matches, giving the frame with no bindings. A form with
				// SmallIntSymbol alone matches; a form with any further element does not.
				if (exp == Compound.nil)
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable ReturnTrue(Environment env, Globals globals)
			{
				return Globals.TRUE;
			}
			
			/// <summary>
			/// Clause for closureid 1. Any single argument matches and is bound to XSymbol. Its
			/// body ReturnFalse never reads the binding.
			/// </summary>
			public Flowable BindSingleItem(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable ReturnFalse(Environment env, Globals globals)
			{
				return Globals.FALSE;
			}
			
			/// <summary>
			/// Clause for closureid 0. It matches the same SqlLikeSymbol shape as closureid 3 but
			/// leads to the IntegerTypePredicateSymbol body.
			/// </summary>
			public Flowable EvalFirstSingle(Compound exp, Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					return EvalCheckedSingle(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable EvalCheckedSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol)) != null)
				{
					return BindRestSegment(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return BindSegmentOnly(exp, exp, cframe, env, globals);
			}
			
			public Flowable BindSegmentOnly(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(ReservedSymbols.RefSymbol, new SegmentAtom(exp, Compound.nil)));
			}
			
			public Flowable ApplyLookupNilCons(Environment env, Globals globals)
			{
				// Body for closureid 0 and call label 0. It differs from ApplyLookupWithNil only
				// in the predicate looked up.
				return env.lookupVariable(ReservedSymbols.IntegerTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeSymbol).crossCons(Compound.nil), null, globals);
			}
			
			/// <summary>
			/// Deferred entry reached through GenericInternalFunction for each frame of the match
			/// stream. The label picks the body, state[0] carries the Globals captured in apply,
			/// and the frame is adjoined to the closure environment. Labels 2, 1 and 0 serve
			/// closureid 3, 2 and 0.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable value = null;
				switch (label)
				{
					
					case 2: 
						// The extended environment is stored in the static
						// InternalFunction.addjoinresult before use, so that field holds the
						// environment for the last frame handled.
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						value = ApplyLookupWithNil(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					
					case 1: 
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						value = ReturnTrue(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					
					case 0: 
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						value = ApplyLookupNilCons(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
									}
				return value;
			}
			/// <summary>
			/// Selects which clause apply runs. getcopy carries it over unchanged.
			/// </summary>
			public int closureid = 0;
			public JoinClosure2(int cid, Environment env, Globals globals):base(env)
			{
				closureid = cid;
			}
			
			/// <summary>
			/// exp is not evaluated here. It is a mode marker, compared by reference with
			/// CallXOperatorSymbol.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable returnValue_jc1 = null;
				Flowable xresult = null;
				switch (closureid)
				{
					
					
					case 3: 
						xresult = EvalFirstElement(args, env, globals);
						if (!(xresult == KStream.theEmptyStream))
						{
							// Outside CallXOperatorSymbol mode only the first frame is used. In
							// that mode every frame of the stream is mapped through call with
							// label 2 and the results are flattened.
							if (!((object) exp == (object) ReservedSymbols.CallXOperatorSymbol))
							{
								returnValue_jc1 = ApplyLookupWithNil(env.adjoin((Frame) xresult.getHead()), globals);
							}
							else
							{
								returnValue_jc1 = xresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new object[] { globals }));
							}
						}
						break;
					
					case 2: 
						xresult = EvalFirstOfList(args, env, globals);
						if (!(xresult == KStream.theEmptyStream))
						{
							if (!((object) exp == (object) ReservedSymbols.CallXOperatorSymbol))
							{
								returnValue_jc1 = ReturnTrue(env.adjoin((Frame) xresult.getHead()), globals);
							}
							else
							{
								returnValue_jc1 = xresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 1, new object[] { globals }));
							}
						}
						break;
					
					case 1: 
						xresult = BindSingleItem(args, env, globals);
						if (!(xresult == KStream.theEmptyStream))
						{
							// Clause 1 has no deferred form: on a match it returns FALSE whatever
							// exp is.
							returnValue_jc1 = ReturnFalse(env.adjoin((Frame) xresult.getHead()), globals);
						}
						break;
					
					case 0: 
						xresult = EvalFirstSingle(args, env, globals);
						if (!(xresult == KStream.theEmptyStream))
						{
							if (!((object) exp == (object) ReservedSymbols.CallXOperatorSymbol))
							{
								returnValue_jc1 = ApplyLookupNilCons(env.adjoin((Frame) xresult.getHead()), globals);
							}
							else
							{
								returnValue_jc1 = xresult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] { globals }));
							}
						}
						break;
					
				}
				
				
				// On a failed match, CallXOperatorSymbol mode gets the empty stream and any other
				// symbol is returned as it is. A non-symbol raises OutOfTheLanguageException.
				if (xresult == KStream.theEmptyStream)
				{
					if ((object) exp == (object) ReservedSymbols.CallXOperatorSymbol)
					{
						returnValue_jc1 = KStream.theEmptyStream;
					}
					else
					{
						if (exp is SymbolAtom)
						{
							returnValue_jc1 = exp;
						}
						else
						{
							throw new OutOfTheLanguageException(exp);
						}
					}
				}
				
				return returnValue_jc1;
			}

			public override ClosureAtom getcopy(Environment env)
			{
				// The copy keeps closureid but takes the given environment. It passes null for
				// globals, which the constructor does not store.
				return new JoinClosure2(closureid, env, null);
			}

	}
}
