/*
 * Implements four pattern-matching rules as one closure, with closureid choosing which rule apply
 * runs against the argument list. Each rule walks the arguments and builds a stream of binding
 * frames through chained matcher methods. Steps that must run on each element of a stream are
 * built as GenericInternalFunction or GenericPromise objects carrying a numeric label and a state
 * array, and call's switch on that label resumes the right method. Predicate steps adjoin the
 * frame under construction to the closure environment and call functions looked up there, keeping
 * only frames whose result is not Globals.FALSE. A surviving frame is then adjoined to env and the
 * rule's body is evaluated, either for the first frame only or, under Callxoperator, for every
 * frame.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.Closures20
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	/// <summary>
	/// The matcher methods form four families, one per rule, that differ in which forms they accept
	/// and which predicates they run; the entry method of each family describes its argument shape.
	/// </summary>
	[System.Serializable]
	public class PatternMatchClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs: 0, 1, 2 and 3 go to MatchStreamStart, MatchConsItems,
		/// MatchPairHead and MatchListHead; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not kept; only the environment, through the base class, and the
		/// rule number are stored.
		/// </summary>
		public PatternMatchClosure2(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Entry matcher for rule 3. It needs at least two arguments: the first is bound to Param
		/// with no test, the second goes through MatchElementThenContinue, and each frame that
		/// yields is resumed at label 27 with the remaining arguments, which MatchSingleElement
		/// requires to be exactly one item. So an argument list (p x t) can match, while (p x) or
		/// (p x t u) yield the empty stream.
		/// </summary>
		public Flowable MatchListHead(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty frame; the result of each addBinding is kept, so the latest
			// frame is the one passed on.
			Frame bindings = PairFrame.nil;
			if ((object)exp != (object)Compound.nil)
			{
				bindings = bindings.addBinding(new Binding(UpgradeSymbols.Param, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((object)exp != (object)Compound.nil)
			{
				// Label 27 is resumed once per frame produced for the second argument, carrying
				// the arguments that follow it.
				return MatchElementThenContinue(exp.car, bindings, env, globals).flatmap(new GenericInternalFunction(this, 27, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exactly one element remains, binding it as ToActivex and returning
		/// the frame itself as a one-frame result; zero elements or two and more fail.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.ToActivex, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the element as ArgDecl, filters that frame through ExtendMatchResult, then for
		/// each surviving frame continues at label 26, which checks the element's AmpArg form and
		/// finally binds the same element as ArgDefinition at label 25. The element thus ends up
		/// under two names, one read by the parameter predicates and one by BuildMatchResult.
		/// </summary>
		public Flowable MatchElementThenContinue(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExtendMatchResult(BindMatchInput(exp, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 26, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Last step for rule 3's second argument, reached from label 25 after the AmpArg form has
		/// matched.
		/// </summary>
		public Flowable BindMatchedItem(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgDefinition, exp));
			return cframe;
		}
		/// <summary>
		/// Rule 3 entry into the AmpArg form check, called from label 26.
		/// </summary>
		public Flowable MatchFunctorCallArgs(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorTail(exp, cframe, env, globals);
		}
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not accepted for AmpArg;
			// otherwise the result is cast to Compound and its cdr, the form's arguments, goes on
			// to segment matching.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArg)) != null)
			{
				return MatchSegmentEntry(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentEntry(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split of the AmpArg arguments into a leading S0 segment and a rest matched
		/// by MatchSequenceItems, shortest segment first. The segment starts empty, from iseg up to
		/// exp, and grows by one element each time the rest fails. The first split that gives
		/// frames is returned interleaved with a GenericPromise at label 24, which restarts this
		/// method one element further on, so longer splits stay reachable.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept without the S0 binding so the resumed search at label 24 adds its own fresh S0
			// instead of stacking a second one.
			Frame origcframe = cframe;
			Flowable result = null;
			SegmentAtom newsegment = new SegmentAtom(iseg, exp);
			// The frame holds the SegmentAtom object itself, so the setEnd calls below change what
			// S0 covers in this frame.
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.S0, newsegment));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(result = MatchSequenceItems(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 24, new object[]{exp, iseg, origcframe, env, globals}));
				}
				exp = exp.cdr;
				// Example: with arguments (a b c), S0 covers () while the rest (a b c) is tried,
				// then (a) with rest (b c), then (a b) with rest (c).
				newsegment.setEnd(exp);
			}
			// With the whole list in S0 the rest is nil, and MatchSequenceItems returns the empty
			// stream for nil, so this call ends the search with no frames.
			return MatchSequenceItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// First of the chained steps for the rest after S0 in rule 3: the first element must pass
		/// MatchFunctorHead, then labels 23, 22 and 21 take the following elements in order.
		/// Overall the rest must read an AmpByval form with no arguments, an AmpVariant form with
		/// no arguments, a Name accepted by IsString, and then any tail, which becomes
		/// DefaultValue.
		/// </summary>
		public Flowable MatchSequenceItems(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached from label 23; the element must pass the AmpVariant check with no arguments of
		/// its own.
		/// </summary>
		public Flowable MatchFirstSequence(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return MatchConsFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached from label 22; binds the next element as Name and keeps the frame only if
		/// CheckMatchResult's IsString call gives something other than Globals.FALSE, then label 21
		/// turns whatever follows into DefaultValue.
		/// </summary>
		public Flowable MatchTailSequence(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return CheckMatchResult(BindSymbolValue(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds DefaultValue to a SegmentAtom from exp to nil, that is all remaining elements,
		/// possibly none, so this step never fails.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.DefaultValue, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Filters one candidate frame by a predicate run with the frame adjoined to env. Empty
		/// input stays empty. A singleton predicate result keeps the frame unless that result is
		/// Globals.FALSE; a result with several values is flatmapped through label 20, which yields
		/// the frame once per value that is not FALSE, so the same frame can appear more than once.
		/// </summary>
		public Flowable CheckMatchResult(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Flowable realmatchresult = null;
				// The cast expects matchresult to be a single Frame, which is what BindSymbolValue
				// returns to MatchTailSequence.
				realmatchresult = ExpandSegmentBindings(env.adjoin((Frame)matchresult), globals);
				if ((object)realmatchresult == (object)KStream.theEmptyStream)
				{
					realmatchresult = KStream.theEmptyStream;
				}
				else if (realmatchresult.isSingletonStream())
				{
					// Compares by reference with the shared FALSE object; any other value counts
					// as success.
					if ((object)realmatchresult != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						realmatchresult = matchresult;
					}
					else
					{
						realmatchresult = KStream.theEmptyStream;
					}
				}
				else
				{
					realmatchresult = realmatchresult.flatmap(new GenericInternalFunction(this, 20, new object[]{matchresult}));
				}
				return realmatchresult;
			}
		}
		public Flowable ExpandSegmentBindings(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls the IsString function found in env on a one-element list holding Name's value;
			// crossCons onto Compound.nil builds that list.
			return env.lookupVariable(UpgradeSymbols.IsString).apply(env.lookupVariable(UpgradeSymbols.Name).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindSymbolValue(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Name, exp));
			return cframe;
		}
		/// <summary>
		/// Accepts only an AmpVariant form with no arguments, returning cframe unchanged as the
		/// one-frame result.
		/// </summary>
		public Flowable MatchConsFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)
			{
				return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Shared ending for the no-argument form checks: a nil argument list returns the frame,
		/// anything else fails.
		/// </summary>
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same check as MatchConsFunctor but for AmpByval; used on the first element after S0 in
		/// rule 3.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByval)) != null)
			{
				return MatchEmptyRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchEmptyRest(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same filter as CheckMatchResult, with TestMatchFailure as predicate and label 19 for
		/// multi-valued results; it admits the ArgDecl frame only when the argument passes both
		/// parameter checks.
		/// </summary>
		public Flowable ExtendMatchResult(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Flowable realmatchresult = null;
				realmatchresult = TestMatchFailure(env.adjoin((Frame)matchresult), globals);
				if ((object)realmatchresult == (object)KStream.theEmptyStream)
				{
					realmatchresult = KStream.theEmptyStream;
				}
				else if (realmatchresult.isSingletonStream())
				{
					if ((object)realmatchresult != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						realmatchresult = matchresult;
					}
					else
					{
						realmatchresult = KStream.theEmptyStream;
					}
				}
				else
				{
					realmatchresult = realmatchresult.flatmap(new GenericInternalFunction(this, 19, new object[]{matchresult}));
				}
				return realmatchresult;
			}
		}
		public Flowable TestMatchFailure(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Short-circuit conjunction: GetIsPtrparam is run on ArgDecl through
			// MUtils.the_sexecuting and applied with no arguments; only when the head of that
			// result is not Globals.FALSE is GetIsInparam run the same way and its result
			// returned, otherwise FALSE is returned without running it.
			return MUtils.the_sexecuting(UpgradeSymbols.GetIsPtrparam, env.lookupVariable(UpgradeSymbols.ArgDecl)).apply(Compound.nil, null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? MUtils.the_sexecuting(UpgradeSymbols.GetIsInparam, env.lookupVariable(UpgradeSymbols.ArgDecl)).apply(Compound.nil, null, globals) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Flowable BindMatchInput(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgDecl, exp));
			return cframe;
		}
		/// <summary>
		/// Body of rule 3, run in env with a matched frame adjoined. It applies MakeParamByref to a
		/// four-item list: Param's value, the result of calling AmpVariant's value with no
		/// arguments, the result of running GetIsOutparam on ArgDefinition, and ToActivex's value.
		/// </summary>
		public Flowable BuildMatchResult(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.MakeParamByref).apply(env.lookupVariable(UpgradeSymbols.Param).crossCons(env.lookupVariable(UpgradeSymbols.AmpVariant).apply(Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetIsOutparam, env.lookupVariable(UpgradeSymbols.ArgDefinition)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ToActivex).crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Entry matcher for rule 2, with the same shape as MatchListHead: first argument to Param,
		/// second through MatchElementAndContinue, and exactly one more bound as ToActivex at label
		/// 17. Its checks on the second argument are looser than rule 3's.
		/// </summary>
		public Flowable MatchPairHead(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if ((object)exp != (object)Compound.nil)
			{
				bindings = bindings.addBinding(new Binding(UpgradeSymbols.Param, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((object)exp != (object)Compound.nil)
			{
				return MatchElementAndContinue(exp.car, bindings, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleElementExact(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.ToActivex, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 2 counterpart of MatchElementThenContinue: binds ArgDecl, filters by GetIsPtrparam
		/// alone through ExtendAndCheck, then labels 16 and 15 check the AmpArg form and bind
		/// ArgDefinition.
		/// </summary>
		public Flowable MatchElementAndContinue(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExtendAndCheck(BindInputExpression(exp, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 16, new object[]{exp, env, globals}));
		}
		public Flowable BindSingleItem(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgDefinition, exp));
			return cframe;
		}
		public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorBody(exp, cframe, env, globals);
		}
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// AmpArg form check for rule 2; the form's arguments go on to MatchSegmentSequence.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArg)) != null)
			{
				return MatchSegmentTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same shortest-first split search as MatchSegmentLoop, resuming through label 14; the
		/// rest after S0 is matched by MatchItemSequence, which, unlike rule 3, does not expect an
		/// AmpByval form first.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame origcframe = cframe;
			Flowable result = null;
			SegmentAtom newsegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.S0, newsegment));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(result = MatchItemSequence(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 14, new object[]{exp, iseg, origcframe, env, globals}));
				}
				exp = exp.cdr;
				newsegment.setEnd(exp);
			}
			return MatchItemSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// The rest after S0 must start with an AmpVariant form with no arguments; label 13 then
		/// binds Name and tests it, and label 12 binds DefaultValue to whatever follows.
		/// </summary>
		public Flowable MatchItemSequence(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return MatchFunctorCheck(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one element: binds it as Name and keeps the frame only if IsString
		/// accepts it, through MatchAndAdjoin.
		/// </summary>
		public Flowable MatchRemainingItems(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return MatchAndAdjoin(BindMatchItem(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentAll(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MakeSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable MakeSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.DefaultValue, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Predicate filter with the same rules as CheckMatchResult, resuming multi-valued results
		/// at label 11.
		/// </summary>
		public Flowable MatchAndAdjoin(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Flowable realmatchresult = null;
				realmatchresult = LookupAppendBinding(env.adjoin((Frame)matchresult), globals);
				if ((object)realmatchresult == (object)KStream.theEmptyStream)
				{
					realmatchresult = KStream.theEmptyStream;
				}
				else if (realmatchresult.isSingletonStream())
				{
					if ((object)realmatchresult != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						realmatchresult = matchresult;
					}
					else
					{
						realmatchresult = KStream.theEmptyStream;
					}
				}
				else
				{
					realmatchresult = realmatchresult.flatmap(new GenericInternalFunction(this, 11, new object[]{matchresult}));
				}
				return realmatchresult;
			}
		}
		public Flowable LookupAppendBinding(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same IsString call on Name's value as ExpandSegmentBindings.
			return env.lookupVariable(UpgradeSymbols.IsString).apply(env.lookupVariable(UpgradeSymbols.Name).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindMatchItem(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Name, exp));
			return cframe;
		}
		public Flowable MatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)
			{
				return MatchEmptyCheck(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchEmptyCheck(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Filter for rule 2's second argument, resuming multi-valued results at label 10.
		/// </summary>
		public Flowable ExtendAndCheck(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Flowable realmatchresult = null;
				realmatchresult = MatchSpecialFormTest(env.adjoin((Frame)matchresult), globals);
				if ((object)realmatchresult == (object)KStream.theEmptyStream)
				{
					realmatchresult = KStream.theEmptyStream;
				}
				else if (realmatchresult.isSingletonStream())
				{
					if ((object)realmatchresult != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						realmatchresult = matchresult;
					}
					else
					{
						realmatchresult = KStream.theEmptyStream;
					}
				}
				else
				{
					realmatchresult = realmatchresult.flatmap(new GenericInternalFunction(this, 10, new object[]{matchresult}));
				}
				return realmatchresult;
			}
		}
		public Flowable MatchSpecialFormTest(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs only GetIsPtrparam on ArgDecl; unlike TestMatchFailure it does not also require
			// GetIsInparam.
			return MUtils.the_sexecuting(UpgradeSymbols.GetIsPtrparam, env.lookupVariable(UpgradeSymbols.ArgDecl)).apply(Compound.nil, null, globals);
		}
		public Flowable BindInputExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgDecl, exp));
			return cframe;
		}
		public Flowable MatchPatternBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Body of rule 2; builds the same MakeParamByref call as BuildMatchResult.
			return env.lookupVariable(UpgradeSymbols.MakeParamByref).apply(env.lookupVariable(UpgradeSymbols.Param).crossCons(env.lookupVariable(UpgradeSymbols.AmpVariant).apply(Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetIsOutparam, env.lookupVariable(UpgradeSymbols.ArgDefinition)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ToActivex).crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Entry matcher for rule 1. The first argument becomes Param, the second must be an AmpArg
		/// form matched by MatchItemWithClosure with no parameter predicate, and label 8 requires
		/// exactly one further argument, bound as ToActivex.
		/// </summary>
		public Flowable MatchConsItems(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if ((object)exp != (object)Compound.nil)
			{
				bindings = bindings.addBinding(new Binding(UpgradeSymbols.Param, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((object)exp != (object)Compound.nil)
			{
				return MatchItemWithClosure(exp.car, bindings, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleItemExact(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.ToActivex, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the AmpArg form, then binds the same element as ArgDefinition at label 7; this
		/// rule makes no ArgDecl binding.
		/// </summary>
		public Flowable MatchItemWithClosure(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable matchresult = null;
			matchresult = MatchFunctorCheckAlt(exp, cframe, env, globals);
			return matchresult.flatmap(new GenericInternalFunction(this, 7, new object[]{exp, env, globals}));
		}
		public Flowable BindSingleSymbol(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgDefinition, exp));
			return cframe;
		}
		public Flowable MatchFunctorCheckAlt(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpArg)) != null)
			{
				return MatchFunctorTailSegment(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorTailSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentChain(exp, exp, env, cframe, globals);
		}
		/// <summary>
		/// Splits the AmpArg arguments into a leading Elements segment and a rest matched by
		/// MatchSegmentRest, shortest segment first, like MatchSegmentLoop. Unlike it, an element
		/// may only join the segment if MatchSingleValue accepts it, that is if it is not an
		/// AmpByval form with no arguments; meeting such an element ends the search with no further
		/// frames. The env and cframe parameters come in the opposite order to the other methods.
		/// </summary>
		public Flowable MatchSegmentChain(Compound exp, Compound iseg, Environment env, Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable outcome = null;
			// newcframe carries the Elements binding and is used only for trying the rest;
			// resultframe tracks the frame without Elements, passed through MatchSingleValue for
			// each element that joins the segment.
			Frame newcframe = cframe;
			Flowable resultframe = cframe;
			SegmentAtom newsegment = new SegmentAtom(iseg, exp);
			newcframe = newcframe.addBinding(new Binding(UpgradeSymbols.Elements, newsegment));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(outcome = MatchSegmentRest(exp, newcframe, env, globals)) != (object)KStream.theEmptyStream)
				{
					// Label 5 re-checks exp.car with MatchSingleValue from the frame without
					// Elements, and for each resulting frame label 4 restarts this method one
					// element on with the same iseg.
					return outcome.interleave(new GenericPromise(this, 5, new object[]{exp, iseg, cframe, env, globals}));
				}
				// If exp.car is an AmpByval form, MatchSingleValue fails and the segment cannot
				// grow past it. Example: arguments (a X t n) with X an AmpByval form try
				// Elements=() with rest (a X t n), then Elements=(a) with rest (X t n), and return
				// empty if both fail.
				if ((object)(resultframe = MatchSingleValue(exp.car, (Frame)resultframe, env, globals)) != (object)KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (resultframe.isSingletonStream())
					{
						resultframe = (Frame)resultframe.getHead();
					}
					else
					{
						// A multi-frame result resumes at label 6, which restarts this method from
						// the already advanced exp for each frame.
						return resultframe.flatmap(new GenericInternalFunction(this, 6, new object[]{exp, iseg, globals}));
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				newsegment.setEnd(exp);
			}
			// With the whole list in Elements the rest is nil and MatchSegmentRest returns the
			// empty stream.
			return MatchSegmentRest(exp, newcframe, env, globals);
		}
		/// <summary>
		/// Negative check: returns the empty stream when exp is an AmpByval form with no arguments,
		/// and cframe otherwise.
		/// </summary>
		public Flowable MatchSingleValue(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)MatchFunctorExpression(exp, cframe, env, globals) != (object)KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// The rest after Elements needs at least two elements: the first is bound as Type with no
		/// test, the second as Name, kept only when IsString accepts it through ExtendMatchCheck;
		/// label 3 then binds DefaultValue to the remaining tail.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if ((object)exp != (object)Compound.nil)
			{
				return ExtendMatchCheck(BindSymbolAtom(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentSingle(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MakeSegmentAtom(exp, exp, cframe, env, globals);
		}
		public Flowable MakeSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.DefaultValue, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Predicate filter as in CheckMatchResult, resuming multi-valued results at label 2.
		/// </summary>
		public Flowable ExtendMatchCheck(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Flowable realmatchresult = null;
				realmatchresult = TestNameIsString(env.adjoin((Frame)matchresult), globals);
				if ((object)realmatchresult == (object)KStream.theEmptyStream)
				{
					realmatchresult = KStream.theEmptyStream;
				}
				else if (realmatchresult.isSingletonStream())
				{
					if ((object)realmatchresult != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						realmatchresult = matchresult;
					}
					else
					{
						realmatchresult = KStream.theEmptyStream;
					}
				}
				else
				{
					realmatchresult = realmatchresult.flatmap(new GenericInternalFunction(this, 2, new object[]{matchresult}));
				}
				return realmatchresult;
			}
		}
		public Flowable TestNameIsString(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.IsString).apply(env.lookupVariable(UpgradeSymbols.Name).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindSymbolAtom(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Name, exp));
			return cframe;
		}
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByval)) != null)
			{
				return MatchNilTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchNilTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchHeadExpression(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Body of rule 1: MakeParamByref gets Param, Type, the GetIsOutparam result for
			// ArgDefinition and ToActivex, so the matched Type takes the place that rules 2 and 3
			// fill by calling AmpVariant.
			return env.lookupVariable(UpgradeSymbols.MakeParamByref).apply(env.lookupVariable(UpgradeSymbols.Param).crossCons(env.lookupVariable(UpgradeSymbols.Type).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetIsOutparam, env.lookupVariable(UpgradeSymbols.ArgDefinition)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ToActivex).crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Entry matcher for rule 0: the first argument must be an AmpParen form with exactly one
		/// argument, which BindRemainingItem binds as Param, and label 0 then requires exactly two
		/// more arguments, which are not bound. Example: (F y z), where F is an AmpParen form
		/// around x, yields one frame with Param bound to x.
		/// </summary>
		public Flowable MatchStreamStart(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if ((object)exp != (object)Compound.nil)
			{
				return MatchFunctorHeadAlt(exp.car, bindings, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchTwoItems(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts only when exp has exactly two elements and returns the frame unchanged;
			// neither element is bound.
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorHeadAlt(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpParen)) != null)
			{
				return BindRemainingItem(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable BindRemainingItem(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly one argument after the form's head and binds it as Param.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Param, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable LookupFirstItem(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Body of rule 0: returns Param's value from env with the matched frame adjoined.
			return env.lookupVariable(UpgradeSymbols.Param);
		}
		/// <summary>
		/// Resumption dispatcher for every continuation built in this class: label selects the
		/// step, state holds what was captured when the continuation was built, and arg is the
		/// current stream element, a frame or, for the filter labels, a predicate value. Labels 0
		/// and 1 belong to rule 0, 2 to 9 to rule 1, 10 to 18 to rule 2 and 19 to 28 to rule 3. An
		/// unknown label matches no case and returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
			case 28:
				// Body labels 28, 18, 9 and 1 adjoin the frame to env, keeping it in the shared
				// static InternalFunction.addjoinresult, then evaluate the rule's body with the
				// globals from state[0].
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildMatchResult(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 27:
				result = MatchSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 26:
				// Label 26 puts the closure's own env into the state for label 25 rather than
				// state[1].
				return MatchFunctorCallArgs((Sexp)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]).flatmap(new GenericInternalFunction(this, 25, new object[]{(Sexp)state[0], env, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]}));
			case 25:
				result = BindMatchedItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 24:
				// Label 24 is the deferred longer split: the cdr moves the split point one element
				// on, while state[2] is the frame without S0.
				result = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 23:
				result = MatchFirstSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 22:
				result = MatchTailSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 21:
				result = MatchSingleSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 20:
				// Filter labels 20, 19, 11, 10 and 2 receive one predicate value as arg and yield
				// the captured frame in state[0] unless that value is Globals.FALSE.
				if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = (Flowable)state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 19:
				if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = (Flowable)state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 18:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = MatchPatternBody(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 17:
				result = MatchSingleElementExact((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 16:
				return MatchSingleFunctor((Sexp)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]).flatmap(new GenericInternalFunction(this, 15, new object[]{(Sexp)state[0], env, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]}));
			case 15:
				result = BindSingleItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 14:
				result = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 13:
				result = MatchRemainingItems((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 12:
				result = MatchSegmentAll((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 11:
				if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = (Flowable)state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 10:
				if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = (Flowable)state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 9:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = MatchHeadExpression(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 8:
				result = MatchSingleItemExact((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 7:
				result = BindSingleSymbol((Sexp)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 6:
				// Labels 6 and 4 pass the closure's env, since their state holds no environment.
				result = MatchSegmentChain((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 5:
				// Label 5 checks the element at the split point and only then, through label 4,
				// restarts the segment search from the element after it.
				return MatchSingleValue(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]).flatmap(new GenericInternalFunction(this, 4, new object[]{((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]}));
			case 4:
				result = MatchSegmentChain((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 3:
				result = MatchSegmentSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 2:
				if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = (Flowable)state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = LookupFirstItem(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 0:
				result = MatchTwoItems((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. exp acts as a mode: when it is
		/// UpgradeSymbols.Callxoperator, every matching frame is evaluated through a flatmap and no
		/// match gives the empty stream; otherwise only the first frame's body result is returned.
		/// Without a match in that other mode, a SymbolAtom exp is returned as the result and any
		/// other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable proc = null;
			switch (closureid)
			{
			case 3:
				proc = MatchListHead(args, env, globals);
				if ((object)proc != (object)KStream.theEmptyStream)
				{
					// Compared by reference, so only the Callxoperator object itself selects the
					// all-frames mode.
					if ((object)exp != (object)UpgradeSymbols.Callxoperator)
					{
						// proc.getHead() takes the first frame; later frames are not evaluated in
						// this mode.
						result = BuildMatchResult(env.adjoin((Frame)proc.getHead()), globals);
					}
					else
					{
						return proc.flatmap(new GenericInternalFunction(this, 28, new object[]{globals}));
					}
				}
				break;
			case 2:
				proc = MatchPairHead(args, env, globals);
				if ((object)proc != (object)KStream.theEmptyStream)
				{
					if ((object)exp != (object)UpgradeSymbols.Callxoperator)
					{
						result = MatchPatternBody(env.adjoin((Frame)proc.getHead()), globals);
					}
					else
					{
						return proc.flatmap(new GenericInternalFunction(this, 18, new object[]{globals}));
					}
				}
				break;
			case 1:
				proc = MatchConsItems(args, env, globals);
				if ((object)proc != (object)KStream.theEmptyStream)
				{
					if ((object)exp != (object)UpgradeSymbols.Callxoperator)
					{
						result = MatchHeadExpression(env.adjoin((Frame)proc.getHead()), globals);
					}
					else
					{
						return proc.flatmap(new GenericInternalFunction(this, 9, new object[]{globals}));
					}
				}
				break;
			case 0:
				proc = MatchStreamStart(args, env, globals);
				if ((object)proc != (object)KStream.theEmptyStream)
				{
					if ((object)exp != (object)UpgradeSymbols.Callxoperator)
					{
						result = LookupFirstItem(env.adjoin((Frame)proc.getHead()), globals);
					}
					else
					{
						return proc.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
					}
				}
				break;
			}
			// Checked after the switch so all four rules share the fallback; a closureid outside 0
			// to 3 leaves proc null, skips this block and returns null.
			if ((object)proc == (object)KStream.theEmptyStream)
			{
				if ((object)exp == (object)UpgradeSymbols.Callxoperator)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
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
		/// <summary>
		/// Rebuilds the closure with the same rule over a new environment; passing null for globals
		/// is harmless because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternMatchClosure2(closureid, env, null);
		}
	}
}
