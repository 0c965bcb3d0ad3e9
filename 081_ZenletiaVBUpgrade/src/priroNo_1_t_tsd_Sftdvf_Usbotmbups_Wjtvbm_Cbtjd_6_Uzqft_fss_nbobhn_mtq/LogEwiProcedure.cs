/*
 * Implements four pattern-matched rules in one closure, chosen by closureid: a guarded rule that
 * binds the first argument as Ewi, a log rule that needs an Epair first argument, an unguarded
 * default rule and a rule guarded by InhibitSecondaryEffects. apply builds a binding frame from
 * the argument list through a Match* method. It then runs the matching Run* body in the closure
 * environment adjoined with that frame. Multi-step matches and guards are chained as stream
 * flatmaps whose continuations carry a numeric label and a state array back into call, which
 * dispatches on the label to the next step.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
	/* compiledprocedure */
	[System.Serializable]
	public class LogEwiProcedure : ClosureAtom
	{
		/// <summary>
		/// Matches the suppressed rule: the first argument is bound as Ewi in a fresh frame, and
		/// the frame survives only if the guard holds; label 12 then binds the remaining arguments
		/// as Params. An empty argument list never matches and yields the empty stream.
		/// </summary>
		public Flowable MatchSuppressedRule(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (!ReferenceEquals(exp, Compound.nil))
			{
				// The state array is packed in this order because case 12 in call reads it back as
				// remaining arguments, env and globals.
				return FilterSuppressedGuard(BindSuppressedEwi(exp.car, frame, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindSuppressedParams(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSuppressedParamsSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSuppressedParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// A SegmentAtom from exp to nil captures every remaining argument, so Params may be an
			// empty segment; for example, args (e a b) give Params = a b.
			return cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Keeps matchresult, a single frame, only while the guard evaluated in that frame's
		/// environment is not FALSE. An empty guard stream drops the match, and a single value
		/// decides directly. A guard with several values is mapped through label 11, which yields
		/// the frame once per non-FALSE value, so one frame can appear more than once.
		/// </summary>
		public Flowable FilterSuppressedGuard(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable guard;

			if (ReferenceEquals(matchresult, KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}

			// The cast holds because BindSuppressedEwi returns the frame itself; adjoining it
			// makes Ewi visible while the guard is evaluated.
			guard = EvaluateSuppressedGuard(env.adjoin((Frame)matchresult), globals);
			if (ReferenceEquals(guard, KStream.theEmptyStream))
			{
				guard = KStream.theEmptyStream;
			}
			else if (guard.isSingletonStream())
			{
				if (!ReferenceEquals(guard, Globals.FALSE))
				{
					guard = matchresult;
				}
				else
				{
					guard = KStream.theEmptyStream;
				}
			}
			else
			{
				guard = guard.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
			}
			return guard;
		}

		/// <summary>
		/// The guard is RubyDefaultProperty OR InhibitSecondaryEffects: each value of the first
		/// variable goes to label 10, which consults the second only when the first is FALSE.
		/// </summary>
		public Flowable EvaluateSuppressedGuard(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.RubyDefaultProperty).flatmap(new GenericInternalFunction(this, 10, new object[] { env, globals }));
		}

		public Flowable BindSuppressedEwi(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Ewi, exp));
			return cframe;
		}

		/// <summary>
		/// Short-circuit OR step: a non-FALSE constant is returned as the guard value, and FALSE
		/// falls through to InhibitSecondaryEffects via label 9. A symbolic value cannot be
		/// decided, so it aborts with UnknownErrorException instead of counting as true or false.
		/// </summary>
		public Flowable OrInhibitSecondaryEffects(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (ReferenceEquals(arg, Globals.FALSE))
			{
				return env.lookupVariable(SymbolCatalog.InhibitSecondaryEffects).flatmap(new GenericInternalFunction(this, 9, new object[] { env, globals }));
			}

			return arg;
		}

		/// <summary>
		/// Second operand of the OR. FALSE stays FALSE and any other constant passes through
		/// unchanged, so the value returned here is the whole guard result.
		/// </summary>
		public Flowable CheckInhibitSecondaryEffects(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (ReferenceEquals(arg, Globals.FALSE))
			{
				return Globals.FALSE;
			}

			return arg;
		}

		/// <summary>
		/// Body of the suppressed rule: calls Nop with no arguments, so a matched entry yields
		/// whatever Nop yields.
		/// </summary>
		public Flowable RunSuppressedRule(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Log rule match: the first argument must be an Epair with exactly two parts, which bind
		/// Num and MessageKeyword. Label 6 adds the whole Epair as Ewi, and label 7 binds the rest
		/// as Params. For example, an Epair with parts 42 and m, followed by x, gives Num 42,
		/// MessageKeyword m and Params x.
		/// </summary>
		public Flowable MatchLogRule(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (!ReferenceEquals(exp, Compound.nil))
			{
				return MatchLogEwi(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindLogParams(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLogParamsSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindLogParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchLogEwi(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Num and MessageKeyword are bound first, so the Ewi binding is added to each frame
			// the Epair check produced.
			Flowable matched = MatchEpair(exp, cframe, env, globals);
			return matched.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
		}

		public Flowable BindLogEwi(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Ewi, exp));
			return cframe;
		}

		public Flowable MatchEpair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the expression is not an Epair form; the match then fails with
			// the empty stream rather than throwing.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.Epair);
			if (!ReferenceEquals(exp, null))
			{
				return BindEpairArguments(((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindEpairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An Epair with fewer or more than two parts does not match, so the log rule is
			// skipped for it.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Num, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.MessageKeyword, exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Applies the procedure that MUtils.the_sexecuting gives for IsThisEwiAlreadyLogged and
		/// StatementsControl to the list of Ewi followed by Params. It stores the answer as
		/// EwiAlreadyLogged in env and forces every solution so the check runs now. A non-FALSE
		/// answer leads to Nop; a FALSE answer leads to DisplayAndMakeTodo.
		/// </summary>
		public Flowable RunLogRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.EwiAlreadyLogged, MUtils.the_sexecuting(SymbolCatalog.IsThisEwiAlreadyLogged, env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.Ewi).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
			Flowable notLogged;
			if (!ReferenceEquals(env.lookupVariable(SymbolCatalog.EwiAlreadyLogged).getHead(), Globals.FALSE))
			{
				notLogged = Globals.FALSE;
			}
			else
			{
				notLogged = Globals.TRUE;
			}
			return ReferenceEquals(notLogged.getHead(), Globals.FALSE) ? env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, null, globals) : DisplayAndMakeTodo(env, globals);
		}

		public Flowable DisplayAndMakeTodo(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.DisplayLog).apply(env.lookupVariable(SymbolCatalog.Ewi).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), null, globals).forceAllSolutions();
			// Label 5 makes this IsDesignMode OR the error-global comparison; only the head of the
			// resulting stream is read below.
			Flowable skipTodo = env.lookupVariable(SymbolCatalog.IsDesignMode).flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
			return ReferenceEquals(skipTodo.getHead(), Globals.FALSE) ? env.lookupVariable(SymbolCatalog.MakeTodo).apply(env.lookupVariable(SymbolCatalog.Ewi).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), null, globals) : env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// First operand of skipTodo: a non-FALSE design-mode value is returned unchanged. FALSE
		/// evaluates the error-global comparison and passes its result through label 4. A symbolic
		/// value raises UnknownErrorException.
		/// </summary>
		public Flowable OrErrGlobal(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (ReferenceEquals(arg, Globals.FALSE))
			{
				// Builds EqualsKeyword applied to a two-element list: the
				// QualaraMigrationLogIsErrGlobal result for (RsMigrationLog Num), and TrueAtom.
				return env.lookupVariable(SymbolCatalog.EqualsKeyword)
					.apply(
						env.lookupVariable(SymbolCatalog.QualaraMigrationLogIsErrGlobal).apply(
							env.lookupVariable(SymbolCatalog.RsMigrationLog).crossCons(env.lookupVariable(SymbolCatalog.Num).crossCons(Compound.nil)),
							null, globals)
						.crossCons(((Sexp)ReservedAtoms.TrueAtom).crossCons(Compound.nil)),
						null, globals)
					.flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }));
			}

			return arg;
		}

		public Flowable CheckErrGlobal(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (ReferenceEquals(arg, Globals.FALSE))
			{
				return Globals.FALSE;
			}

			return arg;
		}

		/// <summary>
		/// Default rule: binds Ewi to the first argument and Params to the rest with no guard, so
		/// any non-empty argument list matches and an empty list yields the empty stream.
		/// </summary>
		public Flowable MatchDefaultRule(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (!ReferenceEquals(exp, Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Ewi, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindDefaultParams(exp, exp, frame, env, globals);
		}

		public Flowable BindDefaultParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable RunDefaultRule(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Inhibited rule: binds the first argument as Arg and keeps the frame only while
		/// InhibitSecondaryEffects is not FALSE. Label 1 then binds the remaining arguments as
		/// Rest.
		/// </summary>
		public Flowable MatchInhibitedRule(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;

			if (!ReferenceEquals(exp, Compound.nil))
			{
				return FilterInhibitedGuard(BindInhibitedArg(exp.car, frame, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindInhibitedRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindInhibitedRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindInhibitedRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Filters the same way as FilterSuppressedGuard, but the guard is the single variable
		/// InhibitSecondaryEffects and multi-valued guards go through label 0.
		/// </summary>
		public Flowable FilterInhibitedGuard(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable guard;

			if (ReferenceEquals(matchresult, KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}

			guard = EvaluateInhibitedGuard(env.adjoin((Frame)matchresult), globals);
			if (ReferenceEquals(guard, KStream.theEmptyStream))
			{
				guard = KStream.theEmptyStream;
			}
			else if (guard.isSingletonStream())
			{
				if (!ReferenceEquals(guard, Globals.FALSE))
				{
					guard = matchresult;
				}
				else
				{
					guard = KStream.theEmptyStream;
				}
			}
			else
			{
				guard = guard.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			}
			return guard;
		}

		public Flowable EvaluateInhibitedGuard(Environment env, Globals globals)
		{
			// There is no OR step here, so a symbolic value raises no error; it is only compared
			// with FALSE by reference in the filter.
			return env.lookupVariable(SymbolCatalog.InhibitSecondaryEffects);
		}

		public Flowable BindInhibitedArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg, exp));
			return cframe;
		}

		public Flowable RunInhibitedRule(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Continuation dispatcher: each GenericInternalFunction created in this class carries a
		/// label and a state array, and the label picks the step to run on arg, the value flowing
		/// through the stream. State layouts must match the arrays built at the call sites.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 13:
					// Cases 13, 8, 3 and 2 run a rule body for one match: arg's head is the match
					// frame, adjoined to the closure's own env. The result is kept in the static
					// InternalFunction.addjoinresult before the body runs.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = RunSuppressedRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 12:
					result = BindSuppressedParams((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 11:
					// Cases 11 and 0 filter per guard value: the frame held in state[0] is kept
					// for a non-FALSE value and dropped for FALSE.
					if (!ReferenceEquals(arg, Globals.FALSE))
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 10:
					result = OrInhibitSecondaryEffects(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 9:
					result = CheckInhibitSecondaryEffects(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = RunLogRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 7:
					result = BindLogParams((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					result = BindLogEwi((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = OrErrGlobal(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 4:
					result = CheckErrGlobal(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = RunDefaultRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = RunInhibitedRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					result = BindInhibitedRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					if (!ReferenceEquals(arg, Globals.FALSE))
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects the rule in apply: 3 suppressed, 2 log, 1 default, 0 inhibited.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored; only env goes to the base class, and cid picks the rule.
		/// </summary>
		public LogEwiProcedure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the rule selected by closureid against args. When exp is CallXOperator, every match
		/// frame goes through a continuation label so all solutions are produced. Otherwise only
		/// the first match frame is used and its body runs at once.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable resultarg = null;
			Flowable procResult = null;
			switch (closureid)
			{
				case 3:
					resultarg = MatchSuppressedRule(args, env, globals);
					if (!ReferenceEquals(resultarg, KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, SymbolCatalog.CallXOperator))
							procResult = RunSuppressedRule(env.adjoin((Frame)(object)resultarg.getHead()), globals);
						else
							procResult = resultarg.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
					}
					break;
				case 2:
					resultarg = MatchLogRule(args, env, globals);
					if (!ReferenceEquals(resultarg, KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, SymbolCatalog.CallXOperator))
							procResult = RunLogRule(env.adjoin((Frame)(object)resultarg.getHead()), globals);
						else
							procResult = resultarg.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
					}
					break;
				case 1:
					resultarg = MatchDefaultRule(args, env, globals);
					if (!ReferenceEquals(resultarg, KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, SymbolCatalog.CallXOperator))
							procResult = RunDefaultRule(env.adjoin((Frame)(object)resultarg.getHead()), globals);
						else
							procResult = resultarg.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
					break;
				case 0:
					resultarg = MatchInhibitedRule(args, env, globals);
					if (!ReferenceEquals(resultarg, KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, SymbolCatalog.CallXOperator))
							procResult = RunInhibitedRule(env.adjoin((Frame)(object)resultarg.getHead()), globals);
						else
							procResult = resultarg.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
					}
					break;
			}
			// On no match, a CallXOperator call counts as a failed alternative and gets the empty
			// stream. A symbol exp is returned as is, and any other exp raises
			// OutOfTheLanguageException.
			if (ReferenceEquals(resultarg, KStream.theEmptyStream))
			{
				if (ReferenceEquals(exp, SymbolCatalog.CallXOperator))
				{
					return KStream.theEmptyStream;
				}

				if (exp is SymbolAtom)
				{
					return exp;
				}
				throw new OutOfTheLanguageException(exp);
			}
			return procResult;
		}

		/// <summary>
		/// Creates a closure with the same rule id bound to the given environment; null globals is
		/// acceptable because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			LogEwiProcedure newproc = new LogEwiProcedure(this.closureid, env, null);
			return newproc;
		}
	}
}
