/*
 * Implements four closures of the rule language in one ClosureAtom, chosen by closureid: plain
 * evaluation of one argument (0), structural mapping of a compound (1), depth-first evaluation (2)
 * and rewriting of ActiveControl references (3). apply first runs a binder that pattern-matches
 * the argument list into a Frame, or returns the empty stream when it does not match. On a match
 * it adjoins the frame's first solution to the captured environment and runs the matching
 * evaluator. Multi-step matchers chain through Flowable.flatmap with GenericInternalFunction,
 * which calls back into call() with a label and a state array, so each label in call() must agree
 * with its flatmap site and state layout. Match results are bound under shared SymbolRegistry
 * names (X, Z, Functor, Rest, Expression, Control) that the evaluators later look up.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq
{
	[System.Serializable()]
	public class ArgumentFlow : ClosureAtom
	{
		/// <summary>
		/// Selects which closure apply runs; getcopy carries it over so a copy bound to a new
		/// environment behaves the same way.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals parameter is not stored; apply and call receive globals on each invocation,
		/// which is why getcopy can pass null here.
		/// </summary>
		public ArgumentFlow(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnValue = null;
			Flowable namedTmp = null;

			switch(closureid)
			{
				case 2:
					namedTmp = BindDepthFirstArgument(args, env, globals);
					// Only the first solution (getHead) of the binder's stream is used; any later
					// alternative matches are ignored in this branch.
					if(namedTmp != KStream.theEmptyStream)
					{
						returnValue = EvalArgumentDepthFirst(env.adjoin((Frame)(object)namedTmp.getHead()), globals);
					}
					break;
				case 3:
					namedTmp = BindExpressionArgument(args, env, globals);
					if(namedTmp != KStream.theEmptyStream)
					{
						returnValue = EvalExpression(env.adjoin((Frame)(object)namedTmp.getHead()), globals);
					}
					break;
				case 1:
					namedTmp = BindStructureArgument(args, env, globals);
					if(namedTmp != KStream.theEmptyStream)
					{
						// For the CallXOperator form every match is mapped, not just the first:
						// flatmap runs call label 1 per frame, which adjoins that frame and calls
						// MapStructure with the globals held in state[0].
						if(exp != SymbolRegistry.CallXOperator)
						{
							returnValue = MapStructure(env.adjoin((Frame)(object)namedTmp.getHead()), globals);
						}
						else
						{
							object[] state = new object[] { globals };
							returnValue = namedTmp.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, state));
						}
					}
					break;
				case 0:
					namedTmp = BindEvalArgument(args, env, globals);
					if(namedTmp != KStream.theEmptyStream)
					{
						returnValue = EvalArgument(env.adjoin((Frame)(object)namedTmp.getHead()), globals);
					}
					break;
			}
			// On no match the result depends on the call form: CallXOperator gets the empty stream
			// (no solutions), a bare symbol evaluates to itself, and anything else raises
			// OutOfTheLanguageException. For example, args (a b) given to closure 0 fail the
			// one-argument test and land here.
			if(namedTmp == KStream.theEmptyStream)
			{
				if(exp == SymbolRegistry.CallXOperator)
				{
					returnValue = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						returnValue = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Continuation entry for flatmap: label picks the step, arg is the frame produced by the
		/// previous match, and state holds what the flatmap site captured, normally [remaining or
		/// whole expression, env, globals]; label 1 holds only [globals].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnValue = null;

			switch(label)
			{
				case 6:
					returnValue = BindControl((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					returnValue = MatchAssignTargetMember((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					returnValue = BindAssignTargetObject((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					returnValue = MatchDotRefMember((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					returnValue = BindDotRefObject((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					// The adjoined environment is also stored in the static
					// InternalFunction.addjoinresult before MapStructure runs on it.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					returnValue = MapStructure(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					returnValue = BindOriginalStructure((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return returnValue;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid and takes the new environment; no globals are needed at
			// construction.
			return new ArgumentFlow(closureid, env, null);
		}

		/// <summary>
		/// Binds Expression to the sole argument and returns that one-binding frame as the match;
		/// zero or several arguments give the empty stream.
		/// </summary>
		public Flowable BindExpressionArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.Expression, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvalExpression(Environment env, Globals globals)
		{
			return MapActiveControlReference(env, globals);
		}

		/// <summary>
		/// Recognises two shapes of the bound Expression and rebuilds each through keyword closures
		/// found in the environment. A member access DotRef(IdRef z, IdRef ActiveControl) becomes
		/// DotKeyword applied to ArrowRes(X) and IdKeyword(ActiveControl). An AssignRef whose
		/// target has that shape and whose single value is bound to Control becomes AssignKeyword
		/// applied to that rebuilt access and ArrowRes(Control). The DotRef test runs first; any
		/// other expression yields Compound.nil.
		/// </summary>
		public Flowable MapActiveControlReference(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(SymbolRegistry.Expression).getHead();
			Flowable match = null;
			Frame cframe = PairFrame.nil;

			match = MatchDotRef(expression, cframe, env, globals);
			if(match != KStream.theEmptyStream)
			{
				// Adjoining the match frame makes the bindings produced by the matchers visible to
				// lookupVariable for the rebuild below.
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable dotKeyword = env.lookupVariable(SymbolRegistry.DotKeyword);
				// X holds the whole IdRef object expression, not just its name, so ArrowRes
				// receives the original reference form.
				Flowable target = env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
				// The one-element list (ActiveControlSymbol) is built lazily and cached in the
				// shared FormSymbols slot, so both branches and later calls reuse the same object.
				Compound member = FormSymbols.CompoundSlot101;
				if(member == null)
				{
					member = new Compound((Sexp)FormSymbols.ActiveControlSymbol, (Compound)Compound.nil);
					FormSymbols.CompoundSlot101 = member;
				}
				Flowable memberRef = idKeyword.apply(member, (Flowable)null, globals);
				return dotKeyword.apply(target.crossCons(memberRef.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}

			match = MatchAssignRef(expression, cframe, env, globals);
			if(match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable assignKeyword = env.lookupVariable(SymbolRegistry.AssignKeyword);
				Flowable dotKeyword = env.lookupVariable(SymbolRegistry.DotKeyword);
				Flowable target = env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
				Compound member = FormSymbols.CompoundSlot101;
				if(member == null)
				{
					member = new Compound((Sexp)FormSymbols.ActiveControlSymbol, (Compound)Compound.nil);
					FormSymbols.CompoundSlot101 = member;
				}
				Flowable memberRef = idKeyword.apply(member, (Flowable)null, globals);
				Flowable left = dotKeyword.apply(target.crossCons(memberRef.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				// The assigned value bound to Control by BindControl passes through ArrowRes just
				// like the target object.
				Flowable right = env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Control).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				return assignKeyword.apply(left.crossCons(right.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// A null result from wfeFunctorCheckExpression means exp lacks the AssignRef functor and
		/// maps to no match; otherwise its argument list is matched.
		/// </summary>
		public Flowable MatchAssignRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.AssignRef);
			if(exp != null)
			{
				return MatchAssignArguments(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must match the DotRef target; each resulting frame then goes with the
		/// remaining arguments to BindControl via label 6, which needs exactly one remaining
		/// argument.
		/// </summary>
		public Flowable MatchAssignArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable matches = MatchAssignTarget(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, state));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Final step of the assignment match: binds Control to the single assigned value so
		/// MapActiveControlReference can look it up.
		/// </summary>
		public Flowable BindControl(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Control, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.DotRef);
			if(exp != null)
			{
				return MatchAssignTargetArguments(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Object first, then member: label 5 continues each object frame with
		/// MatchAssignTargetMember on the remaining arguments.
		/// </summary>
		public Flowable MatchAssignTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable matches = MatchAssignTargetObject(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, state));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchAssignTargetMember(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchAssignMemberIdRef(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchAssignMemberIdRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdRef);
			if(exp != null)
			{
				return CheckAssignMemberIsActiveControl(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds with the incoming frame unchanged, adding no binding, only for the exact list
		/// (ActiveControlSymbol) compared with equalp; a member such as IdRef(Visible) gives the
		/// empty stream.
		/// </summary>
		public Flowable CheckAssignMemberIsActiveControl(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)FormSymbols.ActiveControlSymbol))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Two-step match: the IdRef test binds Z to the name, then label 4 adds X bound to the
		/// full object expression carried in state[0].
		/// </summary>
		public Flowable MatchAssignTargetObject(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = MatchAssignObjectIdRef(exp, cframe, env, globals);
			object[] state = new object[] { exp, env, globals };
			return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, state));
		}

		public Flowable BindAssignTargetObject(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp));
			return cframe;
		}

		public Flowable MatchAssignObjectIdRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdRef);
			if(exp != null)
			{
				return BindAssignObjectName(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindAssignObjectName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Z, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same chain as the assignment target, used for a bare member access: DotRef arguments,
		/// object matched via labels 2 and 3, member required to be IdRef(ActiveControl).
		/// </summary>
		public Flowable MatchDotRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.DotRef);
			if(exp != null)
			{
				return MatchDotRefArguments(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotRefArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable matches = MatchDotRefObject(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, state));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotRefMember(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchMemberIdRef(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchMemberIdRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdRef);
			if(exp != null)
			{
				return CheckMemberIsActiveControl(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable CheckMemberIsActiveControl(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)FormSymbols.ActiveControlSymbol))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Z is bound by MatchObjectIdRef first; label 2 then adds X for the whole object
		/// expression exp from state[0].
		/// </summary>
		public Flowable MatchDotRefObject(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = MatchObjectIdRef(exp, cframe, env, globals);
			object[] state = new object[] { exp, env, globals };
			return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, state));
		}

		public Flowable BindDotRefObject(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp));
			return cframe;
		}

		public Flowable MatchObjectIdRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdRef);
			if(exp != null)
			{
				return BindObjectName(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Z receives the name inside IdRef; a form like IdRef(a b) has two items and fails here.
		/// </summary>
		public Flowable BindObjectName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Z, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument and hands it to MatchStructure with a fresh empty frame.
		/// </summary>
		public Flowable BindStructureArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchStructure(exp.car, frame, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// After Functor and Rest are bound, label 0 adds OriginalStructure bound to the whole
		/// structure exp.
		/// </summary>
		public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = MatchFunctorAndRest(exp, cframe, env, globals);
			object[] state = new object[] { exp, env, globals };
			return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, state));
		}

		public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.OriginalStructure, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// A null from wfeCheckExpression means exp is not a compound form and gives no match;
		/// otherwise it is treated as a Compound.
		/// </summary>
		public Flowable MatchFunctorAndRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeCheckExpression(exp);
			if(exp != null)
			{
				return BindFunctor((Compound)(object)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Splits the form at its head: for (f a b), Functor is f and the tail (a b) goes to
		/// BindRest; an empty compound gives no match.
		/// </summary>
		public Flowable BindFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Functor, (Flowable)exp.car));
			exp = exp.cdr;
			return BindRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Rest is bound to a SegmentAtom running from exp up to Compound.nil, i.e. the entire
		/// tail; for (f a b) that is the segment a b.
		/// </summary>
		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolRegistry.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Passes a new closure with id 2 (depth-first evaluation sharing this env) and the Rest
		/// segment to the MapSegment value, defines the outcome as NewRest and forces all its
		/// solutions before the functor is touched.
		/// </summary>
		public Flowable MapStructure(Environment env, Globals globals)
		{
			Flowable mapArgs = new ArgumentFlow(2, env, globals).crossCons(env.lookupVariable(SymbolRegistry.Rest).crossCons((Flowable)Compound.nil));
			((Sexp)env.defineVariable(SymbolRegistry.NewRest, env.lookupVariable(SymbolRegistry.MapSegment).apply(mapArgs, (Flowable)null, globals))).forceAllSolutions();

			// Functor is evaluated with Eval against the optimized environment, and the resulting
			// value is applied to NewRest's elements spread by crossAppend; that outcome is
			// defined as Result, forced, and read back.
			Flowable functor = env.lookupVariable(SymbolRegistry.Eval).apply(env.lookupVariable(SymbolRegistry.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			((Sexp)env.defineVariable(SymbolRegistry.Result, functor.apply(env.lookupVariable(SymbolRegistry.NewRest).crossAppend((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.Result);
		}

		/// <summary>
		/// Same single-argument binding of X as BindEvalArgument; only the evaluator that follows
		/// differs.
		/// </summary>
		public Flowable BindDepthFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Delegates to the EvalDepthFirst value in the environment with X as its only argument,
		/// without storing a Result.
		/// </summary>
		public Flowable EvalArgumentDepthFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.EvalDepthFirst).apply(env.lookupVariable(SymbolRegistry.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		public Flowable BindEvalArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.X, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Eval receives X together with the optimized environment; the outcome is defined as
		/// Result and forced, and the variable's binding is what gets returned.
		/// </summary>
		public Flowable EvalArgument(Environment env, Globals globals)
		{
			Flowable evalArgs = env.lookupVariable(SymbolRegistry.X).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil));
			((Sexp)env.defineVariable(SymbolRegistry.Result, env.lookupVariable(SymbolRegistry.Eval).apply(evalArgs, (Flowable)null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.Result);
		}
	}
}
