/*
 * Implements four pattern-matching rewrite closures, chosen by closureid in apply. Each one
 * matches an argument list against a fixed pattern and, on success, builds a replacement
 * expression by calling functions looked up in the environment. Matching yields lazy streams of
 * binding frames: a matcher returns a frame, the empty stream, or a stream whose other
 * alternatives are deferred with GenericPromise (interleave) or chained with
 * GenericInternalFunction (flatmap). Those continuations come back into this object through call,
 * which dispatches on the integer label given when the continuation was built. Segment variables
 * are bound to SegmentAtom objects whose end moves forward with setEnd as a loop walks the list,
 * so one binding covers a growing prefix.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {

	/// <summary>
	/// A ClosureAtom whose behaviour is fixed by closureid. The same object is both the applied
	/// closure and the target of every continuation callback, so each helper below is reached
	/// either from apply or from call.
	/// </summary>
	[Serializable()]
	public class PatternClosure3: ClosureAtom {
		/// <summary>
		/// Matcher for closure 3. The first argument must be accepted by MatchFunctorExpression.
		/// For each resulting frame, the remaining arguments go to MatchSingleElement through label
		/// 38. An empty argument list gives no match.
		/// </summary>
		public   Flowable MatchHeadThenRest(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;;
			if (exp == Compound.nil) return KStream.theEmptyStream;
			else
			{
				Flowable extresult = MatchFunctorExpression(exp.car, cframe, env, globals);
				return extresult.flatmap(new GenericInternalFunction(this, 38, exp.cdr, env, globals));
			}
		}
		/// <summary>
		/// Succeeds only when exactly one argument remains. For (a) it binds N to a and keeps the
		/// frame only if FilterMatchResult accepts it. For () or (a b) it yields the empty stream.
		/// </summary>
		public   Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || (!((exp.cdr) == Compound.nil))) return KStream.theEmptyStream;
			else
			{
				Flowable extresult = BindElement(exp.car, cframe, env, globals);
				return FilterMatchResult(extresult, env, globals);
			}
		}
		/// <summary>
		/// Runs the guard TestRemainingMatch in the environment extended by the candidate frame and
		/// turns its outcome into a frame stream. An empty guard result or a single FALSE rejects
		/// the frame. A single other value returns the frame itself. A multi-valued result is
		/// mapped through label 37, so the frame is emitted once per non-FALSE value.
		/// </summary>
		public   Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals) {
			if (!(matchresult != KStream.theEmptyStream))
			{
					return KStream.theEmptyStream;
			}
			Flowable jresult = null;
			// The cast holds because BindElement always returns a Frame.
			jresult = TestRemainingMatch(env.adjoin((Frame)matchresult), globals);
			if (!(jresult != KStream.theEmptyStream))
			{
					jresult = KStream.theEmptyStream;
			}
			else
			{
				if (jresult.isSingletonStream() == false)
				{
					return jresult.flatmap(new GenericInternalFunction(this, 37, matchresult));
				}
				else
				{
					// Compared by reference with Globals.FALSE; any other single value counts as
					// success.
					if (jresult != Globals.FALSE)
					{
						jresult = matchresult;
					}
					else
					{
						jresult = KStream.theEmptyStream;
					}

				}

			}

			return jresult;
		}
		/// <summary>
		/// Guard for closure 3. It calls the function bound to SymbolRegistry.IsInteger on N. If
		/// the first element of that result is Globals.FALSE, it returns Globals.FALSE at once and
		/// LessOrEqual is not called. Otherwise it returns the whole result of calling the function
		/// bound to SymbolRegistry.LessOrEqual with N and CompoundCache.IntegerLimit, in that
		/// order.
		/// </summary>
		public   Flowable TestRemainingMatch(Environment env, Globals globals) {
			return env.lookupVariable(SymbolRegistry.IsInteger).apply(env.lookupVariable(SymbolRegistry.N).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolRegistry.LessOrEqual).apply(env.lookupVariable(SymbolRegistry.N).crossCons(CompoundCache.IntegerLimit.crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Returns the input frame extended with N bound to exp. It always returns a frame, so
		/// callers can cast the result back to Frame.
		/// </summary>
		public   Flowable BindElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.N, exp));
			return cframe;
		}
		/// <summary>
		/// Accepts exp only when wfeFunctorCheckExpression with IntMarker returns non-null and that
		/// compound has nothing after its head. So (IntMarker) matches and (IntMarker x) does not.
		/// No bindings are added.
		/// </summary>
		public   Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IntMarker)) != null)
			{
				return EndOfListMatch(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public   Flowable EndOfListMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Result of closure 3: the value N was bound to during matching, read back from an
		/// environment extended with the matched frame.
		/// </summary>
		public   Flowable ReturnBoundVariable(Environment env, Globals globals) {
			return env.lookupVariable(SymbolRegistry.N);
		}
		/// <summary>
		/// Matcher for closure 2. The arguments split into a prefix bound to Module1 and a single
		/// final element that must match the structure-element pattern. iseg and exp both start at
		/// the list head, so the Module1 segment starts empty.
		/// </summary>
		public   Flowable MatchSegmentFromStart(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;;
			return MatchSegmentElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each split point, shortest prefix first. A position only matches when exactly one
		/// element remains. For (a b c) it tries (a b c), then (b c), then (c) with Module1
		/// covering (a b). If (c) fails, it steps to nil and the final call returns the empty
		/// stream.
		/// </summary>
		public   Flowable MatchSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Frame from before the Module1 binding. It is saved so the promise for longer
			// prefixes can bind Module1 afresh rather than on top of this binding.
			Frame ssp6381 = cframe;
			Flowable jresult = null;
			SegmentAtom sat = new SegmentAtom(iseg, exp);
			// The frame refers to sat itself, so later setEnd calls widen the segment seen through
			// this binding without rebinding.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Module1, sat));
			while (!((exp) == Compound.nil))
			{
				if ((jresult = MatchLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Returns the first success now and defers the search over longer prefixes to
					// label 35, which resumes at exp.cdr from the saved frame. interleave joins
					// the two streams.
					return jresult.interleave(new GenericPromise(this, 35, exp, iseg, ssp6381, env, globals));
				}
				else
				{
					// Advance one element and move the segment end with it, so Module1 always
					// covers iseg up to, but not including, exp.
					exp = exp.cdr;
					sat.setEnd(exp);
				}

			}

			// Reached only after every position failed, with exp at nil. MatchLastElement rejects
			// nil, so this returns the empty stream.
			return MatchLastElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires exactly one remaining element. It matches that element as a structure element
		/// and then, through label 34, keeps only frames for which ConsSegmentTail is not FALSE.
		/// </summary>
		public   Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || (!((exp.cdr) == Compound.nil)))
			{
					return KStream.theEmptyStream;
			}
			else
			{
				Flowable extresult = MatchElementPart(exp.car, cframe, env, globals);
				return extresult.flatmap(new GenericInternalFunction(this, 34, env, globals));
			}
		}
		/// <summary>
		/// Guard for closures 2 and 0. It calls the function bound to IsTypeUsedInPublicDecl with
		/// two arguments: the result of applying UserTypeMarker to StructName, and the Module1
		/// segment of arguments before the matched element.
		/// </summary>
		public   Flowable ConsSegmentTail(Environment env, Globals globals) {
			return env.lookupVariable(SymbolRegistry.IsTypeUsedInPublicDecl).apply(env.lookupVariable(SymbolRegistry.UserTypeMarker).apply(env.lookupVariable(SymbolRegistry.StructName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Module1).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Thin wrapper. The element match and the Structure binding happen in
		/// MatchElementWithContinuation.
		/// </summary>
		public   Flowable MatchElementPart(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchElementWithContinuation(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element's inner shape, then binds Structure to the whole original element
		/// through label 32 for each resulting frame. The exp captured here is the argument before
		/// wfeCheckExpression replaced it.
		/// </summary>
		public   Flowable MatchElementWithContinuation(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable jresult = null;
			jresult = CheckElementExpression(exp, cframe, env, globals);
			return jresult.flatmap(new GenericInternalFunction(this, 32, exp, env, globals));
		}
		public   Flowable BindSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Structure, exp));
			return cframe;
		}
		/// <summary>
		/// wfeCheckExpression must return non-null, and its result is then treated as a list, so
		/// the cast assumes a Compound.
		/// </summary>
		public   Flowable CheckElementExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchElementList((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The element list must be non-empty. Its head goes to MatchPrefixPattern and, for each
		/// frame, the rest goes to StartListMatch through label 31.
		/// </summary>
		public   Flowable MatchElementList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
			{
				Flowable extresult = MatchPrefixPattern(exp.car, cframe, env, globals);
				return extresult.flatmap(new GenericInternalFunction(this, 31, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Starts the Struct1 segment empty at the head of the rest list.
		/// </summary>
		public   Flowable StartListMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchListWithSegment(exp, exp, env, cframe, globals);
		}
		/// <summary>
		/// Splits the list into three parts: a Struct1 prefix, a head bound to StructName, and a
		/// remainder checked by MatchRemainingItems. Every element added to Struct1 must pass
		/// RequireAbsent, so the first element that MatchRestOfFunctor accepts ends the scan with
		/// no match. Two frames are carried: sexpenv holds the Struct1 binding used for matching
		/// the head, and arg is the frame threaded through RequireAbsent.
		/// </summary>
		public   Flowable MatchListWithSegment(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals) {
			Flowable jresult = null;
			Frame sexpenv = cframe;
			Flowable arg = cframe;
			SegmentAtom sat = new SegmentAtom(iseg, exp);
			sexpenv = sexpenv.addBinding(new Binding(SymbolRegistry.Struct1, sat));
			while (!((exp) == Compound.nil))
			{
				if ((jresult = MatchLeadingAtom(exp, sexpenv, env, globals)) != KStream.theEmptyStream)
				{
					// Label 29 resumes with a longer Struct1 prefix. It first requires the current
					// element to pass RequireAbsent from the original cframe, then continues at
					// exp.cdr through label 28.
					return jresult.interleave(new GenericPromise(this, 29, exp, iseg, cframe, env, globals));
				}
				else
				{
					if ((arg = RequireAbsent(exp.car, (Frame)arg, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						// A single frame continues the loop in place. Otherwise each frame resumes
						// the scan at the advanced exp through label 30.
						if (arg.isSingletonStream())
						{
							arg = (Frame)arg.getHead();
						}
						else
						{
							return arg.flatmap(new GenericInternalFunction(this, 30, exp, iseg, globals));
						}

					}
					else
					{
						return KStream.theEmptyStream;
					}

					// Runs only after a successful RequireAbsent step, keeping Struct1 equal to
					// iseg up to exp.
					sat.setEnd(exp);
				}

			}

			// exp is nil here, so MatchLeadingAtom returns the empty stream.
			return MatchLeadingAtom(exp, sexpenv, env, globals);
		}
		/// <summary>
		/// Negation test. It succeeds with the unchanged frame exactly when MatchRestOfFunctor
		/// rejects exp. MatchRestOfFunctor adds no bindings, so nothing is lost by discarding its
		/// result.
		/// </summary>
		public   Flowable RequireAbsent(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((MatchRestOfFunctor(exp, cframe, env, globals) != KStream.theEmptyStream))
			{
					return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// The first element must pass AMHelper.isType with SymbolRegistry.RString. It is bound to
		/// StructName, and the elements after it go to MatchRemainingItems with the Struct2 segment
		/// starting empty. For example, for (s x y) with s passing the type test, StructName is s
		/// and Struct2 is scanned over (x y).
		/// </summary>
		public   Flowable MatchLeadingAtom(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
			{
				if (AMHelper.isType(SymbolRegistry.RString, exp.car, env, globals) == true)
				{
					cframe = cframe.addBinding(new Binding(SymbolRegistry.StructName, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return MatchRemainingItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Struct2 to the whole remainder, but only if MatchFunctorHead accepts none of its
		/// elements. Each element that passes MatchOptionalItem moves the segment end forward. The
		/// first rejected element sends the non-nil rest to FinishIfEmpty, which fails. The Struct2
		/// binding lives on cframe, while the per-element checks thread sexpenv. The frame returned
		/// is cframe.
		/// </summary>
		public   Flowable MatchRemainingItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable jresult = null;
			Frame sexpenv = cframe;
			SegmentAtom sat = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Struct2, sat));
			while (!((exp) == Compound.nil))
			{
				if ((jresult = MatchOptionalItem(exp.car, sexpenv, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (jresult.isSingletonStream())
					{
						sexpenv = (Frame)jresult.getHead();
					}
					else
					{
						// With several frames, each resumes the scan at the advanced position
						// through label 27, which rebuilds the Struct2 segment from iseg.
						return jresult.flatmap(new GenericInternalFunction(this, 27, exp, iseg, env, globals));
					}

				}
				else
				{
					// exp is not nil on this path, so this yields the empty stream.
					return FinishIfEmpty(exp, cframe, env, globals);
				}

				sat.setEnd(exp);
			}

			return FinishIfEmpty(exp, cframe, env, globals);
		}
		/// <summary>
		/// The same negation as RequireAbsent, using MatchFunctorHead.
		/// </summary>
		public   Flowable MatchOptionalItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((MatchFunctorHead(exp, cframe, env, globals) != KStream.theEmptyStream))
			{
					return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only at the end of the list.
		/// </summary>
		public   Flowable FinishIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exp when wfeFunctorCheckExpression with PublicMarker returns non-null and
		/// nothing follows the head. No bindings are added.
		/// </summary>
		public   Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker)) != null)
			{
				return CheckEndOfArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public   Flowable CheckEndOfArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The same test as MatchFunctorHead, used by RequireAbsent for the Struct1 prefix.
		/// </summary>
		public   Flowable MatchRestOfFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker)) != null)
			{
				return CheckEndOfRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public   Flowable CheckEndOfRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the element head against the two accepted markers and binds StructFunctor to the
		/// head as written. A typed marker is therefore bound together with its type wrapper.
		/// </summary>
		public   Flowable MatchPrefixPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable jresult = null;
			jresult = MatchPrefixWithPromise(exp, cframe, env, globals);
			return jresult.flatmap(new GenericInternalFunction(this, 26, exp, env, globals));
		}
		public   Flowable BindPrefixPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.StructFunctor, exp));
			return cframe;
		}
		/// <summary>
		/// The StructureMarker test runs first. The EnumMarker test is deferred in promise label 25
		/// from the same saved frame, and interleave joins both alternatives.
		/// </summary>
		public   Flowable MatchPrefixWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame ssp6607 = cframe;
			Flowable jresult = null;
			jresult = MatchOtherQuoted(exp, cframe, env, globals);
			return jresult.interleave(new GenericPromise(this, 25, exp, ssp6607, env, globals));
		}
		/// <summary>
		/// Accepts EnumMarker itself or a typed expression wrapping it. &amp;&amp; binds tighter
		/// than ||, so the typed test applies only to the second alternative.
		/// </summary>
		public   Flowable MatchQuotedSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(SymbolRegistry.EnumMarker) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.EnumMarker)))
			{
					return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// The same check as MatchQuotedSymbol, for StructureMarker.
		/// </summary>
		public   Flowable MatchOtherQuoted(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(SymbolRegistry.StructureMarker) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.StructureMarker)))
			{
					return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Result of closure 2. It calls ClassMarker with Module1's elements followed by
		/// MakeStructurePublic applied to Structure. For args (a b S) with S matched, that is
		/// ClassMarker applied to a, b and MakeStructurePublic(S).
		/// </summary>
		public   Flowable BuildAppendedSegments(Environment env, Globals globals) {
			return env.lookupVariable(SymbolRegistry.ClassMarker).apply(env.lookupVariable(SymbolRegistry.Module1).crossAppend(env.lookupVariable(SymbolRegistry.MakeStructurePublic).apply(env.lookupVariable(SymbolRegistry.Structure).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for closure 1. The arguments split into a Module1 prefix, one structure element
		/// bound to Structure, a Module2 segment and a final LastElement. The Module1 search starts
		/// empty.
		/// </summary>
		public   Flowable MatchAllFromEmpty(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;;
			return MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Unlike MatchSegmentElements, the element need not be last. MatchNextPattern is tried at
		/// every position, and the rest after a matching element must still split into Module2 and
		/// LastElement. Promise label 23 resumes at exp.cdr from the frame saved before the Module1
		/// binding.
		/// </summary>
		public   Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame ssp6637 = cframe;
			Flowable jresult = null;
			SegmentAtom sat = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Module1, sat));
			while (!((exp) == Compound.nil))
			{
				if ((jresult = MatchNextPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return jresult.interleave(new GenericPromise(this, 23, exp, iseg, ssp6637, env, globals));
				}
				else
				{
					exp = exp.cdr;
					sat.setEnd(exp);
				}

			}

			// exp is nil here, so MatchNextPattern yields the empty stream.
			return MatchNextPattern(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the current element with MatchItemOrFail and hands the elements after it, per
		/// frame, to MatchWithSegmentStart through label 22. There is no guard at this point;
		/// closure 1 checks only after LastElement is bound.
		/// </summary>
		public   Flowable MatchNextPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
			{
				Flowable extresult = MatchItemOrFail(exp.car, cframe, env, globals);
				return extresult.flatmap(new GenericInternalFunction(this, 22, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public   Flowable MatchWithSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchPatternSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Module2 to everything between the matched element and the final argument. For a
		/// remainder (y z) it tries (y z), which fails because two elements remain, then (z) with
		/// Module2 = (y) and LastElement = z. An empty remainder gives no match, so the structure
		/// element can never be the last argument.
		/// </summary>
		public   Flowable MatchPatternSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame ssp6681 = cframe;
			Flowable jresult = null;
			SegmentAtom sat = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Module2, sat));
			while (!((exp) == Compound.nil))
			{
				if ((jresult = MatchSingleRemainder(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return jresult.interleave(new GenericPromise(this, 21, exp, iseg, ssp6681, env, globals));
				}
				else
				{
					exp = exp.cdr;
					sat.setEnd(exp);
				}

			}

			return MatchSingleRemainder(exp, cframe, env, globals);
		}
		/// <summary>
		/// Exactly one element must remain. It is bound to LastElement, and the frame passes
		/// through ExtendMatchResult.
		/// </summary>
		public   Flowable MatchSingleRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || (!((exp.cdr) == Compound.nil)))
			{
					return KStream.theEmptyStream;
			}
			else
			{
				Flowable extresult = BindMatchedItem(exp.car, cframe, env, globals);
				return ExtendMatchResult(extresult, env, globals);
			}
		}
		/// <summary>
		/// The same decision as FilterMatchResult, with BuildMatchSegmentResult as the guard and
		/// label 20 for multi-valued results.
		/// </summary>
		public   Flowable ExtendMatchResult(Flowable matchresult, Environment env, Globals globals) {
			if (!(matchresult != KStream.theEmptyStream))
			{
					return KStream.theEmptyStream;
			}
			Flowable jresult = null;
			jresult = BuildMatchSegmentResult(env.adjoin((Frame)matchresult), globals);
			if (!(jresult != KStream.theEmptyStream))
			{
					jresult = KStream.theEmptyStream;
			}
			else
			{
				if (jresult.isSingletonStream() == false)
				{
					return jresult.flatmap(new GenericInternalFunction(this, 20, matchresult));
				}
				else
				{
					if (jresult != Globals.FALSE)
					{
						jresult = matchresult;
					}
					else
					{
						jresult = KStream.theEmptyStream;
					}

				}

			}

			return jresult;
		}
		/// <summary>
		/// Guard for closure 1. It calls IsTypeUsedInPublicDecl with two arguments: UserTypeMarker
		/// applied to StructName, and Segment applied to Module1, Module2 and LastElement joined
		/// into one argument list. The matched structure element itself is left out of that list.
		/// </summary>
		public   Flowable BuildMatchSegmentResult(Environment env, Globals globals) {
			return env.lookupVariable(SymbolRegistry.IsTypeUsedInPublicDecl).apply(env.lookupVariable(SymbolRegistry.UserTypeMarker).apply(env.lookupVariable(SymbolRegistry.StructName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Module1).crossAppend(env.lookupVariable(SymbolRegistry.Module2).crossAppend(env.lookupVariable(SymbolRegistry.LastElement).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Always returns a frame, which ExtendMatchResult casts back to Frame.
		/// </summary>
		public   Flowable BindMatchedItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.LastElement, exp));
			return cframe;
		}
		/// <summary>
		/// The same element pattern as MatchElementWithContinuation, for closure 1, binding
		/// Structure to the whole element through label 19.
		/// </summary>
		public   Flowable MatchItemOrFail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable jresult = null;
			jresult = MatchItemExpression(exp, cframe, env, globals);
			return jresult.flatmap(new GenericInternalFunction(this, 19, exp, env, globals));
		}
		public   Flowable BindSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Structure, exp));
			return cframe;
		}
		/// <summary>
		/// wfeCheckExpression must return non-null; its result is then used as a list.
		/// </summary>
		public   Flowable MatchItemExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchItemList((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Non-empty list required. The head goes to MatchPrefixItem and the rest to
		/// StartItemListMatch through label 18.
		/// </summary>
		public   Flowable MatchItemList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
			{
				Flowable extresult = MatchPrefixItem(exp.car, cframe, env, globals);
				return extresult.flatmap(new GenericInternalFunction(this, 18, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public   Flowable StartItemListMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchItemSegments(exp, exp, env, cframe, globals);
		}
		/// <summary>
		/// Closure 1's version of MatchListWithSegment. The promise continues through label 16,
		/// then 15, and multi-frame RequireNoItemMatch results continue through label 17.
		/// </summary>
		public   Flowable MatchItemSegments(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals) {
			Flowable jresult = null;
			Frame sexpenv = cframe;
			Flowable arg = cframe;
			SegmentAtom sat = new SegmentAtom(iseg, exp);
			sexpenv = sexpenv.addBinding(new Binding(SymbolRegistry.Struct1, sat));
			while (!((exp) == Compound.nil))
			{
				if ((jresult = MatchHeadItem(exp, sexpenv, env, globals)) != KStream.theEmptyStream)
				{
					return jresult.interleave(new GenericPromise(this, 16, exp, iseg, cframe, env, globals));
				}
				else
				{
					if ((arg = RequireNoItemMatch(exp.car, (Frame)arg, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (arg.isSingletonStream())
						{
							arg = (Frame)arg.getHead();
						}
						else
						{
							return arg.flatmap(new GenericInternalFunction(this, 17, exp, iseg, globals));
						}

					}
					else
					{
						return KStream.theEmptyStream;
					}

					sat.setEnd(exp);
				}

			}

			return MatchHeadItem(exp, sexpenv, env, globals);
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when MatchFunctorTail rejects exp.
		/// </summary>
		public   Flowable RequireNoItemMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((MatchFunctorTail(exp, cframe, env, globals) != KStream.theEmptyStream))
			{
					return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Closure 1's version of MatchLeadingAtom: an RString-typed head is bound to StructName,
		/// and the rest goes to MatchTailItems.
		/// </summary>
		public   Flowable MatchHeadItem(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
			{
				if (AMHelper.isType(SymbolRegistry.RString, exp.car, env, globals) == true)
				{
					cframe = cframe.addBinding(new Binding(SymbolRegistry.StructName, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return MatchTailItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Closure 1's version of MatchRemainingItems. Struct2 binds only if no element is accepted
		/// by MatchFunctorRest, and multi-frame steps resume through label 14.
		/// </summary>
		public   Flowable MatchTailItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable jresult = null;
			Frame sexpenv = cframe;
			SegmentAtom sat = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Struct2, sat));
			while (!((exp) == Compound.nil))
			{
				if ((jresult = MatchItemRest(exp.car, sexpenv, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (jresult.isSingletonStream())
					{
						sexpenv = (Frame)jresult.getHead();
					}
					else
					{
						return jresult.flatmap(new GenericInternalFunction(this, 14, exp, iseg, env, globals));
					}

				}
				else
				{
					return FinishItemList(exp, cframe, env, globals);
				}

				sat.setEnd(exp);
			}

			return FinishItemList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Negation of MatchFunctorRest; the frame is passed through unchanged.
		/// </summary>
		public   Flowable MatchItemRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((MatchFunctorRest(exp, cframe, env, globals) != KStream.theEmptyStream))
			{
					return KStream.theEmptyStream;
			}
			return cframe;
		}
		public   Flowable FinishItemList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a PublicMarker functor form with nothing after its head.
		/// </summary>
		public   Flowable MatchFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker)) != null)
			{
				return CheckItemsEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public   Flowable CheckItemsEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public   Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker)) != null)
			{
				return CheckTailEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public   Flowable CheckTailEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds StructFunctor to the head as written, through label 13, after MatchPrefixItems
		/// accepts it.
		/// </summary>
		public   Flowable MatchPrefixItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable jresult = null;
			jresult = MatchPrefixItems(exp, cframe, env, globals);
			return jresult.flatmap(new GenericInternalFunction(this, 13, exp, env, globals));
		}
		public   Flowable BindPrefixItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.StructFunctor, exp));
			return cframe;
		}
		/// <summary>
		/// StructureMarker is tested first; the EnumMarker alternative is deferred to promise label
		/// 12 from the saved frame.
		/// </summary>
		public   Flowable MatchPrefixItems(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame ssp6727 = cframe;
			Flowable jresult = null;
			jresult = MatchLiteralSymbol(exp, cframe, env, globals);
			return jresult.interleave(new GenericPromise(this, 12, exp, ssp6727, env, globals));
		}
		/// <summary>
		/// &amp;&amp; binds tighter than ||, so the typed check applies only to the wrapped form.
		/// </summary>
		public   Flowable MatchQuotedItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(SymbolRegistry.EnumMarker) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.EnumMarker)))
			{
					return KStream.theEmptyStream;
			}
			return cframe;
		}
		public   Flowable MatchLiteralSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(SymbolRegistry.StructureMarker) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.StructureMarker)))
			{
					return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Result of closure 1. It calls ClassMarker with Module1's elements, then
		/// MakeStructurePublic applied to Structure, then Module2's elements, then LastElement. For
		/// args (x S y z), that is ClassMarker applied to x, MakeStructurePublic(S), y and z.
		/// </summary>
		public   Flowable ExpandAppendTail(Environment env, Globals globals) {
			return env.lookupVariable(SymbolRegistry.ClassMarker).apply(env.lookupVariable(SymbolRegistry.Module1).crossAppend(env.lookupVariable(SymbolRegistry.MakeStructurePublic).apply(env.lookupVariable(SymbolRegistry.Structure).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Module2).crossAppend(env.lookupVariable(SymbolRegistry.LastElement).crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Matcher for closure 0. It has the same shape as closure 2: a Module1 prefix followed by
		/// a final structure element, guarded by ExpandSimpleResult. Only the result builder
		/// differs.
		/// </summary>
		public   Flowable StartSimpleMatch(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;;
			return MatchSimpleSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The same split-point search as MatchSegmentElements, with promise label 10 trying longer
		/// prefixes from the frame saved before the Module1 binding.
		/// </summary>
		public   Flowable MatchSimpleSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame ssp6757 = cframe;
			Flowable jresult = null;
			SegmentAtom sat = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Module1, sat));
			while (!((exp) == Compound.nil))
			{
				if ((jresult = MatchSimpleHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return jresult.interleave(new GenericPromise(this, 10, exp, iseg, ssp6757, env, globals));
				}
				else
				{
					exp = exp.cdr;
					sat.setEnd(exp);
				}

			}

			return MatchSimpleHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Exactly one element must remain. Each frame from its match goes through label 9, which
		/// keeps it only if ExpandSimpleResult is not FALSE.
		/// </summary>
		public   Flowable MatchSimpleHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || (!((exp.cdr) == Compound.nil)))
			{
					return KStream.theEmptyStream;
			}
			else
			{
				Flowable extresult = MatchSimpleItem(exp.car, cframe, env, globals);
				return extresult.flatmap(new GenericInternalFunction(this, 9, env, globals));
			}
		}
		/// <summary>
		/// The same guard as ConsSegmentTail.
		/// </summary>
		public   Flowable ExpandSimpleResult(Environment env, Globals globals) {
			return env.lookupVariable(SymbolRegistry.IsTypeUsedInPublicDecl).apply(env.lookupVariable(SymbolRegistry.UserTypeMarker).apply(env.lookupVariable(SymbolRegistry.StructName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Module1).crossCons(Compound.nil)), null, globals);
		}
		public   Flowable MatchSimpleItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchSimpleWithPromise(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Structure to the original element through label 7 for each frame from
		/// CheckSimpleExpression.
		/// </summary>
		public   Flowable MatchSimpleWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable jresult = null;
			jresult = CheckSimpleExpression(exp, cframe, env, globals);
			return jresult.flatmap(new GenericInternalFunction(this, 7, exp, env, globals));
		}
		public   Flowable BindSimpleItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Structure, exp));
			return cframe;
		}
		public   Flowable CheckSimpleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchSimpleList((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Non-empty list required. The head goes to MatchSimpleTop and the rest to
		/// StartSimpleListMatch through label 6.
		/// </summary>
		public   Flowable MatchSimpleList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
			{
				Flowable extresult = MatchSimpleTop(exp.car, cframe, env, globals);
				return extresult.flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public   Flowable StartSimpleListMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSimpleSegmentList(exp, exp, env, cframe, globals);
		}
		/// <summary>
		/// Closure 0's version of MatchListWithSegment, continuing through labels 4, 3 and 5.
		/// </summary>
		public   Flowable MatchSimpleSegmentList(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals) {
			Flowable jresult = null;
			Frame sexpenv = cframe;
			Flowable arg = cframe;
			SegmentAtom sat = new SegmentAtom(iseg, exp);
			sexpenv = sexpenv.addBinding(new Binding(SymbolRegistry.Struct1, sat));
			while (!((exp) == Compound.nil))
			{
				if ((jresult = MatchSimpleLeadingType(exp, sexpenv, env, globals)) != KStream.theEmptyStream)
				{
					return jresult.interleave(new GenericPromise(this, 4, exp, iseg, cframe, env, globals));
				}
				else
				{
					if ((arg = RequireNoSimpleMatch(exp.car, (Frame)arg, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (arg.isSingletonStream())
						{
							arg = (Frame)arg.getHead();
						}
						else
						{
							return arg.flatmap(new GenericInternalFunction(this, 5, exp, iseg, globals));
						}

					}
					else
					{
						return KStream.theEmptyStream;
					}

					sat.setEnd(exp);
				}

			}

			return MatchSimpleLeadingType(exp, sexpenv, env, globals);
		}
		public   Flowable RequireNoSimpleMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((MatchSimpleFunctorRest(exp, cframe, env, globals) != KStream.theEmptyStream))
			{
					return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// An RString-typed head is bound to StructName; the elements after it go to
		/// MatchSimpleRemainder.
		/// </summary>
		public   Flowable MatchSimpleLeadingType(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
			{
				if (AMHelper.isType(SymbolRegistry.RString, exp.car, env, globals) == true)
				{
					cframe = cframe.addBinding(new Binding(SymbolRegistry.StructName, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return MatchSimpleRemainder(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Struct2 covers the remainder only if MatchSimpleFunctor accepts none of its elements;
		/// multi-frame steps resume through label 2.
		/// </summary>
		public   Flowable MatchSimpleRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable jresult = null;
			Frame sexpenv = cframe;
			SegmentAtom sat = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Struct2, sat));
			while (!((exp) == Compound.nil))
			{
				if ((jresult = MatchSimpleRest(exp.car, sexpenv, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (jresult.isSingletonStream())
					{
						sexpenv = (Frame)jresult.getHead();
					}
					else
					{
						return jresult.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
					}

				}
				else
				{
					return FinishSimpleRest(exp, cframe, env, globals);
				}

				sat.setEnd(exp);
			}

			return FinishSimpleRest(exp, cframe, env, globals);
		}
		public   Flowable MatchSimpleRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((MatchSimpleFunctor(exp, cframe, env, globals) != KStream.theEmptyStream))
			{
					return KStream.theEmptyStream;
			}
			return cframe;
		}
		public   Flowable FinishSimpleRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public   Flowable MatchSimpleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker)) != null)
			{
				return CheckSimpleEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public   Flowable CheckSimpleEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public   Flowable MatchSimpleFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker)) != null)
			{
				return CheckSimpleFunctorEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public   Flowable CheckSimpleFunctorEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe;
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds StructFunctor to the head as written through label 1.
		/// </summary>
		public   Flowable MatchSimpleTop(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable jresult = null;
			jresult = MatchSimpleTopPromise(exp, cframe, env, globals);
			return jresult.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
		}
		public   Flowable BindSimpleTop(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolRegistry.StructFunctor, exp));
			return cframe;
		}
		/// <summary>
		/// StructureMarker is tested first; EnumMarker is deferred to promise label 0 from the
		/// saved frame.
		/// </summary>
		public   Flowable MatchSimpleTopPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame ssp6847 = cframe;
			Flowable jresult = null;
			jresult = MatchTopSymbol(exp, cframe, env, globals);
			return jresult.interleave(new GenericPromise(this, 0, exp, ssp6847, env, globals));
		}
		public   Flowable MatchTopQuoted(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(SymbolRegistry.EnumMarker) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.EnumMarker)))
			{
					return KStream.theEmptyStream;
			}
			return cframe;
		}
		public   Flowable MatchTopSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(SymbolRegistry.StructureMarker) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolRegistry.StructureMarker)))
			{
					return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Result of closure 0: like BuildAppendedSegments, but it calls ModuleMarker instead of
		/// ClassMarker.
		/// </summary>
		public   Flowable BuildTopResult(Environment env, Globals globals) {
			return env.lookupVariable(SymbolRegistry.ModuleMarker).apply(env.lookupVariable(SymbolRegistry.Module1).crossAppend(env.lookupVariable(SymbolRegistry.MakeStructurePublic).apply(env.lookupVariable(SymbolRegistry.Structure).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher. Every GenericInternalFunction or GenericPromise built above
		/// names a label here, and state holds the values passed after the label, in order. flatmap
		/// labels receive the current element as arg. Promise labels ignore arg and work only from
		/// state.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			Flowable jresult = null;
			switch (label)
			{
				case 39:
					// Labels 39, 36, 24 and 11 finish a match for a CallXOperator call. The frame
					// is taken as the head of arg and adjoined to this closure's own env, then the
					// closure's result builder runs. state holds only globals.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ReturnBoundVariable(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 38:
					// Label 38 continues closure 3 after the IntMarker head, passing the remaining
					// args and the frame.
					result = MatchSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 37:
					// Labels 37, 33, 20 and 8 filter a multi-valued guard. Each non-FALSE value
					// yields the frame captured in state[0], and FALSE drops it.
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}

					break;
				case 36:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildAppendedSegments(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 35:
					// Promise labels 35, 23, 21 and 10 restart a segment search one element
					// further on, from the frame saved before that segment was bound.
					result = MatchSegmentElements((Compound)(((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 34:
					jresult = null;
					// Label 34 runs the closure 2 guard on one matched frame. It mirrors
					// FilterMatchResult but returns arg itself on a single non-FALSE result.
					jresult = ConsSegmentTail(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					if (!(jresult != KStream.theEmptyStream))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if (jresult.isSingletonStream())
						{
							if (jresult != Globals.FALSE)
							{
								return arg;
							}
							else
							{
								result = KStream.theEmptyStream;
							}
						}
						else
						{
							result = jresult.flatmap(new GenericInternalFunction(this, 33, arg));
						}

					}

					break;
				case 33:
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}

					break;
				case 32:
					result = BindSegmentElement((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 31:
					result = StartListMatch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 30:
					// Labels 30 and 28, like 17, 15, 5 and 3, resume the Struct1 scan with a frame
					// from the negation check. They pass this closure's env rather than a captured
					// one.
					result = MatchListWithSegment((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				case 29:
					{
						// Label 29 extends Struct1 by the current element only if it passes
						// RequireAbsent from the frame without the Struct1 binding.
						Flowable extresult = RequireAbsent(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						result = extresult.flatmap(new GenericInternalFunction(this, 28, ((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4]));
						break;
					}

				case 28:
					result = MatchListWithSegment((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				case 27:
					// Label 27, like 14 and 2, resumes the Struct2 scan for one frame.
					result = MatchRemainingItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 26:
					result = BindPrefixPattern((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 25:
					// Label 25, like 12 and 0, tries the EnumMarker alternative for the element
					// head from the frame saved before the StructureMarker test.
					result = MatchQuotedSymbol((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 24:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExpandAppendTail(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 23:
					result = MatchSegmentTail((Compound)(((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 22:
					result = MatchWithSegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21:
					result = MatchPatternSegments((Compound)(((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 20:
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}

					break;
				case 19:
					result = BindSingleItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 18:
					result = StartItemListMatch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 17:
					result = MatchItemSegments((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				case 16:
					{
						Flowable extresult = RequireNoItemMatch(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						result = extresult.flatmap(new GenericInternalFunction(this, 15, ((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4]));
						break;
					}

				case 15:
					result = MatchItemSegments((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				case 14:
					result = MatchTailItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 13:
					result = BindPrefixItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 12:
					result = MatchQuotedItem((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildTopResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 10:
					result = MatchSimpleSegments((Compound)(((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 9:
					jresult = null;
					jresult = ExpandSimpleResult(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					if (!(jresult != KStream.theEmptyStream))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if (jresult.isSingletonStream())
						{
							if (jresult != Globals.FALSE)
							{
								return arg;
							}
							else
							{
								result = KStream.theEmptyStream;
							}
						}
						else
						{
							result = jresult.flatmap(new GenericInternalFunction(this, 8, arg));
						}

					}

					break;
				case 8:
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}

					break;
				case 7:
					result = BindSimpleItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					result = StartSimpleListMatch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = MatchSimpleSegmentList((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				case 4:
					{
						Flowable extresult = RequireNoSimpleMatch(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						result = extresult.flatmap(new GenericInternalFunction(this, 3, ((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4]));
						break;
					}

				case 3:
					result = MatchSimpleSegmentList((Compound)state[0], (Compound)state[1], env, (Frame)arg, (Globals)state[2]);
					break;
				case 2:
					result = MatchSimpleRemainder((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 1:
					result = BindSimpleTop((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					result = MatchTopQuoted((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}

			// A label not listed leaves result null.
			return result;
		}
		/// <summary>
		/// Selects which of the four matchers apply runs; getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base; globals is accepted but not kept.
		/// </summary>
		public PatternClosure3(int cid, Environment env, Globals globals) : base(env) 
		{closureid = cid;
		}

		/// <summary>
		/// Runs the matcher chosen by closureid on args. On a match, an ordinary call (exp not
		/// CallXOperator) builds the result from the first frame only. A CallXOperator call instead
		/// returns a stream with one result per frame, through the matching finishing label. With
		/// no match, a CallXOperator call gets the empty stream, and an ordinary call returns exp
		/// unchanged if it is a SymbolAtom and otherwise throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable jresult = null;
			switch (closureid)
			{
				case 3:
					jresult = null;
					jresult = MatchHeadThenRest(args, env, globals);
					if (!(jresult != KStream.theEmptyStream))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if (exp != SymbolRegistry.CallXOperator)
						{
							// getHead takes the first frame; later alternatives are not used on
							// this path.
							result = ReturnBoundVariable(env.adjoin((Frame)jresult.getHead()), globals);
						}
						else
						{
							return jresult.flatmap(new GenericInternalFunction(this, 39, globals));
						}

					}

					break;
				case 2:
					jresult = null;
					jresult = MatchSegmentFromStart(args, env, globals);
					if (!(jresult != KStream.theEmptyStream))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if (exp != SymbolRegistry.CallXOperator)
						{
							result = BuildAppendedSegments(env.adjoin((Frame)jresult.getHead()), globals);
						}
						else
						{
							return jresult.flatmap(new GenericInternalFunction(this, 36, globals));
						}

					}

					break;
				case 1:
					jresult = null;
					jresult = MatchAllFromEmpty(args, env, globals);
					if (!(jresult != KStream.theEmptyStream))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if (exp != SymbolRegistry.CallXOperator)
						{
							result = ExpandAppendTail(env.adjoin((Frame)jresult.getHead()), globals);
						}
						else
						{
							return jresult.flatmap(new GenericInternalFunction(this, 24, globals));
						}

					}

					break;
				case 0:
					jresult = null;
					jresult = StartSimpleMatch(args, env, globals);
					if (!(jresult != KStream.theEmptyStream))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if (exp != SymbolRegistry.CallXOperator)
						{
							result = BuildTopResult(env.adjoin((Frame)jresult.getHead()), globals);
						}
						else
						{
							return jresult.flatmap(new GenericInternalFunction(this, 11, globals));
						}

					}

					break;
			}

			// When closureid is not 0 to 3, jresult stays null. null is not the empty stream, so
			// this block is skipped and apply returns null.
			if (!(jresult != KStream.theEmptyStream))
			{
					if (exp != SymbolRegistry.CallXOperator)
					{
						if (exp is SymbolAtom)
						{
							result = exp;
						}
						else
						{
							throw new OutOfTheLanguageException(exp);
						}

					}
					else
					{
						result = KStream.theEmptyStream;
					}
			}

			return result;
		}

		/// <summary>
		/// Builds a closure with the same closureid over a new env. Passing null for globals has no
		/// effect, because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new PatternClosure3(this.closureid, env, null);

		}
	}

}
