/*
 * Implements four rewrite rules for argument lists. The value of closureid, set at construction,
 * decides which rule apply runs. Each rule matches the argument list against a fixed pattern and
 * collects bindings in Frame objects, and on success rebuilds a VbObjectMarker call from those
 * bindings. Matching is split into small methods that return either KStream.theEmptyStream for
 * failure or frames for success. Each continuation is stored as a GenericInternalFunction or
 * GenericPromise carrying a label and a state array, and call routes the label back to the next
 * method. Segment variables are bound to SegmentAtom ranges of the list, and the Run methods read
 * the bindings through env.adjoin to build the result.
 */
namespace Zenletia.VBUpgrade.PatternMatching3
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// One closure type serves all four rules. The env field inherited from ClosureAtom is the
	/// environment that the Run methods extend with a matched frame before looking up bindings.
	/// </summary>
	[System.Serializable()]
	public class MatchClosure4 : ClosureAtom
	{
		/// <summary>
		/// Entry matcher for rule 3. The first argument must pass MatchFirstElement. Each frame it
		/// yields goes to label 25, which searches the remaining arguments with
		/// MatchSegmentPattern. An empty argument list fails at once.
		/// </summary>
		public Flowable ExpandSequence(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame, so every binding the rule later reads comes
			// from this match.
			Frame frame = PairFrame.nil;
			if ((object)exp != (object)Compound.nil)
			{
				return MatchFirstElement(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The S1 segment starts at the head of the remaining arguments, so iseg and exp are the
		/// same list on entry.
		/// </summary>
		public Flowable MatchSegmentPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each split of the list into an S1 prefix and a remainder whose first element
		/// passes MatchSequence. Example with remaining (a, P, b), where P is a VbProp call whose
		/// first argument is ImageIndexName: a fails, S1 grows to (a), then P matches and S2
		/// becomes (b).
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// startFrame keeps the frame without the S1 binding. The promise uses it to restart
			// the search at a later position with a fresh SegmentAtom.
			Frame startFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// The frame holds the SegmentAtom object itself, so setEnd below changes what S1
			// covers in this frame without rebinding it.
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, (Flowable)segment));
			while ((object)exp != (object)Compound.nil)
			{
				matches = MatchSequence(exp, cframe, env, globals);
				if ((object)matches != (object)KStream.theEmptyStream)
				{
					// The loop returns on the first success, so this segment's end is not moved
					// again. The promise resumes at label 24 from exp.cdr to find longer S1
					// prefixes, and interleave merges those frames with the current ones.
					return matches.interleave(new GenericPromise(this, 24, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				// The end is moved only after a failed attempt, so S1 always equals the elements
				// skipped so far.
				segment.setEnd(exp);
			}
			// Here exp is nil, and MatchSequence on nil yields the empty stream. S1 therefore
			// never covers the whole list: a matching element must follow it.
			return MatchSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires a non-empty list whose head passes MatchHeadFunctor. Each frame then goes to
		/// label 23 with the tail, which binds S2.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return MatchHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The S2 binding starts where the matched element ends.
		/// </summary>
		public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to everything from exp to the end of the list, so this step never fails. An
		/// empty tail gives an empty segment. iseg is not read.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null unless the expression is a call headed by VbProp.
		/// On success the cdr of the returned compound is that call's argument list.
		/// </summary>
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.VbProp);
			if ((object)exp != null)
			{
				return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must equal ImageIndexName. The arguments after it, possibly none,
		/// become the Value segment used by RunMatchBody.
		/// </summary>
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && exp.car.equalp((Sexp)SexpressionAtomTable.ImageIndexName))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Value to the arguments from exp to the end. It accepts any list, including an
		/// empty one.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.Value, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Matches the TypeDotMarker call first. Label 22 then binds Type to the whole original
		/// element, so the rebuilt expression reuses it unchanged.
		/// </summary>
		public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentHead(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Type holds the complete element, not its parts.
		/// </summary>
		public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.Type, (Flowable)exp));
		}

		/// <summary>
		/// The first argument of rule 3 must be a call headed by TypeDotMarker. Any other shape
		/// yields the empty stream.
		/// </summary>
		public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.TypeDotMarker);
			if ((object)exp != null)
			{
				return MatchSegmentItems(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// With MatchOptionalItem, MatchConstantTail, MatchSingleton and MatchEmptyTail, this
		/// accepts only a TypeDotMarker call with exactly two arguments: an IdMarker call of
		/// MSComctlLibName, then an IdMarker call of TabName. The second check runs through label
		/// 21 on each frame from the first.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return MatchOptionalItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts a one-element list only. (x) passes, while () and (x, y) fail.
		/// </summary>
		public Flowable MatchSingleton(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				return MatchSingletonValue(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The single remaining argument must be a call headed by IdMarker.
		/// </summary>
		public Flowable MatchSingletonValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker);
			if ((object)exp != null)
			{
				return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The IdMarker call must have exactly one argument, and equalp must find it equal to
		/// TabName. Nothing is bound, so the incoming frame is returned unchanged.
		/// </summary>
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)SexpressionAtomTable.TabName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks the first argument of the TypeDotMarker call for the IdMarker shape.
		/// </summary>
		public Flowable MatchOptionalItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker);
			if ((object)exp != null)
			{
				return MatchConstantTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same one-argument test as MatchEmptyTail, but against MSComctlLibName.
		/// </summary>
		public Flowable MatchConstantTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)SexpressionAtomTable.MSComctlLibName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the rule 3 result. Read from the inside out, the arguments are Type, the S1
		/// elements, a new VbProp call, then the S2 elements. The new call takes ImageName followed
		/// by the Value elements. Example: (T, a, VbProp(ImageIndexName, 3), b) becomes
		/// VbObjectMarker(T, a, VbProp(ImageName, 3), b).
		/// </summary>
		public Flowable RunMatchBody(Environment env, Globals globals)
		{
			Flowable imageProperty = env.lookupVariable(ParserSymbols.VbProp).apply(((Sexp)SexpressionAtomTable.ImageName).crossCons(env.lookupVariable(ParserSymbols.Value).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals);
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(
				env.lookupVariable(ParserSymbols.Type).crossCons(
					env.lookupVariable(ParserSymbols.S1).crossAppend(
						imageProperty.crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend((Flowable)Compound.nil)))),
				(Flowable)null, globals);
		}

		/// <summary>
		/// Entry matcher for rule 2. The first argument goes through MatchItem. Label 16 keeps a
		/// frame only if the feature check in RunBasicMatch does not give FALSE. Label 19 then
		/// checks the remaining arguments with MatchPairSegment.
		/// </summary>
		public Flowable MatchPairSequence(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((object)exp != (object)Compound.nil)
			{
				// The feature filter runs before the remaining arguments are scanned, so a frame
				// is dropped by a FALSE check even if the rest would match.
				Flowable checkedFrames = MatchItem(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { env, globals }));
				return checkedFrames.flatmap(new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The Properties segment starts at the head of the remaining arguments.
		/// </summary>
		public Flowable MatchPairSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLoopSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Properties to the whole remaining list, then walks it, requiring each element to
		/// pass MatchGuardedItem. Any element that fails ends the match with the empty stream,
		/// because EndMatch accepts only nil. itemFrame excludes the Properties binding and is what
		/// each element is checked against.
		/// </summary>
		public Flowable MatchLoopSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matches = null;
			Frame itemFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Properties, (Flowable)segment));
			while ((object)exp != (object)Compound.nil)
			{
				matches = MatchGuardedItem(exp.car, itemFrame, env, globals);
				if ((object)matches == (object)KStream.theEmptyStream)
				{
					// exp is not nil inside the loop, so this call yields the empty stream.
					return EndMatch(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				// A singleton result is just a frame, so the walk goes on in place. A stream of
				// several frames instead continues each one through label 18 from the next
				// element.
				if (matches.isSingletonStream())
				{
					itemFrame = (Frame)(object)matches.getHead();
				}
				else
				{
					return matches.flatmap(new GenericInternalFunction(this, 18, new object[] { exp, iseg, env, globals }));
				}
				segment.setEnd(exp);
			}
			// The loop ended at nil, so EndMatch returns the frame with Properties covering every
			// remaining argument.
			return EndMatch(exp, cframe, env, globals);
		}

		/// <summary>
		/// A negation. It succeeds with the unchanged frame only when MatchWrappedItem finds no
		/// match, so bindings made during the attempt are dropped. A VbProp call whose first
		/// argument is BackColorName is rejected. Any other element, VbProp or not, is accepted.
		/// </summary>
		public Flowable MatchGuardedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)MatchWrappedItem(exp, cframe, env, globals) != (object)KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		/// <summary>
		/// Accepts only an exhausted list.
		/// </summary>
		public Flowable EndMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only calls headed by VbProp go on to the BackColorName check.
		/// </summary>
		public Flowable MatchWrappedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.VbProp);
			if ((object)exp != null)
			{
				return MatchWrappedArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must equal BackColorName. The remaining arguments are compared with
		/// an existing Rest binding if the frame has one. Otherwise they are bound to Rest by
		/// MatchPredicateSegment.
		/// </summary>
		public Flowable MatchWrappedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil || !exp.car.equalp((Sexp)SexpressionAtomTable.BackColorName))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if ((object)cframe.getValue(ParserSymbols.Rest) != null)
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			else
			{
				return MatchPredicateSegment(exp, exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// EndPredicateSegment accepts only nil, so every attempt before the end fails and the loop
		/// runs through the list. The result is one frame whose Rest covers all arguments after
		/// BackColorName. Example: (BackColorName, c, d) gives Rest = (c, d), and () gives an empty
		/// Rest.
		/// </summary>
		public Flowable MatchPredicateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, (Flowable)segment));
			while ((object)exp != (object)Compound.nil)
			{
				matches = EndPredicateSegment(exp, cframe, env, globals);
				if ((object)matches != (object)KStream.theEmptyStream)
				{
					// Reached only when exp is nil at loop entry is impossible here, since the
					// loop condition excludes nil. Any success inside the loop comes from
					// EndPredicateSegment, which needs nil.
					return matches.interleave(new GenericPromise(this, 17, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return EndPredicateSegment(exp, cframe, env, globals);
		}

		/// <summary>
		/// Compares the remaining arguments with equalp, element by element, against the bound
		/// segment from getStart up to getEnd. It then requires the argument list to be exhausted.
		/// Example with Rest bound to (c, d): (c, d) matches, (c) fails when exp runs out, and (c,
		/// d, e) fails at EndBoundSegment.
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound segmentEnd = null;
			Compound segmentItem = null;
			Sexp boundValue = cframe.getBinding(ParserSymbols.Rest).firstValue();
			if (boundValue is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom)boundValue;
				segmentEnd = segment.getEnd();
				segmentItem = segment.getStart();
			}
			else
			{
				// A Rest binding that is not a SegmentAtom raises this exception instead of
				// yielding the empty stream.
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while ((object)segmentItem != (object)segmentEnd)
			{
				if ((object)exp == (object)Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				if (!exp.car.equalp(segmentItem.car))
				{
					return KStream.theEmptyStream;
				}
				segmentItem = segmentItem.cdr;
				exp = exp.cdr;
			}
			return EndBoundSegment(exp, cframe, env, globals);
		}

		/// <summary>
		/// Success only if the arguments end exactly where the bound segment does.
		/// </summary>
		public Flowable EndBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Used as the per-position test of MatchPredicateSegment. It accepts only the empty
		/// remainder.
		/// </summary>
		public Flowable EndPredicateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Calls IsFeatureOn, obtained through MUtils.the_sexecuting from the
		/// SwitchableFeatureManager value, with SwFeatureMscomctllib as its only argument. Label 16
		/// reads the result.
		/// </summary>
		public Flowable RunBasicMatch(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureMscomctllib).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchItemWithFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the TypeDotMarker call first. Label 14 then binds Type to the whole element.
		/// </summary>
		public Flowable MatchItemWithFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchItemArguments(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// As in BindValue, Type holds the entire first argument.
		/// </summary>
		public Flowable BindItemValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.Type, (Flowable)exp));
		}

		/// <summary>
		/// The first argument of rule 2 must be a call headed by TypeDotMarker.
		/// </summary>
		public Flowable MatchItemArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.TypeDotMarker);
			if ((object)exp != null)
			{
				return MatchItemRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The TypeDotMarker call needs a first argument that is an IdMarker call of one argument,
		/// equal to MSComctlLibName or ComctlLibName. Label 13 then requires exactly one more
		/// argument, an IdMarker call of StatusBarName.
		/// </summary>
		public Flowable MatchItemRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return MatchPairFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly one further element: (x) passes, () and (x, y) fail.
		/// </summary>
		public Flowable MatchPairHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				return MatchPairHeadCheck(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairHeadCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker);
			if ((object)exp != null)
			{
				return MatchPairTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The single IdMarker argument must equal StatusBarName. The frame is returned unchanged.
		/// </summary>
		public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)SexpressionAtomTable.StatusBarName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only an IdMarker call reaches the library-name test.
		/// </summary>
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker);
			if ((object)exp != null)
			{
				return MatchPairArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The IdMarker call must have exactly one argument.
		/// </summary>
		public Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				return MatchPairBody(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Tries MSComctlLibName now and ComctlLibName through the promise at label 12, both
		/// against startFrame. interleave yields whatever either alternative produces, so either
		/// name is accepted.
		/// </summary>
		public Flowable MatchPairBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = MatchTrueConstant(exp, cframe, env, globals);
			return matches.interleave(new GenericPromise(this, 12, new object[] { exp, startFrame, env, globals }));
		}

		/// <summary>
		/// The second alternative of MatchPairBody. It reads only the expression and passes the
		/// frame through unchanged.
		/// </summary>
		public Flowable MatchFalseConstant(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)SexpressionAtomTable.ComctlLibName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		public Flowable MatchTrueConstant(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)SexpressionAtomTable.MSComctlLibName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		/// <summary>
		/// Builds the rule 2 result: a VbObjectMarker call with Type, then every Properties
		/// element, then a new VbProp(BackColorName, ColorGrayText, FALSE). The VbProp arguments
		/// are built on first use and stored in UnsetCompound38, and later calls reuse the same
		/// object.
		/// </summary>
		public Flowable RunCompiledMatch(Environment env, Globals globals)
		{
			Flowable vbObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable type = env.lookupVariable(ParserSymbols.Type);
			Flowable properties = env.lookupVariable(ParserSymbols.Properties);
			Flowable vbProp = env.lookupVariable(ParserSymbols.VbProp);
			Compound backColorArgs;
			// A non-null cache means an earlier call already built this argument list.
			if ((object)SexpressionAtomTable.UnsetCompound38 != null)
			{
				backColorArgs = SexpressionAtomTable.UnsetCompound38;
			}
			else
			{
				backColorArgs = new Compound((Sexp)SexpressionAtomTable.BackColorName, new Compound((Sexp)SexpressionAtomTable.ColorGrayText, new Compound((Sexp)Globals.FALSE, (Compound)Compound.nil)));
				SexpressionAtomTable.UnsetCompound38 = backColorArgs;
			}
			return vbObject.apply(type.crossCons(properties.crossAppend(vbProp.apply(backColorArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
		}

		/// <summary>
		/// Entry matcher for rule 1. The first argument goes through MatchListPairStart. Label 10
		/// then binds Name to the second argument and searches the rest.
		/// </summary>
		public Flowable MatchListStart(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((object)exp != (object)Compound.nil)
			{
				return MatchListPairStart(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the second argument to Name without checking it. A second argument is required,
		/// and the elements after it go to MatchListRest.
		/// </summary>
		public Flowable BindListItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchListRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S0 grows until an element is VbProp(EnabledName, TRUE, TRUE), tested by MatchListEnd.
		/// From the element after it, label 8 starts the S1 search. The promise at label 9 retries
		/// from later positions.
		/// </summary>
		public Flowable MatchListRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S0, (Flowable)segment));
			while ((object)exp != (object)Compound.nil)
			{
				matches = MatchListEnd(exp, cframe, env, globals);
				if ((object)matches != (object)KStream.theEmptyStream)
				{
					return matches.interleave(new GenericPromise(this, 9, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so this yields the empty stream: the Enabled element must exist.
			return MatchListEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// The head must pass MatchListItem. The tail goes to label 8 for the S1 search.
		/// </summary>
		public Flowable MatchListEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return MatchListItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The S1 segment starts right after the element matched by MatchListEnd.
		/// </summary>
		public Flowable MatchListSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchListSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S1 grows until an element is VbProp(IntervalName, Integer0, FALSE), and label 6 then
		/// binds S2 to what follows. Rule 1 thus needs the Enabled call before the Interval call.
		/// Example: (n, a, E, b, I, c) gives Name = n, S0 = (a), S1 = (b), S2 = (c).
		/// </summary>
		public Flowable MatchListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, (Flowable)segment));
			while ((object)exp != (object)Compound.nil)
			{
				matches = MatchListItems(exp, cframe, env, globals);
				if ((object)matches != (object)KStream.theEmptyStream)
				{
					return matches.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchListItems(exp, cframe, env, globals);
		}

		/// <summary>
		/// The head must pass MatchListItemFunctor. The tail goes to label 6, which binds S2.
		/// </summary>
		public Flowable MatchListItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return MatchListItemFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// S2 begins at the element after the Interval call.
		/// </summary>
		public Flowable MatchListTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindListSegmentValue(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to the rest of the list, which can be empty. iseg is not read.
		/// </summary>
		public Flowable BindListSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Only a call headed by VbProp reaches the three-argument Interval test.
		/// </summary>
		public Flowable MatchListItemFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.VbProp);
			if ((object)exp != null)
			{
				return MatchListTripleCheck(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The length test comes first, so the two cdr steps below stay inside the list.
		/// </summary>
		public Flowable MatchListTripleCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 3)
			{
				return KStream.theEmptyStream;
			}
			if (!exp.car.equalp((Sexp)SexpressionAtomTable.IntervalName))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)SexpressionAtomTable.Integer0))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)Globals.FALSE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Only a call headed by VbProp reaches the three-argument Enabled test.
		/// </summary>
		public Flowable MatchListItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.VbProp);
			if ((object)exp != null)
			{
				return MatchListTripleValues(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly (EnabledName, TRUE, TRUE). After the length test, each cdr step is
		/// within bounds.
		/// </summary>
		public Flowable MatchListTripleValues(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 3)
			{
				return KStream.theEmptyStream;
			}
			if (!exp.car.equalp((Sexp)SexpressionAtomTable.EnabledName))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)Globals.TRUE))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)Globals.TRUE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The first argument of rule 1 must be a call headed by TypeDotMarker.
		/// </summary>
		public Flowable MatchListPairStart(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.TypeDotMarker);
			if ((object)exp != null)
			{
				return MatchListPairBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Vbasic to the first argument, then applies a negative check: if that argument is
		/// an IdMarker call of MSFormsName, the match fails. Exactly one more argument must follow,
		/// an IdMarker call of TimerName. The result of the negative check is discarded, so the
		/// frame keeps only the Vbasic binding.
		/// </summary>
		public Flowable MatchListPairBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(ParserSymbols.Vbasic, (Flowable)exp.car));
			// A negation: success of MatchListPairFunctor means failure here.
			if ((object)MatchListPairFunctor(exp.car, cframe, env, globals) != (object)KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				return MatchListPairArgs(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second argument of the TypeDotMarker call must be a call headed by IdMarker.
		/// </summary>
		public Flowable MatchListPairArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker);
			if ((object)exp != null)
			{
				return MatchListPairEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// That IdMarker call must hold exactly one argument equal to TimerName.
		/// </summary>
		public Flowable MatchListPairEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)SexpressionAtomTable.TimerName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Part of the negative check in MatchListPairBody. A match here causes the rule to fail.
		/// </summary>
		public Flowable MatchListPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker);
			if ((object)exp != null)
			{
				return MatchListPairValue(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for a single argument equal to MSFormsName.
		/// </summary>
		public Flowable MatchListPairValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)SexpressionAtomTable.MSFormsName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the rule 1 result: VbObjectMarker(TypeDotMarker(Vbasic, IdMarker(TimerName)),
		/// Name, S0 elements, VbProp(EnabledName, FALSE, TRUE), S1 elements, VbProp(IntervalName,
		/// Integer0, FALSE), S2 elements). The second argument of the Enabled call changes from
		/// TRUE to FALSE. The constant argument lists are cached in UnsetCompound32,
		/// UnsetCompound33 and UnsetCompound34, which RunSegmentMatch shares.
		/// </summary>
		public Flowable RunPairMatch(Environment env, Globals globals)
		{
			Flowable vbObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable typeDot = env.lookupVariable(ParserSymbols.TypeDotMarker);
			Flowable vbasic = env.lookupVariable(ParserSymbols.Vbasic);
			Flowable idMarker = env.lookupVariable(ParserSymbols.IdMarker);
			Compound timerArgs;
			// Whichever of RunPairMatch and RunSegmentMatch runs first fills this cache. Both
			// build the same list, so the other can reuse it.
			if ((object)SexpressionAtomTable.UnsetCompound34 != null)
			{
				timerArgs = SexpressionAtomTable.UnsetCompound34;
			}
			else
			{
				timerArgs = new Compound((Sexp)SexpressionAtomTable.TimerName, (Compound)Compound.nil);
				SexpressionAtomTable.UnsetCompound34 = timerArgs;
			}
			Flowable typeExpression = typeDot.apply(vbasic.crossCons(idMarker.apply(timerArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			Flowable name = env.lookupVariable(ParserSymbols.Name);
			Flowable firstSegment = env.lookupVariable(ParserSymbols.S0);
			Flowable enabledProp = env.lookupVariable(ParserSymbols.VbProp);
			Compound enabledArgs;
			if ((object)SexpressionAtomTable.UnsetCompound32 != null)
			{
				enabledArgs = SexpressionAtomTable.UnsetCompound32;
			}
			else
			{
				enabledArgs = new Compound((Sexp)SexpressionAtomTable.EnabledName, new Compound((Sexp)Globals.FALSE, new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil)));
				SexpressionAtomTable.UnsetCompound32 = enabledArgs;
			}
			Flowable enabledProperty = enabledProp.apply(enabledArgs, (Flowable)null, globals);
			Flowable secondSegment = env.lookupVariable(ParserSymbols.S1);
			Flowable intervalProp = env.lookupVariable(ParserSymbols.VbProp);
			Compound intervalArgs;
			if ((object)SexpressionAtomTable.UnsetCompound33 != null)
			{
				intervalArgs = SexpressionAtomTable.UnsetCompound33;
			}
			else
			{
				intervalArgs = new Compound((Sexp)SexpressionAtomTable.IntervalName, new Compound((Sexp)SexpressionAtomTable.Integer0, new Compound((Sexp)Globals.FALSE, (Compound)Compound.nil)));
				SexpressionAtomTable.UnsetCompound33 = intervalArgs;
			}
			return vbObject.apply(typeExpression.crossCons(name.crossCons(firstSegment.crossAppend(enabledProperty.crossCons(secondSegment.crossAppend(intervalProp.apply(intervalArgs, (Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend((Flowable)Compound.nil))))))), (Flowable)null, globals);
		}

		/// <summary>
		/// Entry matcher for rule 0. It checks the first argument as rule 1 does, but expects the
		/// two property calls in the opposite order: S0 ends before VbProp(IntervalName, Integer0,
		/// FALSE), and S1 ends before VbProp(EnabledName, TRUE, TRUE).
		/// </summary>
		public Flowable MatchSegmentRoot(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((object)exp != (object)Compound.nil)
			{
				return MatchSegmentPair(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Name to the second argument unchecked, then searches the rest with
		/// MatchSegmentPrefix. A list without a second argument fails.
		/// </summary>
		public Flowable BindPairValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentPrefix(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S0 grows until an element passes MatchSegmentRest, the Interval test. The promise at
		/// label 3 retries from later positions.
		/// </summary>
		public Flowable MatchSegmentPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S0, (Flowable)segment));
			while ((object)exp != (object)Compound.nil)
			{
				matches = MatchSegmentRest(exp, cframe, env, globals);
				if ((object)matches != (object)KStream.theEmptyStream)
				{
					return matches.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchSegmentRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// The head must be the Interval call. Label 2 then starts the S1 search on the tail.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return MatchSegmentValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The S1 segment starts right after the Interval call.
		/// </summary>
		public Flowable MatchSegmentGroup(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S1 grows until an element is VbProp(EnabledName, TRUE, TRUE), and label 0 then binds S2.
		/// Example: (n, a, I, b, E, c) gives Name = n, S0 = (a), S1 = (b), S2 = (c).
		/// </summary>
		public Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, (Flowable)segment));
			while ((object)exp != (object)Compound.nil)
			{
				matches = MatchSegmentEnd(exp, cframe, env, globals);
				if ((object)matches != (object)KStream.theEmptyStream)
				{
					return matches.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchSegmentEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// The head must pass MatchSegmentFunctor. The tail goes to label 0.
		/// </summary>
		public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				return MatchSegmentFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentResult(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to the rest of the list, which can be empty. iseg is not read.
		/// </summary>
		public Flowable BindSegmentResult(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.VbProp);
			if ((object)exp != null)
			{
				return MatchSegmentArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly (EnabledName, TRUE, TRUE). The length test keeps the later cdr steps in
		/// bounds.
		/// </summary>
		public Flowable MatchSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 3)
			{
				return KStream.theEmptyStream;
			}
			if (!exp.car.equalp((Sexp)SexpressionAtomTable.EnabledName))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)Globals.TRUE))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)Globals.TRUE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.VbProp);
			if ((object)exp != null)
			{
				return MatchSegmentValueCheck(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly (IntervalName, Integer0, FALSE).
		/// </summary>
		public Flowable MatchSegmentValueCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 3)
			{
				return KStream.theEmptyStream;
			}
			if (!exp.car.equalp((Sexp)SexpressionAtomTable.IntervalName))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)SexpressionAtomTable.Integer0))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)Globals.FALSE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchSegmentPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.TypeDotMarker);
			if ((object)exp != null)
			{
				return MatchSegmentSpec(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same shape test as MatchListPairBody. Vbasic is bound first, an IdMarker(MSFormsName)
		/// first argument makes the match fail, and exactly one IdMarker(TimerName) argument must
		/// follow.
		/// </summary>
		public Flowable MatchSegmentSpec(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(ParserSymbols.Vbasic, (Flowable)exp.car));
			// A negation: a match on MSFormsName rejects the element.
			if ((object)MatchSegmentSpecValue(exp.car, cframe, env, globals) != (object)KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				return MatchSegmentSpecItem(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentSpecItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker);
			if ((object)exp != null)
			{
				return MatchSegmentSpecEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentSpecEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)SexpressionAtomTable.TimerName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentSpecValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker);
			if ((object)exp != null)
			{
				return MatchSegmentSpecFinal(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentSpecFinal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil && exp.car.equalp((Sexp)SexpressionAtomTable.MSFormsName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the rule 0 result with the same layout as RunPairMatch, except that the Interval
		/// call comes before S1 and the rebuilt Enabled call, VbProp(EnabledName, FALSE, TRUE),
		/// comes after it.
		/// </summary>
		public Flowable RunSegmentMatch(Environment env, Globals globals)
		{
			Flowable vbObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable typeDot = env.lookupVariable(ParserSymbols.TypeDotMarker);
			Flowable vbasic = env.lookupVariable(ParserSymbols.Vbasic);
			Flowable idMarker = env.lookupVariable(ParserSymbols.IdMarker);
			Compound timerArgs;
			if ((object)SexpressionAtomTable.UnsetCompound34 != null)
			{
				timerArgs = SexpressionAtomTable.UnsetCompound34;
			}
			else
			{
				timerArgs = new Compound((Sexp)SexpressionAtomTable.TimerName, (Compound)Compound.nil);
				SexpressionAtomTable.UnsetCompound34 = timerArgs;
			}
			Flowable typeExpression = typeDot.apply(vbasic.crossCons(idMarker.apply(timerArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			Flowable name = env.lookupVariable(ParserSymbols.Name);
			Flowable firstSegment = env.lookupVariable(ParserSymbols.S0);
			Flowable intervalProp = env.lookupVariable(ParserSymbols.VbProp);
			Compound intervalArgs;
			if ((object)SexpressionAtomTable.UnsetCompound33 != null)
			{
				intervalArgs = SexpressionAtomTable.UnsetCompound33;
			}
			else
			{
				intervalArgs = new Compound((Sexp)SexpressionAtomTable.IntervalName, new Compound((Sexp)SexpressionAtomTable.Integer0, new Compound((Sexp)Globals.FALSE, (Compound)Compound.nil)));
				SexpressionAtomTable.UnsetCompound33 = intervalArgs;
			}
			Flowable intervalProperty = intervalProp.apply(intervalArgs, (Flowable)null, globals);
			Flowable secondSegment = env.lookupVariable(ParserSymbols.S1);
			Flowable enabledProp = env.lookupVariable(ParserSymbols.VbProp);
			Compound enabledArgs;
			if ((object)SexpressionAtomTable.UnsetCompound32 != null)
			{
				enabledArgs = SexpressionAtomTable.UnsetCompound32;
			}
			else
			{
				enabledArgs = new Compound((Sexp)SexpressionAtomTable.EnabledName, new Compound((Sexp)Globals.FALSE, new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil)));
				SexpressionAtomTable.UnsetCompound32 = enabledArgs;
			}
			return vbObject.apply(typeExpression.crossCons(name.crossCons(firstSegment.crossAppend(intervalProperty.crossCons(secondSegment.crossAppend(enabledProp.apply(enabledArgs, (Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend((Flowable)Compound.nil))))))), (Flowable)null, globals);
		}

		/// <summary>
		/// Continuation dispatcher. Each label's state array must be built in the order the
		/// matching case casts it. For flatmap labels, arg is the frame or value from the previous
		/// step. For promise labels 24, 17, 9, 7, 3 and 1, the search resumes from state[0].cdr
		/// with the saved start frame, and arg is not read.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			Flowable featureResult = null;
			switch (label)
			{
				case 26:
					// Labels 26, 20, 11 and 5 extend the closure's own env with the head of arg.
					// They store the result in the static InternalFunction.addjoinresult before
					// running the rule's builder.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = RunMatchBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 25:
					result = MatchSegmentPattern((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 24:
					result = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 23:
					result = MatchTailSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 22:
					result = BindValue((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21:
					result = MatchSingleton((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 20:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = RunCompiledMatch(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 19:
					result = MatchPairSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 18:
					result = MatchLoopSegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 17:
					result = MatchPredicateSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 16:
					// The feature check runs in the environment extended with the frame. An empty
					// result drops the frame, and a single value other than FALSE keeps it.
					// Several values go to label 15, which yields the frame once for each value
					// that is not FALSE.
					featureResult = RunBasicMatch(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
					if ((object)featureResult == (object)KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
					}
					else if (featureResult.isSingletonStream())
					{
						if ((object)featureResult != (object)Globals.FALSE)
						{
							// Returning arg directly passes the frame on to label 19 unchanged.
							return arg;
						}
						result = KStream.theEmptyStream;
					}
					else
					{
						return featureResult.flatmap(new GenericInternalFunction(this, 15, new object[] { arg }));
					}
					break;
				case 15:
					if ((object)arg == (object)Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					// state[0] is the frame captured at label 16. It is returned unchanged.
					result = (Flowable)state[0];
					break;
				case 14:
					result = BindItemValue((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 13:
					result = MatchPairHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 12:
					result = MatchFalseConstant((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = RunPairMatch(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 10:
					result = BindListItem((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					result = MatchListRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 8:
					result = MatchListSegmentStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					result = MatchListSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 6:
					result = MatchListTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = RunSegmentMatch(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 4:
					result = BindPairValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					result = MatchSegmentPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2:
					result = MatchSegmentGroup((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					result = MatchSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 0:
					result = MatchSegmentStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Chooses the rule apply runs: 3 rewrites the ImageIndexName property, 2 adds
		/// BackColorName, 1 handles Enabled before Interval, and 0 handles Interval before Enabled.
		/// The constructor sets it, and getcopy carries it over.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env reaches the base class. The globals argument is not stored.
		/// </summary>
		public MatchClosure4(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the selected matcher over args. When exp is Callxoperator, every frame is rewritten
		/// through flatmap with labels 26, 20, 11 or 5. Otherwise only the first frame's rewrite is
		/// returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			switch (closureid)
			{
				case 3:
					frames = ExpandSequence(args, env, globals);
					if ((object)frames != (object)KStream.theEmptyStream)
					{
						if ((object)exp != (object)ParserSymbols.Callxoperator)
						{
							result = RunMatchBody(env.adjoin((Frame)(object)frames.getHead()), globals);
						}
						else
						{
							result = frames.flatmap(new GenericInternalFunction(this, 26, new object[] { globals }));
						}
					}
					break;
				case 2:
					frames = MatchPairSequence(args, env, globals);
					if ((object)frames != (object)KStream.theEmptyStream)
					{
						if ((object)exp != (object)ParserSymbols.Callxoperator)
						{
							result = RunCompiledMatch(env.adjoin((Frame)(object)frames.getHead()), globals);
						}
						else
						{
							result = frames.flatmap(new GenericInternalFunction(this, 20, new object[] { globals }));
						}
					}
					break;
				case 1:
					frames = MatchListStart(args, env, globals);
					if ((object)frames != (object)KStream.theEmptyStream)
					{
						if ((object)exp != (object)ParserSymbols.Callxoperator)
						{
							result = RunPairMatch(env.adjoin((Frame)(object)frames.getHead()), globals);
						}
						else
						{
							result = frames.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
						}
					}
					break;
				case 0:
					frames = MatchSegmentRoot(args, env, globals);
					if ((object)frames != (object)KStream.theEmptyStream)
					{
						if ((object)exp != (object)ParserSymbols.Callxoperator)
						{
							result = RunSegmentMatch(env.adjoin((Frame)(object)frames.getHead()), globals);
						}
						else
						{
							result = frames.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
						}
					}
					break;
			}
			// No match: Callxoperator gets the empty stream, a SymbolAtom exp is returned
			// unchanged, and any other exp raises OutOfTheLanguageException.
			if ((object)frames == (object)KStream.theEmptyStream)
			{
				if ((object)exp == (object)ParserSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;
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
		/// Gives a closure for the same rule over another environment. Passing null globals loses
		/// nothing, because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure4(closureid, env, null);
		}
	}
}
