/*
 * Implements four one-argument procedures in a single closure, chosen by closureid. Each procedure
 * first checks that the argument list holds exactly one element and binds it in a fresh frame. It
 * then evaluates its body in the closure's environment extended with that frame. Matching yields
 * frames or KStream.theEmptyStream. Alternative matches are deferred through
 * GenericInternalFunction and GenericPromise objects, which later call back into call with a label
 * and saved state. Procedure 1 parses strings of the form underscore, name, underscore, repeated
 * character.
 */
namespace Zenletia.VBUpgrade.Closures26 {
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	/// <summary>
	/// Serializable closure whose closureid selects which procedure apply runs; env is inherited
	/// from ClosureAtom and is the environment every body extends.
	/// </summary>
	[System.Serializable]
	public class SpecialFormClosure2 : ClosureAtom {
		/// <summary>
		/// Succeeds only for a list of exactly one element. Both nil and a list of two or more
		/// elements give the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			}

			frame = frame.addBinding(new Binding(WellKnownSymbols.PmeNameSymbol, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Wraps the lookup result in a one-element list, passes it to the procedure bound to
		/// NullSymbol, and inverts the answer: any non-FALSE head gives FALSE, FALSE gives TRUE.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals) {
			if ((env.lookupVariable(WellKnownSymbols.NullSymbol).apply(EvaluatePatternMatch(env, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
				Flowable m = Globals.FALSE;
				return m;
			} else {
				return Globals.TRUE;
			}
		}

		/// <summary>
		/// Fetches a value through the symbol-table procedures and matches it against a
		/// ShiftMultipleHashtableSymbol form. On a match it reads the entry named by the bound
		/// PmeNameSymbol from the matched value; otherwise it returns nil.
		/// </summary>
		public Flowable EvaluatePatternMatch(Environment env, Globals globals) {
			Flowable q = MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol));
			Flowable v = env.lookupVariable(WellKnownSymbols.TypeAmpSymbol);
			Compound o;
			// The one-element list holding FormName is built on first use and kept in a static
			// field, so later calls reuse the same Compound.
			if (VbUpgradeNameAtoms.CachedCompound62 != null)
				o = VbUpgradeNameAtoms.CachedCompound62;
			else {
				o = new Compound(VbUpgradeNameAtoms.FormName, Compound.nil);
				VbUpgradeNameAtoms.CachedCompound62 = o;
			}
			Sexp ret1110540 = q.apply(v.apply(o, null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable testfirepred = null;
			Frame cframe = PairFrame.nil;
			// FlatMapMatches binds HashSymbol to the matched expression. Only the first resulting
			// frame is used below.
			if ((((testfirepred = FlatMapMatches(ret1110540, cframe, env, globals)) == KStream.theEmptyStream))) {
				testfirepred = PairFrame.nil;
				return Compound.nil;
			}

			env = env.adjoin((Frame)testfirepred.getHead());
			return MUtils.the_sexecuting(WellKnownSymbols.GetSymbol, env.lookupVariable(WellKnownSymbols.HashSymbol)).apply(env.lookupVariable(WellKnownSymbols.PmeNameSymbol).crossCons(Compound.nil), null, globals);
		}

		public Flowable FlatMapMatches(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable testmatchpred = null;
			{
				testmatchpred = MatchFunctorTail(exp, cframe, env, globals);
				// Label 3 in call adds the HashSymbol binding to every frame the functor match
				// produces.
				return testmatchpred.flatmap((InternalFunction)new GenericInternalFunction(this, 3, new object[3] { exp, env, globals }));
			}
		}

		public Flowable BindMatchValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.HashSymbol, (Flowable)exp));
			return cframe;
		}

		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression returns null when exp is not headed by
			// ShiftMultipleHashtableSymbol; otherwise the argument tail of its result is matched.
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.ShiftMultipleHashtableSymbol)) == null))) {
				return KStream.theEmptyStream;
			}

			return MatchTail(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentVariable(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The whole tail is bound to SSymbol as one segment ending at nil, so this step always
		/// succeeds.
		/// </summary>
		public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.SSymbol, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable BindSingleElement(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			}

			frame = frame.addBinding(new Binding(WellKnownSymbols.ControlNameSymbol, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Same inversion as EvaluateNegation, applied to the control-array lookup of the bound
		/// ControlNameSymbol.
		/// </summary>
		public Flowable EvaluateNegatedNested(Environment env, Globals globals) {
			Flowable w = env.lookupVariable(WellKnownSymbols.NullSymbol);
			Flowable k = env.lookupVariable(WellKnownSymbols.GetControlArrayFromElementSymbol);
			if ((w.apply(k.apply(env.lookupVariable(WellKnownSymbols.ControlNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
				Flowable m = Globals.FALSE;
				return m;
			} else {
				return Globals.TRUE;
			}
		}

		/// <summary>
		/// Only a single StringAtom argument can match. Its characters must begin with an
		/// underscore, which is skipped before the segment search.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			}

			return MatchStringAtom(exp.car, frame, env, globals);
		}

		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp is StringAtom)) {
				return MatchStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp == Compound.nil) || (!exp.car.equalp((Sexp)VbUpgradeNameAtoms.UnderscoreChar)))) {
				return KStream.theEmptyStream;
			} else {
				exp = exp.cdr;
			}

			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches for the shortest name segment followed by an underscore. Example: "_Text_11"
		/// reaches here as "Text_11". The segment grows one character at a time until exp is "_11",
		/// binding ControlArrayNameSymbol to "Text".
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframetest = cframe;
			Flowable testmatchseg = null;
			// The segment object stays bound in cframe while setEnd mutates it, so failed attempts
			// simply lengthen it. A resumed search starts from cframetest and builds a new
			// segment, so frames already returned keep their end.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.ControlArrayNameSymbol, (Flowable)segment));
			// After a success, label 1 resumes the search with the segment one element longer,
			// interleaving later matches with the current ones.
			while ((exp != Compound.nil))
				if ((testmatchseg = MatchSequenceTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return testmatchseg.interleave(new GenericPromise(this, 1, new object[5] { exp, iseg, cframetest, env, globals }));
				else {
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			// When the list is exhausted, exp is nil, so this call always returns the empty
			// stream.
			return MatchSequenceTail(exp, cframe, env, globals);
		}

		public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp == Compound.nil) || (!exp.car.equalp((Sexp)VbUpgradeNameAtoms.UnderscoreChar)))) {
				return KStream.theEmptyStream;
			} else {
				exp = exp.cdr;
			}

			return MatchSequenceElements(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Every remaining character must equal the first one, which BindOrCheckVariable records
		/// under PropDigitSymbol. "11" matches, "12" fails, and an empty remainder matches.
		/// </summary>
		public Flowable MatchSequenceElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable testmatchatm = null;
			Frame cframetest = cframe;
			while ((exp != Compound.nil)) {
				if (((testmatchatm = BindOrCheckVariable(exp.car, cframetest, env, globals)) == KStream.theEmptyStream)) {
					// exp is non-nil here, so CheckSequenceEnd yields the empty stream.
					return CheckSequenceEnd(exp, cframe, env, globals);
				}

				exp = exp.cdr;
				// A singleton result carries the extended frame on to the next element. Any other
				// stream is resumed per frame through label 0.
				if (testmatchatm.isSingletonStream()) {
					cframetest = (Frame)testmatchatm.getHead();
				} else {
					return testmatchatm.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[4] { exp, iseg, env, globals }));
				}
			}

			// On success, the frame handed in is returned, not cframetest.
			return CheckSequenceEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// The first call binds PropDigitSymbol to exp. Later calls succeed only when exp is equalp
		/// to that bound value.
		/// </summary>
		public Flowable BindOrCheckVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((cframe.getValue(WellKnownSymbols.PropDigitSymbol) != null)) {
				if ((!cframe.getBinding(WellKnownSymbols.PropDigitSymbol).firstValue().equalp(exp))) {
					return KStream.theEmptyStream;
				}
			} else {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PropDigitSymbol, (Flowable)exp));
			}

			return cframe;
		}

		public Flowable CheckSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil)) {
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		public Flowable AppendSegmentResults(Environment env, Globals globals) {
			// Converts the bound segment to a string and tests it with the IsControlArraySymbol
			// procedure. A FALSE answer gives nil; any other answer returns the string, which is
			// rebuilt below.
			if ((env.lookupVariable(WellKnownSymbols.IsControlArraySymbol).apply(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.ControlArrayNameSymbol).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)) {
				return Compound.nil;
			}

			return env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.ControlArrayNameSymbol).crossAppend(Compound.nil), null, globals);
		}

		public Flowable BindFirstValue(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				return KStream.theEmptyStream;
			}

			frame = frame.addBinding(new Binding(WellKnownSymbols.AnythingSymbol, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Procedure 0 ignores its bound argument and yields nil.
		/// </summary>
		public Flowable ReturnNilResult(Environment env, Globals globals) {
			return Compound.nil;
		}

		/// <summary>
		/// Resumes deferred work by label. Label 0 continues element matching, 1 retries with a
		/// longer segment, 2 evaluates procedure 1's body for one frame, and 3 adds the HashSymbol
		/// binding. Unknown labels give null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			switch (label) {
				case 1:
					return MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				case 3:
					return BindMatchValue((Sexp)state[0], (Frame)((object)arg), (Environment)state[1], (Globals)state[2]);
				case 2:
					// The extended environment passes through the static field
					// InternalFunction.addjoinresult before use.
					InternalFunction.addjoinresult = env.adjoin((Frame)((object)arg.getHead()));
					return AppendSegmentResults(InternalFunction.addjoinresult, (Globals)state[0]);
				case 0:
					return MatchSequenceElements((Compound)state[0], (Compound)state[1], (Frame)((object)arg), (Environment)state[2], (Globals)state[3]);
				default: return null;
			}
		}

		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and the base environment are kept.
		/// </summary>
		public SpecialFormClosure2(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable returnedStream = null;
			Flowable testpred = null;
			switch (closureid) {
				case 3:
					testpred = BindFirstArgument(args, env, globals);
					if ((testpred != KStream.theEmptyStream)) {
						returnedStream = EvaluateNegation(env.adjoin((Frame)testpred.getHead()), globals);
					}

					break;
				case 2:
					testpred = BindSingleElement(args, env, globals);
					if ((testpred != KStream.theEmptyStream)) {
						returnedStream = EvaluateNegatedNested(env.adjoin((Frame)testpred.getHead()), globals);
					}

					break;
				case 1:
					testpred = MatchFirstElement(args, env, globals);
					if ((testpred != KStream.theEmptyStream)) {
						// Unless exp is CallXOperatorSymbol, only the first match frame is
						// evaluated. For CallXOperatorSymbol every frame is evaluated through
						// label 2, and the results are concatenated by flatmap.
						if ((exp != WellKnownSymbols.CallXOperatorSymbol)) {
							returnedStream = AppendSegmentResults(env.adjoin((Frame)testpred.getHead()), globals);
						} else {
							returnedStream = testpred.flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object[1] { globals }));
						}
					}

					break;
				case 0:
					testpred = BindFirstValue(args, env, globals);
					if ((testpred != KStream.theEmptyStream)) {
						returnedStream = ReturnNilResult(env.adjoin((Frame)testpred.getHead()), globals);
					}

					break;
			}
			// When the argument list does not match, CallXOperatorSymbol gives the empty stream
			// and any other symbol is returned as is. A closureid outside 0 to 3 leaves testpred
			// null and returns null.
			if ((testpred == KStream.theEmptyStream)) {
				if ((exp == WellKnownSymbols.CallXOperatorSymbol)) {
					returnedStream = KStream.theEmptyStream;
				} else if ((exp is SymbolAtom)) {
					returnedStream = (Flowable)exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return returnedStream;
		}

		/// <summary>
		/// Copies keep the same procedure selector but bind to the supplied environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SpecialFormClosure2(closureid, env, null);
		}
	}
}
