/*
 * Matches s-expression lists against a fixed sequence of element patterns and produces a stream of
 * binding frames, where KStream.theEmptyStream means no match. Each method either checks the shape
 * or type of part of a list and extends a Frame with addBinding, or passes the remaining list on
 * to the next step through flatmap. Segment variables such as Prev, IsRenames, Attributes,
 * IsDefault and Modifiers are bound to SegmentAtom objects whose end is moved forward with setEnd
 * as elements are consumed. The scan loops take elements greedily while exactly one frame comes
 * back, while the interleave loops try every split point and join the later alternatives lazily
 * through a promise.
 */
namespace TyperCorrector
{
    using System;

	[System.Serializable]
	public partial class GoalEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Starts from the empty PairFrame.nil, so no earlier bindings carry into the match; the
		/// head of the list must pass CheckFunctorThenBody and each resulting frame goes to
		/// internal function 29 with the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapHeadThenTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// exp.car is read only after the nil check, so an empty list never reaches the
				// functor check.
				return CheckFunctorThenBody(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				// An empty list gives no frames at all rather than an empty frame.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element and binds D to that element in the frame
		/// it was given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This reads as "exp is not nil and exp.cdr is nil". The `||` short-circuits, so
			// exp.cdr is never read when exp is nil; a list of two or more elements fails.
			if (!((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !((Object)(exp.cdr) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				// The frame that addBinding returns is itself the result, a stream holding that
				// single frame.
				return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.D, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression is given Epair as the required functor, and a null result
		/// means the expression does not have that form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorThenBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.Epair)) != null)
			{
				// The checked expression is treated as a Compound, and its cdr holds the operands
				// that follow the functor.
				return BindTwoOperands(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds SymbName to the first operand and T to the second, and only when there are exactly
		/// two; MatchHeadPattern later reads the SymbName binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// One or three operands fail, so a list such as (n t extra) yields the empty stream.
			if (exp.Length() == 2)
			{
				// Each addBinding returns a new frame that is reassigned to cframe, so the second
				// binding builds on the first.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Reads D from the environment rather than from a frame, so it sees whatever binding for D
		/// the environment holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupRootVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.D);
		}
		
		/// <summary>
		/// Needs at least two elements: the first is bound as PropPart without any check, and the
		/// second must satisfy MatchBindingFunctor with the remaining elements handed to internal
		/// function 27.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool isNil = ((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			if (!isNil)
			{
				// PropPart accepts any first element, so only a missing element can make this step
				// fail.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PropPart, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A one-element list fails here, after PropPart was bound, because there is no second
			// element to match.
			isNil = ((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			if (!isNil)
			{
				return MatchBindingFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses the same one-element test as BindSingleOperand, but descends into the element
		/// instead of binding it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !((Object)(exp.cdr) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				return ForSegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Any element that is not a SegmentAtom fails; for a SegmentAtom, its segmentValue list is
		/// matched as a whole.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Object)(exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			{
				return ProcessSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes the same list as both the segment start and the current position, so the Prev
		/// segment starts with both ends on the same cell.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split point of the list from left to right. Prev is bound to the elements
		/// before exp, and the elements from exp onward go through ProcessTailSegments. For (a b
		/// c), the splits tried are Prev over no elements with tail (a b c), then (a) with (b c),
		/// then (a b) with (c), then (a b c) with nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// startFrame is the frame from before Prev was bound, so the promise can rebuild the
			// binding for later split points without stacking a second Prev.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The SegmentAtom bound here is the same object that setEnd changes inside the loop.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Prev, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
			while (!((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// The first split that gives any frames stops the eager search; split points with
				// no result are skipped without producing anything.
				bool isEmpty = ((Object)(results = ProcessTailSegments(exp, cframe, env, globals)) == ((Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
				if (!isEmpty)
				{
					// The frames found so far are merged with the frames from the split points
					// still untried, which the promise numbered 26 produces only when needed.
					return results.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 26, new object[] { exp, iseg, startFrame, env, globals }));
				}
				// Advancing exp moves one element from the tail into the Prev segment.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// The loop has ended with exp equal to nil, so ProcessTailSegments returns the empty
			// stream here; a match that leaves nothing after Prev is never produced.
			return ProcessTailSegments(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs at least one element. The head must pass CheckSegmentExpression, and every frame
		/// it produces continues through internal function 25 with the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return CheckSegmentExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Rest to a segment that runs from exp to Compound.nil, so it takes all the
		/// remaining elements at once and always succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentRun(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentRun(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRun(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// wfeCheckExpression returns null when the expression fails its check; otherwise the
		/// returned value is treated as a list and walked element by element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MapEachElement(((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The head is first bound through BindTailVariable and then expanded by
		/// ExpandMatchResults, and each resulting frame continues through internal function 24 with
		/// the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapEachElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				return ExpandMatchResults(BindTailVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanElementsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts an IsRenames segment whose start and end are both at the head of the list.
			return ScanElementsLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedily consumes leading elements that ResolveElement accepts and binds the run as
		/// IsRenames. The rest of the list then goes to ReturnFrameOrEmpty. There is no retry with
		/// a shorter run inside this loop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanElementsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// elementFrame carries the bindings from each matched element to the next element's
			// match, and it is kept apart from cframe, which holds the IsRenames binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsRenames, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
			while (!((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// Each element is matched in the frame left by the previous element, not in
				// cframe.
				bool isEmpty = ((Object)(matches = ResolveElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), elementFrame, env, globals)) == ((Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
				if (!isEmpty)
				{
					exp = exp.cdr;
					// With exactly one frame the scan can continue in place; for (x y z), where x
					// and y each give one frame and z gives none, elementFrame advances twice and
					// the segment ends at (z).
					if (matches.isSingletonStream())
					{
						elementFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead()));
					}
					else
					{
						// With several frames the scan cannot continue on a single frame, so each
						// frame is passed to internal function 23 together with the advanced exp
						// and the segment start iseg.
						return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					// The first element that fails ends the run; the rest is matched in cframe,
					// which has the IsRenames binding but none of the per-element bindings in
					// elementFrame.
					return ReturnFrameOrEmpty(exp, cframe, env, globals);
				}
				// This runs only after a single-frame match, so the segment grows by exactly the
				// element just consumed.
				segment.setEnd(exp);
			}
			// This is reached when every element matched, so the rest passed on is the empty list.
			return ReturnFrameOrEmpty(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorWithSegments(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Hands the remaining elements on as a new scan whose segment starts where the
			// IsRenames run ended.
			return ScanTypedElements(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Works like ScanElementsLoop, but only elements of type VbAttribute join the run, which
		/// is bound as Attributes before MatchTypedSequence receives the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanTypedElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// Attributes is bound on top of a cframe that already holds IsRenames, so the later
			// steps see both segments.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Attributes, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
			while (!((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				bool isEmpty = ((Object)(matches = CheckTypeOfElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), elementFrame, env, globals)) == ((Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
				if (!isEmpty)
				{
					exp = exp.cdr;
					if (matches.isSingletonStream())
					{
						elementFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead()));
					}
					else
					{
						// Internal function 22 receives the advanced exp and iseg, the same
						// hand-off that ScanElementsLoop makes with function 23.
						return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					// A non-VbAttribute element ends the Attributes run, which may be empty, and
					// that element becomes the head of the next scan.
					return MatchTypedSequence(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchTypedSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A pure type test on a single element: it adds no bindings and returns either the
		/// unchanged frame or the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeOfElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbAttribute, exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// Returning cframe itself lets the caller treat the success as a one-frame result.
				return cframe;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanMatchedElements(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The third greedy scan: elements accepted by DelegateElementMatch form the IsDefault
		/// segment, and the remaining elements go to MatchRemainingElements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanMatchedElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsDefault, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
			while (!((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				bool isEmpty = ((Object)(matches = DelegateElementMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), elementFrame, env, globals)) == ((Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
				if (!isEmpty)
				{
					exp = exp.cdr;
					if (matches.isSingletonStream())
					{
						elementFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead()));
					}
					else
					{
						// Internal function 21 receives the advanced exp and iseg when an element
						// yields more than one frame.
						return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					// The element that failed is not consumed and starts the Modifiers split in
					// MatchRemainingElements.
					return MatchRemainingElements(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchRemainingElements(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Only forwards to MatchTailFunctor with the same frame, so the IsDefault run accepts
		/// exactly the elements that MatchTailFunctor accepts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateElementMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTailFunctor(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes the list twice so the Modifiers segment starts with its two ends at the same
			// cell.
			return InterleaveMatchedSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the same split search as InterleaveSegments. Modifiers covers a prefix of any
		/// length, including zero, and MatchHeadPattern must match what follows that prefix. Later
		/// split points come from the promise numbered 20.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatchedSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
			while (!((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				bool isEmpty = ((Object)(results = MatchHeadPattern(exp, cframe, env, globals)) == ((Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
				if (!isEmpty)
				{
					// startFrame lacks the Modifiers binding, so the promise can bind a longer
					// Modifiers segment for each later split.
					return results.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil at this point, so MatchHeadPattern fails at once and contributes no
			// frames.
			return MatchHeadPattern(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs at least three elements: a TType value bound as Type, a TString equal to the
		/// SymbName value already in cframe, and a third element that must satisfy
		/// MatchFunctorArguments. The elements after those three go to internal function 19.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool failed = ((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			if (!failed)
			{
				// The type test uses the environment and globals, so what counts as TType depends
				// on them.
				failed = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.TType, exp.car, env, globals);
				if (!failed)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			failed = ((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			if (!failed)
			{
				failed = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.TString, exp.car, env, globals);
				if (!failed)
				{
					// Here failed holds the result of the equality test, so its meaning is
					// reversed: true means the string equals the first value bound to SymbName.
					// This requires SymbName to be bound in cframe already.
					failed = cframe.getBinding(SymbolCatalog.SymbName).firstValue().equalp(exp.car);
					if (!failed)
					{
						// Reached when the string differs from the bound name, which rejects the
						// whole candidate split.
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// The matched string adds no binding of its own, since it only confirms the name
				// that is already bound.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			failed = ((Object)(exp) == ((Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			if (!failed)
			{
				// Each frame from MatchFunctorArguments continues through internal function 19
				// with the elements after the third.
				return MatchFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only forwards to MatchRepeatedInterleaved with the same list and frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardPatternMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRepeatedInterleaved(exp, cframe, env, globals);
		}
	}
}
