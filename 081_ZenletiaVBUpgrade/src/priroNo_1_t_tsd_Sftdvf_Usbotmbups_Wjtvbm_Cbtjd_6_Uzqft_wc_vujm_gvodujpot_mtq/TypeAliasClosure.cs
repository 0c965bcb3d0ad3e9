/*
 * Implements four one-argument operations over type expressions in a single closure class, and
 * closureid picks which one apply runs. Each operation first matches its arguments into a Frame of
 * bindings. A failed match returns KStream.theEmptyStream. A successful match is adjoined to the
 * closure's environment and passed to an Eval method, which reads the bindings back by symbol.
 * When the caller passes Symbols.CallXOperator, ids 0, 2 and 3 instead flatmap the matched frames
 * back into call, using a label that equals the id.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	[System.Serializable]
	public class TypeAliasClosure : ClosureAtom
	{
		
		/// <summary>
		/// Accepts exactly one argument: (x) goes on to the FunType check, while () or (x y) yield
		/// the empty stream.
		/// </summary>
		public Flowable MatchReduceTypeDotsArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return MatchReduceTypeDotsFunType(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchReduceTypeDotsFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check counts as no match; otherwise exp is the
			// compound, and its cdr holds the FunType's operands.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunTypeSymbol)) != null))
			{
				return BindReduceTypeDotsType(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two operands but binds only the first one, as Type; the second is not
		/// bound.
		/// </summary>
		public Flowable BindReduceTypeDotsType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Type, (Flowable)exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvalReduceTypeDots(Environment env, Globals globals)
		{
			// crossCons onto Compound.nil builds the one-element argument list (Type), which is
			// passed to whatever value ReduceTypeDots has in the environment.
			return env.lookupVariable(Symbols.ReduceTypeDots).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable MatchReduceArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return MatchReduceTypeDot(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Two-step match: the TypeDot check yields a frame stream, and flatmap label 1 routes each
		/// frame to BindReduceType, which adds Type.
		/// </summary>
		public Flowable MatchReduceTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable seq = null;
			seq = MatchTypeDotSymbol(exp, cframe, env, globals);
			// state keeps the original exp, so Type is bound to the whole TypeDot expression, not
			// just its tail.
			return seq.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp, env, globals}));
		}
		
		public Flowable BindReduceType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Type, (Flowable)exp));
			return cframe;
		}
		
		public Flowable MatchTypeDotSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDotSymbol)) != null))
			{
				return MatchTypeDotRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTypeDotRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTypeDotRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTypeDotRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest is a SegmentAtom running from the first operand to the list's end, so it covers
			// every element after the TypeDot head.
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvalReduce(Environment env, Globals globals)
		{
			// Runs Reduce with Type as its subject, then applies the result to an empty argument
			// list.
			return MUtils.the_sexecuting(Symbols.Reduce, env.lookupVariable(Symbols.Type)).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Identity operation: the single argument is bound as OtherType, and EvalOtherType returns
		/// it unchanged.
		/// </summary>
		public Flowable MatchOtherTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				frame = frame.addBinding(new Binding(Symbols.OtherType, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvalOtherType(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.OtherType);
		}
		
		public Flowable MatchSolveAliasesArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return MatchSolveAliasesFunType(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSolveAliasesFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunTypeSymbol)) != null))
			{
				return BindRetTypeAndParams(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Length 2 means exactly a return type followed by a parameter list, bound as RetType and
		/// Params in that order.
		/// </summary>
		public Flowable BindRetTypeAndParams(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(Symbols.RetType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvalSolveAliases(Environment env, Globals globals)
		{
			// Rebuilds a FunType from two parts: SolveAliases applied to RetType, and Params
			// passed through unchanged. So FunType(R, P) becomes FunType(SolveAliases(R), P).
			return env.lookupVariable(Symbols.FunTypeSymbol).apply(env.lookupVariable(Symbols.SolveAliases).apply(env.lookupVariable(Symbols.RetType).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Params).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Selects the operation in apply: 0 SolveAliases, 1 OtherType, 2 Reduce, 3 ReduceTypeDots.
		/// </summary>
		public int closureid = 0;
		
		public TypeAliasClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Callback target for the flatmaps in this class. For labels 0, 2 and 3, arg is a stream
		/// whose head is a matched Frame. For label 1, arg is the Frame itself, and state holds
		/// exp, env and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable toret = null;
			switch (label)
			{
				case 3:
					// The adjoined environment is stored in the shared static
					// InternalFunction.addjoinresult before evaluation.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					toret = EvalReduceTypeDots(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					toret = EvalReduce(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					toret = BindReduceType((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					toret = EvalSolveAliases(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return toret;
		}
		
		/// <summary>
		/// exp is the caller's operator or form and matters only for the CallXOperator branch and
		/// for match failure.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable toret = null;
			Flowable received = null;
			switch (closureid)
			{
				case 3:
					received = MatchReduceTypeDotsArgs(args, env, globals);
					if ((received != KStream.theEmptyStream))
					{
						// Outside CallXOperator, only the head frame of the match is used and the
						// result is evaluated immediately.
						if ((exp != Symbols.CallXOperator))
						{
							toret = EvalReduceTypeDots(env.adjoin((Frame)received.getHead()), globals);
						}
						else
						{
							// With CallXOperator, every matched frame is evaluated lazily through
							// call(3, ...), so the result stays a stream.
							var source = received;
							var target = this;
							var label = 3;
							toret = source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, new object[] {globals}));
						}
					}
					break;
				case 2:
					received = MatchReduceArgs(args, env, globals);
					if ((received != KStream.theEmptyStream))
					{
						if ((exp != Symbols.CallXOperator))
						{
							toret = EvalReduce(env.adjoin((Frame)received.getHead()), globals);
						}
						else
						{
							var source = received;
							var target = this;
							var label = 2;
							toret = source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, new object[] {globals}));
						}
					}
					break;
				case 1:
					received = MatchOtherTypeArgs(args, env, globals);
					if ((received != KStream.theEmptyStream))
					{
						// OtherType has no CallXOperator branch; it always evaluates the head
						// frame directly.
						toret = EvalOtherType(env.adjoin((Frame)received.getHead()), globals);
					}
					break;
				case 0:
					received = MatchSolveAliasesArgs(args, env, globals);
					if ((received != KStream.theEmptyStream))
					{
						if ((exp != Symbols.CallXOperator))
						{
							toret = EvalSolveAliases(env.adjoin((Frame)received.getHead()), globals);
						}
						else
						{
							var source = received;
							var target = this;
							var label = 0;
							toret = source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, new object[] {globals}));
						}
					}
					break;
			}
			// On a failed match, the outcome depends on exp: CallXOperator gets the empty stream,
			// a SymbolAtom is returned unchanged, and anything else throws
			// OutOfTheLanguageException.
			if ((received == KStream.theEmptyStream))
			{
				if ((exp == Symbols.CallXOperator))
				{
					toret = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					toret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return toret;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the same closureid over the new environment; globals is passed as null because
			// the constructor does not use it.
			return new TypeAliasClosure(closureid, env, null);
		}
	}
}
