/*
 * Rewrites a single goal s-expression by one of four clause families, selected by closureid. Each
 * family checks the goal's shape against fixed PreludeNames functors and, on the first match,
 * builds a new expression by applying functions looked up in the environment. Matchers extend a
 * Frame with bindings and return either that frame or KStream.theEmptyStream. Alternative readings
 * are combined with interleave and sequenced with flatmap, and those deferred steps come back
 * through call under numeric labels. apply adjoins the argument frame before the match frame, and
 * the builders read variables from both, so that order must hold.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;

	/// <summary>
	/// A serializable closure whose behaviour depends only on closureid and the captured
	/// environment. One class serves four rule bodies, with dispatch done by number instead of by
	/// subclass.
	/// </summary>
	[System.Serializable]
	public class QueryClosure2: ClosureAtom
	{

		/// <summary>
		/// Selects the rule body in apply. 3, 2 and 1 use the m236306 goal chains with different
		/// constant keys, and 0 uses the query chain. For any other value apply matches nothing,
		/// skips the fallback and returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not kept. Only cid and the environment passed to the base
		/// survive construction.
		/// </summary>
		public QueryClosure2(int cid, Environment env, Globals globals): base(env)
		{
			this.closureid = cid;
		}
		
		
		/// <summary>
		/// args must be a one-element list, and exp is the fallback used when args has any other
		/// shape. Each case binds the single element to z1236281, adjoins that frame to the
		/// captured env and runs the rule body. A rule body that matches nothing returns
		/// Compound.nil, and that value is passed through as is: the exp fallback applies only when
		/// argFrame itself is the empty stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable argFrame = null;

			switch (closureid)
			{
				case 3:
					argFrame = BindFirstArgument(args, env, globals);
					// Only the first solution of argFrame is used; the binders return at most one
					// frame.
					if (argFrame != KStream.theEmptyStream)
					{
						result = EvaluateClauses(env.adjoin((Frame)argFrame.getHead()), globals);
					}
					
					break;
				case 2:
					argFrame = BindSingleArgumentRule(args, env, globals);
					if (argFrame != KStream.theEmptyStream)
					{
						result = EvaluateSecondClause(env.adjoin((Frame)argFrame.getHead()), globals);
					}
					
					break;
				case 1:
					argFrame = BindRuleArgument(args, env, globals);
					if (argFrame != KStream.theEmptyStream)
					{
						result = EvaluateThirdClause(env.adjoin((Frame)argFrame.getHead()), globals);
					}
					
					break;
				case 0:
					argFrame = BindQueryArgument(args, env, globals);
					if (argFrame != KStream.theEmptyStream)
					{
						result = EvaluateQuery(env.adjoin((Frame)argFrame.getHead()), globals);
					}
					
					break;
				default:
					break;
			}
			
			// Reached when args was not exactly one element long, for example () or (g h). exp
			// equal to m236270 gives the empty stream, any other SymbolAtom is returned unchanged,
			// and every other expression raises OutOfTheLanguageException.
			if (argFrame == KStream.theEmptyStream)
			{
				if (exp == PreludeNames.m236270)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
				
			}
			
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid but binds to the given environment. globals is passed as null,
		/// which the constructor ignores anyway.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure2(closureid, env, null);
		}
		
		/// <summary>
		/// Accepts only a list of exactly one element, since the condition rejects nil and any list
		/// with a second cell. (g) gives a fresh frame {z1236281 = g}, while (g h) gives
		/// theEmptyStream. Starting from PairFrame.nil keeps this frame free of any other binding.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236281, (Flowable)exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry for closureid 3; it only forwards.
		/// </summary>
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			return EvaluateClauseBody(env, globals);
		}
		
		/// <summary>
		/// Reads back the goal bound by BindFirstArgument, so apply must adjoin that frame first.
		/// If the goal has the m236306 form, the first match frame is adjoined and ResolveQuery
		/// builds the result; otherwise Compound.nil is returned.
		/// </summary>
		public Flowable EvaluateClauseBody(Environment env, Globals globals)
		{
			Sexp g_goal = env.lookupVariable(PreludeNames.z1236281).getHead();
			Flowable guard = null;
			Frame nframe = PairFrame.nil;
			// Matching starts from an empty frame, so the match bindings form their own layer on
			// top of the env that already holds z1236281.
			if (((guard = MatchFirstGoal(g_goal, nframe, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)guard.getHead());
				return ResolveQuery(env, globals);
			}
			
			guard = PairFrame.nil;
			return Compound.nil;
		}
		
		/// <summary>
		/// Two steps in a fixed order. First z1236485 is defined in env as m236486 applied to the
		/// z1236287 results for AdodbKey and LockTypeEnumKey, and the solutions of what
		/// defineVariable returns are forced. Then the return expression reads z1236485 twice, so
		/// it would find no value if the definition ran later.
		/// </summary>
		public Flowable ResolveQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(PreludeNames.z1236485, env.lookupVariable(PreludeNames.m236486).apply(env.lookupVariable(PreludeNames.z1236287).apply(SstabConstantMappings.PendingCompound119 ?? (SstabConstantMappings.PendingCompound119 = new Compound((Sexp)SstabConstantMappings.AdodbKey, Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236287).apply(SstabConstantMappings.PendingCompound118 ?? (SstabConstantMappings.PendingCompound118 = new Compound((Sexp)SstabConstantMappings.LockTypeEnumKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// Builds z1236307 over two arguments. The first is z1236291 of (m236292 of m236464)
			// and (z1236293 of LockTypeKey). The second is z1236493 of z1236485 and m236494
			// applied to (z1236481 z1236485 z1236481). m236464 comes from the pair match and
			// z1236481 from the second goal argument. Each ?? creates its one-element constant
			// list on first use, stores it in SstabConstantMappings and reuses it afterwards.
			return env.lookupVariable(PreludeNames.z1236307).apply(env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236464).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound117 ?? (SstabConstantMappings.PendingCompound117 = new Compound((Sexp)SstabConstantMappings.LockTypeKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236493).apply(env.lookupVariable(PreludeNames.z1236485).crossCons(env.lookupVariable(PreludeNames.m236494).apply(env.lookupVariable(PreludeNames.z1236481).crossCons(env.lookupVariable(PreludeNames.z1236485).crossCons(env.lookupVariable(PreludeNames.z1236481).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression counts as a match headed by m236306,
		/// and its cdr is the argument list. For example, the goal (m236306 (z1236285 p q) r) ends
		/// as the frame {m236464 = p, z1236465 = q, z1236481 = r}.
		/// </summary>
		public Flowable MatchFirstGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236306)) != null))
			{
				return MatchGoalList(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least one argument. The first is matched by InterleaveGoal, and flatmap passes
		/// each resulting frame to call label 9 with state {rest, env, globals}. An empty argument
		/// list yields theEmptyStream.
		/// </summary>
		public Flowable MatchGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (InterleaveGoal(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 9. The rest after the first goal argument must hold exactly one element,
		/// which is bound to z1236481 in the incoming frame. So (m236306 A r s) yields no frame.
		/// </summary>
		public Flowable BindFrameArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, (Flowable)exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Combines two readings of the same subterm: the direct z1236285 pair, computed now, and
		/// the m236476-wrapped form, deferred through GenericPromise label 8. The incoming frame is
		/// saved in g_goalframe, so the deferred reading starts from the same bindings as the first
		/// one.
		/// </summary>
		public Flowable InterleaveGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame g_goalframe = cframe;
			Flowable matched = null;
			matched = MatchTwoArgGoal(exp, cframe, env, globals);
			return (matched).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, g_goalframe, env, globals }));
		}
		
		/// <summary>
		/// Target of the label 8 promise; it only forwards.
		/// </summary>
		public Flowable EvaluateGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchGoal(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts (m236476 P T), where P must be a two-argument z1236285 pair and T is checked by
		/// the label 7 step.
		/// </summary>
		public Flowable MatchGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236476)) != null))
			{
				return MatchGoalSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the pair first, then flatmaps each frame into label 7 with the remaining
		/// arguments. An empty argument list yields theEmptyStream.
		/// </summary>
		public Flowable MatchGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (MatchBinaryGoal(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 7. The remainder must be a single element, and that element must be an
		/// argument-less z1236473 form. It adds no binding and returns the incoming frame.
		/// </summary>
		public Flowable ExtractGoalArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				return MatchPredicate(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchPredicate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236473)) != null))
			{
				return CheckEndOfArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on an empty argument list: (z1236473) passes, while (z1236473 x) gives
		/// theEmptyStream.
		/// </summary>
		public Flowable CheckEndOfArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Pair matcher inside the m236476 form; it checks the same shape as MatchTwoArgGoal.
		/// </summary>
		public Flowable MatchBinaryGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285)) != null))
			{
				return BindPairArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments, binding the first to m236464 and the second to z1236465
		/// on top of cframe. (z1236285 p) and (z1236285 p q s) give theEmptyStream.
		/// </summary>
		public Flowable BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The direct pair reading that InterleaveGoal computes before it defers the wrapped one.
		/// </summary>
		public Flowable MatchTwoArgGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285)) != null))
			{
				return BindTwoArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same binding rule as BindPairArgs: exactly two arguments, bound to m236464 and z1236465.
		/// </summary>
		public Flowable BindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Argument binder for closureid 2, with the same one-element rule and z1236281 binding as
		/// BindFirstArgument.
		/// </summary>
		public Flowable BindSingleArgumentRule(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236281, (Flowable)exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry for closureid 2; it only forwards.
		/// </summary>
		public Flowable EvaluateSecondClause(Environment env, Globals globals)
		{
			return ResolveSecondClause(env, globals);
		}
		
		/// <summary>
		/// Same flow as EvaluateClauseBody, but through the Head matcher chain and
		/// ExecuteSecondQuery. A goal that does not match gives Compound.nil.
		/// </summary>
		public Flowable ResolveSecondClause(Environment env, Globals globals)
		{
			Sexp g_goal = env.lookupVariable(PreludeNames.z1236281).getHead();
			Flowable guard = null;
			Frame nframe = PairFrame.nil;
			if (((guard = MatchHeadGoal(g_goal, nframe, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)guard.getHead());
				return ExecuteSecondQuery(env, globals);
			}
			
			guard = PairFrame.nil;
			return Compound.nil;
		}
		
		/// <summary>
		/// Same template as ResolveQuery, with AdodcLibKey and CursorTypeEnumKey in the z1236485
		/// definition and CursorTypeKey in the result. The definition must run before the return
		/// expression reads z1236485. ExecuteThirdQuery shares the cached PendingCompound124, so
		/// whichever runs first creates that list.
		/// </summary>
		public Flowable ExecuteSecondQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(PreludeNames.z1236485, env.lookupVariable(PreludeNames.m236486).apply(env.lookupVariable(PreludeNames.z1236287).apply(SstabConstantMappings.PendingCompound124 ?? (SstabConstantMappings.PendingCompound124 = new Compound((Sexp)SstabConstantMappings.AdodcLibKey, Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236287).apply(SstabConstantMappings.PendingCompound121 ?? (SstabConstantMappings.PendingCompound121 = new Compound((Sexp)SstabConstantMappings.CursorTypeEnumKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(PreludeNames.z1236307).apply(env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236464).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound120 ?? (SstabConstantMappings.PendingCompound120 = new Compound((Sexp)SstabConstantMappings.CursorTypeKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236493).apply(env.lookupVariable(PreludeNames.z1236485).crossCons(env.lookupVariable(PreludeNames.m236494).apply(env.lookupVariable(PreludeNames.z1236481).crossCons(env.lookupVariable(PreludeNames.z1236485).crossCons(env.lookupVariable(PreludeNames.z1236481).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Head-chain counterpart of MatchFirstGoal; it accepts the same goal shapes and yields the
		/// same bindings.
		/// </summary>
		public Flowable MatchHeadGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236306)) != null))
			{
				return MatchHeadGoalSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses label 6 for the step that follows the first argument.
		/// </summary>
		public Flowable MatchHeadGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (InterleaveHeadGoal(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 6; it binds the single remaining argument to z1236481.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, (Flowable)exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Defers the m236476 reading through label 5, starting from the saved incoming frame.
		/// </summary>
		public Flowable InterleaveHeadGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame g_goalframe = cframe;
			Flowable matched = null;
			matched = MatchHeadBinary(exp, cframe, env, globals);
			return (matched).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, g_goalframe, env, globals }));
		}
		
		/// <summary>
		/// Target of the label 5 promise; it only forwards.
		/// </summary>
		public Flowable MatchHeadSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHeadExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts (m236476 P T); the label 4 step then checks T.
		/// </summary>
		public Flowable MatchHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236476)) != null))
			{
				return MatchHeadList(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches P as a pair, then flatmaps each frame into label 4.
		/// </summary>
		public Flowable MatchHeadList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (MatchHeadPredicate(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 4. It requires exactly one remaining element, which must be an
		/// argument-less z1236473 form.
		/// </summary>
		public Flowable BindHeadSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				return MatchHeadFunctor(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236473)) != null))
			{
				return CheckHeadEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the frame through only when the z1236473 form has no arguments.
		/// </summary>
		public Flowable CheckHeadEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Pair reading inside the m236476 form.
		/// </summary>
		public Flowable MatchHeadPredicate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285)) != null))
			{
				return BindHeadPair(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two arguments, bound to m236464 and z1236465; any other count gives
		/// theEmptyStream.
		/// </summary>
		public Flowable BindHeadPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Direct pair reading, tried before the deferred wrapped form.
		/// </summary>
		public Flowable MatchHeadBinary(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285)) != null))
			{
				return BindHeadPairArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same two-argument binding rule as BindHeadPair.
		/// </summary>
		public Flowable BindHeadPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Argument binder for closureid 1, with the same one-element rule and z1236281 binding.
		/// </summary>
		public Flowable BindRuleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236281, (Flowable)exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry for closureid 1; it only forwards.
		/// </summary>
		public Flowable EvaluateThirdClause(Environment env, Globals globals)
		{
			return ResolveThirdClause(env, globals);
		}
		
		/// <summary>
		/// Same flow as the other rule bodies, through the Third matcher chain and
		/// ExecuteThirdQuery. A goal that does not match gives Compound.nil.
		/// </summary>
		public Flowable ResolveThirdClause(Environment env, Globals globals)
		{
			Sexp g_goal = env.lookupVariable(PreludeNames.z1236281).getHead();
			Flowable guard = null;
			Frame nframe = PairFrame.nil;
			if (((guard = MatchThirdGoal(g_goal, nframe, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)guard.getHead());
				return ExecuteThirdQuery(env, globals);
			}
			
			guard = PairFrame.nil;
			return Compound.nil;
		}
		
		/// <summary>
		/// Same template again, with AdodcLibKey and CursorLocationEnumKey in the z1236485
		/// definition and CursorLocationKey in the result. The definition has to precede the return
		/// expression.
		/// </summary>
		public Flowable ExecuteThirdQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(PreludeNames.z1236485, env.lookupVariable(PreludeNames.m236486).apply(env.lookupVariable(PreludeNames.z1236287).apply(SstabConstantMappings.PendingCompound124 ?? (SstabConstantMappings.PendingCompound124 = new Compound((Sexp)SstabConstantMappings.AdodcLibKey, Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236287).apply(SstabConstantMappings.PendingCompound123 ?? (SstabConstantMappings.PendingCompound123 = new Compound((Sexp)SstabConstantMappings.CursorLocationEnumKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(PreludeNames.z1236307).apply(env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236464).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound122 ?? (SstabConstantMappings.PendingCompound122 = new Compound((Sexp)SstabConstantMappings.CursorLocationKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236493).apply(env.lookupVariable(PreludeNames.z1236485).crossCons(env.lookupVariable(PreludeNames.m236494).apply(env.lookupVariable(PreludeNames.z1236481).crossCons(env.lookupVariable(PreludeNames.z1236485).crossCons(env.lookupVariable(PreludeNames.z1236481).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Third-chain counterpart of MatchFirstGoal, with the same accepted shapes and bindings.
		/// </summary>
		public Flowable MatchThirdGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236306)) != null))
			{
				return MatchThirdGoalList(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses label 3 for the step that follows the first argument.
		/// </summary>
		public Flowable MatchThirdGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (InterleaveThirdGoal(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 3; it binds the single remaining argument to z1236481.
		/// </summary>
		public Flowable BindThirdArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, (Flowable)exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Defers the m236476 reading through label 2, starting from the saved incoming frame.
		/// </summary>
		public Flowable InterleaveThirdGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame g_goalframe = cframe;
			Flowable matched = null;
			matched = MatchThirdBinary(exp, cframe, env, globals);
			return (matched).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, g_goalframe, env, globals }));
		}
		
		/// <summary>
		/// Target of the label 2 promise; it only forwards.
		/// </summary>
		public Flowable EvaluateThirdGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchThirdSexp(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts (m236476 P T); the label 1 step then checks T.
		/// </summary>
		public Flowable MatchThirdSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236476)) != null))
			{
				return MatchThirdGoalSeq(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches P as a pair, then flatmaps each frame into label 1.
		/// </summary>
		public Flowable MatchThirdGoalSeq(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (MatchThirdPredicate(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 1. It requires exactly one remaining element, which must be an
		/// argument-less z1236473 form.
		/// </summary>
		public Flowable BindThirdSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				return MatchThirdFunctor(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236473)) != null))
			{
				return CheckThirdEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when no arguments follow z1236473.
		/// </summary>
		public Flowable CheckThirdEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Pair reading inside the m236476 form.
		/// </summary>
		public Flowable MatchThirdPredicate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285)) != null))
			{
				return BindThirdPair(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two arguments, bound to m236464 and z1236465.
		/// </summary>
		public Flowable BindThirdPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Direct pair reading, tried before the deferred wrapped form.
		/// </summary>
		public Flowable MatchThirdBinary(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285)) != null))
			{
				return BindThirdPairArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same two-argument binding rule as BindThirdPair.
		/// </summary>
		public Flowable BindThirdPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.m236464, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236465, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Argument binder for closureid 0; it binds the single element to z1236281.
		/// </summary>
		public Flowable BindQueryArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236281, (Flowable)exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry for closureid 0; it only forwards.
		/// </summary>
		public Flowable EvaluateQuery(Environment env, Globals globals)
		{
			return ExecuteQuery(env, globals);
		}
		
		/// <summary>
		/// Tries two goal shapes in order and builds from the first one that matches. The first
		/// shape is (z1236285 a b), which binds m236248 = a and m236282 = b. The second is (m236306
		/// (z1236285 a (z1236287 HeightKey)) b), which binds the same two names. If neither
		/// matches, the result is Compound.nil.
		/// </summary>
		public Flowable ExecuteQuery(Environment env, Globals globals)
		{
			Sexp g_goal = env.lookupVariable(PreludeNames.z1236281).getHead();
			Flowable guard = null;
			Frame nframe = PairFrame.nil;
			if (((guard = MatchQueryGoal(g_goal, nframe, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)guard.getHead());
				// Builds m236286 over six arguments. They are the pair expression z1236285 of
				// (z1236287 of m236288 of the_sexecuting applied to m236248) and m236282; z1236291
				// combining m236292 of m236248 with z1236293 of HeightKey; m236296; the same pair
				// expression wrapped in z1236297; an empty list; and m236320.
				return env.lookupVariable(PreludeNames.m236286).apply(env.lookupVariable(PreludeNames.z1236285).apply(env.lookupVariable(PreludeNames.z1236287).apply(env.lookupVariable(PreludeNames.m236288).apply(MUtils.the_sexecuting(PreludeNames.z1236289, env.lookupVariable(PreludeNames.m236290)).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PreludeNames.m236282).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound161 ?? (SstabConstantMappings.PendingCompound161 = new Compound((Sexp)SstabConstantMappings.HeightKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.m236296).crossCons(env.lookupVariable(PreludeNames.z1236297).apply(env.lookupVariable(PreludeNames.z1236285).apply(env.lookupVariable(PreludeNames.z1236287).apply(env.lookupVariable(PreludeNames.m236288).apply(MUtils.the_sexecuting(PreludeNames.z1236289, env.lookupVariable(PreludeNames.m236290)).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PreludeNames.m236282).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(PreludeNames.m236320).crossCons(Compound.nil)))))), null, globals);
			}
			
			// Reached only if the plain pair form failed. This branch additionally wraps the value
			// with TwipsToPixelsYKey through m236308.
			if (((guard = MatchQueryAlternative(g_goal, nframe, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)guard.getHead());
				// The outer call is z1236307 over the z1236291 HeightKey expression and an m236286
				// expression. Inside it, the pair carries z1236287 of HeightKey instead of
				// m236282, and m236282 appears through m236308 and z1236297.
				return env.lookupVariable(PreludeNames.z1236307).apply(env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound161 ?? (SstabConstantMappings.PendingCompound161 = new Compound((Sexp)SstabConstantMappings.HeightKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.m236286).apply(env.lookupVariable(PreludeNames.z1236285).apply(env.lookupVariable(PreludeNames.z1236287).apply(env.lookupVariable(PreludeNames.m236288).apply(MUtils.the_sexecuting(PreludeNames.z1236289, env.lookupVariable(PreludeNames.m236290)).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236287).apply(SstabConstantMappings.PendingCompound161 ?? (SstabConstantMappings.PendingCompound161 = new Compound((Sexp)SstabConstantMappings.HeightKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.m236308).apply(((Sexp)SstabConstantMappings.TwipsToPixelsYKey).crossCons(env.lookupVariable(PreludeNames.m236282).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236297).apply(env.lookupVariable(PreludeNames.m236282).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PreludeNames.m236296).crossCons(env.lookupVariable(PreludeNames.z1236297).apply(env.lookupVariable(PreludeNames.z1236285).apply(env.lookupVariable(PreludeNames.z1236287).apply(env.lookupVariable(PreludeNames.m236288).apply(MUtils.the_sexecuting(PreludeNames.z1236289, env.lookupVariable(PreludeNames.m236290)).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PreludeNames.z1236287).apply(SstabConstantMappings.PendingCompound161 ?? (SstabConstantMappings.PendingCompound161 = new Compound((Sexp)SstabConstantMappings.HeightKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PreludeNames.m236320).crossCons(Compound.nil)))))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			
			guard = PairFrame.nil;
			return Compound.nil;
		}
		
		/// <summary>
		/// Accepts (m236306 X b), where X is checked by MatchQueryPredicate and the label 0 step
		/// binds b.
		/// </summary>
		public Flowable MatchQueryAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236306)) != null))
			{
				return MatchQueryGoalList(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument, then flatmaps each frame into label 0 with the rest.
		/// </summary>
		public Flowable MatchQueryGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (MatchQueryPredicate(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 0; it binds the single remaining argument to m236282. For example,
		/// (m236306 (z1236285 a (z1236287 HeightKey)) b) yields {m236248 = a, m236282 = b}.
		/// </summary>
		public Flowable BindQueryHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.m236282, (Flowable)exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Inner pair of the alternative form; its arguments go to BindQueryPairArgs.
		/// </summary>
		public Flowable MatchQueryPredicate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285)) != null))
			{
				return BindQueryPairArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds only the first argument, to m236248. The second must be the last element and is
		/// passed to MatchQueryFunctor instead of being bound. An empty list, a single argument or
		/// a third argument all give theEmptyStream.
		/// </summary>
		public Flowable BindQueryPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool c = exp == Compound.nil;
			if (!(c))
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			c = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!(c))
			{
				return MatchQueryFunctor(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The second pair argument must be headed by z1236287.
		/// </summary>
		public Flowable MatchQueryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236287)) != null))
			{
				return CheckQueryEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one argument, and it must be equalp to HeightKey. It adds no binding,
		/// so (z1236287 HeightKey) passes and (z1236287 x) fails.
		/// </summary>
		public Flowable CheckQueryEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)SstabConstantMappings.HeightKey))))
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First shape tried by ExecuteQuery: a plain z1236285 pair.
		/// </summary>
		public Flowable MatchQueryGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285)) != null))
			{
				return BindQueryPair(((Compound)exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two arguments, with the first bound to m236248 and the second to m236282.
		/// (z1236285 a b) gives {m236248 = a, m236282 = b}.
		/// </summary>
		public Flowable BindQueryPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.m236282, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Re-entry point for the deferred steps built with GenericInternalFunction and
		/// GenericPromise, so each label here must match the number used at construction. Flatmap
		/// labels 9, 7, 6, 4, 3, 1 and 0 take the produced frame as arg and state {rest, env,
		/// globals}. Promise labels 8, 5 and 2 ignore arg and take state {goal, starting frame,
		/// env, globals}. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 9:
					result = BindFrameArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					result = EvaluateGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 7:
					result = ExtractGoalArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					result = BindHeadArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = MatchHeadSexp((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 4:
					result = BindHeadSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					result = BindThirdArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					result = EvaluateThirdGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 1:
					result = BindThirdSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					result = BindQueryHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			
			return result;
		}
	}
	
}
