/*
 * Implements four pattern-matching clause bodies for the Kablok evaluator inside one ClosureAtom,
 * with apply choosing the clause by closureid. Each clause first matches the argument list against
 * a header pattern, giving either theEmptyStream or a stream of binding Frames, and then evaluates
 * its body in env adjoined with a frame. When the header does not match, apply returns the
 * symbolic expression or throws. The matchers are chains of small methods that walk Compound
 * lists, bind SegmentAtom ranges and single elements into frames, and thread a Frame forward.
 * Where more than one solution is possible, the remaining work is deferred through
 * GenericInternalFunction and GenericPromise objects, which call back into call with an integer
 * label and a state array, so each label must read state in the order its creator packed it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{

	using System;
	/// <summary>
	/// One instance serves one clause, chosen by closureid. The inherited env is the environment
	/// that each clause body is adjoined to, and getcopy rebinds that environment while keeping the
	/// clause.
	/// </summary>
	[Serializable]
	public class PatternMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Header matcher for clause 3. The condition holds only when exp is non-nil and exp.cdr is
		/// nil, so an argument list of exactly one element, such as (p), goes on to be matched,
		/// while () and (p q) give theEmptyStream. Matching starts from PairFrame.nil, so no outer
		/// bindings are visible to the matcher.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ! ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchFunctorOperands(exp.car, emptyFrame, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression is called with SymbolTable2.z1242313. A null result
		/// means failure. Otherwise its return value replaces exp, is cast to Compound, and only
		/// its cdr (everything after the head) is matched further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242313)) != null)
			{
				return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The segment is started with both its start and its current end at the head of the list,
		/// so the first candidate segment is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Lazily enumerates every split of the list into a leading segment, bound to z1242631, and
		/// a remainder handed to MatchRemainingArguments, trying shorter segments first. For (a b)
		/// the attempts are segment () with remainder (a b), then (a) with (b), then (a b) with ().
		/// The method returns as soon as one split yields matches, and leaves longer segments to a
		/// promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// startFrame is the frame without the segment binding. The deferred retry restarts
			// from it, so that it adds its own new SegmentAtom binding instead of stacking a
			// second binding on this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242631,segment));
			while (! ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The first split whose remainder matches is returned at once. Alternatives with a
				// longer segment are computed only when the consumer forces the promise passed to
				// interleave.
				if (! ReferenceEquals((matches = MatchRemainingArguments(exp, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Label 12 in call resumes with state[0].cdr, so the retry begins with the
					// segment one element longer. The state order exp, iseg, startFrame, env,
					// globals must match what call reads.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				// setEnd mutates the SegmentAtom that is already bound in cframe. The next attempt
				// therefore sees a segment that covers the elements skipped so far, with no new
				// binding being added.
				segment.setEnd(exp);
			}
			// exp is nil here, so the segment spans the whole list and the remainder is tried as
			// empty.
			return MatchRemainingArguments(exp, cframe, env, globals);
		}
		/// <summary>
		/// The second segment starts, empty, at the head of the remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Takes the longest run of leading elements accepted by RequireTypedElement as the segment
		/// bound to z1242583, then hands the first rejected element and everything after it to
		/// MatchOrderedSequence. There is no retry with a shorter run. Example: with t1 and t2
		/// accepted and u rejected, (t1 t2 u v) binds the segment to (t1 t2) and continues at (u
		/// v).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// currentFrame is the frame that is threaded through the per-element checks. cframe
			// becomes the frame that holds the segment binding, and only cframe reaches
			// MatchOrderedSequence.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242583,segment));
			while (! ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Each element is checked against currentFrame, so a frame produced by an earlier
				// element's check feeds the next check.
				if (! ReferenceEquals((matches = RequireTypedElement(exp.car, currentFrame, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (!matches.isSingletonStream())
					{
						// When the check yields more than one frame, each frame continues through
						// label 11. Label 11 re-enters this method at the advanced exp with the
						// same iseg, and so builds a fresh segment from iseg up to that point.
						return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp, iseg, env, globals }));
					}
					else
					{
						// When the check yields a single frame, the loop carries that frame
						// forward itself instead of recursing.
						currentFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead();
					}
				}
				else
				{
					// The first rejected element ends the run. The segment end was last set before
					// this element, so the element is not part of the segment.
					return MatchOrderedSequence(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			// Reached only when every element passed. exp is then nil and MatchOrderedSequence
			// returns theEmptyStream, so a list made entirely of accepted elements fails this
			// pattern.
			return MatchOrderedSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// AMHelper.isType is called with SymbolTable2.z1241999. If it accepts the element, cframe
		/// itself is returned unchanged as the single solution. Otherwise the result is
		/// theEmptyStream. No binding is added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireTypedElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolTable2.z1241999, exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Requires a non-empty list. The first element is bound to m242624, and the frame survives
		/// only if ResolveMatchResult's guard accepts it. For each surviving frame, label 10 then
		/// binds all the remaining elements. An empty list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrderedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ResolveMatchResult(BindSingleVariable(exp.car, cframe, env, globals), env , globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the whole remainder, starting at exp, with no further checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentWhole(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z1242661 to a SegmentAtom running from exp to nil, which covers every remaining
		/// element. iseg is not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentWhole(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242661, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Keeps the candidate frame only if the function bound to m242362, called on the value
		/// bound to m242624, yields a value other than Globals.FALSE. If that call yields nothing
		/// at all, theEmptyStream is returned. If it yields several values, the frame is emitted
		/// once for each non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The guard runs in env extended by the candidate frame, so the call can see the
			// bindings just made.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ExpandMatchEnvironment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
			if (! ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// A single result is compared by reference with Globals.FALSE as the stream
				// itself, so FALSE rejects the frame and any other single value keeps it.
				if (result.isSingletonStream())
				{
					if (! ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = matchresult;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// For a multi-valued result, label 9 maps each non-FALSE value to matchresult
					// and each FALSE value to theEmptyStream.
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { matchresult }));
				}
			}
			return result;
		}
		/// <summary>
		/// Looks up the function bound to m242362 and applies it to a one-element argument list.
		/// crossCons onto Compound.nil builds that list from the value bound to m242624.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatchEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m242362).apply(env.lookupVariable(SymbolTable2.m242624).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Adds a binding of m242624 to the element and returns the extended frame as the single
		/// solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242624, exp));
			return cframe;
		}
		/// <summary>
		/// Clause 3's body. TestPatternEmpty reports whether the segment bound to z1242631 contains
		/// a match, and condition is set to the opposite value. The check in the final line keeps
		/// an early exit to Globals.TRUE. Any other outcome falls through to DefineMatchFlag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue, condition;
			// The test's result is compared with Globals.FALSE by reference, so any value other
			// than FALSE counts as a found match.
			if (! ReferenceEquals(TestPatternEmpty(env, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				condition = falseValue;
			}
			else
			{
				// With no match found, condition is TRUE. EvaluateOptionalCondition then returns
				// TRUE unchanged, and the method goes on to DefineMatchFlag.
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// Label 8 sends condition through EvaluateOptionalCondition. Only when its first
			// result is Globals.FALSE is TRUE returned. That needs a match in the segment
			// (condition FALSE) and an extra call that also yields FALSE. Every other case calls
			// DefineMatchFlag.
			return ReferenceEquals(condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { env, globals })).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:DefineMatchFlag(env, globals);
		}
		/// <summary>
		/// Scans the segment bound to z1242631 for a split that MatchInterleavedArgs accepts. Only
		/// the emptiness of the result stream is tested, so deferred alternatives are never forced.
		/// The return value is Globals.TRUE or Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestPatternEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segmentValue = env.lookupVariable(SymbolTable2.z1242631).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each scan starts from PairFrame.nil, so bindings from the surrounding clause do not
			// constrain it.
			if (! ReferenceEquals((matches = MatchSegmentValue(segmentValue, emptyFrame, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Only a SegmentAtom can match. For it, the elements returned by segmentValue are matched
		/// as a list. Any other value gives theEmptyStream, so TestPatternEmpty reports FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The segment enumeration starts empty at the head of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchInterleavedArgs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same lazy enumeration as MatchSegmentArguments, but the leading segment is bound to
		/// m242310 and each remainder goes to MatchSequenceArgs. Longer segments are deferred
		/// through label 7, which restarts from startFrame at state[0].cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242310,segment));
			while (! ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (! ReferenceEquals((matches = MatchSequenceArgs(exp, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchSequenceArgs(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires a non-empty remainder whose first element passes MatchWrappedFunctor. For each
		/// resulting frame, label 6 then binds every element after it. An empty remainder fails, so
		/// the final attempt after the enumeration loop always gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchWrappedFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the rest of the list, starting at exp, as a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentEmpty(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m242300 to a SegmentAtom from exp to nil, covering all remaining elements. iseg is
		/// not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242300, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Same functor-check shape as MatchFunctorOperands, but with SymbolTable2.z1242287. The
		/// operands in the cdr must then form a one-element list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242287)) != null)
			{
				return BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for exactly one operand (exp non-nil and exp.cdr nil), binding m242634 to
		/// that operand. For example, operands (x) bind x, while () and (x y) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ! ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242634, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Called by label 8 for each value of the inverted condition. A value for which symbolicP
		/// is true cannot be decided, so it raises UnknownErrorException. A non-FALSE constant is
		/// returned as it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionalCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// For FALSE, the function from MUtils.the_sexecuting, given SymbolTable2.m242628
				// and the value bound to m242002, is applied to the two-element list (value of
				// m242624, FALSE). Its result is passed as the single argument to the function
				// bound to z1241877. Label 5 then normalises each value of that call through
				// SimplifyConditional.
				return env.lookupVariable(SymbolTable2.z1241877).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.m242628, env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.m242624).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Rejects symbolic values with the same exception as EvaluateOptionalCondition, maps
		/// Globals.FALSE to itself and returns any other value unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SimplifyConditional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Used as clause 3's body when the early exit does not apply. It defines z1241997 from the
		/// segment bound to z1242583 and returns the function bound to z1242571 applied to (value
		/// of m242624, result of z1242625 on z1241997).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineMatchFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable negated;
			// The function bound to m242034 is applied to the segment value. A non-FALSE first
			// result sets negated to FALSE. In the statement that follows, negated being FALSE
			// makes z1241997 the result of calling z1242137 with no arguments; otherwise it is the
			// result of calling m242582 on the segment. forceAllSolutions evaluates every solution
			// of that stream before it is used.
			if (! ReferenceEquals(env.lookupVariable(SymbolTable2.m242034).apply(env.lookupVariable(SymbolTable2.z1242583).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				negated = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				negated = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolTable2.z1241997, ReferenceEquals(negated.getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolTable2.z1242137).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals):env.lookupVariable(SymbolTable2.m242582).apply(env.lookupVariable(SymbolTable2.z1242583).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// z1241997 is looked up again after defineVariable, so the value just defined is the
			// one passed to z1242625.
			return env.lookupVariable(SymbolTable2.z1242571).apply(env.lookupVariable(SymbolTable2.m242624).crossCons(env.lookupVariable(SymbolTable2.z1242625).apply(env.lookupVariable(SymbolTable2.z1241997).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Header matcher for clause 2. Like MatchExpression, it accepts only an argument list of
		/// exactly one element and starts from PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ! ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchWrappedSingle(exp.car, emptyFrame, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the functor check with SymbolTable2.z1242259. On success, the operand list after
		/// the head is matched by MatchTailArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242259)) != null)
			{
				return MatchTailArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The run segment starts empty at the head of the operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCollectedArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Takes the longest leading run of elements accepted by MatchAtomArgument as the segment
		/// bound to z1242471, then passes the rest to MatchPairedTail. As in MatchSegmentTail, the
		/// run is not shortened on later failure, and a frame with several solutions continues
		/// through label 3 with the advanced position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCollectedArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242471,segment));
			while (! ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// currentFrame carries the m242464 binding made by the first accepted element.
				// Every later element in the run must therefore have operands equal to that first
				// element's operands.
				if (! ReferenceEquals((matches = MatchAtomArgument(exp.car, currentFrame, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (!matches.isSingletonStream())
					{
						// Label 3 re-enters this method with the advanced exp, the same iseg, and
						// each solution frame in place of currentFrame.
						return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
					}
					else
					{
						currentFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead();
					}
				}
				else
				{
					// cframe holds the z1242471 segment binding but not the m242464 binding from
					// currentFrame. The tail is therefore matched without that binding.
					return MatchPairedTail(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			// If every element was accepted, exp is nil and MatchRepeatedSequence receives an
			// empty list.
			return MatchPairedTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each run element must pass the functor check in MatchNegatedPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchNegatedPattern(exp, cframe, env, globals);
		}
		/// <summary>
		/// The list after the run is matched by MatchRepeatedSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRepeatedSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Treats the head element as optional. If it passes MatchSequenceHead, matching continues
		/// both with it consumed (flag TRUE) and without it (flag FALSE), and the two outcomes are
		/// interleaved. If it fails, or the list is empty, only the unconsumed variant is tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! ReferenceEquals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, exp))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatches = MatchSequenceHead(exp.car, cframe, env, globals);
				if (! ReferenceEquals(headMatches, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Label 2 rebuilds the list as (TRUE . rest-after-head) on each head frame,
					// while the eager second argument builds (FALSE . whole list) on cframe. The
					// leading flag is what MatchTrailingPattern binds.
					return headMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, env, globals })).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) MatchTrailingPattern( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return MatchTrailingPattern( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
				}
			}
			else
			{
				// For an empty list this passes (FALSE). MatchTrailingPattern then binds the flag
				// and continues with nil, where BindLeadingElement fails.
				return MatchTrailingPattern( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchOptionalPrefix(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z1242615 to the leading flag cell prepended by MatchRepeatedSequence, then matches
		/// the real elements after it. Callers always pass a non-nil Compound, so the nil branch is
		/// a guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242615, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchSegmentedRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Takes the longest run of elements accepted by RequireSymbolType as the segment bound to
		/// z1242583, then requires exactly one remaining element, bound to m242574. With t1 and t2
		/// accepted and u rejected, (t1 t2 u) binds (t1 t2) and u, while (t1 u v) fails because two
		/// elements remain after the run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentedRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1242583,segment));
			while (! ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (! ReferenceEquals((matches = RequireSymbolType(exp.car, currentFrame, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (!matches.isSingletonStream())
					{
						// Label 1 resumes this method at the advanced position for each frame when
						// the type check yields several.
						return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
					}
					else
					{
						currentFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead();
					}
				}
				else
				{
					return BindLeadingElement(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			// If every element is accepted, exp is nil and BindLeadingElement fails, so the last
			// element must be one that the type check rejects.
			return BindLeadingElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same check as RequireTypedElement, with the same symbol SymbolTable2.z1241999. It
		/// returns cframe unchanged on acceptance.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireSymbolType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolTable2.z1241999, exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element, binding m242574 to it and returning the
		/// extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ! ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242574, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Head test for the optional element: the functor check with SymbolTable2.z1242605,
		/// followed by RequireEndOfList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242605)) != null)
			{
				return RequireEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The element must have no operands after its head. On success cframe is returned
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Run-element test for clause 2: the functor check with SymbolTable2.m242468. On success,
		/// the element's operand list goes to MatchGuardedSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m242468)) != null)
			{
				return MatchGuardedSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// getValue returning null means m242464 is not yet bound in this frame. The first accepted
		/// element therefore binds the operands, and each later one is compared with them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (! ReferenceEquals(cframe.getValue(SymbolTable2.m242464), null))
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			else
			{
				return MatchUnboundSegment(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Binds m242464 to a segment and requires an empty remainder. Because RequireEmptyTail
		/// fails for any non-nil exp, no attempt inside the loop succeeds. The answer comes from
		/// the call after the loop, with the segment covering the whole list: for operands (x y)
		/// the binding is (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnboundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242464,segment));
			while (! ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (! ReferenceEquals((matches = RequireEmptyTail(exp, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Label 0 resumes at state[0].cdr from startFrame, in the same way as labels
					// 12 and 7.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return RequireEmptyTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares the operand list element by element, using equalp, against the segment already
		/// bound to m242464. It then requires the operand list to end exactly there. Bound (x y)
		/// matches operands (x y), but not (x), (x z) or (x y z).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentEnd = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentStart = null;
			// firstValue of the binding is taken. Any value other than a SegmentAtom raises the
			// exception below.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue = cframe.getBinding(SymbolTable2.m242464).firstValue();
			if (boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) boundValue;
				segmentEnd = segment.getEnd();
				segmentStart = segment.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// The walk stops when segmentStart reaches the segment's end cell by reference, not
			// when it reaches nil. Segments that end in the middle of a list are compared
			// correctly this way.
			while (! ReferenceEquals(segmentStart, segmentEnd))
			{
				if (! ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					if (! exp.car.equalp(segmentStart.car)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Operands that run out before the bound segment does mean a shorter list, so
					// the match fails.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				segmentStart = segmentStart.cdr;
				exp = exp.cdr;
			}
			// Any operand left over after the bound segment is exhausted fails here.
			return RequireSegmentEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only nil and returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only nil and returns cframe, which in MatchUnboundSegment carries the segment
		/// binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 2's body. It computes and defines z1241997 exactly as DefineMatchFlag does, but
		/// uses the segment bound to z1242583 by MatchSegmentedRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable negated;
			if (! ReferenceEquals(env.lookupVariable(SymbolTable2.m242034).apply(env.lookupVariable(SymbolTable2.z1242583).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				negated = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				negated = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolTable2.z1241997, ReferenceEquals(negated.getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolTable2.z1242137).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals):env.lookupVariable(SymbolTable2.m242582).apply(env.lookupVariable(SymbolTable2.z1242583).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Unlike DefineMatchFlag, the final call to z1242571 receives the value of m242574 and
			// z1241997 directly, with no z1242625 step.
			return env.lookupVariable(SymbolTable2.z1242571).apply(env.lookupVariable(SymbolTable2.m242574).crossCons(env.lookupVariable(SymbolTable2.z1241997).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Header matcher for clause 1. It accepts only an argument list of exactly one element,
		/// returning PairFrame.nil as the single solution with no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractEmptyBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ! ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return emptyFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 1's body ignores its environment and always yields Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Header matcher for clause 0. It requires exactly two arguments and binds the first to
		/// m242574 and the second to z1241997. Any other length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoArgumentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m242574, exp.car));
				exp = exp.cdr;
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1241997, exp.car));
				return bindings;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Clause 0's body. The function from MUtils.the_sexecuting, given SymbolTable2.z1242573
		/// and the value of m242002, is applied to the list (value of m242574, value of z1241997).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.z1242573, env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.m242574).crossCons(env.lookupVariable(SymbolTable2.z1241997).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created in this class. arg is the stream element being mapped (usually a Frame). For
		/// promise labels 12, 7 and 0, arg is not read and all inputs come from state.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				
				// The env of this closure is extended with the frame and stored in the static
				// InternalFunction.addjoinresult before use. That field is shared by every reader
				// of the type, so its value is only valid until the next assignment.
				case 13:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = EvaluateNegatedCondition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				// Promise retry for MatchSegmentArguments, advancing one element from the stored
				// position.
				case 12:  result = MatchSegmentArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				// Frame-mapping continuation for MatchSegmentTail. The mapped frame becomes the
				// new cframe at the stored position.
				case 11:  result = MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// Binds the list remaining after the m242624 element on each frame that passed the
				// guard.
				case 10:  result = BindSegmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Maps each guard value: non-FALSE keeps the stored candidate frame, and FALSE
				// drops it by returning theEmptyStream directly.
				case 9:  if (! ReferenceEquals(arg,Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				// Feeds each value of the inverted condition to EvaluateOptionalCondition.
				case 8:  result = EvaluateOptionalCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				// Promise retry for MatchInterleavedArgs, one element further along.
				case 7:  result = MatchInterleavedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 6:  result = BindSegmentOnly((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Normalises each value from the extra call made in EvaluateOptionalCondition.
				case 5:  result = SimplifyConditional(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				// All-solutions body of clause 2: each header frame gets its own adjoined
				// environment before DefineMatchResult.
				case 4:  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = DefineMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 3:  result = MatchCollectedArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// The consumed-head variant of the optional element. The head is replaced by a
				// TRUE flag cell in front of the list after the head, matched on the frame
				// produced by the head test.
				case 2:  result = MatchTrailingPattern( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 1:  result = MatchSegmentedRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 0:  result = MatchUnboundSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Selects the clause that apply runs, 0 to 3. Any other value makes apply return null,
		/// because neither bindings nor result is set.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored. Only env is passed to the base ClosureAtom.
		/// </summary>
		public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the selected clause. If exp is not SymbolTable2.z1241809, clauses 3 and 2 evaluate
		/// their body once, using only the first header frame. If it is, they map the body over
		/// every frame through labels 13 and 4. Clauses 1 and 0 always use the first frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (closureid)
			{
				
				case 3:  bindings = MatchExpression(args, env, globals);
					if (! ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (! ReferenceEquals(exp, SymbolTable2.z1241809))
						{
							result = EvaluateNegatedCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
						}
						else
						{
							// Returns straight away with the stream of body results, so the
							// fallback check below is skipped.
							return bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { globals }));
						}
					}
					break;
				
				case 2:  bindings = MatchFirstArgument(args, env, globals);
					if (! ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (! ReferenceEquals(exp, SymbolTable2.z1241809))
						{
							result = DefineMatchResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
						}
						else
						{
							return bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				
				case 1:  bindings = ExtractEmptyBindings(args, env, globals);
					if (! ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ReturnEmptyList(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
					}
					break;
				
				case 0:  bindings = ParseTwoArgumentPattern(args, env, globals);
					if (! ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = BuildMatchCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead())), globals);
					}
					break;
				}
			// A failed header match with exp equal to z1241809 gives theEmptyStream. Otherwise a
			// SymbolAtom exp is returned unchanged as the result, and any other exp raises
			// OutOfTheLanguageException.
			if (ReferenceEquals(bindings, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (ReferenceEquals(exp, SymbolTable2.z1241809))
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
		/// The copy keeps closureid and takes the new env. globals is passed as null, which the
		/// constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternMatchClosure(closureid, env, null);
		}
	}
}
