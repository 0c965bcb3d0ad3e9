/*
 * Rewrites argument lists of four fixed shapes into new VbObjectMarker calls, using lazy streams
 * of binding frames as the matcher's backtracking. apply picks the shape from closureid and runs
 * that shape's Match* chain from an empty frame. Each step returns KStream.theEmptyStream for
 * failure, a single Frame for one success, or a stream built with flatmap and interleave. Steps
 * that resume later are packed into GenericInternalFunction or GenericPromise objects holding an
 * integer label and their arguments, and call sends each label back to the right method. On
 * success a Build*Result method looks up the bound names in the environment extended with a result
 * frame and assembles the output.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	/// <summary>
	/// Closure whose closureid (0 to 3) selects which of the four patterns apply tries; the env
	/// given to the constructor is the one that result frames are adjoined to.
	/// </summary>
	[System.Serializable]
	public class MatchClosure6 : ClosureAtom
	{
		/// <summary>
		/// Entry for pattern 3. The first argument must have one of the two type shapes accepted by
		/// MatchFirstSexp, which also binds TheType. Each frame from that goes with the remaining
		/// arguments to BindHead through label 28. An empty argument list fails at once.
		/// </summary>
		public Flowable MatchList ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				return MatchFirstSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,28,exp.cdr,env,globals));
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Name to the second argument, whatever it is, then lets MatchSegmentRest split the
		/// rest. With no second argument the pattern fails.
		/// </summary>
		public Flowable BindHead ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
				else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentRest(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Finds every way to split exp into a Props1 prefix followed by a list that MatchRemaining
		/// accepts, shortest prefix first. The SegmentAtom starts empty (start and end both exp)
		/// and is bound before the loop. Each failed attempt moves exp one cell and stretches the
		/// atom's end, so the binding already in cframe grows with it. Example: for (a P b), where
		/// P is the UseImageListName property, prefix () fails on a, then prefix (a) succeeds on P.
		/// </summary>
		public Flowable MatchSegmentRest ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			 // saveframe lacks the Props1 binding, so a resumed call binds its own new atom
			 // instead of moving this one.
			 Frame saveframe = cframe;
			 Flowable temp = null;
			SegmentAtom isegatom = new SegmentAtom (iseg , exp );
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, isegatom));
			while (!(((object) exp) == ((object) Compound.nil)))
			{
				// Failure is signalled only by returning the exact KStream.theEmptyStream object;
				// any other stream counts as at least one match.
				if (!(((object) (temp = MatchRemaining(exp,cframe,env,globals))) == ((object) KStream.theEmptyStream)))
				{
					// On the first success the loop stops, so the atom inside the returned frames
					// is not moved again. Longer prefixes come lazily from the label-27 promise,
					// which restarts from exp.cdr with saveframe.
					return temp.interleave(new GenericPromise(this,27,exp,iseg,saveframe,env,globals));
				}
				exp = exp.cdr;
				isegatom.setEnd(exp);
			}
			// Reached only when every split failed. MatchRemaining rejects an empty list, so this
			// always yields the empty stream.
			return MatchRemaining(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// The element after the Props1 prefix must be the UseImageListName property
		/// (MatchFunctorNext). Each frame that results continues on the elements after it through
		/// label 26.
		/// </summary>
		public Flowable MatchRemaining ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				return MatchFunctorNext(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,26,exp.cdr,env,globals));
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentEntry ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			return MatchSegmentTail(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Uses the same splitting scheme as MatchSegmentRest, binding Props2 and requiring the
		/// ImageListName property next. Longer prefixes resume through label 25.
		/// </summary>
		public Flowable MatchSegmentTail ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			 Frame saveframe = cframe;
			 Flowable temp = null;
			// The atom starts empty and its end is advanced after each failed attempt, the same as
			// for Props1.
			SegmentAtom isegatom = new SegmentAtom (iseg , exp );
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props2, isegatom));
			while (!(((object) exp) == ((object) Compound.nil)))
			{
				if (!(((object) (temp = MatchTailItems(exp,cframe,env,globals))) == ((object) KStream.theEmptyStream)))
				{
					return temp.interleave(new GenericPromise(this,25,exp,iseg,saveframe,env,globals));
				}
				exp = exp.cdr;
				isegatom.setEnd(exp);
			}
			return MatchTailItems(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// The element after Props2 must be a VbProp whose first argument equals ImageListName.
		/// After that, label 24 binds Props3 to everything left.
		/// </summary>
		public Flowable MatchTailItems ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				return MatchFunctorHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,24,exp.cdr,env,globals));
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegmentStart ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			return BindSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Props3 takes the whole remaining list, including an empty one, so this step never fails.
		/// The frame itself is returned as the single result.
		/// </summary>
		public Flowable BindSegment ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Props3, new SegmentAtom (exp , Compound.nil )));
		}
		
		/// <summary>
		/// A null from wfeFunctorCheckExpression counts as a mismatch. Otherwise the result is cast
		/// to Compound, and its cdr is the property's argument list.
		/// </summary>
		public Flowable MatchFunctorHead ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp))) != null)
			{
				return MatchOptionalLeading(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a non-empty argument list whose first item equals ImageListName. Example:
		/// the arguments (ImageListName x y) pass and leave (x y) for Improp.
		/// </summary>
		public Flowable MatchOptionalLeading ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.ImageListName)))
			{
				exp = exp.cdr;
			}
				else
			{
				return KStream.theEmptyStream;
			}
			// The rest of the arguments go to Improp as a segment ending at nil. This binding
			// never fails.
			return BindSegmentAfterLead(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindSegmentAfterLead ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Improp, new SegmentAtom (exp , Compound.nil )));
		}
		
		/// <summary>
		/// Same VbProp check as MatchFunctorHead, but here the first argument must equal
		/// UseImageListName.
		/// </summary>
		public Flowable MatchFunctorNext ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp))) != null)
			{
				return MatchSkipLeadingElement(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The condition holds only when the list is non-empty and its first item equals
		/// UseImageListName. The remaining arguments are bound to LetterF.
		/// </summary>
		public Flowable MatchSkipLeadingElement ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.UseImageListName)))
			{
				exp = exp.cdr;
			}
				else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentAfterSkip(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindSegmentAfterSkip ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.LetterF, new SegmentAtom (exp , Compound.nil )));
		}
		
		/// <summary>
		/// Tries the two accepted shapes of the first argument, then binds TheType to the whole
		/// argument through label 23 for each frame that matched. TheType therefore keeps whichever
		/// shape was given.
		/// </summary>
		public Flowable MatchFirstSexp ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			Flowable temp = null;
			temp = MatchInterleavedSexp(exp,cframe,env,globals);
			return temp.flatmap(new GenericInternalFunction(this,23,exp,env,globals));
		}
		
		public Flowable BindSexp ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
			return cframe;
		}
		
		/// <summary>
		/// Alternative one is a TypeMarker form whose only argument is SSTreeName. Alternative two,
		/// the TypeDotMarker form, is deferred in a label-22 promise that receives the unchanged
		/// frame cframe2. interleave merges both, so if the first fails the second still supplies
		/// results.
		/// </summary>
		public Flowable MatchInterleavedSexp ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			 Frame cframe2 = cframe;
			 Flowable temp = null;
			temp = MatchSexpWithFunctor(exp,cframe,env,globals);
			return temp.interleave(new GenericPromise(this,22,exp,cframe2,env,globals));
		}
		
		public Flowable MatchSexpEntry ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			return MatchSexpFunctor(exp,cframe,env,globals);
		}
		
		public Flowable MatchSexpFunctor ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeDotMarker))) != null)
			{
				return MatchSexpListRest(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// In the TypeDotMarker form, the first argument must be an IdMarker form holding
		/// SSActiveTreeViewName. For each match, label 21 checks that exactly one more argument
		/// follows.
		/// </summary>
		public Flowable MatchSexpListRest ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				return MatchSexpFunctorAlt(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,21,exp.cdr,env,globals));
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The condition holds only for a list of exactly one element: non-empty with an empty cdr.
		/// (a) passes; () and (a b) fail.
		/// </summary>
		public Flowable MatchSingleItem ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil))))
			{
				return MatchSexpLeadingItem(exp.car,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That single remaining argument must be an IdMarker form whose only argument is
		/// SSTreeName.
		/// </summary>
		public Flowable MatchSexpLeadingItem ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdMarker))) != null)
			{
				return MatchSexpEnd(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly one argument equal to SSTreeName. It returns the unchanged frame, since
		/// this shape binds nothing.
		/// </summary>
		public Flowable MatchSexpEnd ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSTreeName)))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSexpFunctorAlt ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdMarker))) != null)
			{
				return MatchSexpTerminal(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly one argument equal to SSActiveTreeViewName. The frame is passed through
		/// unchanged.
		/// </summary>
		public Flowable MatchSexpTerminal ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSActiveTreeViewName)))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First alternative for pattern 3: a TypeMarker form whose sole argument must be
		/// SSTreeName.
		/// </summary>
		public Flowable MatchSexpWithFunctor ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeMarker))) != null)
			{
				return MatchSexpTailCheck(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSexpTailCheck ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSTreeName)))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies VbObjectMarker to a list made of TheType, Name, then the elements of Props1,
		/// Props2 and Props3 in that order. crossCons adds one value at the front and crossAppend
		/// splices a segment's elements, so the two matched image-list properties are left out.
		/// Example: args (T N a P b Q c), with P the UseImageListName property and Q the
		/// ImageListName property, give (T N a b c).
		/// </summary>
		public Flowable BuildPatternResult ( Environment env , Globals globals )
		{
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.TheType).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Props2).crossAppend(env.lookupVariable(ParserSymbols.Props3).crossAppend(Compound.nil))))),null,globals);
		}
		
		/// <summary>
		/// Entry for pattern 2. The first argument has the same two accepted shapes as in pattern
		/// 3, with TheType bound through labels 13 and 14. BindFirstItem then continues through
		/// label 19.
		/// </summary>
		public Flowable MatchSequenceTail ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				return MatchFirstSexpB(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,19,exp.cdr,env,globals));
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Name to the second argument and hands the rest to MatchSegmentWithFrame. That
		/// callee takes env before cframe, unlike its neighbours.
		/// </summary>
		public Flowable BindFirstItem ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
				else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentWithFrame(exp,exp,env,cframe,globals);
		}
		
		/// <summary>
		/// Binds Props to the whole remaining list, but only if each element passes
		/// MatchItemInFrame, which accepts only elements that are not LineStyleName properties.
		/// Compared with the other segment methods, the names are swapped: saveframe carries the
		/// Props binding and is what FinishIfNil returns, while cframe and tempf stay without it.
		/// Any element that is such a property makes the whole pattern fail.
		/// </summary>
		public Flowable MatchSegmentWithFrame ( Compound exp , Compound iseg , Environment env , Frame cframe , Globals globals )
		{
			 Flowable tempy = null;
			 Frame saveframe = cframe;
			 Flowable tempf = cframe;
			SegmentAtom isegatom = new SegmentAtom (iseg , exp );
			saveframe = saveframe.addBinding(new Binding(ParserSymbols.Props, isegatom));
			while (!(((object) exp) == ((object) Compound.nil)))
			{
				if (!(((object) (tempy = FinishIfNil(exp,saveframe,env,globals))) == ((object) KStream.theEmptyStream)))
				{
					return tempy.interleave(new GenericPromise(this,17,exp,iseg,cframe,env,globals));
				}
				// tempf holds the frame after the last accepted element. A singleton result is
				// unwrapped so the loop can go on; a stream of several frames continues each one
				// through label 18.
				if (!(((object) (tempf = MatchItemInFrame(exp.car,((Frame)((Object) tempf)),env,globals))) == ((object) KStream.theEmptyStream)))
				{
					exp = exp.cdr;
					if (tempf.isSingletonStream())
					{
						tempf = ((Frame)((Object) tempf.getHead()));
					}
						else
					{
						return tempf.flatmap(new GenericInternalFunction(this,18,exp,iseg,globals));
					}
				}
					else
				{
					return KStream.theEmptyStream;
				}
				// The atom already bound in saveframe grows to cover the element just accepted.
				isegatom.setEnd(exp);
			}
			// Every element passed, so the frame whose Props spans all of them is the single
			// result. An empty remainder gives an empty Props.
			return FinishIfNil(exp,saveframe,env,globals);
		}
		
		/// <summary>
		/// Works as a negation. It returns the empty stream when MatchFunctorArgs finds a match and
		/// the unchanged frame otherwise, so bindings made during the test do not reach the caller.
		/// </summary>
		public Flowable MatchItemInFrame ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (!(((object) MatchFunctorArgs(exp,cframe,env,globals)) == ((object) KStream.theEmptyStream)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable FinishIfNil ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) exp) == ((object) Compound.nil))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The element counts as matching when it is a VbProp form whose arguments satisfy
		/// MatchGuardedItem.
		/// </summary>
		public Flowable MatchFunctorArgs ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp))) != null)
			{
				return MatchGuardedItem(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The arguments must start with LineStyleName. The rest is then either compared with an
		/// Otherprop segment already in the frame, or bound freshly to Otherprop. In the fresh case
		/// MatchNamedSegment succeeds only once the whole rest is taken, so any argument list after
		/// LineStyleName matches.
		/// </summary>
		public Flowable MatchGuardedItem ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.LineStyleName)))
			{
				exp = exp.cdr;
			}
				else
			{
				return KStream.theEmptyStream;
			}
			if (!(cframe.getValue(ParserSymbols.Otherprop) == null))
			{
				return MatchSegmentBinding(exp,cframe,env,globals);
			}
				else
			{
				return MatchNamedSegment(exp,exp,cframe,env,globals);
			}
		}
		
		/// <summary>
		/// Segment search like MatchSegmentRest, but its continuation MatchEndOfList accepts only
		/// an empty list. The only success is therefore the segment covering all of exp, found
		/// after the loop; the label-15 promise covers the other splits.
		/// </summary>
		public Flowable MatchNamedSegment ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			 Frame saveframe = cframe;
			 Flowable temp = null;
			SegmentAtom isegatom = new SegmentAtom (iseg , exp );
			cframe = cframe.addBinding(new Binding(ParserSymbols.Otherprop, isegatom));
			while (!(((object) exp) == ((object) Compound.nil)))
			{
				if (!(((object) (temp = MatchEndOfList(exp,cframe,env,globals))) == ((object) KStream.theEmptyStream)))
				{
					return temp.interleave(new GenericPromise(this,15,exp,iseg,saveframe,env,globals));
				}
				exp = exp.cdr;
				isegatom.setEnd(exp);
			}
			return MatchEndOfList(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Compares exp element by element (equalp) with the stored segment, from start up to but
		/// not including end. Running out of exp or finding a differing element fails, and whatever
		/// follows the segment must be empty (MatchSegmentRemainder). A bound value that is not a
		/// SegmentAtom throws.
		/// </summary>
		public Flowable MatchSegmentBinding ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			Compound end = null;
			Compound start = null;
			Sexp v0 = cframe.getBinding(ParserSymbols.Otherprop).firstValue();
			if (v0 is SegmentAtom)
			{
				SegmentAtom segment = ((SegmentAtom)((Object) v0));
				end = segment.getEnd();
				start = segment.getStart();
			}
				else
			{
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// The walk stops when start reaches end by cdr steps; the SegmentAtoms built in this
			// class always have an end reached that way from their start.
			while (!(((object) start) == ((object) end)))
			{
				if (!(((object) exp) == ((object) Compound.nil)))
				{
					if (!exp.car.equalp(start.car))
					{
						return KStream.theEmptyStream;
					}
				}
					else
				{
					return KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			return MatchSegmentRemainder(exp,cframe,env,globals);
		}
		
		public Flowable MatchSegmentRemainder ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) exp) == ((object) Compound.nil))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchEndOfList ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) exp) == ((object) Compound.nil))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pattern 2 copy of MatchFirstSexp: tries both type shapes, then binds TheType through
		/// label 14.
		/// </summary>
		public Flowable MatchFirstSexpB ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			Flowable temp = null;
			temp = MatchInterleavedSexpB(exp,cframe,env,globals);
			return temp.flatmap(new GenericInternalFunction(this,14,exp,env,globals));
		}
		
		public Flowable BindSexpB ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
			return cframe;
		}
		
		/// <summary>
		/// TypeMarker shape first; the TypeDotMarker shape is deferred in a label-13 promise
		/// holding the unchanged frame.
		/// </summary>
		public Flowable MatchInterleavedSexpB ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			 Frame cframe2 = cframe;
			 Flowable temp = null;
			temp = MatchSexpCheck(exp,cframe,env,globals);
			return temp.interleave(new GenericPromise(this,13,exp,cframe2,env,globals));
		}
		
		public Flowable MatchSexpEntryB ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			return MatchSexpFunctorB(exp,cframe,env,globals);
		}
		
		public Flowable MatchSexpFunctorB ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeDotMarker))) != null)
			{
				return MatchSexpListRestB(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// TypeDotMarker arguments: first an IdMarker form holding SSActiveTreeViewName, then,
		/// through label 12, exactly one IdMarker form holding SSTreeName.
		/// </summary>
		public Flowable MatchSexpListRestB ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				return MatchFunctorSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,12,exp.cdr,env,globals));
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSingleItemAlt ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil))))
			{
				return MatchFirstSexpAlt(exp.car,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFirstSexpAlt ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdMarker))) != null)
			{
				return MatchTerminalSexp(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTerminalSexp ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSTreeName)))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFunctorSexp ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdMarker))) != null)
			{
				return MatchTerminalSexpAlt(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTerminalSexpAlt ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSActiveTreeViewName)))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// TypeMarker alternative for pattern 2, whose single argument must equal SSTreeName.
		/// </summary>
		public Flowable MatchSexpCheck ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeMarker))) != null)
			{
				return MatchTerminalCheck(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTerminalCheck ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSTreeName)))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The output is TheType, Name, a new VbProp call on (LineStyleName Integer0), then the
		/// Props elements. The argument list is built once and cached in
		/// SexpressionAtomTable.UnsetCompound52, so later calls reuse the same Compound.
		/// </summary>
		public Flowable BuildConsResult ( Environment env , Globals globals )
		{
			Flowable objectMarker = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable theType = env.lookupVariable(ParserSymbols.TheType);
			Flowable name = env.lookupVariable(ParserSymbols.Name);
			Flowable vbProp = env.lookupVariable(ParserSymbols.VbProp);
			Compound lineStyleArgs = SexpressionAtomTable.UnsetCompound52!=null?SexpressionAtomTable.UnsetCompound52:(SexpressionAtomTable.UnsetCompound52=new Compound(SexpressionAtomTable.LineStyleName,new Compound(SexpressionAtomTable.Integer0,Compound.nil)));
			return objectMarker.apply(theType.crossCons(name.crossCons(vbProp.apply(lineStyleArgs,null,globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(Compound.nil)))),null,globals);
		}
		
		/// <summary>
		/// Entry for pattern 1. The first argument must be a TypeMarker form holding MSRDCName, or
		/// a TypeDotMarker form holding two IdMarker forms that each hold MSRDCName. Nothing is
		/// bound for it and no Name is taken, so label 10 starts the segment search right at the
		/// second argument.
		/// </summary>
		public Flowable MatchListFirst ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				return MatchSexpInterleave(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,10,exp.cdr,env,globals));
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchListEntry ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			return MatchListSegmentRun(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// S1 takes the prefix before a VbProp whose first argument equals QueryTypeName, shortest
		/// first. Longer prefixes resume through label 9 with the frame saved before S1 was bound.
		/// </summary>
		public Flowable MatchListSegmentRun ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			 Frame saveframe = cframe;
			 Flowable temp = null;
			SegmentAtom isegatom = new SegmentAtom (iseg , exp );
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, isegatom));
			while (!(((object) exp) == ((object) Compound.nil)))
			{
				if (!(((object) (temp = MatchListRest(exp,cframe,env,globals))) == ((object) KStream.theEmptyStream)))
				{
					return temp.interleave(new GenericPromise(this,9,exp,iseg,saveframe,env,globals));
				}
				exp = exp.cdr;
				isegatom.setEnd(exp);
			}
			return MatchListRest(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// The element after S1 is tested with MatchListElement. For each frame that matches, label
		/// 8 receives the elements after it.
		/// </summary>
		public Flowable MatchListRest ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				return MatchListElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,8,exp.cdr,env,globals));
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchListSegmentEntry ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			return BindListSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindListSegment ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.S2, new SegmentAtom (exp , Compound.nil )));
		}
		
		public Flowable MatchListElement ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp))) != null)
			{
				return MatchListSegmentSkip(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires QueryTypeName as the first argument. The property's other arguments are bound
		/// to Values, and label 8 has already bound S2 to every element after the property.
		/// </summary>
		public Flowable MatchListSegmentSkip ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.QueryTypeName)))
			{
				exp = exp.cdr;
			}
				else
			{
				return KStream.theEmptyStream;
			}
			return BindListSegmentTail(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindListSegmentTail ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Values, new SegmentAtom (exp , Compound.nil )));
		}
		
		/// <summary>
		/// TypeMarker shape first, TypeDotMarker shape in the label-7 promise. cframe is passed
		/// directly because the first attempt does not rebind it.
		/// </summary>
		public Flowable MatchSexpInterleave ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			Flowable temp = null;
			temp = MatchSexpFunctorE(exp,cframe,env,globals);
			return temp.interleave(new GenericPromise(this,7,exp,cframe,env,globals));
		}
		
		public Flowable MatchSexpEntryAlt ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			return MatchSexpFunctorAlt2(exp,cframe,env,globals);
		}
		
		public Flowable MatchSexpFunctorAlt2 ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeDotMarker))) != null)
			{
				return MatchSexpListNext(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Both parts of the dotted form must be IdMarker forms holding exactly MSRDCName; the
		/// second part is checked through label 6.
		/// </summary>
		public Flowable MatchSexpListNext ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				return MatchSexpItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,exp.cdr,env,globals));
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchOptionalTail ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil))))
			{
				return MatchSexpTail(exp.car,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSexpTail ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdMarker))) != null)
			{
				return MatchSexpTerminalE(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSexpTerminalE ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.MSRDCName)))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSexpItem ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdMarker))) != null)
			{
				return MatchSexpTerminalF(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSexpTerminalF ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.MSRDCName)))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSexpFunctorE ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeMarker))) != null)
			{
				return MatchSexpTerminalG(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSexpTerminalG ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.MSRDCName)))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rebuilds the first argument in the TypeDotMarker form with two IdMarker(MSRDCName)
		/// parts, whatever shape was given, then splices S1 and S2. The QueryTypeName property is
		/// dropped. Both IdMarker calls share the list cached in UnsetCompound53, which is created
		/// on first use.
		/// </summary>
		public Flowable BuildNestedResult ( Environment env , Globals globals )
		{
			 Flowable objectMarker = env.lookupVariable(ParserSymbols.VbObjectMarker);
			 Flowable typeDotMarker = env.lookupVariable(ParserSymbols.TypeDotMarker);
			 Flowable idMarker = env.lookupVariable(ParserSymbols.IdMarker);
			Compound msrdcArgs = SexpressionAtomTable.UnsetCompound53!=null?SexpressionAtomTable.UnsetCompound53:(SexpressionAtomTable.UnsetCompound53=new Compound(SexpressionAtomTable.MSRDCName,Compound.nil));
			 Flowable firstId = idMarker.apply(msrdcArgs,null,globals);
			 Flowable idMarker2 = env.lookupVariable(ParserSymbols.IdMarker);
			Compound msrdcArgs2 = SexpressionAtomTable.UnsetCompound53!=null?SexpressionAtomTable.UnsetCompound53:(SexpressionAtomTable.UnsetCompound53=new Compound(SexpressionAtomTable.MSRDCName,Compound.nil));
			return objectMarker.apply(typeDotMarker.apply(firstId.crossCons(idMarker2.apply(msrdcArgs2,null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(Compound.nil))),null,globals);
		}
		
		/// <summary>
		/// Entry for pattern 0. The first argument has the same shapes as in pattern 1 (labels 1
		/// and 0). Then come S1, a VbProp starting with RecordSourceName whose other arguments
		/// become Values, and S2 (labels 4, 3 and 2).
		/// </summary>
		public Flowable MatchHeadList ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				return MatchChainFirst(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,4,exp.cdr,env,globals));
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRuleEntry ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			return MatchSegmentChain(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Same shortest-first split as MatchListSegmentRun, for the RecordSourceName property;
		/// longer prefixes resume through label 3.
		/// </summary>
		public Flowable MatchSegmentChain ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			 Frame saveframe = cframe;
			 Flowable temp = null;
			SegmentAtom isegatom = new SegmentAtom (iseg , exp );
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, isegatom));
			while (!(((object) exp) == ((object) Compound.nil)))
			{
				if (!(((object) (temp = MatchSegmentChainRest(exp,cframe,env,globals))) == ((object) KStream.theEmptyStream)))
				{
					return temp.interleave(new GenericPromise(this,3,exp,iseg,saveframe,env,globals));
				}
				exp = exp.cdr;
				isegatom.setEnd(exp);
			}
			return MatchSegmentChainRest(exp,cframe,env,globals);
		}
		
		public Flowable MatchSegmentChainRest ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				return MatchChainFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchChainEntry ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			return BindChainSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindChainSegment ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.S2, new SegmentAtom (exp , Compound.nil )));
		}
		
		public Flowable MatchChainFunctor ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp))) != null)
			{
				return MatchChainOptional(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires RecordSourceName as the property's first argument; the remaining arguments
		/// become Values.
		/// </summary>
		public Flowable MatchChainOptional ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.RecordSourceName)))
			{
				exp = exp.cdr;
			}
				else
			{
				return KStream.theEmptyStream;
			}
			return BindChainTail(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindChainTail ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals )
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Values, new SegmentAtom (exp , Compound.nil )));
		}
		
		/// <summary>
		/// TypeMarker(MSRDCName) is tried first; the TypeDotMarker shape is deferred in the label-1
		/// promise holding saveframe.
		/// </summary>
		public Flowable MatchChainFirst ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			 Frame saveframe = cframe;
			 Flowable temp = null;
			temp = MatchChainStart(exp,cframe,env,globals);
			return temp.interleave(new GenericPromise(this,1,exp,saveframe,env,globals));
		}
		
		public Flowable MatchChainEntryAlt ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			return MatchChainFunctorAlt(exp,cframe,env,globals);
		}
		
		public Flowable MatchChainFunctorAlt ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeDotMarker))) != null)
			{
				return MatchChainList(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchChainList ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!(((object) exp) == ((object) Compound.nil)))
			{
				return MatchChainItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchChainTop ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil))))
			{
				return MatchChainSexp(exp.car,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchChainSexp ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdMarker))) != null)
			{
				return MatchChainTerminalAlt(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchChainTerminalAlt ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.MSRDCName)))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchChainItem ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.IdMarker))) != null)
			{
				return MatchChainTerminal(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchChainTerminal ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.MSRDCName)))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchChainStart ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.TypeMarker))) != null)
			{
				return MatchChainEnd(((Compound)((Object) exp)).cdr,cframe,env,globals);
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchChainEnd ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (!((((object) exp) == ((object) Compound.nil)) || !(((object) exp.cdr) == ((object) Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.MSRDCName)))
			{
				return cframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Uses the same rebuilt first argument as BuildNestedResult, then S1, a new VbProp call on
		/// SQLName followed by the Values elements, then S2. Example: the arguments (F a (VbProp
		/// RecordSourceName v) b) give the dotted type, a, VbProp applied to (SQLName v), and b.
		/// </summary>
		public Flowable BuildRuleResult ( Environment env , Globals globals )
		{
			Flowable objectMarker = env.lookupVariable(ParserSymbols.VbObjectMarker);
			 Flowable typeDotMarker = env.lookupVariable(ParserSymbols.TypeDotMarker);
			Flowable idMarker = env.lookupVariable(ParserSymbols.IdMarker);
			Compound msrdcArgs = SexpressionAtomTable.UnsetCompound53!=null?SexpressionAtomTable.UnsetCompound53:(SexpressionAtomTable.UnsetCompound53=new Compound(SexpressionAtomTable.MSRDCName,Compound.nil));
			Flowable firstId = idMarker.apply(msrdcArgs,null,globals);
			Flowable idMarker2 = env.lookupVariable(ParserSymbols.IdMarker);
			Compound msrdcArgs2 = SexpressionAtomTable.UnsetCompound53!=null?SexpressionAtomTable.UnsetCompound53:(SexpressionAtomTable.UnsetCompound53=new Compound(SexpressionAtomTable.MSRDCName,Compound.nil));
			return objectMarker.apply(typeDotMarker.apply(firstId.crossCons(idMarker2.apply(msrdcArgs2,null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.SQLName.crossCons(env.lookupVariable(ParserSymbols.Values).crossAppend(Compound.nil)),null,globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(Compound.nil)))),null,globals);
		}
		
		/// <summary>
		/// globals is not stored; only the environment and the pattern selector are kept.
		/// </summary>
		public MatchClosure6 ( int cid , Environment env , Globals globals ) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Selects the pattern in apply: 3, 2, 1 or 0.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Resumes a suspended step. label is the value given to the GenericInternalFunction or
		/// GenericPromise, and state holds the values passed after it in the same order. For
		/// flatmap continuations arg is the frame produced upstream; promise labels (27, 25, 22,
		/// 17, 15, 13, 9, 7, 3, 1) read their frame from state instead.
		/// </summary>
		public override Flowable call ( int label , object[] state , Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg )
		{
			Flowable result = null;
			switch(label)
			{
				case 29:
				
				// Result builders run with env extended by the head of arg. The extended
				// environment passes through the shared static InternalFunction.addjoinresult
				// before use.
				InternalFunction.addjoinresult = env.adjoin((Frame)((Object) arg.getHead()));
				result = BuildPatternResult(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
				
				case 28:
				
				result = BindHead(((Compound)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 27:
				
				// Resumes the segment search one element further with the frame saved before the
				// segment was bound, so the retry binds a fresh SegmentAtom.
				result = MatchSegmentRest(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
				
				case 26:
				
				result = MatchSegmentEntry(((Compound)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 25:
				
				result = MatchSegmentTail(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
				
				case 24:
				
				result = BindSegmentStart(((Compound)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 23:
				
				result = BindSexp(((Sexp)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 22:
				
				result = MatchSexpEntry(((Sexp)state[0]),(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
				
				case 21:
				
				result = MatchSingleItem(((Compound)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 20:
				
				InternalFunction.addjoinresult = env.adjoin((Frame)((Object) arg.getHead()));
				result = BuildConsResult(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
				
				case 19:
				
				result = BindFirstItem(((Compound)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 18:
				
				// Passes the closure's own env, since the label-18 function captured only exp,
				// iseg and globals.
				result = MatchSegmentWithFrame(((Compound)state[0]),(Compound)state[1],env,(Frame)((Object) arg),(Globals)state[2]);
				break;
				
				case 17:
				
				// Tests the element at the stored position. For each frame where it passes, the
				// Props scan resumes after it through label 16.
				result = MatchItemInFrame(((Compound)state[0]).car,(Frame)state[2],(Environment)state[3],(Globals)state[4]).flatmap(new GenericInternalFunction(this,16,((Compound)state[0]).cdr,((Compound)state[1]),(Globals)state[4]));
				break;
				
				case 16:
				
				result = MatchSegmentWithFrame(((Compound)state[0]),(Compound)state[1],env,(Frame)((Object) arg),(Globals)state[2]);
				break;
				
				case 15:
				
				result = MatchNamedSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
				
				case 14:
				
				result = BindSexpB(((Sexp)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 13:
				
				result = MatchSexpEntryB(((Sexp)state[0]),(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
				
				case 12:
				
				result = MatchSingleItemAlt(((Compound)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 11:
				
				InternalFunction.addjoinresult = env.adjoin((Frame)((Object) arg.getHead()));
				result = BuildNestedResult(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
				
				case 10:
				
				result = MatchListEntry(((Compound)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 9:
				
				result = MatchListSegmentRun(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
				
				case 8:
				
				result = MatchListSegmentEntry(((Compound)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 7:
				
				result = MatchSexpEntryAlt(((Sexp)state[0]),(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
				
				case 6:
				
				result = MatchOptionalTail(((Compound)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 5:
				
				InternalFunction.addjoinresult = env.adjoin((Frame)((Object) arg.getHead()));
				result = BuildRuleResult(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
				
				case 4:
				
				result = MatchRuleEntry(((Compound)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 3:
				
				result = MatchSegmentChain(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
				
				case 2:
				
				result = MatchChainEntry(((Compound)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
				case 1:
				
				result = MatchChainEntryAlt(((Sexp)state[0]),(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
				
				case 0:
				
				result = MatchChainTop(((Compound)state[0]),(Frame)((Object) arg),(Environment)state[1],(Globals)state[2]);
				break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Runs the pattern picked by closureid on args. When exp is ParserSymbols.Callxoperator,
		/// every match is turned into a result and the stream of them is returned. Otherwise only
		/// the first frame is used. On failure that same marker yields the empty stream, a symbol
		/// exp is returned unchanged, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply ( Compound args , Flowable exp , Globals globals )
		{
			 Flowable result = null;
			 Flowable cres = null;
			switch(closureid)
			{
				case 3:
				
				cres = MatchList(args,env,globals);
				if (!(((object) cres) == ((object) KStream.theEmptyStream)))
				{
					if (!(((object) exp) == ((object) ParserSymbols.Callxoperator)))
					{
						// Only the head frame is used, so with several possible splits the first
						// one found decides the result.
						result = BuildPatternResult(env.adjoin((Frame)((Object) cres.getHead())),globals);
					}
						else
					{
						// Returns at once, so the failure handling after the switch is skipped.
						return cres.flatmap(new GenericInternalFunction(this,29,globals));
					}
				}
				break;
				
				case 2:
				
				cres = MatchSequenceTail(args,env,globals);
				if (!(((object) cres) == ((object) KStream.theEmptyStream)))
				{
					if (!(((object) exp) == ((object) ParserSymbols.Callxoperator)))
					{
						result = BuildConsResult(env.adjoin((Frame)((Object) cres.getHead())),globals);
					}
						else
					{
						return cres.flatmap(new GenericInternalFunction(this,20,globals));
					}
				}
				break;
				
				case 1:
				
				cres = MatchListFirst(args,env,globals);
				if (!(((object) cres) == ((object) KStream.theEmptyStream)))
				{
					if (!(((object) exp) == ((object) ParserSymbols.Callxoperator)))
					{
						result = BuildNestedResult(env.adjoin((Frame)((Object) cres.getHead())),globals);
					}
						else
					{
						return cres.flatmap(new GenericInternalFunction(this,11,globals));
					}
				}
				break;
				
				case 0:
				
				cres = MatchHeadList(args,env,globals);
				if (!(((object) cres) == ((object) KStream.theEmptyStream)))
				{
					if (!(((object) exp) == ((object) ParserSymbols.Callxoperator)))
					{
						result = BuildRuleResult(env.adjoin((Frame)((Object) cres.getHead())),globals);
					}
						else
					{
						return cres.flatmap(new GenericInternalFunction(this,5,globals));
					}
				}
				break;
				
			}
			// True only when the chosen matcher returned the empty-stream object.
			if (!(((object) cres) != ((object) KStream.theEmptyStream)))
			{
				if ((((object) exp) == ((object) ParserSymbols.Callxoperator)))
				{
					result = KStream.theEmptyStream;
				}
					else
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
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid but takes the new environment. globals passes null because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy ( Environment env )
		{
			return new MatchClosure6(closureid,env,null);
		}
		
		
	}
	
}
