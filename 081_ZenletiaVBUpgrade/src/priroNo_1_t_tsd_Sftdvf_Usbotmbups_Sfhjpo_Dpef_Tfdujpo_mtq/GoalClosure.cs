/*
 * Implements four goal procedures on top of the Kablok evaluator, chosen per instance by
 * closureid. apply parses the argument list into a fresh frame of UpgradeSymbols bindings, adjoins
 * that frame to the environment captured by the closure, and runs a matching body that reads those
 * bindings. The id 3 goal enumerates every way to split a list into Segment1, PartialCode and
 * Segment2, through InterleaveSegments, EvaluateGoalsWithSegment and BindSegment. Later solutions
 * are produced lazily by GenericPromise and GenericInternalFunction objects, whose label and state
 * array are decoded back into method calls by call().
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq {
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq;
	
	/// <summary>
	/// One instance serves one goal, fixed by closureid, and every body works against the env
	/// inherited from ClosureAtom rather than an environment passed in at call time.
	/// </summary>
	[System.SerializableAttribute()]
	public class GoalClosure : ClosureAtom {
		
		/// <summary>
		/// Selects which parse/body pair apply runs, with 0 through 3 handled, and getcopy carries
		/// it to copies.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; getcopy relies on this by passing null.
		/// </summary>
		public GoalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env) {
				closureid = cid;
		}
		
		/// <summary>
		/// Each case first parses args into a frame, or into KStream.theEmptyStream when the
		/// argument shape does not match, and only a matching shape reaches the body, which sees
		/// the parsed bindings through env.adjoin.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable result = null;
			Flowable testresult = null;
			switch (this.closureid) {
				case 3:
					testresult = ConjoinGoals(args, env, globals);
					if ((testresult != KStream.theEmptyStream)) {
						// Unless exp is CallXOperatorSymbol, only the first split is used; in that
						// mode every split is mapped lazily through label 3 of call().
						if ((exp != UpgradeSymbols.CallXOperatorSymbol)) {
							result = RunJoinedQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(testresult.getHead()))), globals);
						}
						else {
							result = testresult.flatmap(new GenericInternalFunction(this, 3, new object[] {
										globals}));
						}
					}
					break;
				case 2:
					testresult = ParseTwoArgBindings(args, env, globals);
					if ((testresult != KStream.theEmptyStream)) {
						result = LookupFirstVariable(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(testresult.getHead()))), globals);
					}
					break;
				case 1:
					testresult = ParseSingleBinding(args, env, globals);
					if ((testresult != KStream.theEmptyStream)) {
						result = ApplyEmptyQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(testresult.getHead()))), globals);
					}
					break;
				case 0:
					testresult = ParseTwoVariableBindings(args, env, globals);
					if ((testresult != KStream.theEmptyStream)) {
						result = BuildResultList(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(testresult.getHead()))), globals);
					}
					break;
			}
			// A shape mismatch yields an empty stream in CallX mode, returns exp unchanged when it
			// is a symbol, and otherwise raises OutOfTheLanguageException.
			if ((testresult == KStream.theEmptyStream)) {
				if ((exp == UpgradeSymbols.CallXOperatorSymbol)) {
					result = KStream.theEmptyStream;
				}
				else {
					if ((exp is SymbolAtom)) {
						result = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Each label resumes a continuation built elsewhere in this class, and the state array
		/// order must match its creator: 3 from apply, 2 from ConjoinGoals, 1 from
		/// InterleaveSegments, and 0 from EvaluateGoalsWithSegment.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 3:
					// The adjoined environment is stored in a static field shared through
					// InternalFunction before the query runs on it.
					InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					result = RunJoinedQuery(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
				case 2:
					result = MatchLastArgument(((Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 1:
					// Labels 1 and 0 restart one element further along, at state[0].cdr, from the
					// frame captured before the segment binding was added.
					result = InterleaveSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
				case 0:
					result = EvaluateGoalsWithSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
			}
			return result;
		}

		/// <summary>
		/// The copy keeps the goal id but is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new GoalClosure(closureid, env, null);
		}
		
		/// <summary>
		/// An empty argument list fails immediately. Otherwise the first argument is split into
		/// segments starting from an empty frame, and each resulting frame is checked against the
		/// remaining arguments by MatchLastArgument via label 2.
		/// </summary>
		public Flowable ConjoinGoals(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil)) {
				Flowable tmp1 = EvaluateSegment(exp.car, emptyFrame, env, globals);
				return tmp1.flatmap(new GenericInternalFunction(this, 2, new object[] {
								exp.cdr, env, globals}));
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchLastArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Keeps the frame only when exactly one argument remains and it equals the bound
			// PartialCode; no further argument, more than one, or a differing one rejects it.
			if (!((exp == Compound.nil) 
						|| ((exp.cdr != Compound.nil) 
						|| !(cframe.getBinding(UpgradeSymbols.PartialCodeSymbol).firstValue().equalp(exp.car))))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only a SegmentAtom is split, using the list it wraps; any other value fails with an
		/// empty stream.
		/// </summary>
		public Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is SegmentAtom)) {
				return EvaluateSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((SegmentAtom)(exp)))).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSegmentBody(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the split point for Segment1 across the list. For (a b c), Segment1 starts empty,
		/// and the PartialCode/Segment2 splits of (a b c) are tried. The promise then resumes at (b
		/// c) with Segment1 = (a), and so on. Solutions from later split points are interleaved
		/// with earlier ones rather than appended.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// Segment1 spans from iseg up to the current position; at first it is empty, because
			// exp still equals iseg.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Segment1Symbol, segment));
			while ((exp != Compound.nil)) {
				if (((result = EvaluateAllGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
					// The promise gets originalFrame so the resumed call adds its own Segment1
					// binding instead of stacking a second one.
					return result.interleave(new GenericPromise(this, 1, new object[] {
									exp, iseg, originalFrame, env, globals}));
				}
				exp = exp.cdr;
				// The bound SegmentAtom is mutated in place, so when an attempt yields nothing,
				// the same binding grows by one element before the next try.
				segment.setEnd(exp);
			}
			return EvaluateAllGoals(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateAllGoals(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateGoalsWithSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same walk as InterleaveSegments, one level in: PartialCode runs from the start of the
		/// remaining list to the current position, and the tail after it goes to BindSegment.
		/// </summary>
		public Flowable EvaluateGoalsWithSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.PartialCodeSymbol, segment));
			while ((exp != Compound.nil)) {
				if (((result = EvaluateTailGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
					return result.interleave(new GenericPromise(this, 0, new object[] {
									exp, iseg, originalFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return EvaluateTailGoals(exp, cframe, env, globals);
		}

		public Flowable EvaluateTailGoals(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Segment2 takes everything from exp to the end of the list, so for a remaining (b c) it
		/// is exactly (b c).
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Segment2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Calls the function bound to SegmentSymbol with Segment1 cross-appended before Segment2,
		/// so the PartialCode slice between them is left out of the argument list.
		/// </summary>
		public Flowable RunJoinedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.Segment1Symbol).crossAppend(env.lookupVariable(UpgradeSymbols.Segment2Symbol).crossAppend(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Accepts exactly two arguments, binding the first to FullCode and the second to
		/// PartialCode; any other count fails.
		/// </summary>
		public Flowable ParseTwoArgBindings(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 2)) {
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FullCodeSymbol, exp.car));
				exp = exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.PartialCodeSymbol, exp.car));
				exp = exp.cdr;
				return newFrame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(UpgradeSymbols.FullCodeSymbol);
		}

		/// <summary>
		/// Accepts exactly two arguments, binding the first to RegionName.
		/// </summary>
		public Flowable ParseSingleBinding(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 2)) {
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RegionNameSymbol, exp.car));
				exp = exp.cdr;
				// The second argument must be the empty list; anything else rejects the call.
				if ((exp.car != Compound.nil)) {
					return KStream.theEmptyStream;
				}
				else {
					exp = exp.cdr;
				}
				return newFrame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyEmptyQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Accepts exactly two arguments, binding RegionName and then the classification collector
		/// function.
		/// </summary>
		public Flowable ParseTwoVariableBindings(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 2)) {
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RegionNameSymbol, exp.car));
				exp = exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.CollectInformationForSpecificClassificationSymbol, exp.car));
				exp = exp.cdr;
				return newFrame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The steps run in order and each is forced eagerly. CodeElements is first defined in the
		/// adjoined environment so the later setVariable calls have a binding to update. It is then
		/// overwritten by the collector's result on the class elements, and finally by
		/// CreateRegionForCodeIfRequired applied to (RegionName CodeElements), which reads the
		/// value from the step before.
		/// </summary>
		public Flowable BuildResultList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(UpgradeSymbols.CodeElementsSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Compound.nil, null, globals)))).forceAllSolutions();
			env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(UpgradeSymbols.CodeElementsSymbol, env.lookupVariable(UpgradeSymbols.CollectInformationForSpecificClassificationSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisClassElementsSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(UpgradeSymbols.CodeElementsSymbol, env.lookupVariable(UpgradeSymbols.CreateRegionForCodeIfRequiredSymbol).apply(env.lookupVariable(UpgradeSymbols.RegionNameSymbol).crossCons(env.lookupVariable(UpgradeSymbols.CodeElementsSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.CodeElementsSymbol);
		}
	}
}
