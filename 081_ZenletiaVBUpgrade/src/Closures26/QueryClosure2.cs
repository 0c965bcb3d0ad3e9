/*
 * Implements four pattern-matching closures, chosen by closureid. apply matches the argument list
 * against one clause pattern. On a match it extends the closure's environment with the bound frame
 * and evaluates that clause's body. Each pattern is a chain of methods that checks list length and
 * functor, adds bindings to a fresh PairFrame, and returns either that frame or the empty stream.
 * The call method is the continuation entry that flatmap callbacks and promises re-enter by label,
 * which is how clauses 3 and 2 handle stream mode and clause 1 tries its alternative forms lazily.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures26
{
	[System.Serializable()]
	public class QueryClosure2: ClosureAtom
	{
		/// <summary>
		/// Selects which clause apply runs: 3, 2, 1 or 0. For any other value no case runs, exps
		/// stays null and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only cid and env are kept.
		/// </summary>
		public QueryClosure2(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// exp acts as a mode flag when the pattern fails: the CallXOperator symbol gives the empty
		/// stream, any other symbol is returned unchanged, and any non-symbol throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable value = null;
			Flowable exps = null;

			switch( closureid )
			{
				case 3:
				{
					// Clause 3 matches a single argument of the form (CallAmp f rest...), binding
					// FunRef to f and Rest to the remaining items.
					exps = EvaluateHead( args, env, globals);
					if (!(exps == KStream.theEmptyStream))
					{
						if (!(exp == WellKnownSymbols.CallXOperatorSymbol))
						{
							// Outside stream mode only the head frame of the match result is used.
							value = CallWithEmptyArgs( env.adjoin( (Frame) exps.getHead()), globals); // Assignment
						}
						else
						{
							// In stream mode each frame the match yields goes to call with label
							// 4, which adjoins it and runs the same body; globals travels in the
							// state array.
							value = ((Flowable) exps).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 4,  new object[] {globals}));
						}
					}
					break;
				}
				case 2:
				{
					// Clause 2 matches a single argument (CompleteTypeName t) and binds TypeName
					// to t.
					exps = EvaluateSecondArgument( args, env, globals);
					if (!(exps == KStream.theEmptyStream))
					{
						if (!(exp == WellKnownSymbols.CallXOperatorSymbol))
						{
							value = NegateCondition( env.adjoin( (Frame) exps.getHead()), globals); // Assignment
						}
						else
						{
							// Stream mode works as in clause 3, but label 3 re-enters
							// NegateCondition for each frame.
							value = ((Flowable) exps).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 3,  new object[] {globals}));
						}
					}
					break;
				}
				case 1:
				{
					// Clause 1 succeeds only when its single argument matches none of the four
					// forms tried by InterleaveWithPromise; the argument is then bound to
					// ComponentName.
					exps = EvaluateFirstCondition( args, env, globals);
					if (!(exps == KStream.theEmptyStream))
					{
						value = ConsEmptyList( env.adjoin( (Frame) exps.getHead()), globals); // Assignment
					}
					break;
				}
				case 0:
				{
					// Clause 0 accepts a single argument that AMHelper.isType reports as a
					// VbUserType and binds it to Type.
					exps = EvaluateTypeCheck( args, env, globals);
					if (!(exps == KStream.theEmptyStream))
					{
						value = ExecuteAndForce( env.adjoin( (Frame) exps.getHead()), globals); // Assignment
					}
					break;
				}
			}
			// This block is skipped after a successful match; for example, args (Foo x) in clause
			// 2 fail the functor check, so stream mode yields the empty stream.
			if (exps == KStream.theEmptyStream)
			{
				if (exp == WellKnownSymbols.CallXOperatorSymbol)
				{
					value = KStream.theEmptyStream; // Assignment
				}
				else if (exp is SymbolAtom)
				{
					value = exp; // Assignment
				}
				else 
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return value;
		}

		/// <summary>
		/// The copy keeps closureid but binds to the given environment; passing null globals has no
		/// effect because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure2(closureid, env, null);
		}

		/// <summary>
		/// Callback entry for GenericInternalFunction and GenericPromise: label picks the
		/// continuation, and state carries the values captured when it was created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;

			switch (label) // state machine 
			{
				case 4:
				{
					// arg's head is a frame produced by the match. The extended environment is
					// stored in the static InternalFunction.addjoinresult, shared across
					// instances, before the body reads it.
					InternalFunction.addjoinresult = env.adjoin( (Frame) ((Sexp) arg.getHead() ) );
					result = CallWithEmptyArgs( InternalFunction.addjoinresult, (Globals) state[0]); // Return from procedure
					break;
				}
				case 3:
				{
					InternalFunction.addjoinresult = env.adjoin( (Frame) ((Sexp) arg.getHead() ) );
					result = NegateCondition( InternalFunction.addjoinresult, (Globals) state[0]); // Return from procedure
					break;
				}
				case 2:
				{
					// Labels 2, 1 and 0 form clause 1's alternative chain. Each tries one form on
					// the original expression and frame from state, then interleaves it with a
					// promise for the next label, so later forms are deferred until forced.
					result =  DispatchThirdFunctor( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, 1, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]} ) );
					break;
				}
				case 1:
				{
					result =  DispatchSecondFunctor( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, 0, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]} ) );
					break;
				}
				case 0:
				{
					// Last alternative, so it has no further promise to interleave.
					result =  DispatchFirstFunctor( (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); // Return from procedure
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Requires exactly one argument: exp must be non-nil with a nil cdr, so both () and (a b)
		/// give the empty stream.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateExpression(((Compound) exp).car, cframe, env, (Globals) globals); // Tail Call
			}
			return (KStream.theEmptyStream);
		}

		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means the functor is CallAmp; its cdr is the argument list that
			// follows the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) WellKnownSymbols.CallAmpSymbol)) != null)
			{
				return EvaluateBody(((Compound) exp).cdr, cframe, env, (Globals) globals); // Tail Call
			}
			return (KStream.theEmptyStream);
		}

		public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list after CallAmp fails the match, since FunRef needs a value.
			if (exp != Compound.nil)
			{
				cframe = (Frame)
				cframe.addBinding((Binding)new Binding(WellKnownSymbols.FunRefSymbol, (Flowable) exp.car)); // Assignment
				exp = (Compound) exp.cdr; // Assignment
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			// Everything after the first argument, possibly nil, is bound as Rest; e.g. (CallAmp f
			// a b) binds FunRef to f and Rest to the segment a b.
			return (BindSegment(exp, exp, cframe, env, (Globals) globals));
		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Always succeeds, returning the extended frame itself as the match result.
			return cframe = (Frame)
				cframe.addBinding((Binding)new Binding(WellKnownSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil))); // Assignment
		}

		public Flowable CallWithEmptyArgs(Environment env, Globals globals)
		{
			// Applies the IsActiveX value from the environment to an argument list built from the
			// bound FunRef; the clause returns whatever that call returns.
			return env.lookupVariable(WellKnownSymbols.IsActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.FunRefSymbol).crossCons(Compound.nil), null, (Globals) globals);
		}

		public Flowable EvaluateSecondArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return CheckSecondFunctor(((Compound) exp).car, cframe, env, (Globals) globals); // Tail Call
			}
			return (KStream.theEmptyStream);
		}

		public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) WellKnownSymbols.CompleteTypeNameSymbol)) != null)
			{
				return BindSingleArgument(((Compound) exp).cdr, cframe, env, (Globals) globals); // Tail Call
			}
			return (KStream.theEmptyStream);
		}

		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument after the functor is accepted; zero or several fail.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame)
					cframe.addBinding((Binding)new Binding(WellKnownSymbols.TypeNameSymbol, (Flowable) exp.car)); // Assignment
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			return cframe;
		}

		public Flowable NegateCondition(Environment env, Globals globals)
		{
			// Any result other than Globals.FALSE counts as true. The method returns TRUE only
			// when TypeExtendsVbControlExtender holds for TypeName and IsActiveXException does not
			// hold for its complete name; if both hold, it returns FALSE.
			if (env.lookupVariable(WellKnownSymbols.TypeExtendsVbControlExtenderSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeNameSymbol).crossCons(Compound.nil), null, (Globals) globals).getHead() != Globals.FALSE)
			{
				// The complete name comes from applying CompleteTypeName to TypeName and is then
				// passed to IsActiveXException.
				if (env.lookupVariable(WellKnownSymbols.IsActiveXExceptionSymbol).apply(env.lookupVariable(WellKnownSymbols.CompleteTypeNameSymbol).apply(env.lookupVariable(WellKnownSymbols.TypeNameSymbol).crossCons(Compound.nil), (Flowable) null, (Globals) globals).crossCons(Compound.nil), (Flowable) null, (Globals) globals).getHead() != Globals.FALSE)
				{
					Flowable __compManNonLocal0 = Globals.FALSE;
					return (__compManNonLocal0);
				}
				else
				{
					return (Globals.TRUE);
				}
			}
			else
			{
				return (Globals.FALSE);
			}
		}

		public Flowable EvaluateFirstCondition(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// Any solution from the alternatives rejects the clause, making this a
				// negation-as-failure test on the argument's shape.
				if (!(InterleaveWithPromise(((Compound) exp).car, cframe, env, (Globals) globals) == KStream.theEmptyStream))
				{
					return (KStream.theEmptyStream);
				}
				else
				{
					cframe = (Frame)
						cframe.addBinding((Binding)new Binding(WellKnownSymbols.ComponentNameSymbol, (Flowable) exp.car)); // Assignment
					return (cframe);
				}
			}
			return (KStream.theEmptyStream);
		}

		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// fail keeps the starting frame so every later alternative begins from the same
			// bindings, not those added by an earlier form.
			Frame fail = cframe;
			Flowable __compManNonLocal1 = null;
			__compManNonLocal1 = (CheckSelectorFunctor(exp, cframe, env, (Globals) globals));

			// The promise with label 2 continues through call with the TypeAmp form, then TypeDot,
			// then CompleteTypeName.
			return __compManNonLocal1.interleave( (Forzable) new GenericPromise( (DelayedCallInterface) this, 2, new object[] { exp, fail, env, globals} ) );; // Assignment
		}

		public Flowable DispatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateRestAfterFunctor(exp, cframe, env, (Globals) globals);
		}

		public Flowable DispatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckTypedFunctor(exp, cframe, env, (Globals) globals);
		}

		public Flowable DispatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckRuleFunctor(exp, cframe, env, (Globals) globals);
		}

		public Flowable EvaluateRestAfterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) WellKnownSymbols.CompleteTypeNameSymbol)) != null)
			{
				return BindSimpleArgument(((Compound) exp).cdr, cframe, env, (Globals) globals); // Tail Call
			}
			return (KStream.theEmptyStream);
		}

		public Flowable BindSimpleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame)
					cframe.addBinding((Binding)new Binding(WellKnownSymbols.TypeNameSymbol, (Flowable) exp.car)); // Assignment
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			return cframe;
		}

		public Flowable CheckTypedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) WellKnownSymbols.TypeDotSymbol)) != null)
			{
				return BindRestSegment(((Compound) exp).cdr, cframe, env, (Globals) globals); // Tail Call
			}
			return (KStream.theEmptyStream);
		}

		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSplitSegment(exp, exp, cframe, env, (Globals) globals);
		}

		public Flowable BindSplitSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S to the whole argument list after TypeDot, so (TypeDot a b) binds S to a b
			// and (TypeDot) matches with an empty segment.
			return cframe = (Frame)
				cframe.addBinding((Binding)new Binding(WellKnownSymbols.SSymbol, (Flowable) new SegmentAtom(exp, Compound.nil))); // Assignment
		}

		public Flowable CheckRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) WellKnownSymbols.TypeAmpSymbol)) != null)
			{
				return BindRuleArgument(((Compound) exp).cdr, cframe, env, (Globals) globals); // Tail Call
			}
			return (KStream.theEmptyStream);
		}

		public Flowable BindRuleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame)
					cframe.addBinding((Binding)new Binding(WellKnownSymbols.TypeNameSymbol, (Flowable) exp.car)); // Assignment
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			return cframe;
		}

		public Flowable CheckSelectorFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) WellKnownSymbols.IdAmpSymbol)) != null)
			{
				return BindSelectorArgument(((Compound) exp).cdr, cframe, env, (Globals) globals); // Tail Call
			}
			return (KStream.theEmptyStream);
		}

		public Flowable BindSelectorArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = (Frame)
					cframe.addBinding((Binding)new Binding(WellKnownSymbols.NameSymbol, (Flowable) exp.car)); // Assignment
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			return cframe;
		}

		public Flowable ConsEmptyList(Environment env, Globals globals)
		{
			// Passes an argument list built from ComponentName followed by nil to IsActiveX.
			return env.lookupVariable(WellKnownSymbols.IsActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.ComponentNameSymbol).crossCons(((Sexp) Compound.nil).crossCons(Compound.nil)), null, (Globals) globals);
		}

		public Flowable EvaluateTypeCheck(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// A single argument that is not a VbUserType fails the clause.
				if (!AMHelper.isType(WellKnownSymbols.VbUserTypeSymbol, exp.car, env, (Globals) globals))
				{
					return (KStream.theEmptyStream);
				}
				else
				{
					cframe = (Frame)
						cframe.addBinding((Binding)new Binding(WellKnownSymbols.TypeSymbol, (Flowable) exp.car)); // Assignment
					return (cframe);
				}
			}
			return (KStream.theEmptyStream);
		}

		/// <summary>
		/// Defines CompTypeName as the symbol table's GetCompleteName applied to Type and forces
		/// all solutions of that value. This definition must come first because the return
		/// expression looks CompTypeName up.
		/// </summary>
		public Flowable ExecuteAndForce(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(WellKnownSymbols.CompTypeNameSymbol, MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons(Compound.nil), null, (Globals) globals))).forceAllSolutions();
			// CompleteTypeName is applied to CompTypeName, and that result is passed to IsActiveX.
			return env.lookupVariable(WellKnownSymbols.IsActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.CompleteTypeNameSymbol).apply(env.lookupVariable(WellKnownSymbols.CompTypeNameSymbol).crossCons(Compound.nil), null, (Globals) globals).crossCons(Compound.nil), (Flowable) null, (Globals) globals);
		}

	}
}
