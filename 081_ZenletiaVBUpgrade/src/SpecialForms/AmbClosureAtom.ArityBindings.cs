/*
 * Matches a call's argument list against four fixed arities and rewrites the call into a helper
 * call built from the bound arguments. Evaluate reads the call expression from the environment and
 * tries the four-, three-, two- and one-argument binders in that order. On the first non-empty
 * result it extends the environment with the bound frame and builds the call from it. Each Try
 * method checks the expression's head against the parameter-list symbol and hands the remaining
 * arguments to a Bind method. That method binds Expression, Format, FirstDayOfWeek and
 * FirstWeekOfYear in argument order, or returns the shared empty stream when the length is wrong.
 * The other methods match sequences and conjunctions as streams, passing their continuations to
 * GenericInternalFunction and GenericPromise objects created with numeric selectors.
 */
namespace Zenletia.VBUpgrade.SpecialForms
{
	public partial class AmbClosureAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns the helper call built for the first arity whose binder succeeds, or Compound.nil
		/// when none matches. The call lists StringsHelperName and FormatName, then one wrapped
		/// argument per bound parameter, so a four-argument call yields four wrapped arguments and
		/// a one-argument call yields just one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// tdef is the head of whatever Expression is bound to in the incoming environment; the
			// binders below match against it, not against env itself.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tdef = env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable prgFrame = null;
			// Every binder starts from the empty PairFrame, so a frame it returns holds only the
			// bindings for this one call.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame wfeFnFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success is tested by reference against KStream.theEmptyStream, so only that shared
			// instance counts as a failed match and falls through to the next, shorter arity. The
			// four-argument alternative is tried first, through InterleaveAlternatives.
			if (object.ReferenceEquals(prgFrame = this.InterleaveAlternatives(tdef, wfeFnFrame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)
			{
				// Only the head of the returned stream is used; the lookups of Expression, Format
				// and the others below read from the environment extended with that frame.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) prgFrame.getHead());
				// Builds the list StringsHelperName, FormatName, ForceToScalar of Expression,
				// ForceType of AmpString with Format, ForceType of AmpType with VbDayOfWeekName
				// and FirstDayOfWeek, and ForceType of AmpType with VbFirstWeekOfYearName and
				// FirstWeekOfYear. It then applies the ScFunCall executor found under Helpers to
				// that list. The one-element lists in CompoundSlot74 and CompoundSlot72 are built
				// on first use through the null-coalescing assignment and reused after that.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ScFunCall, env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.CachedLists.StringsHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.CachedLists.FormatName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceToScalar).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceType).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Format).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceType).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpType).apply(Zenletia.VBUpgrade.SpecialForms.CachedLists.CompoundSlot74 ?? (Zenletia.VBUpgrade.SpecialForms.CachedLists.CompoundSlot74 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.CachedLists.VbDayOfWeekName), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FirstDayOfWeek).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceType).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpType).apply(Zenletia.VBUpgrade.SpecialForms.CachedLists.CompoundSlot72 ?? (Zenletia.VBUpgrade.SpecialForms.CachedLists.CompoundSlot72 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.CachedLists.VbFirstWeekOfYearName), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FirstWeekOfYear).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
			}
			else if (object.ReferenceEquals(prgFrame = this.TryBindThree(tdef, wfeFnFrame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) prgFrame.getHead());
				// Same call as the four-argument branch without the trailing FirstWeekOfYear
				// argument; CompoundSlot74 is shared with that branch, so whichever branch runs
				// first builds it.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ScFunCall, env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.CachedLists.StringsHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.CachedLists.FormatName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceToScalar).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceType).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Format).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceType).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpType).apply(Zenletia.VBUpgrade.SpecialForms.CachedLists.CompoundSlot74 ?? (Zenletia.VBUpgrade.SpecialForms.CachedLists.CompoundSlot74 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.CachedLists.VbDayOfWeekName), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FirstDayOfWeek).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			}
			else if (object.ReferenceEquals(prgFrame = this.TryBindTwo(tdef, wfeFnFrame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) prgFrame.getHead());
				// Two-argument form: only the scalar-forced Expression and the string-typed Format
				// follow the two name entries.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ScFunCall, env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.CachedLists.StringsHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.CachedLists.FormatName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceToScalar).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceType).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Format).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			}
			else if (object.ReferenceEquals(prgFrame = this.TryBindOne(tdef, wfeFnFrame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) prgFrame.getHead());
				// One-argument form: the call carries just the two names and ForceToScalar of
				// Expression.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ScFunCall, env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.CachedLists.StringsHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.CachedLists.FormatName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceToScalar).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				prgFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// No arity matched, so the empty compound is returned instead of a call; callers
				// get Compound.nil rather than an exception.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp passes its check against AmpParamList.
		/// A non-null result is cast to Compound and its cdr, the arguments after the head, goes to
		/// BindOne. A null result gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryBindOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList))!= null)?this.BindOne(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exactly one argument, binds Expression to it as it stands without evaluating it,
		/// and returns the frame itself as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Fails on an empty list or on any list with a second element: (a) binds a, while ()
			// and (a b) both give the empty stream.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == false)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// addBinding's result is reassigned to cframe, so the returned frame is the one
				// that holds the new binding.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
		}

		/// <summary>
		/// Same head check as TryBindOne, delegating to BindTwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryBindTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList))!= null)?this.BindTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds two arguments in order: for (a b), Expression is a and Format is b. Any other
		/// length, including zero, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Format, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same head check as TryBindOne, delegating to BindThree.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryBindThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList))!= null)?this.BindThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// For (a b c), binds Expression to a, Format to b and FirstDayOfWeek to c; any other
		/// length gives the empty stream. Each addBinding result is reassigned to cframe so the
		/// later bindings build on the earlier ones.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Format, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FirstDayOfWeek, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Produces the four-argument matches interleaved with a deferred alternative, a
		/// GenericPromise created with selector 5 and the starting frame, so results from both
		/// sources are mixed in the returned stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable quadFrames = null;
			quadFrames = this.TryBindQuadChecked(exp, cframe, env, globals);
			return quadFrames.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, exp, startFrame, env, globals));
		}

		/// <summary>
		/// Delegates directly to TryMatchSequence with the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.TryMatchSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts only expressions that pass the AmpCall head check; their arguments after the
		/// head go to FlatMatchRest, and anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpCall))!= null)
			{
				return this.FlatMatchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Skips the first argument, matches the second against the four-argument parameter list,
		/// and feeds each resulting frame to a GenericInternalFunction created with selector 4 over
		/// the arguments after it. For (f (p a b c d) r) with p the parameter-list head, f is
		/// skipped, the parameter list is bound, and r is left for the continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == false)
			{
				// The first element is dropped without being checked.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// An empty list after the skip means there is no parameter list to match, so the whole
			// match fails.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == false)
			{
				// flatmap applies the continuation to every frame TryBindQuad yields; when
				// TryBindQuad yields nothing, nothing is continued.
				return this.TryBindQuad(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the loop with the full list, both as the items still to match and as iseg, which
		/// is passed on unchanged to the continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchConjunctionLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the list item by item and threads a single frame forward while each step yields
		/// exactly one frame. The first step that yields several frames hands the rest of the list,
		/// through flatmap, to a GenericInternalFunction created with selector 3. An empty step
		/// ends the match through FinishConjunction with items still left, which fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConjunctionLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable prgFrame = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// IdentityFrame ignores the item and hands back the current frame.
				if (object.ReferenceEquals(prgFrame = this.IdentityFrame(exp.car, currentFrame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)
				{
					// The list is advanced before the singleton check, so the continuation below
					// receives only the items after the one just matched.
					exp = exp.cdr;
					if (prgFrame.isSingletonStream() == true)
					{
						currentFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) prgFrame.getHead();
					}
					else
					{
						// With several frames, the continuation takes over from the loop and its
						// result is returned directly.
						return prgFrame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp, iseg, env, globals));
					}
				}
				else
				{
					// exp is non-empty here, so FinishConjunction returns the empty stream and the
					// conjunction fails.
					return this.FinishConjunction(exp, cframe, env, globals);
				}
			}
			// The loop has consumed every item, so exp is nil and FinishConjunction succeeds with
			// the frame passed to it, which is cframe, the frame the loop started from.
			return this.FinishConjunction(exp, cframe, env, globals);
		}

		/// <summary>
		/// Ignores exp and returns cframe as it is, so it never adds bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IdentityFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Succeeds with the given frame only when no items remain; any leftover item means
		/// failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same head check as the other Try methods, delegating to BindQuad; FlatMatchRest uses it
		/// on the element it matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryBindQuad(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList))!= null)?this.BindQuad(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// For (a b c d), binds Expression to a, Format to b, FirstDayOfWeek to c and
		/// FirstWeekOfYear to d; three or five arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuad(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Format, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FirstDayOfWeek, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FirstWeekOfYear, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Head check used by InterleaveAlternatives, delegating to BindQuadChecked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryBindQuadChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList))!= null)?this.BindQuadChecked(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly four arguments and binds the same four names in the same order as
		/// BindQuad, so both bind the same values for the same input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuadChecked(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Format, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FirstDayOfWeek, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FirstWeekOfYear, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
