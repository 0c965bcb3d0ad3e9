using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;

	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;

	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;

	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;

	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;

	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;

	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;

	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;

	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;

	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	
	using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
	
	/// <summary>
	/// Class representing the closure <code>Symbols__MatchClosure4</code>.
	/// </summary>
	[Serializable()]
	public class MatchClosure4 : ClosureAtom
	{
		public int closureid = 0;

		/// <summary>
		/// Class constructor for Symbols__MatchClosure4.
		/// </summary>
		public MatchClosure4(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
        /// The method for applying Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable newEnv = null;
			// closureid is fixed at construction and selects one of four argument patterns and
			// bodies. Each label passed to GenericInternalFunction must be one that call handles.
			switch (closureid)
			{
				case 3 :
				{
					// Case 3 needs exactly three arguments: two non-empty SegmentAtoms, then one
					// more value.
					newEnv = EvalOperands(args, env, globals);
					if (newEnv != KStream.theEmptyStream)
					{
						// Outside CallXOperator, only the first match (getHead) is used and any
						// further matches are dropped. Under CallXOperator every match is run
						// through flatmap and the results are merged.
						if (exp != Symbols.CallXOperator)
						{
							result = ExecuteDefinitions(env.adjoin(((Frame) newEnv.getHead())), globals);
						}
						else
						{
							Flowable map = newEnv;
							ClosureAtom closure = this;
							// Label 14 resumes in call with ExecuteDefinitions. The state holds
							// only globals, which call reads as state[0].
							int label = 14;
							object[] localState = new object[]{globals};
							result = map.flatmap(new GenericInternalFunction(closure, label, localState));
						}
					}
					break;
				}
				case 2 :
				{
					// Case 2 needs exactly three arguments: an empty SegmentAtom, then a
					// SegmentAtom whose every element passes MatchSegmentElement, then one more
					// value.
					newEnv = ApplyHeadSegments(args, env, globals);
					if (newEnv != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							result = ApplyNilCheck(env.adjoin(((Frame) newEnv.getHead())), globals);
						}
						else
						{
							Flowable map = newEnv;
							ClosureAtom closure = this;
							int label = 6;
							object[] localState = new object[]{globals};
							result = map.flatmap(new GenericInternalFunction(closure, label, localState));
						}
					}
					break;
				}
				case 1 :
				{
					// Case 1 needs exactly three arguments of any shape and always yields the
					// empty list. Its bindings are made but never read.
					newEnv = BuildThreeBindings(args, env, globals);
					if (newEnv != KStream.theEmptyStream)
					{
						result = ReturnNilList(env.adjoin(((Frame) newEnv.getHead())), globals);
					}
					break;
				}
				case 0 :
				{
					// Case 0 needs exactly one argument, of the form (TypeSymbol name ...).
					newEnv = MatchSingleArgument(args, env, globals);
					if (newEnv != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							result = ApplyCollectionStep(env.adjoin(((Frame) newEnv.getHead())), globals);
						}
						else
						{
							Flowable map = newEnv;
							ClosureAtom closure = this;
							int label = 1;
							object[] localState = new object[]{globals};
							result = map.flatmap(new GenericInternalFunction(closure, label, localState));
						}
					}
					break;
				}
			}
			// When nothing matched, CallXOperator gets an empty result stream. Otherwise a symbol
			// exp is returned as the value, and any other exp ends evaluation with
			// OutOfTheLanguageException.
			if (newEnv == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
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
		/// The method for resuming a delayed call of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// Each label must read state in the same order its creator packed it. For example,
			// label 13 is created in EvalOperands with {exp.cdr, env, globals}, so state[0] is the
			// remaining operands. Labels 1, 6 and 14 receive a match result whose head is a frame;
			// all other labels receive the frame itself as arg.
			switch (label)
			{
				case 14 :
				{
					// The joined environment is also left in the static field
					// InternalFunction.addjoinresult.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result = ExecuteDefinitions(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				}
				case 13 :
				{
					result = BindOperands(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				case 12 :
				{
					result = BindSingleOperand(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				case 11 :
				{
					result = ExpandInterleaved(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				}
				case 10 :
				{
					result = SequenceTail(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				case 9 :
				{
					result = SequenceRest(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3]));
					break;
				}
				case 8 :
				{
					result = MatchWildcardSequence(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3]));
					break;
				}
				case 7 :
				{
					result = BindPairArguments(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				case 6 :
				{
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result = ApplyNilCheck(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				}
				case 5 :
				{
					result = BindLastSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				case 4 :
				{
					result = MatchSegmentLoop(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3]));
					break;
				}
				case 3 :
				{
					result = MatchRestSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				case 2 :
				{
					result = MatchRestLoop(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3]));
					break;
				}
				case 1 :
				{
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					result = ApplyCollectionStep(InternalFunction.addjoinresult, ((Globals) state[0]));
					break;
				}
				case 0 :
				{
					result = BindArgumentItem(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// The method for computing copies.
		/// </summary>
		/// <param name="env"></param>
		/// <returns>A copy of this with env as the captured environment.</returns>
		public override ClosureAtom getcopy(Environment env)
		{
			// The constructor never reads globals, so passing null has no effect here. The copy
			// keeps closureid; only the captured environment differs.
			return new MatchClosure4(closureid, env, null);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable EvalOperands(Compound exp, Environment env, Globals globals)
		{
			// The first argument must be a non-empty SegmentAtom. Its first element is bound to
			// Value and the remainder to RestValues. Example: segment (a b c) gives Value=a and
			// RestValues=segment (b c). No arguments at all gives no match.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable map = EvalSexpHead(exp.car, cframe, env, globals);
				ClosureAtom closure = this;
				int label = 13;
				// exp.cdr is packed for label 13, so BindOperands continues with the second
				// argument for every frame produced.
				object[] localState = new object[]{exp.cdr, env, globals};
				return map.flatmap(new GenericInternalFunction(closure, label, localState));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The second argument is matched the same way, binding Decl1 and RestDecls. Label 12
			// then needs exactly one argument left.
			if (exp != Compound.nil)
			{
				Flowable map = EvalSexpOperand(exp.car, cframe, env, globals);
				ClosureAtom closure = this;
				int label = 12;
				object[] localState = new object[]{exp.cdr, env, globals};
				return map.flatmap(new GenericInternalFunction(closure, label, localState));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only when exactly one element remains. nil fails, and a non-nil cdr means two
			// or more.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.ToActivex, exp.car));return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable EvalSexpOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return BindOperandList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Decl1, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// The remainder is wrapped as a SegmentAtom even when it is empty, so RestDecls is
			// always bound whenever Decl1 is.
			return cframe = cframe.addBinding(new Binding(Symbols.RestDecls, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable EvalSexpHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return BindHeadList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindHeadList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Value, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindHeadSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindHeadSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// RestValues is always bound, as an empty segment when Value was the only element.
			return cframe = cframe.addBinding(new Binding(Symbols.RestValues, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable ExecuteDefinitions(Environment env, Globals globals)
		{
			// ArgTypeName starts as the raw type from the_sexecuting(Type, Decl1) only when both
			// checks pass: that type is a TypeSymbol form with exactly one argument, and its
			// complete name satisfies isType for ColorCompleteName. Any other type goes through
			// SolveAliases first. The ternary short-circuits, so CheckSecondParamTrue is not
			// evaluated when the first check fails.
			env.defineVariable(Symbols.ArgTypeName, (CheckFirstParamTrue(env, globals).getHead() == Globals.FALSE?Globals.FALSE:CheckSecondParamTrue(env, globals)).getHead() == Globals.FALSE?env.lookupVariable(Symbols.SolveAliases).apply(MUtils.the_sexecuting(Symbols.Type, env.lookupVariable(Symbols.Decl1)).crossCons(Compound.nil), null, globals):MUtils.the_sexecuting(Symbols.Type, env.lookupVariable(Symbols.Decl1))).forceAllSolutions();
			// LeftSideTypeGlobal is copied before the enum override on the next line. It therefore
			// keeps the alias-resolved type even when ArgTypeName is then replaced. Each step is
			// forced with forceAllSolutions right away, so the steps take effect in the order
			// written.
			env.setVariable(Symbols.LeftSideTypeGlobal, env.lookupVariable(Symbols.ArgTypeName)).forceAllSolutions();
			// For an enum type, ArgTypeName goes back to the raw type and the result of the first
			// step is dropped. For any other type it stays as it was.
			env.setVariable(Symbols.ArgTypeName, (env.lookupVariable(Symbols.IsAEnum).apply(MUtils.the_sexecuting(Symbols.Type, env.lookupVariable(Symbols.Decl1)).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(Symbols.ArgTypeName):MUtils.the_sexecuting(Symbols.Type, env.lookupVariable(Symbols.Decl1)))).forceAllSolutions();
			// NewValue has to exist before the next step, which compares it with Value and passes
			// it on together with ArgTypeName.
			env.defineVariable(Symbols.NewValue, BuildLetFrame(env, globals)).forceAllSolutions();
			// ArgDecl comes from ApplySetLocals only when all of these hold: Asp() is true,
			// NewValue and Value both head a ParenSymbol form, and Equal(NewValue, Value) is true.
			// In every other case it comes from ForceTypeVerifyingByRef(ArgTypeName, NewValue).
			// The tests short-circuit from left to right, so Equal is applied only when both shape
			// tests pass.
			env.defineVariable(Symbols.ArgDecl, (env.lookupVariable(Symbols.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE?(TestHasParams(env, globals).getHead() != Globals.FALSE?(TestHasArguments(env, globals).getHead() == Globals.FALSE?Globals.FALSE:env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.NewValue).crossCons(env.lookupVariable(Symbols.Value).crossCons(Compound.nil)), null, globals)):Globals.FALSE):Globals.FALSE).getHead() == Globals.FALSE?env.lookupVariable(Symbols.ForceTypeVerifyingByRef).apply(env.lookupVariable(Symbols.ArgTypeName).crossCons(env.lookupVariable(Symbols.NewValue).crossCons(Compound.nil)), null, globals):ApplySetLocals(env, globals)).forceAllSolutions();
			// LeftSideTypeGlobal held ArgTypeName while the two lines above ran. It now takes
			// VariantSymbol's result before the body result is built.
			env.setVariable(Symbols.LeftSideTypeGlobal, env.lookupVariable(Symbols.VariantSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			return ReturnBodyResult(env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable ReturnBodyResult(Environment env, Globals globals)
		{
			// TranslateArgs receives RestValues, RestDecls and ToActivex in that order, and only
			// its first result is used. An empty-list result makes the body return the empty list.
			// Any other result is bound to Result and joined with ArgDecl by ConsSegment.
			Sexp type = env.lookupVariable(Symbols.TranslateArgs).apply(env.lookupVariable(Symbols.RestValues).crossCons(env.lookupVariable(Symbols.RestDecls).crossCons(env.lookupVariable(Symbols.ToActivex).crossCons(Compound.nil))), null, globals).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			if ((bindings = CheckEmptyFrame(type, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			// BindExprFrame accepts any value, so every non-nil result takes this branch.
			if ((bindings = BindExprFrame(type, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) bindings.getHead()));
				return env.lookupVariable(Symbols.ConsSegment).apply(env.lookupVariable(Symbols.ArgDecl).crossCons(env.lookupVariable(Symbols.Result).crossCons(Compound.nil)), null, globals);
			}
			throw new OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindExprFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Result, expr));
			return cframe;
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable CheckEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable TestHasParams(Environment env, Globals globals)
		{
			// True exactly when NewValue's head is a ParenSymbol form. BindParamsSegment accepts
			// any arguments, so only the functor is tested.
			Sexp cnt = env.lookupVariable(Symbols.NewValue).getHead();
			Flowable cond = null;
			Frame cframe = PairFrame.nil;
			if ((cond = MatchParamsPattern(cnt, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				cond = PairFrame.nil;
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchParamsPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression is used as a Compound whose cdr
			// holds the arguments. null means the functor did not match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParenSymbol)) != null)
			{
				return MatchParamsTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchParamsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindParamsSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(Symbols.S, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable TestHasArguments(Environment env, Globals globals)
		{
			// True exactly when Value's head is a ParenSymbol form, whatever its arguments are.
			Sexp ch = env.lookupVariable(Symbols.Value).getHead();
			Flowable c = null;
			Frame cframe = PairFrame.nil;
			if ((c = MatchArgumentsPattern(ch, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				c = PairFrame.nil;
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchArgumentsPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParenSymbol)) != null)
			{
				return MatchArgumentsTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchArgumentsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindArgumentsSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindArgumentsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(Symbols.S, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable ApplySetLocals(Environment env, Globals globals)
		{
			// MustExtractDefaultProp is saved in TmpMustExtDefProp and held at FALSE while
			// ForceType(ArgTypeName, NewValue) runs, then put back. The result is read back from
			// R. If the restore is moved above the ForceType call, ForceType sees the caller's
			// setting instead.
			env.defineVariable(Symbols.TmpMustExtDefProp, env.lookupVariable(Symbols.MustExtractDefaultProp)).forceAllSolutions();
			env.setVariable(Symbols.MustExtractDefaultProp, Globals.FALSE).forceAllSolutions();
			env.defineVariable(Symbols.R, env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.ArgTypeName).crossCons(env.lookupVariable(Symbols.NewValue).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(Symbols.MustExtractDefaultProp, env.lookupVariable(Symbols.TmpMustExtDefProp)).forceAllSolutions();
			return env.lookupVariable(Symbols.R);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BuildLetFrame(Environment env, Globals globals)
		{
			// NewValue equals Value unless Value is (DotSymbol item id) with exactly two arguments
			// and every check below holds. In that case Value is wrapped with ParenSymbol.
			Sexp c = env.lookupVariable(Symbols.Value).getHead();
			Flowable cond = null;
			Frame cframe = PairFrame.nil;
			if ((cond = MatchNonEmptyHead(c, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) cond.getHead()));
				Flowable wrap;
				// The first requirement is that GetType(Item) is a TypeSymbol form.
				if (TestHasBindingsList(env, globals).getHead() != Globals.FALSE)
				{
					// The complete name of GetType(Item) must be a string.
					if (env.lookupVariable(Symbols.IsString).apply(MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Item).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
					{
						// The key is the complete type name, then DotString, then GetStr(Id),
						// joined by StringAppend and looked up in PropertiesTable with GetHash.
						// Wrapping goes ahead only when IsNull of that lookup is false.
						if (env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.StringAppend).apply(MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Item).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(UpgradeSymbols.DotString.crossCons(MUtils.the_sexecuting(Symbols.GetStr, env.lookupVariable(Symbols.Id)).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.PropertiesTable).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
						{
							// A Decl1 that passes TestBodyNonEmpty suppresses the wrap.
							if (TestBodyNonEmpty(env, globals).getHead() != Globals.FALSE)
							{
								wrap = Globals.FALSE;
							}
							else
							{
								wrap = Globals.TRUE;
							}
						}
						else
						{
							wrap = Globals.FALSE;
						}
					}
					else
					{
						wrap = Globals.FALSE;
					}
				}
				else
				{
					wrap = Globals.FALSE;
				}
				return wrap.getHead() == Globals.FALSE?env.lookupVariable(Symbols.Value):env.lookupVariable(Symbols.ParenSymbol).apply(env.lookupVariable(Symbols.Value).crossCons(Compound.nil), null, globals);
			}
			else
			{
				// Adjoining the empty frame leaves env's bindings as they were, and Value is
				// returned unchanged.
				cond = PairFrame.nil;
				env = env.adjoin(((Frame) cond.getHead()));
				return env.lookupVariable(Symbols.Value);
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable TestHasBindingsList(Environment env, Globals globals)
		{
			// True exactly when GetType(Item) heads a TypeSymbol form, whatever its arguments are.
			Sexp cnt = MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Item).crossCons(Compound.nil), null, globals).getHead();
			Flowable cond = null;
			Frame cframe = PairFrame.nil;
			if ((cond = MatchBindingPattern(cnt, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				cond = PairFrame.nil;
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchBindingPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol)) != null)
			{
				return MatchBindingTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchBindingTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBindingSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindBindingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(Symbols.S, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable TestBodyNonEmpty(Environment env, Globals globals)
		{
			// The result is true when Decl1 matches at least one of the two shapes that
			// InterleaveBodyResults tries. Only emptiness is checked; the bindings are discarded.
			Sexp tch = env.lookupVariable(Symbols.Decl1).getHead();
			Flowable cond = null;
			Frame cframe = PairFrame.nil;
			if ((cond = InterleaveBodyResults(tch, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				cond = PairFrame.nil;
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable InterleaveBodyResults(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// cframe0 keeps the entry frame, so the deferred alternative (label 11) starts from
			// the same bindings as the first. The two alternatives are (ArgSymbol
			// (OptionalSymbol)* (ByValSymbol) type name) through MatchWildcardPattern, and
			// (ArgSymbol (OptionalSymbol) (ByValSymbol)* type name) through ExpandInterleaved.
			// Both bind Type and ArgName.
			Frame cframe0 = cframe;
			Flowable inter = null;
			inter = MatchWildcardPattern(exp, cframe, env, globals);
			Flowable map = inter;
			ClosureAtom closure = this;
			int label = 11;
			object[] localState = new object[]{exp, cframe0, env, globals};
			// interleave alternates the results of the two alternatives. The second is handed over
			// as a GenericPromise rather than computed here. Example: (ArgSymbol (OptionalSymbol)
			// (ByValSymbol) T n) fits both shapes and gives two frames.
			return map.interleave(new GenericPromise(closure, label, localState));
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable ExpandInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandInterleavedCore(exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable ExpandInterleavedCore(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgSymbol)) != null)
			{
				return ExpandInterleavedTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable ExpandInterleavedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable map = MatchHeadPattern(exp.car, cframe, env, globals);
				ClosureAtom closure = this;
				int label = 10;
				object[] localState = new object[]{exp.cdr, env, globals};
				return map.flatmap(new GenericInternalFunction(closure, label, localState));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable SequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SequenceRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable SequenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable match = null;
			Frame flag = cframe;
			// The loop consumes leading (ByValSymbol) items that have no arguments. At the first
			// item that does not match, the rest must be exactly two elements, a type and a name.
			// These items bind nothing, so flag always equals cframe.
			while (exp != Compound.nil)
			{
				if ((match = SequenceStep(exp.car, flag, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame stays in the loop. Several frames hand the rest of the work
					// to flatmap under label 9. exp has already moved past the matched item, so
					// each resumed call starts at the next element.
					if (match.isSingletonStream())
					{
						flag = ((Frame) match.getHead());
					}
					else
					{
						Flowable map = match;
						ClosureAtom closure = this;
						int label = 9;
						object[] localState = new object[]{exp, iseg, env, globals};
						return map.flatmap(new GenericInternalFunction(closure, label, localState));
					}
				}
				else
				{
					// Matching is greedy: a consumed item is never given back. For example,
					// ((ByValSymbol) x) consumes the first item, leaves one element, and fails.
					return BindTwoArguments(exp, cframe, env, globals);
				}
			}
			
			return BindTwoArguments(exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable SequenceStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPairPattern(exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length must be exactly 2. Type is bound first, then ArgName.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.ArgName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchPairPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol)) != null)
			{
				return MatchEndOfList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalSymbol)) != null)
			{
				return MatchTailEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchTailEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchWildcardPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgSymbol)) != null)
			{
				return MatchWildcardTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchWildcardTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchWildcardSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchWildcardSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable match = null;
			Frame flag = cframe;
			// The loop consumes leading (OptionalSymbol) items that have no arguments, then hands
			// the rest to MatchSequenceTail. That tail needs one (ByValSymbol) item followed by
			// exactly two elements. If every element is consumed, MatchSequenceTail sees nil and
			// there is no match.
			while (exp != Compound.nil)
			{
				if ((match = MatchSequenceItem(exp.car, flag, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// On several frames, the work resumes under label 8 with exp already past the
					// matched item.
					if (match.isSingletonStream())
					{
						flag = ((Frame) match.getHead());
					}
					else
					{
						Flowable map = match;
						ClosureAtom closure = this;
						int label = 8;
						object[] localState = new object[]{exp, iseg, env, globals};
						return map.flatmap(new GenericInternalFunction(closure, label, localState));
					}
				}
				else
				{
					return MatchSequenceTail(exp, cframe, env, globals);
				}
			}
			return MatchSequenceTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPairItem(exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable map = MatchPairHead(exp.car, cframe, env, globals);
				ClosureAtom closure = this;
				int label = 7;
				object[] localState = new object[]{exp.cdr, env, globals};
				return map.flatmap(new GenericInternalFunction(closure, label, localState));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length must be exactly 2. Type is bound first, then ArgName.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.ArgName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol)) != null)
			{
				return MatchPairTailEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchPairTailEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchPairItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalSymbol)) != null)
			{
				return MatchPairEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchPairEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchNonEmptyHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null)
			{
				return BindTwoArgumentPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindTwoArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The DotSymbol form must have exactly two arguments, bound as Item and then Id.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Item, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Id, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable CheckFirstParamTrue(Environment env, Globals globals)
		{
			Sexp cnt = MUtils.the_sexecuting(Symbols.Type, env.lookupVariable(Symbols.Decl1)).getHead();
			Flowable cond = null;
			Frame cframe = PairFrame.nil;
			if ((cond = MatchFirstParam(cnt, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				cond = PairFrame.nil;
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchFirstParam(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol)) != null)
			{
				return BindFirstParam(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindFirstParam(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The TypeSymbol form must have exactly one argument.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.X, exp.car));return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable CheckSecondParamTrue(Environment env, Globals globals)
		{
			// The type from the_sexecuting(Type, Decl1) is turned into its complete name before
			// the isType test.
			Sexp bd = MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(MUtils.the_sexecuting(Symbols.Type, env.lookupVariable(Symbols.Decl1)).crossCons(Compound.nil), null, globals).getHead();
			Flowable binding = null;
			Frame cframe = PairFrame.nil;
			if ((binding = MatchSecondParam(bd, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				binding = PairFrame.nil;
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchSecondParam(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// This test only accepts or rejects; it makes no bindings.
			if (! AMHelper.isType(Symbols.ColorCompleteName, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable ApplyHeadSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// The first argument must be an empty SegmentAtom. A non-empty segment or any
				// other value gives no match.
				if ((exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty()))
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				Flowable map = MatchSegmentHead(exp.car, cframe, env, globals);
				ClosureAtom closure = this;
				int label = 5;
				object[] localState = new object[]{exp.cdr, env, globals};
				// Label 5 resumes in BindLastSegment, which needs exactly one argument left and
				// binds it to ToActivex.
				return map.flatmap(new GenericInternalFunction(closure, label, localState));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindLastSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument must remain after the two segments.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.ToActivex, exp.car));return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable match = null;
			Frame flag = cframe;
			// Every element of the segment must pass MatchSegmentElement. The first one that fails
			// leaves a non-nil rest, and MatchSegmentEnd then rejects the whole segment. An empty
			// segment matches and leaves the frame unchanged.
			while (exp != Compound.nil)
			{
				if ((match = MatchSegmentItem(exp.car, flag, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (match.isSingletonStream())
					{
						flag = ((Frame) match.getHead());
					}
					else
					{
						Flowable map = match;
						ClosureAtom closure = this;
						int label = 4;
						object[] localState = new object[]{exp, iseg, env, globals};
						return map.flatmap(new GenericInternalFunction(closure, label, localState));
					}
				}
				else
				{
					return MatchSegmentEnd(exp, cframe, env, globals);
				}
			}
			return MatchSegmentEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// An element must be (ArgSymbol (OptionalSymbol) ...), where the (OptionalSymbol) form
			// has no arguments of its own. The arguments after it are not checked.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgSymbol)) != null)
			{
				return MatchSegmentRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable map = MatchRestElement(exp.car, cframe, env, globals);
				ClosureAtom closure = this;
				int label = 3;
				object[] localState = new object[]{exp.cdr, env, globals};
				return map.flatmap(new GenericInternalFunction(closure, label, localState));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRestLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchRestLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable match = null;
			Frame flag = cframe;
			// MatchRestItem accepts every element, so this loop always reaches nil and
			// MatchRestEnd succeeds. Any tail is allowed.
			while (exp != Compound.nil)
			{
				if ((match = MatchRestItem(exp.car, flag, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (match.isSingletonStream())
					{
						flag = ((Frame) match.getHead());
					}
					else
					{
						Flowable map = match;
						ClosureAtom closure = this;
						int label = 2;
						object[] localState = new object[]{exp, iseg, env, globals};
						return map.flatmap(new GenericInternalFunction(closure, label, localState));
					}
				}
				else
				{
					return MatchRestEnd(exp, cframe, env, globals);
				}
			}
			return MatchRestEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchRestItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchRestEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchRestElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalSymbol)) != null)
			{
				return MatchRestTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchRestTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable ApplyNilCheck(Environment env, Globals globals)
		{
			// Segment is applied to no arguments. The frame built by the match is not read.
			return env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable ApplyCollectionBody(Environment env, Globals globals)
		{
			// props is the first result of GetDefaultPropAllSources for the complete name of Type.
			// Here Type is the whole argument (TypeSymbol name ...).
			Sexp props = env.lookupVariable(Symbols.GetDefaultPropAllSources).apply(MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			// With no default property, the result is (TypeSymbol TypeName R...), with R's
			// elements spliced in by crossAppend.
			if ((bindings = CheckCollectionEmpty(props, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) bindings.getHead()));
				return env.lookupVariable(Symbols.TypeSymbol).apply(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.R).crossAppend(Compound.nil)), null, globals);
			}
			// Otherwise DefaultProp is bound. GetDotType2 then gets the rebuilt type,
			// IdSymbol(DefaultProp) and FALSE, and ExpandTypeDefaultProps gets GetDotType2's
			// result.
			if ((bindings = BindCollectionItem(props, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) bindings.getHead()));
				return env.lookupVariable(Symbols.ExpandTypeDefaultProps).apply(MUtils.the_sexecuting(Symbols.GetDotType2, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.TypeSymbol).apply(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.R).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.DefaultProp).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
			}
			throw new OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindCollectionItem(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.DefaultProp, expr));
			return cframe;
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable CheckCollectionEmpty(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BuildThreeBindings(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Length must be exactly 3. The bindings are made in order: Values, Params, ToActivex.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Values, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Params, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.ToActivex, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable ReturnNilList(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// True only when exactly one argument is given.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchArgumentValue(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchArgumentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable map = null;
			map = MatchArgumentHead(exp, cframe, env, globals);
			Flowable map0 = map;
			ClosureAtom closure = this;
			int label = 0;
			// exp here is still the whole argument, because MatchArgumentHead reassigns only its
			// own copy of the parameter. Label 0 then binds Type to it. Example: (TypeSymbol N a
			// b) binds TypeName=N, R=segment (a b) and Type=(TypeSymbol N a b).
			object[] localState = new object[]{exp, env, globals};
			return map0.flatmap(new GenericInternalFunction(closure, label, localState));
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindArgumentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// exp is the whole matched argument, not the stripped form.
			cframe = cframe.addBinding(new Binding(Symbols.Type, exp));
			return cframe;
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchArgumentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol)) != null)
			{
				return MatchArgumentTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable MatchArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// At least the name must follow the functor. Everything after the name goes into R,
			// which may be empty.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.TypeName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindArgumentSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(Symbols.R, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The method for evaluating the body of Symbols__MatchClosure4.
		/// </summary>
		/// <returns>The instance of Flowable representing the set of results.</returns>
		public Flowable ApplyCollectionStep(Environment env, Globals globals)
		{
			return ApplyCollectionBody(env, globals);
		}
	}

}
