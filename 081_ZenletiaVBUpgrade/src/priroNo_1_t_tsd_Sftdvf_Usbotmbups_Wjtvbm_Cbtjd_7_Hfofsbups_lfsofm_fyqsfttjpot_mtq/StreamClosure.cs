/*
 * Implements four pattern-matching closures for the Kablok runtime, chosen by closureid in apply.
 * Each apply first matches its argument list against a pattern, which gives a stream of binding
 * frames, or theEmptyStream when nothing matches. It then runs a body in the closure's environment
 * extended with a matching frame. Under CallXOperatorSymbol every frame goes through flatmap, and
 * the split-point searches resume lazily through promises; otherwise only the first frame's body
 * runs. The call method is the single re-entry point: promise and internal-function callbacks
 * carry an integer label and a state array, and call dispatches them back to the right method.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq
{
	/// <summary>
	/// A ClosureAtom whose four bodies share the env captured by the base class; closureid picks
	/// one in apply, and getcopy keeps it when the closure is rebound to another environment.
	/// </summary>
	[System.Serializable]
	public class StreamClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Pattern for closure 3: binds ExprSymbol to the first argument and hands the remaining
		/// arguments to InterleaveSegments, which searches for where a leading segment ends. An
		/// empty argument list returns theEmptyStream, so apply takes its no-match path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
				// Advancing exp past the first argument leaves only the remaining arguments for
				// the segment search.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp is passed twice: once as the scan position and once as iseg, the fixed start of
			// the segment being grown.
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each split of the remaining arguments in order, starting from an empty prefix. The
		/// prefix from iseg up to, but not including, exp is bound to TypeSymbol as a SegmentAtom,
		/// and EvaluateSingle tests the rest. On the first success it returns that frame stream
		/// interleaved with a promise (label 3) that resumes the search one position later, so
		/// further splits are computed only when the stream is forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This is the frame before TypeSymbol is added; the promise stores it so that the
			// resumed search binds a fresh segment instead of stacking a second TypeSymbol
			// binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ticket_frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fstream = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg_tail = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding holds iseg_tail itself, so each setEnd below widens the segment seen
			// through cframe without rebinding it.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)iseg_tail));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// theEmptyStream is compared by reference and serves as the no-match marker, as it
				// does throughout this class.
				if ((fstream = EvaluateSingle(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// state[0] is the current exp, and call case 3 takes its cdr, so resumption
					// starts at the next split, not this one. Returning here stops further setEnd
					// calls on this iseg_tail, so the segment in the returned frame keeps its end.
					return fstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, (new object[]{exp, iseg, ticket_frame, env, globals})));
				}
				exp = exp.cdr;
				// Example: with rest (a b (F x)), the segment grows from empty to (a) to (a b) as
				// exp moves to (b (F x)) and then to ((F x)).
				iseg_tail.setEnd(exp);
			}
			// The loop exits only with exp at nil, and EvaluateSingle returns theEmptyStream for
			// nil, so this gives the empty stream when no split matched.
			return EvaluateSingle(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when exactly one element remains, and then checks that element with
		/// EvaluateRestOfForm; any other length gives theEmptyStream. In the example above, only
		/// the split with segment (a b) reaches the form check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateRestOfForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks that the element is a form whose functor is ConstructorControlArrayTargetSymbol.
		/// WfeHelper returns null when it is not, which maps to theEmptyStream; on success the
		/// form's arguments (its cdr) go to MatchLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestOfForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.ConstructorControlArrayTargetSymbol)) != null)
			{
				return MatchLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires the form to have exactly one argument, and that argument must be equalp to
			// the first value of the TypeSymbol binding, which is the segment bound in
			// InterleaveSegments. Example: for (F x) with segment (a b), success needs x to be
			// equalp to that segment.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && cframe.getBinding(Symbols.TypeSymbol).firstValue().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car))
			{
				// The frame itself is returned as the result stream; its getHead is what apply or
				// the flatmap callback adjoins to env.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 3: looks up ResArrowSymbol and applies it to a list holding the value
		/// bound to ExprSymbol. env must already contain the matched frame, so that ExprSymbol
		/// resolves to the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Pattern for closure 2: same shape as BuildFirstFrame, binding ExprSymbol to the first
		/// argument and scanning the rest with InterleaveSecondSegments. An empty list gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return InterleaveSecondSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same split search as InterleaveSegments, but the prefix is bound to FromTypeSymbol and
		/// the tail test is AddLastBinding. Because AddLastBinding accepts only a one-element tail,
		/// the only match is the split whose prefix holds every element but the last. For rest (p q
		/// r) that gives FromTypeSymbol = (p q) and ToTypeSymbol = r. An empty rest never enters
		/// the loop and yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSecondSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ticket_frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fstream = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg_tail = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FromTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)iseg_tail));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((fstream = AddLastBinding(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 1 routes the promise back into this method through call. The search
					// resumes at exp.cdr with the frame saved before FromTypeSymbol was bound.
					return fstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, (new object[]{exp, iseg, ticket_frame, env, globals})));
				}
				exp = exp.cdr;
				iseg_tail.setEnd(exp);
			}
			return AddLastBinding(exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds ToTypeSymbol to the single remaining element and returns the extended frame; more
		/// or fewer elements give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddLastBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ToTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 2: applies ResArrowSymbol's value to the ToTypeSymbol value and,
		/// separately, to the ExprSymbol value. It then applies CastSymbol's value to a two-element
		/// list, with the ToType result first and the expression result second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNestedPairs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.CastSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ToTypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Pattern for closure 1: accepts exactly one argument and binds it to
		/// CallExpressionSymbol; any other count yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CallExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 1; it delegates unchanged to ResolveHeadOrThrow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToInner(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveHeadOrThrow(env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHeadOrThrow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies ResArrowSymbol's value to the bound call expression and keeps only the head
			// of the result stream; later elements are not examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.CallExpressionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fstream = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First alternative: the head is a form with CallSymbol as its functor. The resulting
			// frame binds ContentSymbol, and env is extended with that frame before the call
			// below.
			if ((fstream = CheckFunctorSecond(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fstream.getHead());
				// The ContentSymbol segment is joined with crossAppend, unlike the crossCons used
				// for single values, so the segment's elements make up the argument list for
				// CallExplicitSymbol's value.
				return env.lookupVariable(Symbols.CallExplicitSymbol).apply(env.lookupVariable(Symbols.ContentSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				// Fallback alternative: binds the whole head to AnythingElseSymbol in a fresh
				// empty frame, so a head that is not a CallSymbol form comes back unchanged
				// through the lookup below.
				if ((fstream = AddExprBinding(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fstream.getHead());
					return env.lookupVariable(Symbols.AnythingElseSymbol);
				}
				else
				{
					// Reached only if both alternatives give theEmptyStream. The exception carries
					// CachedCompounds.NoMatchCompound rather than the head that failed to match.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedCompounds.NoMatchCompound);
				}
			}
		}

		/// <summary>
		/// Binds expr to AnythingElseSymbol with no test, extending whatever frame is passed in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExprBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.AnythingElseSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// WfeHelper returns null when exp is not a form with CallSymbol as its functor;
			// theEmptyStream then signals no match.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallSymbol)) != null)
			{
				return EvaluateSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds ContentSymbol to a SegmentAtom running from exp to nil, which covers every
		/// argument of the form. Example: for form arguments (f y z), ContentSymbol holds the
		/// segment (f y z); a form with no arguments gives an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ContentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}

		/// <summary>
		/// Pattern for closure 0: binds VarSymbol to the first argument and IndexesSymbol to a
		/// segment of all the rest. An empty list gives theEmptyStream, but a single argument still
		/// matches, with an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.VarSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRemainderSegment(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The segment spans from exp to nil, so for args (v i j) IndexesSymbol holds (i j),
			// and for (v) it holds an empty segment.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IndexesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}

		/// <summary>
		/// Body of closure 0: applies EmptySegmentPredicateSymbol's value to the IndexesSymbol
		/// segment and compares the head of its result with Globals.FALSE by reference. On FALSE,
		/// it applies ValInArraySymbol's value to the ResArrow result for VarSymbol followed by the
		/// ResArrow result for IndexesSymbol, joined with crossAppend. On any other result, it
		/// returns just the ResArrow result for VarSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Symbols.EmptySegmentPredicateSymbol).apply(env.lookupVariable(Symbols.IndexesSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(Symbols.ValInArraySymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.VarSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.IndexesSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.VarSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Re-entry point for deferred work. Labels 4, 2 and 0 come from the flatmap callbacks
		/// created in apply: each one adjoins the frame in arg to the closure's env and runs the
		/// body of closure 3, 2 or 0, with state[0] as globals. Labels 3 and 1 come from the
		/// promises in the two split searches and resume them from state[0].cdr, using the saved
		/// segment start, base frame, env and globals. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 4:
				{
					// The extended environment is stored in the static
					// InternalFunction.addjoinresult before it is used, so that field is shared by
					// every closure that writes it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = ApplyWithEmptyList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
				case 3:
				{
					result = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				}
				break;
				case 2:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = BuildNestedPairs(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
				case 1:
				{
					result = InterleaveSecondSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				}
				break;
				case 0:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = SelectBranch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Chooses which of the four pattern/body pairs apply runs (0 to 3); getcopy carries it
		/// over.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env reaches the base class and cid is kept; globals is not stored.
		/// </summary>
		public StreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the pattern for closureid on args. exp is compared by reference with
		/// CallXOperatorSymbol: when they match, the body runs over every matching frame through
		/// flatmap; otherwise only the first frame is used. Closure 1 always uses the first frame.
		/// An id outside 0 to 3 leaves exps null, skips the no-match block and returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exps = null;
			switch (closureid)
			{
				case 3:
				{
					exps = BuildFirstFrame(args, env, globals);
					if (exps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperatorSymbol)
						{
							result = ApplyWithEmptyList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exps.getHead()), globals);
						}
						else
						{
							// Label 4 in call repeats the direct branch above for each frame, with
							// globals captured in the state array.
							result = exps.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{globals}));
						}
					}
				}
				break;
				case 2:
				{
					exps = BuildSecondFrame(args, env, globals);
					if (exps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperatorSymbol)
						{
							result = BuildNestedPairs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exps.getHead()), globals);
						}
						else
						{
							result = exps.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));
						}
					}
				}
				break;
				case 1:
				{
					exps = BindSingleArgument(args, env, globals);
					if (exps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ForwardToInner(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exps.getHead()), globals);
					}
				}
				break;
				case 0:
				{
					exps = BindFirstElement(args, env, globals);
					if (exps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperatorSymbol)
						{
							result = SelectBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exps.getHead()), globals);
						}
						else
						{
							result = exps.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
				}
				break;
			}
			// No-match handling: under CallXOperatorSymbol the result is an empty stream.
			// Otherwise a symbol exp is returned as itself, and any other exp raises
			// OutOfTheLanguageException.
			if (exps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperatorSymbol)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same closure kind to another environment; passing null globals is fine
		/// because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StreamClosure(closureid, env, null);
		}

	}

}
