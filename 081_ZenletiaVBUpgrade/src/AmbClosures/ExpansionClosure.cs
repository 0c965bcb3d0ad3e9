using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.AmbClosures
{
	/// <summary>
	/// Expansion rules for the legal copyright, legal trademarks and log path members.
	/// </summary>
	[System.Serializable]
	public class ExpansionClosure : ClosureAtom
	{
		/// <summary>
		/// One numbering read by apply: even ids are rules taking one expression, and odd ids are
		/// follow-up closures taking no arguments.
		/// </summary>
		private const int LegalCopyrightRule = 0;
		private const int LegalCopyrightAssignmentClosure = 1;
		private const int LegalTrademarksRule = 2;
		private const int LegalTrademarksAssignmentClosure = 3;
		private const int LogPathRule = 4;
		private const int LogPathAccessClosure = 5;

		/// <summary>
		/// Labels sent through GenericInternalFunction back into call; they are counted apart from
		/// the closure ids, so equal values do not clash.
		/// </summary>
		private const int CopyrightValueLabel = 0;
		private const int TrademarksValueLabel = 1;
		private const int LogPathValueLabel = 2;

		/// <summary>
		/// Picks the branch in apply; getcopy carries it into the copy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored; only env reaches the base class.
		/// </summary>
		public ExpansionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			// If closureid matches no case, bindings stays null, IsEmpty(null) is false, and apply
			// returns null.
			Flowable bindings = null;
			switch (closureid)
			{
				case LogPathAccessClosure:
					// Follow-up closures accept only an empty argument list; any argument gives
					// the empty stream and falls through to the check after the switch.
					bindings = BindNoArguments(args);
					if (!IsEmpty(bindings))
					{
						result = ExpandLogPathAccess(Extend(env, bindings), globals);
					}
					break;
				case LegalTrademarksAssignmentClosure:
					bindings = BindNoArguments(args);
					if (!IsEmpty(bindings))
					{
						result = AssignMember(Extend(env, bindings), globals, ref AppSettingAtoms.UnusedCompound12, AppSettingAtoms.LegalTrademarksKey);
					}
					break;
				case LegalCopyrightAssignmentClosure:
					bindings = BindNoArguments(args);
					if (!IsEmpty(bindings))
					{
						result = AssignMember(Extend(env, bindings), globals, ref AppSettingAtoms.UnusedCompound14, AppSettingAtoms.LegalCopyrightKey);
					}
					break;
				case LogPathRule:
					// Rules need exactly one argument, which is bound as Expression.
					bindings = BindExpression(args);
					if (!IsEmpty(bindings))
					{
						result = ExpandLogPath(Extend(env, bindings), globals);
					}
					break;
				case LegalTrademarksRule:
					bindings = BindExpression(args);
					if (!IsEmpty(bindings))
					{
						result = ExpandMember(Extend(env, bindings), globals, ref AppSettingAtoms.UnusedCompound13, AppSettingAtoms.TrademarkKey, AppSettingAtoms.LegalTrademarksKey, LegalTrademarksAssignmentClosure, TrademarksValueLabel);
					}
					break;
				case LegalCopyrightRule:
					bindings = BindExpression(args);
					if (!IsEmpty(bindings))
					{
						result = ExpandMember(Extend(env, bindings), globals, ref AppSettingAtoms.UnusedCompound15, AppSettingAtoms.CopyrightKey, AppSettingAtoms.LegalCopyrightKey, LegalCopyrightAssignmentClosure, CopyrightValueLabel);
					}
					break;
			}

			// Reached only when the arguments do not fit the closure's arity. An expression that
			// fits but matches no shape returns Compound.nil instead. A CallXOperator yields the
			// empty stream, a symbol is returned unchanged, and anything else throws
			// OutOfTheLanguageException.
			if (IsEmpty(bindings))
			{
				if (ReferenceEquals(exp, LispSymbols.CallXOperator))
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

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Compound rest;
			switch (label)
			{
				case CopyrightValueLabel:
				case TrademarksValueLabel:
					// state[0] holds the operands after the assignment target; exactly one must
					// remain, so for x.y = v, Z is bound to v.
					rest = (Compound)state[0];
					if (!IsSingle(rest))
					{
						return KStream.theEmptyStream;
					}
					// arg is the frame from the target match, so Z is added next to X and Y.
					return AsFrame(arg).addBinding(new Binding(LispSymbols.ZVariable, (Flowable)rest.car));
				case LogPathValueLabel:
					rest = (Compound)state[0];
					if (!IsSingle(rest))
					{
						return KStream.theEmptyStream;
					}
					// The log path target binds only X, so here the value goes into Y.
					return AsFrame(arg).addBinding(new Binding(LispSymbols.YVariable, (Flowable)rest.car));
			}
			// Unknown labels give null rather than a stream.
			return null;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Passing null for globals is harmless because the constructor ignores it.
			return new ExpansionClosure(closureid, env, null);
		}

		/// <summary>
		/// Reads of the member become My.Application.Info members; assignments to it are logged as not upgraded.
		/// </summary>
		private Flowable ExpandMember(Environment env, Globals globals, ref Compound readCache, Sexp readKey, Sexp logKey, int assignmentClosure, int valueLabel)
		{
			// Expression was bound by BindExpression; getHead takes the bound value.
			Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
			Frame noBindings = PairFrame.nil;

			// Matches any dot access with exactly two operands, binding target X and member Y; an
			// equals expression fails this check and moves on to the assignment test.
			Flowable bindings = MatchMemberAccess(expression, noBindings);
			if (!IsEmpty(bindings))
			{
				return MyApplicationInfoMember(Extend(env, bindings), globals, ref readCache, readKey);
			}

			bindings = MatchMemberAssignment(expression, noBindings, env, globals, valueLabel);
			if (!IsEmpty(bindings))
			{
				Environment extended = Extend(env, bindings);
				// The log call gets the key, the matched shape X.Y = Z and a closure holding
				// extended, so the later rewrite can still read X and Z.
				return LogNotUpgraded(extended, globals, logKey, MemberAssignmentPattern(extended, globals), assignmentClosure);
			}

			// Neither shape matched, which is different from the empty stream used for an arity
			// failure.
			return Compound.nil;
		}

		/// <summary>
		/// Uses of the log path are logged as not upgraded; assignments to it become a string log file name.
		/// </summary>
		private Flowable ExpandLogPath(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
			Frame noBindings = PairFrame.nil;

			// Matches only a dot whose second operand is an id of exactly LogPathKey.
			Flowable bindings = MatchLogPathAccess(expression, noBindings);
			if (!IsEmpty(bindings))
			{
				Environment extended = Extend(env, bindings);
				// Rebuilds the matched shape X.id(LogPath) for the log entry.
				Flowable logPathId = Invoke(extended.lookupVariable(LispSymbols.IdMarker), CachedList(ref AppSettingAtoms.UnusedCompound11, AppSettingAtoms.LogPathKey), globals);
				Flowable pattern = Invoke(extended.lookupVariable(LispSymbols.DotMarker), ListOf(extended.lookupVariable(LispSymbols.XVariable), logPathId), globals);
				return LogNotUpgraded(extended, globals, AppSettingAtoms.LogPathKey, pattern, LogPathAccessClosure);
			}

			// The assignment target must itself be a log path access; call binds the value to Y.
			bindings = MatchLogPathAssignment(expression, noBindings, env, globals);
			if (!IsEmpty(bindings))
			{
				Environment extended = Extend(env, bindings);
				// Produces LogFileName = ForceType(String, Y); the target X does not appear in the
				// result.
				Flowable logFileName = Identifier(extended, globals, ref AppSettingAtoms.UnusedCompound10, AppSettingAtoms.LogFileNameKey);
				Flowable stringType = Invoke(extended.lookupVariable(LispSymbols.StringMarker), Compound.nil, globals);
				Flowable value = Invoke(extended.lookupVariable(LispSymbols.ForceType), ListOf(stringType, extended.lookupVariable(LispSymbols.YVariable)), globals);
				return Invoke(extended.lookupVariable(LispSymbols.AssignOp), ListOf(logFileName, value), globals);
			}

			return Compound.nil;
		}

		private static Flowable ExpandLogPathAccess(Environment env, Globals globals)
		{
			Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
			Flowable logPath = Identifier(env, globals, ref AppSettingAtoms.UnusedCompound11, AppSettingAtoms.LogPathKey);
			// Builds ResolvedTarget.LogPath for a log path read that was reported as not upgraded.
			return Invoke(dot, ListOf(ResolvedTarget(env, globals), logPath), globals);
		}

		private static Flowable AssignMember(Environment env, Globals globals, ref Compound memberCache, Sexp memberKey)
		{
			Flowable assign = env.lookupVariable(LispSymbols.AssignOp);
			Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
			Flowable member = Invoke(dot, ListOf(ResolvedTarget(env, globals), Identifier(env, globals, ref memberCache, memberKey)), globals);
			// The assigned value Z passes through ToResArrow before it is assigned to
			// ResolvedTarget.member.
			Flowable value = Invoke(env.lookupVariable(LispSymbols.ToResArrow), ListOf(env.lookupVariable(LispSymbols.ZVariable)), globals);
			return Invoke(assign, ListOf(member, value), globals);
		}

		private static Flowable MyApplicationInfoMember(Environment env, Globals globals, ref Compound memberCache, Sexp memberKey)
		{
			Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
			// Nests dot calls left to right: (My.Application), then .Info, then .member.
			Flowable my = Identifier(env, globals, ref AppSettingAtoms.UnusedCompound25, AppSettingAtoms.MyKey);
			Flowable application = Identifier(env, globals, ref AppSettingAtoms.UnusedCompound24, AppSettingAtoms.ApplicationKey);
			Flowable myApplication = Invoke(dot, ListOf(my, application), globals);
			Flowable info = Identifier(env, globals, ref AppSettingAtoms.UnusedCompound23, AppSettingAtoms.InfoKey);
			Flowable myApplicationInfo = Invoke(dot, ListOf(myApplication, info), globals);
			Flowable member = Identifier(env, globals, ref memberCache, memberKey);
			return Invoke(dot, ListOf(myApplicationInfo, member), globals);
		}

		private static Flowable MemberAssignmentPattern(Environment env, Globals globals)
		{
			// Recreates the matched X.Y = Z shape from the bound variables.
			Flowable access = Invoke(env.lookupVariable(LispSymbols.DotMarker), ListOf(env.lookupVariable(LispSymbols.XVariable), env.lookupVariable(LispSymbols.YVariable)), globals);
			return Invoke(env.lookupVariable(LispSymbols.EqualsMarker), ListOf(access, env.lookupVariable(LispSymbols.ZVariable)), globals);
		}

		private static Flowable LogNotUpgraded(Environment env, Globals globals, Sexp messageKey, Flowable pattern, int closureId)
		{
			Flowable log = env.lookupVariable(LispSymbols.LogWasNotUpgraded);
			// The new closure captures env, which already holds the match bindings, so its own
			// apply can look up X and Z.
			return Invoke(log, ListOf((Flowable)messageKey, pattern, (Flowable)new ExpansionClosure(closureId, env, globals)), globals);
		}

		private static Flowable ResolvedTarget(Environment env, Globals globals)
		{
			// X is passed to ToResArrow together with the result of WithoutMap().
			Flowable withoutMap = Invoke(env.lookupVariable(LispSymbols.WithoutMap), Compound.nil, globals);
			return Invoke(env.lookupVariable(LispSymbols.ToResArrow), ListOf(env.lookupVariable(LispSymbols.XVariable), withoutMap), globals);
		}

		private static Flowable Identifier(Environment env, Globals globals, ref Compound cache, Sexp key)
		{
			// IdKeyword is applied to a cached one-element list holding the key.
			return Invoke(env.lookupVariable(LispSymbols.IdKeyword), CachedList(ref cache, key), globals);
		}

		private static Flowable BindExpression(Compound args)
		{
			// Zero or several arguments give the empty stream, so apply falls back.
			if (!IsSingle(args))
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			return frame.addBinding(new Binding(LispSymbols.Expression, (Flowable)args.car));
		}

		private static Flowable BindNoArguments(Compound args)
		{
			// Success is signalled by the empty frame, which is not the empty stream.
			if (IsNil(args))
			{
				return PairFrame.nil;
			}
			return KStream.theEmptyStream;
		}

		private static Flowable MatchMemberAccess(Sexp expression, Frame frame)
		{
			Sexp functor = WfeHelper.wfeFunctorCheckExpression(expression, LispSymbols.DotMarker);
			if (ReferenceEquals(functor, null))
			{
				return KStream.theEmptyStream;
			}
			Compound arguments = ((Compound)functor).cdr;
			if (arguments.Length() != 2)
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(LispSymbols.XVariable, (Flowable)arguments.car));
			frame = frame.addBinding(new Binding(LispSymbols.YVariable, (Flowable)arguments.cdr.car));
			return frame;
		}

		private Flowable MatchMemberAssignment(Sexp expression, Frame frame, Environment env, Globals globals, int valueLabel)
		{
			Sexp functor = WfeHelper.wfeFunctorCheckExpression(expression, LispSymbols.EqualsMarker);
			if (ReferenceEquals(functor, null))
			{
				return KStream.theEmptyStream;
			}
			Compound arguments = ((Compound)functor).cdr;
			if (IsNil(arguments))
			{
				return KStream.theEmptyStream;
			}
			Flowable targets = MatchMemberAccess(arguments.car, frame);
			// For each frame that matched the target, call runs with valueLabel; it reads only
			// state[0], the operands after the target.
			return targets.flatmap(new GenericInternalFunction((DelayedCallInterface)this, valueLabel, new object[] { arguments.cdr, env, globals }));
		}

		private static Flowable MatchLogPathAccess(Sexp expression, Frame frame)
		{
			Sexp functor = WfeHelper.wfeFunctorCheckExpression(expression, LispSymbols.DotMarker);
			if (ReferenceEquals(functor, null))
			{
				return KStream.theEmptyStream;
			}
			Compound arguments = ((Compound)functor).cdr;
			// The dot needs a target, which is bound to X.
			if (IsNil(arguments))
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(LispSymbols.XVariable, (Flowable)arguments.car));
			Compound rest = arguments.cdr;
			// Exactly one operand must follow X.
			if (!IsSingle(rest))
			{
				return KStream.theEmptyStream;
			}
			return MatchLogPathIdentifier(rest.car, frame);
		}

		private static Flowable MatchLogPathIdentifier(Sexp expression, Frame frame)
		{
			Sexp functor = WfeHelper.wfeFunctorCheckExpression(expression, LispSymbols.IdMarker);
			if (ReferenceEquals(functor, null))
			{
				return KStream.theEmptyStream;
			}
			Compound arguments = ((Compound)functor).cdr;
			// The id must have one argument, and that argument must be equalp to LogPathKey.
			if (IsSingle(arguments) && arguments.car.equalp(AppSettingAtoms.LogPathKey))
			{
				return frame;
			}
			return KStream.theEmptyStream;
		}

		private Flowable MatchLogPathAssignment(Sexp expression, Frame frame, Environment env, Globals globals)
		{
			Sexp functor = WfeHelper.wfeFunctorCheckExpression(expression, LispSymbols.EqualsMarker);
			if (ReferenceEquals(functor, null))
			{
				return KStream.theEmptyStream;
			}
			Compound arguments = ((Compound)functor).cdr;
			if (IsNil(arguments))
			{
				return KStream.theEmptyStream;
			}
			Flowable targets = MatchLogPathAccess(arguments.car, frame);
			return targets.flatmap(new GenericInternalFunction((DelayedCallInterface)this, LogPathValueLabel, new object[] { arguments.cdr, env, globals }));
		}

		private static Flowable Invoke(Flowable function, Compound args, Globals globals)
		{
			// A null exp is passed, so a closure of this class that is applied with the wrong
			// arity would throw OutOfTheLanguageException.
			Flowable noExpression = null;
			return function.apply(args, noExpression, globals);
		}

		private static Compound ListOf(params Flowable[] items)
		{
			Compound list = Compound.nil;
			// Builds from the end: for ListOf(a, b), b is crossCons'd onto nil, then a onto that
			// result, keeping the items in order.
			for (int index = items.Length - 1; index >= 0; index--)
			{
				list = items[index].crossCons(list);
			}
			return list;
		}

		private static Compound CachedList(ref Compound cache, Sexp item)
		{
			// The ref field is filled on the first call and reused afterwards; once it is set, the
			// key argument is ignored. These fields live in AppSettingAtoms, so all closures share
			// them.
			if (ReferenceEquals(cache, null))
			{
				cache = new Compound(item, Compound.nil);
			}
			return cache;
		}

		private static Environment Extend(Environment environment, Flowable bindings)
		{
			// Only the first frame of the bindings stream is used.
			return environment.adjoin(AsFrame(bindings.getHead()));
		}

		private static Frame AsFrame(Sexp value)
		{
			// The cast goes through object because a Frame arrives typed as Sexp or Flowable.
			return (Frame)(object)value;
		}

		private static bool IsSingle(Compound list)
		{
			return !IsNil(list) && IsNil(list.cdr);
		}

		private static bool IsNil(Compound list)
		{
			return ReferenceEquals(list, Compound.nil);
		}

		private static bool IsEmpty(Flowable stream)
		{
			// A stream counts as empty only if it is the shared theEmptyStream instance.
			return ReferenceEquals(stream, KStream.theEmptyStream);
		}
	}
}
