/*
 * Matches s-expression lists against a fixed pattern by backtracking, returning a stream of
 * binding frames. A Frame is returned directly as a one-result stream, and KStream.theEmptyStream
 * means no match. Methods chain through checks for a specific head symbol, where a non-null result
 * from wfeFunctorCheckExpression is treated as a compound whose cdr holds the arguments. Choices
 * are combined with interleave, which yields results from both sides, and sequencing uses flatmap.
 * The numbered GenericPromise and GenericInternalFunction objects carry the arguments needed to
 * resume at a later step. Segment variables are SegmentAtoms whose end is moved forward in place
 * after they have been bound into a frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace TyperCorrector
{
	public partial class TypeCorrectionClosure : ClosureAtom
	{
		public partial class DispatchMatcher : SchMatcherFunc
		{
			/// <summary>
			/// Tries to split exp so that a prefix starting at iseg is bound to PrevDim and the
			/// remaining suffix matches MatchPatternList. The prefix grows one element per loop
			/// pass until a suffix succeeds.
			/// </summary>
			public Flowable MatchSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame startFrame = cframe;
				Flowable result = null;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				// The SegmentAtom object placed in the frame is the same one that setEnd changes
				// later, so the binding always covers the prefix consumed so far. For example, if
				// the suffix matches after one advance over (a b), the binding covers (a).
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PrevDim, segment));
				while (exp != Compound.nil)
				{
					// The first suffix that matches returns at once. Its results are interleaved
					// with promise 11, which keeps the matching position and the original
					// startFrame so that further splits can still be produced.
					if ((result = MatchPatternList(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// This means we're exploring all expressions
						return result.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[]{exp,iseg,startFrame,env,globals}));
					}
					// Advance
					exp = exp.cdr;
					// Advance the isegment atom
					segment.setEnd(exp);
				}
				// We've reached nil termination
				return MatchPatternList(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Matches the first element with MatchSexpThenRest, then passes each resulting frame,
			/// together with the cdr, to continuation 10. An empty list gives no match here, so the
			/// final nil call in MatchSegmentPattern always returns the empty stream.
			/// </summary>
			public Flowable MatchPatternList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil) 
				{
					// This means we're exploring all expressions
					return MatchSexpThenRest(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp.cdr,env,globals}));
				}
				// We've reached nil termination
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Binds RestDim to everything from exp to the end of the list.
			/// </summary>
			public Flowable BindRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindRemainderSegment2(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Returns the extended frame as a one-result stream. The segment always runs from exp
			/// up to nil.
			/// </summary>
			public Flowable BindRemainderSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestDim, new SegmentAtom(exp, Compound.nil)));
			}
			
			/// <summary>
			/// Each frame produced by MatchAlternatives is fed, together with the same element, to
			/// continuation 9.
			/// </summary>
			public Flowable MatchSexpThenRest(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable not = null;
				not = MatchAlternatives(exp, cframe, env, globals);
				return not.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp,env,globals}));
			}
			
			/// <summary>
			/// Binds Decl to the whole element and always succeeds with a single frame.
			/// </summary>
			public Flowable BindSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Decl, exp));
				return cframe;
			}
			/// <summary>
			/// Results from the AmpDimArray branch are interleaved with promise 8. The promise
			/// resumes from startFrame, so it does not see bindings made by the first branch.
			/// </summary>
			public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame startFrame = cframe;
				Flowable result = null;
				result = MatchLeadingItem(exp, cframe, env, globals);
				return result.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{exp,startFrame,env,globals}));
			}
			
			public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchFunctorArguments(exp, cframe, env, globals);
			}
			public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Matches only when the element is headed by AmpDim. The arguments after the head
				// are then matched as a segment followed by the rest.
				if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDim)) != null)
				{
					return MatchSegmentWithRest(((Compound)exp).cdr, cframe, env, globals);
				}
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			public Flowable MatchSegmentWithRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSegmentVariable(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Binds IsRenames to a segment that grows over the leading elements accepted by
			/// MatchSingleItem. The first element that is rejected ends the segment, and everything
			/// from that element on goes to MatchChoice.
			/// </summary>
			public Flowable MatchSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = null;
				// Element matches are tried against itemFrame, which starts without the IsRenames
				// binding. MatchChoice, in contrast, receives cframe, which does have it.
				Frame itemFrame = cframe;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenames, segment));
				while (exp != Compound.nil)
				{
					if ((result = MatchSingleItem(exp.car, itemFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						exp = exp.cdr;
						// A single result is threaded into the next pass of the loop. If there are
						// several results, each one is handed to continuation 7 with the advanced
						// position.
						if (result.isSingletonStream())
						{
							itemFrame = (Frame)result.getHead();
						}
						else
						{
							// This means we're exploring all expressions
							return result.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp,iseg,env,globals}));
						}
					} 
					else
					{
						return MatchChoice(exp, cframe, env, globals);
					}
					// Advance the isegment atom
					segment.setEnd(exp);
				}
				// We've reached nil termination
				return MatchChoice(exp, cframe, env, globals);
			}
			
			public Flowable MatchSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchTail(exp, cframe, env, globals);
			}
			
			public Flowable MatchChoice(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchChoiceOrFail(exp, cframe, env, globals);
			}
			/// <summary>
			/// Handles an optional leading AmpWithEvents element. A nil list goes straight to
			/// MatchFirstElement with a FALSE marker.
			/// </summary>
			public Flowable MatchChoiceOrFail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (Compound.nil == exp)
				{
					// Wrapping the list as (FALSE . exp) gives MatchFirstElement a flag in front
					// of the list, which is then bound to IsWithEvents.
					return MatchFirstElement(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
				Flowable n = MatchOption(exp.car, cframe, env, globals);
				if ( n != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// When the optional element matches, continuation 6 is interleaved with the
					// branch that skips it. Both readings are therefore produced.
					return n.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp,env,globals})).interleave(MatchFirstElement(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return MatchFirstElement(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			}
			
			public Flowable MatchOption(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchValue(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Binds IsWithEvents to the leading flag, then matches what follows it. The callers
			/// shown always pass a non-nil list here.
			/// </summary>
			public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.IsWithEvents, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return MatchRemainingElements(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Handles an optional leading type element, followed by exactly one element that must
			/// equal VarName. A nil list always fails, because (FALSE) has length 1.
			/// </summary>
			public Flowable MatchRemainingElements(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (Compound.nil == exp)
				{
					return MatchPair(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
				Flowable typedFrame = MatchTypedElement2(exp.car, cframe, env, globals);
				if (typedFrame != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The cast is valid because MatchTypedElement2 returns either the empty stream
					// or a Frame. For (T v), where T is a type, the TRUE branch checks v, while
					// the FALSE branch (FALSE T v) has length 3 and fails.
					return MatchPair(new Compound(Globals.TRUE, exp.cdr), (Frame)typedFrame, env, globals).interleave(MatchPair(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return MatchPair(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			}
			
			public Flowable MatchTypedElement2(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Succeeds with OrigType bound only when isType accepts exp as a TType.
				if (global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.TType, exp, env, globals))
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.OrigType, exp));
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public Flowable MatchPair(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Accepts only a flag followed by exactly one element. For example, (TRUE v) binds
				// IsType to TRUE and succeeds when v equalp the value of VarName.
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.IsType, exp.car));
					exp = exp.cdr;
					// This assumes VarName was already bound in the frame by an earlier step.
					if (!cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car))
					{
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					exp = exp.cdr;
				}
				else
				{
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public Flowable MatchValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Matches only a bare AmpWithEvents form. MatchEnd then rejects the form if it has
				// any arguments.
				if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpWithEvents)) != null)
				{
					return MatchEnd(((Compound)exp).cdr, cframe, env, globals);
				}
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil) 
				{
					return cframe;
				}
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Matches an AmpRenamesTo form and passes its arguments on to the S segment check.
			/// </summary>
			public Flowable MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRenamesTo)) != null)
				{
					return MatchBoundSegment(((Compound)exp).cdr, cframe, env, globals);
				}
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Check if the objects are binded
				if (cframe.getValue(SymbolCatalog.S) != null)
				{
					return MatchBoundSegmentContents(exp, cframe, env, globals);
				}
				return MatchSegmentBinding(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Binds S to a segment from iseg and advances it until RequireEmptyRest succeeds.
			/// Because that check only succeeds at nil, S ends up covering the whole list. For
			/// example, with (a b), S covers (a b).
			/// </summary>
			public Flowable MatchSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = null;
				Frame startFrame = cframe;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(SymbolCatalog.S, segment));
				while (exp != Compound.nil)
				{
					if ((result = RequireEmptyRest(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// This means we're exploring all expressions
						return result.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp,iseg,startFrame,env,globals}));
					}
					// Advance
					exp = exp.cdr;
					// Advance the isegment atom
					segment.setEnd(exp);
				}
				// We've reached nil termination
				return RequireEmptyRest(exp, cframe, env, globals);
			}
			/// <summary>
			/// Compares the arguments element by element with equalp, walking from the start of the
			/// bound S segment to its end. After the segment, the arguments must end with nothing
			/// left over.
			/// </summary>
			public Flowable MatchBoundSegmentContents(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				Compound end = null;
				Compound start = null;
				Sexp boundValue = cframe.getBinding(SymbolCatalog.S).firstValue();
				if(boundValue is SegmentAtom)
				{
					SegmentAtom seg = (SegmentAtom)boundValue;
					end = seg.getEnd();
					start = seg.getStart();
				}
				else
				{
					// S must hold a SegmentAtom; any other bound value is reported as an
					// evaluation error.
					throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
				}
				// For example, if S covers (a b), then (a b) matches, while (a), (a c) and (a b c)
				// all fail.
				while(start != end)
				{
					if(exp == Compound.nil || !exp.car.equalp(start.car))
					{
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					start = start.cdr;
					exp = exp.cdr;
				}
				return RequireEmptyAfterSegment(exp, cframe, env, globals);
			}
			
			/// <summary>
			/// Succeeds with the current frame only when the remaining arguments are empty.
			/// </summary>
			public Flowable RequireEmptyAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil) 
				{
					return cframe;
				}
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Used as the success test in MatchSegmentBinding, so any non-empty suffix is
			/// rejected.
			/// </summary>
			public Flowable RequireEmptyRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil) 
				{
					return cframe;
				}
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			public Flowable MatchLeadingItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// Matches only an element headed by AmpDimArray, and hands its arguments to the
				// sequence matcher.
				if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimArray)) != null)
				{
					return MatchLeadingSequence(((Compound)exp).cdr, cframe, env, globals);
				}
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			/// <summary>
			/// Starts the segment matcher with exp as both the start of the segment and the current
			/// position.
			/// </summary>
			public Flowable MatchLeadingSequence(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSegmentStart(exp, exp, cframe, env, globals);
			}
		}
	}
}
