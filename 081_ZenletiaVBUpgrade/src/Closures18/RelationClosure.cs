/*
 * Implements four rule bodies selected by closureid: ids 3 and 1 accept exactly one argument and
 * yield the empty list, id 2 binds the argument to TypeCompleteName and builds an ancestor list,
 * and id 0 binds it to Type and resolves a mapping through a chain of fallback lookups. Each
 * matching rule first builds a one-binding frame, adjoins it to the closure's environment and runs
 * a guard that checks the value is a string and compares its length with AtomTable.LengthLimit.
 * When apply is handed CallXOperator, bodies 2 and 0 are deferred over the frame stream through
 * GenericInternalFunction, which calls back into call with labels 3 and 1, while labels 2 and 0
 * filter guard results.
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

namespace Zenletia.VBUpgrade.Closures18
{
	/// <summary>
	/// Compiled rule closures that resolve type mappings: the ActiveX to
	/// intrinsic lookup of a type and the ancestor list of a type.
	/// </summary>
	[System.Serializable]
	public class RelationClosure : ClosureAtom
	{
		/// <summary>
		/// Passed as the expression argument of every nested apply, so those calls never carry the
		/// CallXOperator marker.
		/// </summary>
		private static readonly Flowable NoExpression = null;

		/// <summary>
		/// Selects the rule body in apply; getcopy keeps it, and any value outside 0 to 3 leaves
		/// both frames and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;

		public RelationClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// True only for a one-element list: (x) passes, while () and (x y) fail.
		/// </summary>
		private static bool IsSingleArgument(Compound exp)
		{
			return exp != Compound.nil && exp.cdr == Compound.nil;
		}

		private static bool IsFalse(Flowable result)
		{
			// Only a head identical to Globals.FALSE counts as false; any other value, nil
			// included, counts as true.
			return result.getHead() == Globals.FALSE;
		}

		private static bool KTableResIsNull(Environment env, Globals globals)
		{
			// Applies NullPredicate to the one-element list (KTableRes) and reports null unless
			// the predicate returned FALSE.
			Flowable nil = Compound.nil;
			return !IsFalse(env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.KTableRes).crossCons(nil), NoExpression, globals));
		}

		/// <summary>
		/// The guard result may be an empty stream, a single value or a multi-valued stream; in the
		/// last case each value goes to call with the given label, which drops FALSE and yields
		/// matchresult, carried in the state array.
		/// </summary>
		private Flowable FilterMatch(Flowable matchresult, Flowable check, int label)
		{
			if (check == KStream.theEmptyStream)
				return KStream.theEmptyStream;

			if (check.isSingletonStream())
			{
				if (check == Globals.FALSE)
					return KStream.theEmptyStream;
				return matchresult;
			}

			return check.flatmap(new GenericInternalFunction(this, label, new object[] { matchresult }));
		}

		/// <summary>
		/// Head of rule 3: one argument yields a frame with no bindings, anything else the empty
		/// stream.
		/// </summary>
		public Flowable FirstFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (IsSingleArgument(exp))
				return frame;
			return KStream.theEmptyStream;
		}

		public Flowable NilResult(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Head of rule 2: binds the sole argument to TypeCompleteName in a fresh frame and then
		/// runs the guard.
		/// </summary>
		public Flowable MatchHead(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (IsSingleArgument(exp))
				return ContinueMatch(BindArgument(exp.car, frame, env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;

			// The frame is adjoined so the guard can read TypeCompleteName; label 2 routes a
			// multi-valued guard through call's filter case.
			return FilterMatch(matchresult, CheckBinding(env.adjoin((Frame)matchresult), globals), 2);
		}

		/// <summary>
		/// Returns FALSE for a non-string, otherwise whatever GreaterThan yields for (length,
		/// LengthLimit).
		/// </summary>
		public Flowable CheckBinding(Environment env, Globals globals)
		{
			Flowable nil = Compound.nil;
			if (IsFalse(env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons(nil), NoExpression, globals)))
				return Globals.FALSE;

			return env.lookupVariable(MappingSymbols.GreaterThan).apply(
				env.lookupVariable(MappingSymbols.StringLength).apply(env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons(nil), NoExpression, globals)
					.crossCons(AtomTable.LengthLimit.crossCons(nil)),
				NoExpression, globals);
		}

		public Flowable BindArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MappingSymbols.TypeCompleteName, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Temp is defined as nil in the adjoined environment before RunRecursion sets it in a
		/// child environment.
		/// </summary>
		public Flowable InitializeRecursion(Environment env, Globals globals)
		{
			Flowable nil = Compound.nil;
			((Sexp)env.defineVariable(MappingSymbols.Temp, nil)).forceAllSolutions();
			return RunRecursion(env, globals);
		}

		/// <summary>
		/// A non-null list from BuildRecursionList is returned at once; only a null one falls
		/// through to the inheritance-table lookup.
		/// </summary>
		public Flowable RunRecursion(Environment env, Globals globals)
		{
			Flowable nil = Compound.nil;
			env = new Environment(env);
			env.setVariable(MappingSymbols.Temp, BuildRecursionList(env, globals)).forceAllSolutions();

			if (IsFalse(env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Temp).crossCons(nil), NoExpression, globals)))
				return env.lookupVariable(MappingSymbols.Temp);

			return IterateRecursion(env, globals);
		}

		/// <summary>
		/// Second fallback: the Gethash hit for TypeCompleteName in InheritanceTable is returned
		/// when non-null, otherwise GetAncestorAllSources2 runs on the alias GetMapAlias gives for
		/// the name.
		/// </summary>
		public Flowable IterateRecursion(Environment env, Globals globals)
		{
			Flowable nil = Compound.nil;
			env = new Environment(env);
			env.setVariable(MappingSymbols.Temp,
				env.lookupVariable(MappingSymbols.Gethash).apply(
					env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons(env.lookupVariable(MappingSymbols.InheritanceTable).crossCons(nil)),
					NoExpression, globals)).forceAllSolutions();

			if (IsFalse(env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Temp).crossCons(nil), NoExpression, globals)))
				return env.lookupVariable(MappingSymbols.Temp);

			return env.lookupVariable(MappingSymbols.GetAncestorAllSources2).apply(
				env.lookupVariable(MappingSymbols.GetMapAlias).apply(env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons(nil), NoExpression, globals).crossCons(nil),
				NoExpression, globals);
		}

		/// <summary>
		/// Result is defined from ExtendTypeInfo over (TypeCompleteName, Inheritance);
		/// PreProcessType then runs on it and its return value is discarded, so Result is returned
		/// either way.
		/// </summary>
		public Flowable BuildRecursionList(Environment env, Globals globals)
		{
			Flowable nil = Compound.nil;
			((Sexp)env.defineVariable(MappingSymbols.Result,
				env.lookupVariable(MappingSymbols.ExtendTypeInfo).apply(
					env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons(env.lookupVariable(MappingSymbols.Inheritance).crossCons(nil)),
					NoExpression, globals))).forceAllSolutions();

			MUtils.the_sexecuting(MappingSymbols.PreProcessType, env.lookupVariable(MappingSymbols.SymbolTable))
				.apply(env.lookupVariable(MappingSymbols.Result).crossCons(nil), NoExpression, globals).forceAllSolutions();

			return env.lookupVariable(MappingSymbols.Result);
		}

		/// <summary>
		/// Head of rule 1, same shape as FirstFrame.
		/// </summary>
		public Flowable EmptyFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (IsSingleArgument(exp))
				return frame;
			return KStream.theEmptyStream;
		}

		public Flowable NilList(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Head of rule 0: binds the sole argument to Type instead of TypeCompleteName and uses
		/// filter label 0.
		/// </summary>
		public Flowable MatchTail(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (IsSingleArgument(exp))
				return ContinueTailMatch(BindTail(exp.car, frame, env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ContinueTailMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;

			return FilterMatch(matchresult, CheckTailBinding(env.adjoin((Frame)matchresult), globals), 0);
		}

		/// <summary>
		/// Same guard as CheckBinding, applied to Type.
		/// </summary>
		public Flowable CheckTailBinding(Environment env, Globals globals)
		{
			Flowable nil = Compound.nil;
			if (IsFalse(env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.Type).crossCons(nil), NoExpression, globals)))
				return Globals.FALSE;

			return env.lookupVariable(MappingSymbols.GreaterThan).apply(
				env.lookupVariable(MappingSymbols.StringLength).apply(env.lookupVariable(MappingSymbols.Type).crossCons(nil), NoExpression, globals)
					.crossCons(AtomTable.LengthLimit.crossCons(nil)),
				NoExpression, globals);
		}

		public Flowable BindTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MappingSymbols.Type, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Each later step runs only while KTableRes is still null, so the first non-null lookup
		/// wins; if ExtendTypeInfo over ActivexToIntrinsicTable already yields a value, none of the
		/// other lookups run. The last value is returned even if it is still null.
		/// </summary>
		public Flowable RunAssertion(Environment env, Globals globals)
		{
			Flowable nil = Compound.nil;
			((Sexp)env.defineVariable(MappingSymbols.KTableRes,
				env.lookupVariable(MappingSymbols.ExtendTypeInfo).apply(
					env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.ActivexToIntrinsicTable).crossCons(nil)),
					NoExpression, globals))).forceAllSolutions();

			// ResolveGoal stores its answer in KTableRes itself, so its return value is only
			// forced and discarded.
			if (KTableResIsNull(env, globals))
				ResolveGoal(env, globals).forceAllSolutions();

			if (KTableResIsNull(env, globals))
				env.setVariable(MappingSymbols.KTableRes,
					env.lookupVariable(MappingSymbols.PairSeek).apply(
						env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.ActivexToIntrinsic).crossCons(nil)),
						NoExpression, globals)).forceAllSolutions();

			if (KTableResIsNull(env, globals))
				env.setVariable(MappingSymbols.KTableRes,
					env.lookupVariable(MappingSymbols.GetActivexToIntrinsicAllSources).apply(
						env.lookupVariable(MappingSymbols.GetMapAlias).apply(env.lookupVariable(MappingSymbols.Type).crossCons(nil), NoExpression, globals).crossCons(nil),
						NoExpression, globals)).forceAllSolutions();

			if (KTableResIsNull(env, globals))
				env.setVariable(MappingSymbols.KTableRes,
					env.lookupVariable(MappingSymbols.GetActivexManagedName).apply(env.lookupVariable(MappingSymbols.Type).crossCons(nil), NoExpression, globals)).forceAllSolutions();

			return env.lookupVariable(MappingSymbols.KTableRes);
		}

		/// <summary>
		/// Looks up Type in TypeMapsTable; a nil entry returns nil and leaves KTableRes untouched,
		/// otherwise the entry is bound as Map and handed to ApplyResolved.
		/// </summary>
		public Flowable ResolveGoal(Environment env, Globals globals)
		{
			Flowable nil = Compound.nil;
			Sexp goal = env.lookupVariable(MappingSymbols.Gethash).apply(
				env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.TypeMapsTable).crossCons(nil)),
				NoExpression, globals).getHead();

			// RequireNil yields a frame only for nil, so a non-empty result here means no entry
			// was found.
			if (RequireNil(goal, PairFrame.nil, env, globals) != KStream.theEmptyStream)
				return Compound.nil;

			Flowable bound = BindExpression(goal, PairFrame.nil, env, globals);
			if (bound != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bound.getHead());
				return ApplyResolved(env, globals);
			}

			// Reached only if binding the found entry yields the empty stream.
			throw new OutOfTheLanguageException((Flowable)AtomTable.MatchFailure);
		}

		/// <summary>
		/// Calls Map with the one-element argument list (nil), cached in AtomTable.NilArgumentList
		/// after first use, and accepts the result only if it is a ConstructorKeyword form with
		/// exactly one argument, which becomes KTableRes.
		/// </summary>
		public Flowable ApplyResolved(Environment env, Globals globals)
		{
			Flowable map = env.lookupVariable(MappingSymbols.Map);
			Compound arguments = AtomTable.NilArgumentList;
			if (arguments == null)
			{
				arguments = new Compound((Sexp)Compound.nil, Compound.nil);
				AtomTable.NilArgumentList = arguments;
			}

			Sexp term = map.apply(arguments, NoExpression, globals).getHead();
			Flowable matched = MatchTerm(term, PairFrame.nil, env, globals);
			if (matched != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matched.getHead());
				return env.setVariable(MappingSymbols.KTableRes, env.lookupVariable(MappingSymbols.TypeNameKey));
			}

			return Compound.nil;
		}

		public Flowable MatchTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the term is not a ConstructorKeyword form; otherwise its cdr,
			// the argument list, is matched.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.ConstructorKeyword);
			if (exp != null)
				return BindSingleResult(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable BindSingleResult(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsSingleArgument(exp))
			{
				cframe = cframe.addBinding(new Binding(MappingSymbols.TypeNameKey, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MappingSymbols.Map, (Flowable)expr));
			return cframe;
		}

		/// <summary>
		/// Yields the frame only when expr is nil, else the empty stream.
		/// </summary>
		public Flowable RequireNil(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
				return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Callback for GenericInternalFunction: labels 3 and 1 adjoin the frame at arg's head and
		/// run rule 2 or rule 0 with the Globals kept in state[0]; labels 2 and 0 filter one guard
		/// value, dropping FALSE and passing on the match result kept in state[0].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before the body runs.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = InitializeRecursion(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
				case 0:
					if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					result = (Flowable)state[0];
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RunAssertion(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Without CallXOperator only the first frame is used and the body runs at once; with it,
		/// the frame stream is flat-mapped so every frame runs the body.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			switch (closureid)
			{
				case 3:
					frames = FirstFrame(args, env, globals);
					if (frames != KStream.theEmptyStream)
						result = NilResult(env.adjoin((Frame)frames.getHead()), globals);
					break;
				case 2:
					frames = MatchHead(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						if (exp != MappingSymbols.CallXOperator)
							result = InitializeRecursion(env.adjoin((Frame)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
					break;
				case 1:
					frames = EmptyFrame(args, env, globals);
					if (frames != KStream.theEmptyStream)
						result = NilList(env.adjoin((Frame)frames.getHead()), globals);
					break;
				case 0:
					frames = MatchTail(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						if (exp != MappingSymbols.CallXOperator)
							result = RunAssertion(env.adjoin((Frame)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
					break;
			}

			// On a failed match, CallXOperator yields the empty stream, a SymbolAtom expression is
			// returned as is, and anything else, null included, throws with that expression.
			if (frames == KStream.theEmptyStream)
			{
				if (exp == MappingSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}

			return result;
		}

		/// <summary>
		/// The copy keeps closureid and is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RelationClosure(closureid, env, null);
		}
	}
}
