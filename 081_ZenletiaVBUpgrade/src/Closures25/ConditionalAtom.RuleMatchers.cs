/*
 * Matches lists of s-expressions by backtracking and returns the results as Flowable streams of
 * binding frames, where theEmptyStream means no match and a bare Frame is returned directly as a
 * single solution. Two parallel chains do the matching. One runs from MatchSequence2 through
 * functor, segment and tail matching. The other runs from ApplyRewriteRule through the rule-head,
 * rule-sequence and rule-segment methods. Each step extends a frame with addBinding under
 * SymbolRegistry keys (Modifiers, TypeName, LetName, Rest, Ignore). When a step yields several
 * frames, matching continues through flatmap or interleave, with the remaining work captured in
 * argument arrays. ApplyRewriteRule then reads the bindings back to rebuild the SetDecl value.
 */
using System;
namespace Zenletia.VBUpgrade.Closures25
{
	public partial class ConditionalAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches list elements left to right, passing each element's single result frame on as
		/// the frame for the next element. If an element fails, or the list runs out, the list from
		/// that point is handed to MatchCompound together with cframe, the frame the call began
		/// with, not beta. If an element yields several frames, this loop stops, and each frame is
		/// fed to a flatmap function that also receives the remaining elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame beta;
			// beta holds the bindings gathered so far in this loop; it starts as the caller's
			// frame.
			beta = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				rest = MatchExpression(exp.car, beta, env, globals);
				// The empty stream is the failure marker, so the failing element and everything
				// after it go to segment matching.
				if (rest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return MatchCompound(exp, cframe, env, globals);
				}
				// The list is advanced before the args array is built, so the continuation
				// receives only the unmatched remainder: for (x y z), when x yields two frames the
				// array holds (y z).
				exp = exp.cdr;
				if (!rest.isSingletonStream())
				{
					object[] args = new object[]{exp, iseg, env, globals};
					return rest.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 33, args));
				}
				// A singleton stream's head is its only frame; that frame carries the new bindings
				// into the next element.
				beta = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (rest.getHead()));
			}
			return MatchCompound(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Per-element hook for MatchSequence2; every element is tried as a functor expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Passing exp as both the segment start and the current position starts the segment with
		/// zero elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = exp;
			return MatchSegmentSequence(exp, iseg, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries a Modifiers segment of length 0, 1, 2 and so on from iseg, and checks each
		/// remainder with MatchListTail. The first length whose remainder matches returns those
		/// frames interleaved with a GenericPromise. The promise captures the current position and
		/// startFrame, the frame before Modifiers was bound. With exp (a b c), the empty segment is
		/// tried first, and MatchListTail sees (a b c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			// startFrame is kept free of the Modifiers binding so the captured promise starts from
			// the caller's bindings.
			startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
			// Start and end are the same cell here, so the segment holds no elements until setEnd
			// moves the end.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom var = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, var));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				rest = MatchListTail(exp, cframe, env, globals);
				if (rest != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					object[] args = new object[]{exp, iseg, startFrame, env, globals};
					return rest.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 32, args));
				}
				exp = exp.cdr;
				// setEnd is called on the same SegmentAtom object that was placed in the Modifiers
				// binding, extending the segment by one element.
				var.setEnd(exp);
			}
			// exp is nil here, and MatchListTail returns the empty stream for nil, so success
			// comes only from the interleave branch above.
			return MatchListTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs at least two elements. The first is bound to TypeName, and the second is bound to
		/// LetName and filtered by ExpandMatchResult. Each frame that survives goes to flatmap
		/// together with the elements after the second. For (a b c d): TypeName=a, LetName=b, and
		/// the args hold (c d). Both () and (a) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
			exp = exp.cdr;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// LetName is added to the frame that already holds TypeName, so the filter sees both
			// bindings.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = this.ExpandMatchResult(this.BindSingleValue(exp.car, cframe, env, globals), env, globals);
			object[] args = new object[]{exp.cdr, env, globals};
			return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, args));
		}
		
		/// <summary>
		/// Binds Rest to a segment from exp to the end of the list, covering every remaining
		/// element; a nil exp gives an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = exp;
			return BindSegmentValue(exp, iseg, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The extended frame itself is returned as the single solution; this step cannot fail.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Filters a candidate frame. The frame is adjoined to env and BuildResultList is run in
		/// that scope. An empty result rejects the frame. A single FALSE also rejects it. Any other
		/// single value passes the original frame through unchanged and discards the test value.
		/// With several results, the frame is captured and each result is passed to a flatmap
		/// function.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = BuildResultList(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matchresult))), globals);
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				// The singleton result is compared by reference with Globals.FALSE, so only that
				// exact object counts as a rejection.
				if ((object)result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					result = matchresult;
				}
			}
			else
			{
				object[] args = new object[]{matchresult};
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, args));
			}
			return result;
		}
		
		/// <summary>
		/// Looks up the value bound to IsString and applies it to a one-element list holding the
		/// value of LetName. Because the caller adjoined the candidate frame, LetName resolves to
		/// the value bound in BindSingleValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResultList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.IsString).apply(env.lookupVariable(SymbolRegistry.LetName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Adds the LetName binding and returns the frame as the single solution; it never yields
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LetName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp))));
			return cframe;
		}
		
		/// <summary>
		/// A null from wfeFunctorCheckExpression means exp does not fit RenamesToMarker and gives
		/// the empty stream. Otherwise the value it returns is cast to Compound, and its cdr (the
		/// arguments) is matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.RenamesToMarker);
			if (exp != null)
			{
				return MatchFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// If Ignore already has a value in this frame, the arguments must repeat that earlier
		/// segment exactly. Otherwise a new Ignore segment is bound over them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (cframe.getValue(SymbolRegistry.Ignore) != null)
			{
				return MatchBoundSegment2(exp, cframe, env, globals);
			}
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = exp;
			return MatchFunctorSegment(exp, iseg, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds a new Ignore segment over the arguments. FinishMatchRest accepts only an empty
		/// remainder, so the segment keeps growing until it covers every argument. For (a b), the
		/// end moves from (a b) to (b) to nil, and the frame that comes back binds Ignore to a
		/// segment spanning a and b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom var = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Ignore, var));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				rest = FinishMatchRest(exp, cframe, env, globals);
				if (rest != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					object[] args = new object[]{exp, iseg, startFrame, env, globals};
					return rest.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 29, args));
				}
				exp = exp.cdr;
				var.setEnd(exp);
			}
			return FinishMatchRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Checks the arguments against the Ignore segment bound earlier, one element at a time
		/// using equalp. Running out of arguments, or any unequal element, gives the empty stream.
		/// FinishMatch2 then rejects leftovers. With a bound segment of (a b), the arguments (a b)
		/// match; (a), (a x) and (a b c) do not. A binding that is not a SegmentAtom throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound current = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp bound;
			bound = cframe.getBinding(SymbolRegistry.Ignore).firstValue();
			if ((bound is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) == false)
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (bound));
			end = segment.getEnd();
			current = segment.getStart();
			// The walk stops when current is the same cell as end, so end must be reachable from
			// start by cdr, as it is for segments built by setEnd.
			while (current != end)
			{
				if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				if (!exp.car.equalp(current.car))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				current = current.cdr;
				exp = exp.cdr;
			}
			return FinishMatch2(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds with the frame only when no arguments remain after the bound segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds with the frame only when no elements remain, which makes the Ignore segment
		/// take the whole argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the head of the SetDecl value against the PropSetMarker pattern, starting from
		/// an empty frame. On a match, it adjoins the first result frame and sets SetDecl to the
		/// result of applying the PropSetMarker value to a list rebuilt from the bindings. On no
		/// match, it returns Compound.nil without calling setVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRewriteRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.SetDecl).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			// PairFrame.nil starts the match with no bindings, so nothing from the caller leaks
			// into the pattern variables.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			matched = MatchRuleHead(exp, cframe, env, globals);
			if (matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the head frame is used; any further solutions in matched are ignored.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matched.getHead())));
				// The argument list is built from the inside out. Rest is appended onto nil,
				// SetName and then TypeName are consed in front, and the Modifiers and
				// RenamesQuery values are appended before them. The resulting order is
				// RenamesQuery, Modifiers, TypeName, SetName, Rest.
				return env.setVariable(SymbolRegistry.SetDecl, env.lookupVariable(SymbolRegistry.PropSetMarker).apply(env.lookupVariable(SymbolRegistry.RenamesQuery).crossAppend(env.lookupVariable(SymbolRegistry.Modifiers).crossAppend(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.SetName).crossCons(env.lookupVariable(SymbolRegistry.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals));
			}
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Same shape as MatchFunctorExpression, but checks for PropSetMarker and continues into
		/// the rule chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PropSetMarker);
			if (exp != null)
			{
				return MatchRuleArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The rule arguments start as both the list and the segment origin.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = exp;
			return MatchRuleSequence(exp, iseg, cframe, env, globals);
		}
		
		/// <summary>
		/// Mirrors MatchSequence2, but matches elements with MatchRuleExpression and falls back to
		/// MatchRuleTail. As there, the fallback receives cframe rather than the accumulated beta.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame beta = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				rest = MatchRuleExpression(exp.car, beta, env, globals);
				if (rest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return MatchRuleTail(exp, cframe, env, globals);
				}
				// Advanced before capture, so the flatmap continuation gets only the elements
				// after the one that yielded several frames.
				exp = exp.cdr;
				if (!rest.isSingletonStream())
				{
					object[] args = new object[]{exp, iseg, env, globals};
					return rest.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, args));
				}
				beta = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (rest.getHead()));
			}
			return MatchRuleTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Each rule element is matched by MatchSingleVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSingleVariable(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Starts an empty Modifiers segment at the current position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = exp;
			return MatchRuleSegment(exp, iseg, cframe, env, globals);
		}
		
		/// <summary>
		/// Mirrors MatchSegmentSequence. The Modifiers segment grows one element at a time until
		/// FinishRuleSegment matches the remainder. That result is interleaved with a promise that
		/// captures the current position and the frame before Modifiers was bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame;
			startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom var = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, var));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				rest = FinishRuleSegment(exp, cframe, env, globals);
				if (rest != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					object[] args = new object[]{exp, iseg, startFrame, env, globals};
					return rest.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 27, args));
				}
				exp = exp.cdr;
				// Extends the segment object already stored in the Modifiers binding.
				var.setEnd(exp);
			}
			// With exp nil, FinishRuleSegment returns the empty stream, so success comes from the
			// interleave branch.
			return FinishRuleSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Like MatchListTail, it needs two elements. The first is bound to TypeName, and the
		/// second goes through BindSingleVariable and is filtered by ExpandRuleResult. The elements
		/// after the second are passed to flatmap with each surviving frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
			exp = exp.cdr;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = this.ExpandRuleResult(this.BindSingleVariable(exp.car, cframe, env, globals), env, globals);
			object[] args = new object[]{exp.cdr, env, globals};
			return matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, args));
		}
		
		/// <summary>
		/// Binds Rest to everything from exp to the end of the list and returns the frame as the
		/// single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = exp;
			return BindRuleSegment(exp, iseg, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Same filter as ExpandMatchResult but tests with StartMatch. An empty result or a single
		/// FALSE drops the frame, any other single value keeps it unchanged, and several results go
		/// to flatmap with the frame captured.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRuleResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = StartMatch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matchresult))), globals);
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				if ((object)result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					result = matchresult;
				}
			}
			else
			{
				object[] args = new object[]{matchresult};
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, args));
			}
			return result;
		}
	}
}
