/*
 * Defines two pattern forms and two closure classes for the Kablok runtime. SegmentPatternForm
 * matches a list whose first element is bound to SymbolType. It splits the remaining elements into
 * an Indexes prefix and an IsRedim suffix, and every suffix element must be a one-argument
 * AmpRedim form whose argument equals the P value bound before it. Further splits are produced
 * lazily through call, which is the callback target of the promises and flatmap functions it
 * creates. SingleArgumentForm matches exactly one argument, and its execbody registers
 * VariableBindingClosure and NilArgumentClosure instances as environment methods. Those closures
 * check arity, adjoin a frame, then set a variable, evaluate expressions, or apply the
 * ConstructorKeyword value.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq	{
	/// <summary>
	/// Pattern form whose match can succeed in several ways, one per Indexes/IsRedim split of the
	/// arguments.
	/// </summary>
	[System.Serializable]
	public class SegmentPatternForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor	{
		/// <summary>
		/// Creates a new form, whose constructor also binds VbComplexType in env, then binds
		/// functor to it in env and returns that call's result.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.defineVariable(functor, new SegmentPatternForm(env, globals)));
		} //End of method DefineSegmentForm

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Methods are registered only while the environment is uninitialized, so repeated
			// execbody calls on one environment do not register them again.
			if (! env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.SetOriginalType, new DefineClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.GetStr, new DefineClosure(1, env, globals));
				env.defineMethod(SymbolCatalog.PutRanges, new DefineClosure(2, env, globals));
				env.defineMethod(SymbolCatalog.GetCompleteName, new DefineClosure(3, env, globals));
				// PutRanges is registered a second time here with a JoinClosure, after the
				// DefineClosure above; defineMethod keeps both as clauses, the JoinClosure tried
				// first.
				env.defineMethod(SymbolCatalog.PutRanges, new JoinClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.SetCompleteName, new JoinClosure(1, env, globals));
				env.defineMethod(SymbolCatalog.Lprint, new JoinClosure(2, env, globals));
				env.defineMethod(SymbolCatalog.LprintSpecial, new JoinClosure(3, env, globals));
				env.defineMethod(SymbolCatalog.LprintSpecialGetindexes, new ConditionalClosureAtom(0, env, globals));
				env.defineMethod(SymbolCatalog.ToResult, new ConditionalClosureAtom(1, env, globals));
			} //End of if (! env.IsInitialized())
			// These two variables are reset on every execbody call, outside the initialization
			// guard, so each run starts with OriginalType nil and CompleteName empty.
			env.defineVariable(SymbolCatalog.OriginalType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.defineVariable(SymbolCatalog.CompleteName, UpgradeAtoms.EmptyStringAtom);
		} //End of method execbody

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty list has no first element to bind, so it is the only input that yields no
			// solutions at all; any non-empty list gets at least the split where Indexes takes
			// everything.
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolType, exp.car));
				exp = exp.cdr;
			} //End of If
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			} //End of If Else
			// The same list is passed as both the scan position and the segment start, so Indexes
			// begins empty and grows from the first argument.
			return (MatchSegments(exp, exp, cframe, env, globals));
		} //End of method match

		/// <summary>
		/// Tries splits in order of increasing Indexes length. For rest (a b R R), where each R is
		/// a one-argument AmpRedim form with the same argument: Indexes [] fails at a, [a] fails at
		/// b, and [a b] succeeds with IsRedim [R R]. The promise then yields [a b R] with [R], and
		/// [a b R R] with [].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept without the Indexes binding so the deferred retry can add a fresh Indexes
			// binding of its own.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The segment spans from iseg up to, but not including, exp, so it starts out empty.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Indexes, segment));
			while (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// MatchFrom tries to match everything from exp to the end as IsRedim, given the
				// current Indexes.
				if (! ((result = MatchFrom(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Returns this split's frames interleaved with a promise for label 1 of call,
					// which restarts from exp.cdr with outerframe and a new SegmentAtom. The next
					// split therefore has an Indexes one element longer, and frames already
					// returned keep their own segment.
					return (result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, iseg, outerframe, env, globals})));
				} //End of If
				// The segment is lengthened only after a failed attempt, so no frame handed out by
				// this call sees its Indexes change afterwards.
				segment.setEnd(exp = exp.cdr);
			} //End of While
			// exp is nil here, so MatchFrom binds an empty IsRedim and FinishMatch returns the
			// frame with Indexes covering every remaining element.
			return (MatchFrom(exp, cframe, env, globals));

		} //End of method MatchSegments

		/// <summary>
		/// Starts the IsRedim segment at exp itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (MatchSegmentsFrom(exp, exp, cframe, env, globals));
		} //End of method MatchFrom

		/// <summary>
		/// Matches every element from exp to the end against the AmpRedim pattern and binds IsRedim
		/// to the consumed span. A single failing element rejects the whole attempt.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Element matches are chained through outerframe, which lacks the IsRedim binding, so
			// a P bound by one element is compared against by the next.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame outerframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// cframe is built from the incoming frame once, before the loop.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsRedim, segment));
			while (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// MatchElement returns the empty stream when the element is not a one-argument
				// AmpRedim form, or when its argument differs from an existing P.
				if (! ((result = MatchElement(exp.car, outerframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// A single resulting frame is continued in this loop without recursion; only
					// several frames need flatmap.
					if (result.isSingletonStream())
					{
						outerframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead());
					} //End of If
					else
					{
						// Each frame is continued through call label 0 with exp already past this
						// element and the original iseg. The recursive call therefore rebuilds
						// IsRedim from iseg and covers the elements consumed so far.
						return (result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals})));
					} //End of If else
				} //End of If
				else
				{
					// exp is still non-nil here, so FinishMatch yields the empty stream.
					return (FinishMatch(exp, cframe, env, globals));
				} //End of If else
				// Extends IsRedim over the element just matched. cframe has not been returned yet,
				// so only the final FinishMatch frame sees the new end.
				segment.setEnd(exp);
			} //End of While
			// The loop ends only when exp is nil, so this returns cframe.
			return (FinishMatch(exp, cframe, env, globals));

		} //End of method MatchSegmentsFrom

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (MatchFunctorTail(exp, cframe, env, globals));
		} //End of method MatchElement

		/// <summary>
		/// Succeeds only when the whole list is consumed; the frame itself is returned as the
		/// one-solution stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return (cframe);
			} //End of If
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			} //End of If Else
		} //End of method FinishMatch

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The helper's non-null result replaces exp and is treated as a compound, and its cdr
			// is passed on as the argument list; a null result means no match.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRedim)) != null)
			{
				return (MatchSingleValue((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))).cdr, cframe, env, globals));
			} //End of If
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			} //End of If Else
		} //End of method MatchFunctorTail

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts exactly one argument: (5) passes, while () and (5 6) fail.
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// If P is already bound, the argument must equal it under equalp. Otherwise P is
				// bound to it, so all AmpRedim elements in one IsRedim share one P value.
				if (! (cframe.getValue(SymbolCatalog.P) == null))
				{
					if (! (cframe.getBinding(SymbolCatalog.P).firstValue().equalp(exp.car)))
					{
						return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					} //End of If
					exp = exp.cdr;
				} //End of If
				else
				{
					// The first AmpRedim element fixes P; for example, P = 5 makes a later
					// argument of 6 fail at the equalp check above.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P, exp.car));
					exp = exp.cdr;
				} //End of If else
				// The frame is returned directly as the match result stream.
				return (cframe);
			} //End of If
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			} //End of If Else
		} //End of method MatchSingleValue

		/// <summary>
		/// Callback entry for deferred work. Label 1 comes from promises created in MatchSegments,
		/// and label 0 comes from flatmap functions created in MatchSegmentsFrom; state carries the
		/// arguments packed at that point.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 1:
				// state[0] is the position that had just succeeded, so its cdr makes Indexes one
				// element longer.
				result = MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]));
				break;
				case 0:
				// arg is one frame from the element's result stream, used as the incoming frame
				// for the rest of the list.
				result = MatchSegmentsFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
				break;
			} //End of Switch
			return result;

		} //End of method call

		/// <summary>
		/// Passes AmpArray to the base constructor and binds VbComplexType in e to this instance.
		/// </summary>
		public SegmentPatternForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):
			base(SymbolCatalog.AmpArray)
		{
			env = e; globals = g;
			type = SymbolCatalog.VbComplexType;
			e.defineVariable(SymbolCatalog.VbComplexType, this);
		}//End of constructor 

	} //End of SegmentPatternForm


	/// <summary>
	/// Closure with a single body, closureid 0, which accepts only an empty argument list.
	/// </summary>
	[System.Serializable]
	public class NilArgumentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom	{
		/// <summary>
		/// Applies the ConstructorKeyword value to a one-element list holding SystemArrayTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmptyArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument list is cached in UpgradeAtoms.ReservedCompound12 and built only while
			// that field is null, so later calls reuse the same list.
			return (env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(UpgradeAtoms.ReservedCompound12 = (((UpgradeAtoms.ReservedCompound12) != null) ? UpgradeAtoms.ReservedCompound12 : new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeAtoms.SystemArrayTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		} //End of method ApplyToEmptyArgs

		/// <summary>
		/// Chooses the body that apply runs; only 0 is handled in this class, and for any other
		/// value apply returns null.
		/// </summary>
		public int closureid = 0;
		public NilArgumentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid = cid;
		}//End of constructor 

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = null;
			switch (closureid)
			{
				case 0:
				// Any argument list other than nil marks the call as unmatched, which leads to the
				// fallback below.
				if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = ApplyToEmptyArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframe.getHead())), globals);
				} //End of If
				else
				{
					newframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} //End of If Else
				break;
			} //End of Switch
			// Shared fallback for unmatched arguments. A Callxoperator exp gives no solutions,
			// another symbol is returned as the result, and anything else throws
			// OutOfTheLanguageException.
			if (newframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} //End of If
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				} //End of If
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				} //End of If Else
			} //End of If
			return result;

		} //End of method apply

		/// <summary>
		/// Rebinds the same closureid to another environment; the constructor ignores globals, so
		/// passing null loses nothing.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return (new NilArgumentClosure(closureid, env, null));
		} //End of method getcopy

	} //End of NilArgumentClosure


	/// <summary>
	/// Closure with four bodies chosen by closureid, which set OriginalType or CompleteName or
	/// evaluate expressions.
	/// </summary>
	[System.Serializable]
	public class VariableBindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom	{
		/// <summary>
		/// Accepts exactly one argument and binds it to Val in a new frame; any other arity returns
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Val, exp.car));
				return (cframe);
			} //End of If
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			} //End of If Else
		} //End of method MatchFirstArgument

		/// <summary>
		/// Runs in the environment adjoined with the Val frame, so the single argument becomes the
		/// new CompleteName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetFromLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.setVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.Val)));
		} //End of method SetFromLookup

		/// <summary>
		/// Forces every solution of SystemArrayOpenText, then of the GetExpr method of
		/// FormatExpression applied to the SymbolType value. Both result streams are discarded, and
		/// only CloseParenText is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDeferred(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeAtoms.SystemArrayOpenText).forceAllSolutions();
			// SymbolType.crossCons(nil) is the argument list, and the exp argument is null.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetExpr, env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return (UpgradeAtoms.CloseParenText);
		} //End of method SolveDeferred

		/// <summary>
		/// Has the same body as SolveDeferred; apply reaches it through closureid 1 instead of 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDeferredAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeAtoms.SystemArrayOpenText).forceAllSolutions();
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetExpr, env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return (UpgradeAtoms.CloseParenText);
		} //End of method SolveDeferredAlt

		/// <summary>
		/// Same arity rule as MatchFirstArgument, but binds the argument to NewType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType, exp.car));
				return (cframe);
			} //End of If
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			} //End of If Else
		} //End of method MatchFirstFrame

		/// <summary>
		/// Copies the single argument, seen as NewType, into OriginalType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetFromFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType)));
		} //End of method SetFromFirst

		public int closureid = 0;
		public VariableBindingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid = cid;
		}//End of constructor 

		/// <summary>
		/// Case 0 sets OriginalType, case 3 sets CompleteName, and cases 1 and 2 evaluate with no
		/// arguments. When a case's arity check fails, newframe is the empty stream, so the
		/// fallback below decides the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = null;
			switch (closureid)
			{
				case 3:
				if (! ((newframe = MatchFirstArgument(args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = SetFromLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframe.getHead())), globals);
				} //End of If
				break;
				case 2:
				if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = SolveDeferred(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframe.getHead())), globals);
				} //End of If
				else
				{
					newframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} //End of If Else
				break;
				case 1:
				if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = SolveDeferredAlt(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframe.getHead())), globals);
				} //End of If
				else
				{
					newframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} //End of If Else
				break;
				case 0:
				if (! ((newframe = MatchFirstFrame(args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = SetFromFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframe.getHead())), globals);
				} //End of If
				break;
			} //End of Switch
			// Same fallback as NilArgumentClosure: a Callxoperator exp gives no solutions, another
			// symbol is returned, and anything else throws.
			if (newframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} //End of If
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				} //End of If
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				} //End of If Else
			} //End of If
			return result;

		} //End of method apply

		/// <summary>
		/// Keeps the closureid and binds the copy to the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return (new VariableBindingClosure(closureid, env, null));
		} //End of method getcopy

	} //End of VariableBindingClosure


	/// <summary>
	/// Pattern form that accepts exactly one argument and stores it as SymbolType.
	/// </summary>
	[System.Serializable]
	public class SingleArgumentForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor	{
		/// <summary>
		/// Creates a new form, whose constructor also binds VbComplexType in env, then binds
		/// functor to it in env.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.defineVariable(functor, new SingleArgumentForm(env, globals)));
		} //End of method DefineSingleForm

		/// <summary>
		/// Maps SetOriginalType, GetStr, Lprint and SetCompleteName to VariableBindingClosure ids 0
		/// to 3, and ToResult to NilArgumentClosure.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.SetOriginalType, new VariableBindingClosure(0, env, globals));
				env.defineMethod(SymbolCatalog.GetStr, new VariableBindingClosure(1, env, globals));
				env.defineMethod(SymbolCatalog.Lprint, new VariableBindingClosure(2, env, globals));
				env.defineMethod(SymbolCatalog.SetCompleteName, new VariableBindingClosure(3, env, globals));
				env.defineMethod(SymbolCatalog.ToResult, new NilArgumentClosure(0, env, globals));
			} //End of if (! env.IsInitialized())
			// Reset on every call, as in SegmentPatternForm, regardless of the initialization
			// guard.
			env.defineVariable(SymbolCatalog.OriginalType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.defineVariable(SymbolCatalog.CompleteName, UpgradeAtoms.EmptyStringAtom);
		} //End of method execbody

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// At most one solution: (x) yields a frame with SymbolType bound to x, which
			// SolveDeferred later reads; () and (x y) yield the empty stream.
			if (! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolType, exp.car));
				return (cframe);
			} //End of If
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			} //End of If Else
		} //End of method match

		/// <summary>
		/// Same setup as SegmentPatternForm but with AmpArrayInconsistentDimensions. Both
		/// constructors bind VbComplexType in the given environment to the new instance.
		/// </summary>
		public SingleArgumentForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g):
			base(SymbolCatalog.AmpArrayInconsistentDimensions)
		{
			env = e; globals = g;
			type = SymbolCatalog.VbComplexType;
			e.defineVariable(SymbolCatalog.VbComplexType, this);
		}//End of constructor 

	} //End of SingleArgumentForm
}
