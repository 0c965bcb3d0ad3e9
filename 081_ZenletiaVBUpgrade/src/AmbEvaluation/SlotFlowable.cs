/*
 * Implements four argument-list rules chosen by closureid: a two-argument rule, an equality rule,
 * and two rules that find a marked element inside the list and rebuild the list around it. apply
 * runs the chosen rule's matcher to get a stream of binding frames, then evaluates the rule body
 * on those frames. Matchers are chained through flatmap and interleave, using
 * GenericInternalFunction and GenericPromise objects that call back into call with a numeric label
 * and a state array. Each label and the layout of its state array in call must stay in step with
 * the place that builds it. The segment matchers bind SymbolS1 to the elements before the matched
 * one and SymbolS2 to those after it.
 */
namespace Zenletia.VBUpgrade.AmbEvaluation {
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	[System.Serializable()]
	public class SlotFlowable : ClosureAtom {
		/// <summary>
		/// Chooses the rule in apply: 0 is the two-argument pair rule, 1 the WithJoker rule, 2 the
		/// DotWithMarker rule, and 3 the equality rule; getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null.
		/// </summary>
		public SlotFlowable(int cid, Environment env, Globals globals) : 
				base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals 
				globals) {
			Flowable result = null;
			// No match is signalled by reference equality with KStream.theEmptyStream, so every
			// matcher must return that exact object on failure.
			Flowable chknontriv = null;
			switch (closureid) {
				case 0:
					chknontriv = this.MatchPairArguments(args, env, globals);
					if ((chknontriv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						// Only the head frame of the match stream is used here; any further
						// matches are dropped.
						result = this.EvaluateDistinctPair(env.adjoin(((Frame)chknontriv.getHead())), globals);
					}
					break;
				case 1:
					chknontriv = this.MatchWithJokerArguments(args, env, globals);
					if ((chknontriv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						// A CallXOperator call evaluates the body for every match through label 3;
						// any other call uses only the first match.
						if (!(exp == UpgradeSymbols.CallXOperator)) {
							result = this.EvaluateWithJokerReplacement(env.adjoin(((Frame)chknontriv.getHead())), globals);
						} else {
							result = chknontriv.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				case 2:
					chknontriv = this.MatchDotWithArguments(args, env, globals);
					if ((chknontriv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						if (!(exp == UpgradeSymbols.CallXOperator)) {
							result = this.EvaluateDotWithReplacement(env.adjoin(((Frame)chknontriv.getHead())), globals);
						} else {
							result = chknontriv.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
						}
					}
					break;
				case 3:
					chknontriv = this.MatchEqualArguments(args, env, globals);
					if ((chknontriv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						result = this.EvaluateEqualPair(env.adjoin(((Frame)chknontriv.getHead())), globals);
					}
					break;
					
			}
			// With no match, a CallXOperator call yields the empty stream and a symbol is returned
			// unchanged. Any other expression raises OutOfTheLanguageException.
			if ((chknontriv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if ((exp == UpgradeSymbols.CallXOperator)) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					if ((exp is SymbolAtom)) {
						result = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env) {
			// The copy keeps the rule id but is bound to the new environment.
			return new SlotFlowable(this.closureid, env, null);
		}
		/// <summary>
		/// Continuation entry point for the callbacks built in this class; label picks the step,
		/// state holds what the caller captured, and arg is the current frame or value.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			Flowable guard;
			switch (label) {
				case 0:
					result = this.MatchDotMarkerRightSide(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 1:
					result = this.MatchWithJokerTail(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 2:
					// Labels 2 and 7 resume a segment scan: state is {matched position, list
					// start, frame without SymbolS1, env, globals}, and taking cdr restarts the
					// scan just after the element already matched.
					result = this.MatchWithJokerSegment(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				case 3:
					// Writes the static InternalFunction.addjoinresult before using it, and
					// adjoins onto this closure's own env rather than one from state.
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					result = this.EvaluateWithJokerReplacement(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 4:
					// Label 4 filters by a guard value: a FALSE value drops the frame held in
					// state[0], and any other value lets it through.
					if ((arg == Globals.FALSE)) {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					result = ((Flowable)state[0]);
					break;
				case 5:
					// Label 5 keeps a dot-with frame only when the with-expression guard,
					// evaluated in env extended by the frame, allows it.
					guard = this.IsWithExpressionStackNotEmpty(((Environment)state[0]).adjoin(((Frame)arg)), ((Globals)state[1]));
					if ((guard == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else {
						if (guard.isSingletonStream()) {
							if (!(guard == Globals.FALSE)) {
								// A singleton guard is decided at once, with the frame returned as
								// a one-element result.
								return arg;
							}
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						} else {
							// A guard with several values is resolved per value through label 4,
							// so the frame may be yielded more than once.
							return guard.flatmap(new GenericInternalFunction(this, 4, new object[] { arg }));
						}
					}
					break;
				case 6:
					result = this.MatchDotWithTail(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 7:
					result = this.MatchDotWithSegment(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					result = this.EvaluateDotWithReplacement(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
			}
			return result;
		}
		/// <summary>
		/// Succeeds only for exactly two arguments that are equalp; for (a a) it returns a frame
		/// binding SymbolX to a, and for (a b) or three arguments it returns the empty stream.
		/// </summary>
		public Flowable MatchEqualArguments(Compound exp, Environment env, Globals globals) {
			Frame pattmatchenv = PairFrame.nil;
			if ((exp.Length() == 2)) {
				pattmatchenv = pattmatchenv.addBinding(new Binding(UpgradeSymbols.SymbolX, ((Flowable)exp.car)));
				exp = exp.cdr;
				if (!pattmatchenv.getBinding(UpgradeSymbols.SymbolX).firstValue().equalp(exp.car)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return pattmatchenv;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable EvaluateEqualPair(Environment env, Globals globals) {
			{
				// Any equal pair evaluates to TRUE; the frame is not consulted.
				return Globals.TRUE;
			}
		}
		public Flowable MatchDotWithArguments(Compound exp, Environment env, Globals globals) {
			Frame pattmatchenv = PairFrame.nil;
			return MatchDotWithSegment(exp, exp, pattmatchenv, env, globals);
		}
		/// <summary>
		/// Scans from exp for the first element that matches, with SymbolS1 bound to the run of
		/// elements from iseg up to that element. For (a m b), where m matches, a fails first, the
		/// end of SymbolS1 moves to m so SymbolS1 = (a), and then m matches.
		/// </summary>
		public Flowable MatchDotWithSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame pattmatchenv = cframe;
			Flowable chknontriv = null;
			// restenv is changed in place by setEnd, so the SymbolS1 binding already in cframe
			// grows as the scan advances.
			SegmentAtom restenv = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolS1, ((Flowable)restenv)));
			while ((exp != Compound.nil)) {
				if ((chknontriv = this.MatchDotWithElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// Returns this element's matches now and defers the rest of the scan; the
					// promise gets pattmatchenv, the frame before SymbolS1 was added, so the
					// resumed scan binds a fresh segment.
					return chknontriv.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, pattmatchenv, env, globals }));
				}
				exp = exp.cdr;
				restenv.setEnd(exp);
			}
			// exp is nil here, so this returns the empty stream after no element matched.
			return this.MatchDotWithElement(exp, cframe, env, globals);
		}
		public Flowable MatchDotWithElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				// An element matches as (DotWithMarker R), then passes the guard of label 5, and
				// then label 6 binds SymbolS2 to the elements after it.
				return this.MatchDotWithPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals })).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchDotWithTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindDotWithTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindDotWithTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// SymbolS2 is a segment from the element after the match to the end of the list.
			return (cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolS2, ((Flowable)new SegmentAtom(exp, Compound.nil)))));
		}
		public Flowable IsWithExpressionStackNotEmpty(Environment env, Globals globals) {
			// Applies EmptySegment to a one-element list holding the WithExpressionStack value; a
			// non-FALSE head means the stack is empty and gives FALSE, otherwise TRUE.
			if (env.lookupVariable(UpgradeSymbols.EmptySegment).apply(env.lookupVariable(UpgradeSymbols.WithExpressionStack).crossCons(Compound.nil), ((Flowable)null), globals).getHead() != Globals.FALSE) {
				return Globals.FALSE;
			}
			return Globals.TRUE;
		}
		public Flowable MatchDotWithPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchDotWithMarker(exp, cframe, env, globals);
		}
		public Flowable MatchDotWithMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The helper's result is treated as a compound whose cdr is the form's arguments; a
			// null result means the element is not a DotWithMarker form.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)UpgradeSymbols.DotWithMarker))) != null) {
				return this.MatchDotWithRightSide(((Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchDotWithRightSide(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly one argument, which becomes RightSide; no arguments or more than
			// one fails.
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.RightSide, ((Flowable)exp.car)));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable EvaluateDotWithReplacement(Environment env, Globals globals) {
			// Rebuilds the list as SymbolS1 followed by DotMarker applied to (first
			// with-expression, RightSide), then SymbolS2, and passes that list to
			// AreEquivalentDots.
			return env.lookupVariable(UpgradeSymbols.AreEquivalentDots).apply(env.lookupVariable(UpgradeSymbols.SymbolS1).crossAppend(env.lookupVariable(UpgradeSymbols.DotMarker).apply(env.lookupVariable(UpgradeSymbols.GetFirstElementFromWithExpressionStack).apply(Compound.nil, ((Flowable)null), globals).crossCons(env.lookupVariable(UpgradeSymbols.RightSide).crossCons(Compound.nil)), ((Flowable)null), globals).crossCons(env.lookupVariable(UpgradeSymbols.SymbolS2).crossAppend(Compound.nil))), ((Flowable)null), globals);
		}
		public Flowable MatchWithJokerArguments(Compound exp, Environment env, Globals globals) {
			Frame pattmatchenv = PairFrame.nil;
			return MatchWithJokerSegment(exp, exp, pattmatchenv, env, globals);
		}
		/// <summary>
		/// Same scan as MatchDotWithSegment, with elements matched by MatchWithJokerElement and
		/// resumed through label 2.
		/// </summary>
		public Flowable MatchWithJokerSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame pattmatchenv = cframe;
			Flowable chknontriv = null;
			SegmentAtom restenv = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolS1, ((Flowable)restenv)));
			while ((exp != Compound.nil)) {
				if ((chknontriv = this.MatchWithJokerElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return chknontriv.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, pattmatchenv, env, globals }));
				}
				exp = exp.cdr;
				restenv.setEnd(exp);
			}
			return this.MatchWithJokerElement(exp, cframe, env, globals);
		}
		public Flowable MatchWithJokerElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				// The element must be a DotMarker form; label 1 then binds SymbolS2 to the
				// elements after it.
				return this.MatchDotMarker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchWithJokerTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return this.BindWithJokerTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindWithJokerTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return (cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolS2, ((Flowable)new SegmentAtom(exp, Compound.nil)))));
		}
		public Flowable MatchDotMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)UpgradeSymbols.DotMarker))) != null) {
				return this.MatchDotMarkerArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchDotMarkerArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil)) {
				// The first DotMarker argument must be a WithJoker form, and label 0 then requires
				// exactly one remaining argument as RightSide, giving (DotMarker (WithJoker L) R).
				return this.MatchWithJoker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchDotMarkerRightSide(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.RightSide, ((Flowable)exp.car)));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchWithJoker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Only a WithJoker form with a single argument binds LeftSide.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)UpgradeSymbols.WithJoker))) != null) {
				return this.MatchWithJokerLeftSide(((Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable MatchWithJokerLeftSide(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) 
						&& (exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.LeftSide, ((Flowable)exp.car)));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable EvaluateWithJokerReplacement(Environment env, Globals globals) {
			// Replaces the matched element with DotMarker applied to (LeftSide, RightSide),
			// dropping the WithJoker wrapper, and passes SymbolS1 plus that value plus SymbolS2 to
			// AreEquivalentDots.
			return env.lookupVariable(UpgradeSymbols.AreEquivalentDots).apply(env.lookupVariable(UpgradeSymbols.SymbolS1).crossAppend(env.lookupVariable(UpgradeSymbols.DotMarker).apply(env.lookupVariable(UpgradeSymbols.LeftSide).crossCons(env.lookupVariable(UpgradeSymbols.RightSide).crossCons(Compound.nil)), ((Flowable)null), globals).crossCons(env.lookupVariable(UpgradeSymbols.SymbolS2).crossAppend(Compound.nil))), ((Flowable)null), globals);
		}
		/// <summary>
		/// Accepts any two arguments without comparing them, binding SymbolX and SymbolY; any other
		/// count fails.
		/// </summary>
		public Flowable MatchPairArguments(Compound exp, Environment env, Globals globals) {
			Frame pattmatchenv = PairFrame.nil;
			if ((exp.Length() == 2)) {
				pattmatchenv = pattmatchenv.addBinding(new Binding(UpgradeSymbols.SymbolX, ((Flowable)exp.car)));
				exp = exp.cdr;
				pattmatchenv = pattmatchenv.addBinding(new Binding(UpgradeSymbols.SymbolY, ((Flowable)exp.car)));
				exp = exp.cdr;
				return pattmatchenv;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable EvaluateDistinctPair(Environment env, Globals globals) {
			{
				// Every two-argument call under rule 0 evaluates to FALSE.
				return Globals.FALSE;
			}
		}
	}
	
}
