/*
 * Implements four pattern-matching clauses of a Kablok closure, chosen by closureid. apply matches
 * the argument list against the chosen clause's pattern, which yields a stream of binding frames;
 * KStream.theEmptyStream means no match. It then evaluates the clause body in env extended with a
 * frame. The matching helpers pass a Frame along through addBinding calls and chain later steps
 * with GenericInternalFunction or GenericPromise objects, each carrying a label and a state array.
 * call later dispatches on that label to resume the right helper.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using exce = Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using p = Zenletia.Kablok.Runtime.matcher;
using sans = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using sexp = Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using tr = global::System;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq
{
	/// <summary>
	/// Holds closureid to select the clause and inherits env from ClosureAtom; getcopy rebinds the
	/// same clause to another environment.
	/// </summary>
	[Serializable]
	public class QueryClosure : sans .ClosureAtom
	{
		/// <summary>
		/// Matches the clause-3 pattern. The first argument is bound to CtrlName and must pass the
		/// StringPredicate guard, and exactly one more argument must follow, bound to KeyValue
		/// through label 7. For example, args (x k) yields a frame with CtrlName=x and KeyValue=k
		/// when the guard holds for x; empty args fail at once.
		/// </summary>
		public Flowable EvaluateConjunction (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) 
			{
				return (ProcessMatchResult (BindExpression (exp.car, cframe, env, globals), env, globals)).flatmap (new GenericInternalFunction (this, 7, new object[] { exp.cdr, env, globals }));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one element remains: the test reads as "not nil and cdr is
		/// nil". Zero, two or more elements give the empty stream, and the frame itself is returned
		/// as a one-element result.
		/// </summary>
		public Flowable BindSingleArgument (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 
			{
				cframe = cframe.addBinding (new Binding (SymbolNames.KeyValue, (Flowable)exp.car));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the guard to a candidate frame, and an empty candidate stays a failure. A single
		/// FALSE drops the frame and any other single value keeps matchresult. A multi-valued guard
		/// result is filtered element by element through label 6, which yields matchresult once for
		/// each non-FALSE value.
		/// </summary>
		public Flowable ProcessMatchResult (Flowable matchresult, Environment env, Globals globals)
		{
			Flowable new_env2;
			if (matchresult == KStream.theEmptyStream) 
			{
				return KStream.theEmptyStream;
			}

			new_env2 = null;
			// The guard runs in env extended with the candidate frame, so CtrlName resolves to the
			// bound argument.
			new_env2 = ApplyWithEmptyTail (env.adjoin ((Frame)matchresult), globals);
			if (new_env2 == KStream.theEmptyStream) 
			{
				new_env2 = KStream.theEmptyStream;
			}
			else if (new_env2.isSingletonStream ()) 
			{
				if (new_env2 != Globals.FALSE) 
				{
					new_env2 = matchresult;
				}
				else 
				{
					new_env2 = KStream.theEmptyStream;
				}
			}
			else 
			{
				new_env2 = new_env2.flatmap (new GenericInternalFunction (this, 6, new object[] { matchresult }));
			}

			return new_env2;
		}

		/// <summary>
		/// Calls the function bound to StringPredicate with CtrlName as its only argument;
		/// crossCons onto Compound.nil builds the one-element argument list.
		/// </summary>
		public Flowable ApplyWithEmptyTail (Environment env_localenv, Globals globals)
		{
			return env_localenv.lookupVariable (SymbolNames.StringPredicate).apply 
				(env_localenv.lookupVariable (SymbolNames.CtrlName).crossCons 
					(Compound.nil), null, globals);
		}

		/// <summary>
		/// Binds the whole first argument to CtrlName without inspecting it, so this step cannot
		/// fail.
		/// </summary>
		public Flowable BindExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding (new Binding (SymbolNames.CtrlName, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Body of clause 3. It resets Index and MyImgList to nil, lets ExpandSequence compute
		/// MyImgList, and sets Index to GetCollectionHash(MyImgList, KeyValue) only when
		/// NullPredicate finds MyImgList non-null. The result is Index when NullPredicate finds it
		/// non-null, otherwise MinusOneAtom.
		/// </summary>
		public Flowable EvaluateNotGoal (Environment env_AUXxGLOBALxENV, Globals globals)
		{
			((Sexp)env_AUXxGLOBALxENV.defineVariable (SymbolNames.Index, (Flowable)Compound.nil)).forceAllSolutions ();
			((Sexp)env_AUXxGLOBALxENV.defineVariable (SymbolNames.MyImgList, (Flowable)Compound.nil)).forceAllSolutions ();
			// Must run after the two definitions above, since it overwrites MyImgList with
			// setVariable.
			ExpandSequence (env_AUXxGLOBALxENV, globals).forceAllSolutions ();
			Flowable isNull;
			// isNull is inverted relative to its name: it becomes FALSE when NullPredicate reports
			// MyImgList null, and TRUE otherwise.
			if (env_AUXxGLOBALxENV.lookupVariable (SymbolNames.NullPredicate).apply 
				(env_AUXxGLOBALxENV.lookupVariable (SymbolNames.MyImgList).crossCons (Compound.nil), null, globals).getHead () != Globals.FALSE) 
			{
				isNull = Globals.FALSE;
			}
			else 
			{
				isNull = Globals.TRUE;
			}

			(isNull.getHead () == Globals.FALSE ? Globals.TRUE : env_AUXxGLOBALxENV.setVariable (SymbolNames.Index, env_AUXxGLOBALxENV.lookupVariable (SymbolNames.GetCollectionHash).apply 
				(env_AUXxGLOBALxENV.lookupVariable (SymbolNames.MyImgList).crossCons 
					(env_AUXxGLOBALxENV.lookupVariable (SymbolNames.KeyValue).crossCons (Compound.nil)), null, globals))).forceAllSolutions ();
			// If Index was never set it still holds the nil defined above; whenever NullPredicate
			// reports Index null, MinusOneAtom is returned in its place.
			return env_AUXxGLOBALxENV.lookupVariable (SymbolNames.NullPredicate).apply 
				(env_AUXxGLOBALxENV.lookupVariable (SymbolNames.Index).crossCons (Compound.nil), null, globals).getHead () == Globals.FALSE ? env_AUXxGLOBALxENV.lookupVariable (SymbolNames.Index) : VbUpgradeAtoms.MinusOneAtom;
		}

		/// <summary>
		/// Derives MyImgList from the value bound to CtrlName. If it parses as underscore, text,
		/// underscore, then an underscore-free tail, the text segment bound to CountVar goes
		/// through String and then to GetHash together with ImageListUsed. Otherwise GetHash
		/// receives CtrlEqualsName and ImageListUsed. Only the first parse frame is used.
		/// </summary>
		public Flowable ExpandSequence (Environment env, Globals globals)
		{
			Sexp part__V = env.lookupVariable (SymbolNames.CtrlName).getHead ();
			Flowable new_env = null;
			Frame part__V2 = PairFrame.nil;
			if ((new_env = ParseStringAtom(part__V, part__V2, env, globals)) != KStream.theEmptyStream) 
			{
				// Adjoining the parse frame makes CountVar and TVar visible to the lookups below.
				env = env.adjoin ((Frame)new_env.getHead ());
				return env.setVariable (SymbolNames.MyImgList, env.lookupVariable (SymbolNames.GetHash).apply 
					(env.lookupVariable (SymbolNames.String).apply 
						(env.lookupVariable (SymbolNames.CountVar).crossAppend (Compound.nil), null, globals).crossCons 
						(env.lookupVariable (SymbolNames.ImageListUsed).crossCons 
							(Compound.nil)), null, globals));
			}
			else 
			{
				// On a failed parse an empty PairFrame is adjoined in place of a parse frame.
				new_env = PairFrame.nil;
				env = env.adjoin ((Frame)new_env.getHead ());
				return env.setVariable (SymbolNames.MyImgList, env.lookupVariable (SymbolNames.GetHash).apply 
					(env.lookupVariable (SymbolNames.CtrlEqualsName).crossCons 
						(env.lookupVariable (SymbolNames.ImageListUsed).crossCons 
							(Compound.nil)), null, globals));
			}

		}

		/// <summary>
		/// Non-string values never match; a StringAtom is matched character by character via
		/// toCharList.
		/// </summary>
		public Flowable ParseStringAtom (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is sans .StringAtom)
			{
				return ParseCharacterList (((sans .StringAtom)exp).toCharList (), cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires and consumes a leading CharUnderscore; an empty list or any other first
		/// character fails.
		/// </summary>
		public Flowable ParseCharacterList (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp (VbUpgradeAtoms.CharUnderscore))) 
			{
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			return CollectSegment (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches for the end of the CountVar segment, which starts at iseg and grows by one
		/// character on each loop pass via setEnd. At each position it tries
		/// SkipSeparatorAndCollect. Example: for "_a_b_c", CountVar "a" fails because the tail
		/// "b_c" still holds an underscore, while CountVar "a_b" succeeds with TVar "c".
		/// </summary>
		public Flowable CollectSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable new_env4 = null;
			sans .SegmentAtom rptVar = new sans .SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (SymbolNames.CountVar, (Flowable)rptVar));
			while (exp != Compound.nil) 
			{
				if ((new_env4 = SkipSeparatorAndCollect(exp, cframe, env, globals)) != KStream.theEmptyStream) 
				{
					// The first success is interleaved with a lazy label-5 promise that resumes
					// the search one character further from the original iframe, so later split
					// points are explored only if more results are requested.
					return new_env4.interleave (new GenericPromise (this, 5, new object[] { exp, iseg, iframe, env, globals }));
				}

				exp = exp.cdr;
				rptVar.setEnd (exp);
			}
			// After the loop exp is nil, so this final attempt always yields the empty stream,
			// since a separator is required.
			return SkipSeparatorAndCollect(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires the separator underscore at the current position and hands the rest to
		/// CollectSegments.
		/// </summary>
		public Flowable SkipSeparatorAndCollect (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp (VbUpgradeAtoms.CharUnderscore))) 
			{
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			return CollectSegments (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds TVar to a segment that must reach the end of the list, consuming every
		/// non-underscore character. An underscore stops the match, and FinishIfNil then fails
		/// because characters remain. Reaching nil returns the frame with TVar spanning the whole
		/// tail, and an empty tail succeeds with an empty TVar.
		/// </summary>
		public Flowable CollectSegments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable new_env10 = null;
			Frame iframe = cframe;
			sans .SegmentAtom rptVar = new sans .SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (SymbolNames.TVar, (Flowable)rptVar));
			while (exp != Compound.nil) 
			{
				if ((new_env10 = MatchOptionalElement(exp.car, iframe, env, globals)) != KStream.theEmptyStream) 
				{
					exp = exp.cdr;
					// A single result is carried on as iframe; several results each resume
					// CollectSegments through label 4 with the remaining list.
					if (new_env10.isSingletonStream ()) 
					{
						iframe = (Frame)new_env10.getHead ();
					}
					else 
					{
						return new_env10.flatmap (new GenericInternalFunction (this, 4, new object[] { exp, iseg, env, globals }));
					}

				}
				else 
				{
					return FinishIfNil (exp, cframe, env, globals);
				}

				rptVar.setEnd (exp);
			}
			return FinishIfNil (exp, cframe, env, globals);
		}

		/// <summary>
		/// Inverts MatchLiteralFalse: it succeeds with the unchanged frame exactly when the element
		/// is not CharUnderscore.
		/// </summary>
		public Flowable MatchOptionalElement (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(MatchLiteralFalse (exp, cframe, env, globals) == KStream.theEmptyStream)) 
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Succeeds only when the whole input has been consumed.
		/// </summary>
		public Flowable FinishIfNil (Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Succeeds with the frame only when exp equals CharUnderscore under equalp.
		/// </summary>
		public Flowable MatchLiteralFalse (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp (VbUpgradeAtoms.CharUnderscore)) 
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Matches the clause-2 pattern: the first argument must be an IdMarker functor with
		/// exactly one argument, bound to CountVar, followed by exactly one more argument bound to
		/// KeyValue through label 2.
		/// </summary>
		public Flowable EvaluateFirstFunctor (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) 
			{
				return (CheckFunctorTail (exp.car, cframe, env, globals)).flatmap (new GenericInternalFunction (this, 2, new object[] { exp.cdr, env, globals }));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindLastArgument (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 
			{
				cframe = cframe.addBinding (new Binding (SymbolNames.KeyValue, (Flowable)exp.car));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckFunctorTail (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as the functor compound, and its cdr is the argument
			// list checked next.
			if ((exp = p.WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)SymbolNames.IdMarker)) != null) 
			{
				return BindSingleArgumentTail (((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindSingleArgumentTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 
			{
				cframe = cframe.addBinding (new Binding (SymbolNames.CountVar, (Flowable)exp.car));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of clause 2: calls GetImageListKey with CountVar and KeyValue as a two-element list
		/// built by nested crossCons.
		/// </summary>
		public Flowable ApplyCrossConsTail (Environment env_localenv, Globals globals)
		{
			return env_localenv.lookupVariable (SymbolNames.GetImageListKey).apply 
				(env_localenv.lookupVariable (SymbolNames.CountVar).crossCons 
					(env_localenv.lookupVariable (SymbolNames.KeyValue).crossCons 
						(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Matches the clause-1 pattern. The first argument is a DotMarker functor with exactly two
		/// arguments: the first is bound to Left, and the second must be an IdMarker functor whose
		/// one argument is bound to CountVar. One trailing argument is then bound to KeyValue
		/// through label 0.
		/// </summary>
		public Flowable EvaluateFunctorAlternative (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) 
			{
				return (CheckFunctorAlternative (exp.car, cframe, env, globals)).flatmap (new GenericInternalFunction (this, 0, new object[] { exp.cdr, env, globals }));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindFirstArgument (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 
			{
				cframe = cframe.addBinding (new Binding (SymbolNames.KeyValue, (Flowable)exp.car));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckFunctorAlternative (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = p.WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)SymbolNames.DotMarker)) != null) 
			{
				return EvaluateOptionalArguments (((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Fails when there are no arguments; otherwise binds the first to Left and requires
		/// exactly one more, which is matched as the inner IdMarker functor.
		/// </summary>
		public Flowable EvaluateOptionalArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) 
			{
				return KStream.theEmptyStream;
			}

			cframe = cframe.addBinding (new Binding (SymbolNames.Left, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				return CheckSecondFunctor (exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckSecondFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = p.WfeHelper.wfeFunctorCheckExpression (exp, (Sexp)SymbolNames.IdMarker)) != null) 
			{
				return BindSecondArgument (((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindSecondArgument (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 
			{
				cframe = cframe.addBinding (new Binding (SymbolNames.CountVar, (Flowable)exp.car));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same call as ApplyCrossConsTail, used as the body of clause 1.
		/// </summary>
		public Flowable ApplyCrossConsMatch (Environment env_localenv, Globals globals)
		{
			return env_localenv.lookupVariable (SymbolNames.GetImageListKey).apply 
				(env_localenv.lookupVariable (SymbolNames.CountVar).crossCons 
					(env_localenv.lookupVariable (SymbolNames.KeyValue).crossCons 
						(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Clause 0 accepts any argument list of length 2 and binds nothing; the returned empty
		/// frame marks success.
		/// </summary>
		public Flowable CheckPairLength (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length () == 2) 
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of clause 0: always yields ZeroIntegerAtom.
		/// </summary>
		public Flowable ReturnUnitFlowable (Environment env, Globals globals)
		{
			return VbUpgradeAtoms.ZeroIntegerAtom;
		}

		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created here: label selects the step, state holds the values captured at creation, and
		/// arg is the current stream element. Labels 8, 3 and 1 run clause bodies per frame; 7, 2
		/// and 0 finish argument matching. Label 6 filters guard results, 5 and 4 resume the
		/// segment search, and any other label returns null.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable rfvalue295 = null;
			switch (label) 
			{
			case 8:
				InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
				return EvaluateNotGoal (InternalFunction.addjoinresult, (Globals)state [0]);
			case 7:
				return BindSingleArgument ((Compound)state [0], (Frame)arg, (Environment)state [1], (Globals)state [2]);
			case 6:
				if (!(arg == Globals.FALSE)) 
				{
					return (Flowable)state [0];
				}
				else 
				{
					return KStream.theEmptyStream;
				}
			case 5:
				// Resumes the CountVar search one element past the split point that already
				// produced a result.
				return CollectSegment (((Compound)state [0]).cdr, (Compound)state [1], (Frame)state [2], (Environment)state [3], (Globals)state [4]);
			case 4:
				return CollectSegments ((Compound)state [0], (Compound)state [1], (Frame)arg, (Environment)state [2], (Globals)state [3]);
			case 3:
				InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
				return ApplyCrossConsTail (InternalFunction.addjoinresult, (Globals)state [0]);
			case 2:
				return BindLastArgument ((Compound)state [0], (Frame)arg, (Environment)state [1], (Globals)state [2]);
			case 1:
				InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
				return ApplyCrossConsMatch (InternalFunction.addjoinresult, (Globals)state [0]);
			case 0:
				return BindFirstArgument ((Compound)state [0], (Frame)arg, (Environment)state [1], (Globals)state [2]);
			}
			return rfvalue295;
		}

		/// <summary>
		/// Selects which clause apply matches and evaluates, 0 through 3.
		/// </summary>
		public int closureid = 0;
		public QueryClosure (int cid, Environment env, Globals globals) : base (env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args against the clause chosen by closureid. With exp equal to CallXOperator,
		/// every matching frame is evaluated lazily via flatmap. Otherwise only the head of the
		/// first match is used, and the body result is returned directly. Clause 0 ignores
		/// CallXOperator.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable rfvalue296 = null;
			Flowable part__V2 = null;
			switch (closureid) 
			{
			case 3:
				part__V2 = EvaluateConjunction (args, env, globals);
				if (part__V2 != KStream.theEmptyStream) 
				{
					if (exp != SymbolNames.CallXOperator) 
					{
						rfvalue296 = EvaluateNotGoal (env.adjoin ((Frame)part__V2.getHead ()), globals);
					}
					else 
					{
						rfvalue296 = part__V2.flatmap (new GenericInternalFunction (this, 8, new object[] { globals }));
					}

				}

				break;
			case 2:
				part__V2 = EvaluateFirstFunctor (args, env, globals);
				if (part__V2 != KStream.theEmptyStream) 
				{
					if (exp != SymbolNames.CallXOperator) 
					{
						rfvalue296 = ApplyCrossConsTail (env.adjoin ((Frame)part__V2.getHead ()), globals);
					}
					else 
					{
						rfvalue296 = part__V2.flatmap (new GenericInternalFunction (this, 3, new object[] { globals }));
					}

				}

				break;
			case 1:
				part__V2 = EvaluateFunctorAlternative (args, env, globals);
				if (part__V2 != KStream.theEmptyStream) 
				{
					if (exp != SymbolNames.CallXOperator) 
					{
						rfvalue296 = ApplyCrossConsMatch (env.adjoin ((Frame)part__V2.getHead ()), globals);
					}
					else 
					{
						rfvalue296 = part__V2.flatmap (new GenericInternalFunction (this, 1, new object[] { globals }));
					}

				}

				break;
			case 0:
				part__V2 = CheckPairLength (args, env, globals);
				if (part__V2 != KStream.theEmptyStream) 
				{
					rfvalue296 = ReturnUnitFlowable (env.adjoin ((Frame)part__V2.getHead ()), globals);
				}

				break;
			}
			// On no match, CallXOperator gets the empty stream as failure, a symbol exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if (part__V2 == KStream.theEmptyStream) 
			{
				if (exp == SymbolNames.CallXOperator) 
				{
					rfvalue296 = KStream.theEmptyStream;
				}
				else if (exp is sans .SymbolAtom) 
				{
					rfvalue296 = exp;
				}
				else 
				{
					throw new exce .OutOfTheLanguageException (exp);
				}

			}

			return rfvalue296;
		}

		/// <summary>
		/// Keeps the clause id but binds the copy to the given environment; globals are not passed
		/// on.
		/// </summary>
		public override sans .ClosureAtom getcopy (Environment env)
		{
			return new QueryClosure (closureid, env, null);
		}
	}
}
