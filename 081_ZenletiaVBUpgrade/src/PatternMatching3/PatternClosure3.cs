/*
 * Holds four pattern-matching rewrite rules in one closure, picked by closureid in apply: each
 * MatchArgsN matches the argument list and yields a stream of binding frames, and the matching
 * RewriteN builds a new expression from one frame, or from every frame when called with
 * Callxoperator. Rules 3 and 2 add a BorderStyle or a SplitterBarAppearance VbProp to objects of a
 * given type that lack one. Rule 1 replaces a RubyObject font argument of a dotted tab type with a
 * font property, and rule 0 sends the properties of such tab objects through
 * ProcessSsDesignerWidgetsTabProperties when a feature switch is on. Matching is
 * continuation-passing: a step that can yield several solutions hands the rest of the match to
 * flatmap or interleave with a GenericInternalFunction or GenericPromise carrying a numeric label,
 * and call dispatches that label to the next Match method with the saved state.
 * KStream.theEmptyStream means failure everywhere, and a Frame is returned directly as a single
 * solution.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.PatternMatching3;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	/// <summary>
	/// Each instance runs one of four rules, picked by closureid. The environment handed to the
	/// base constructor is the env used by apply, by the rewrite continuations and by the labels
	/// that save no environment of their own (36, 34, 27, 25).
	/// </summary>
	[Serializable]
	public class PatternClosure3:ClosureAtom
	{
		
		/// <summary>
		/// Entry of rule 3: starts from the empty PairFrame, matches the first argument as the
		/// object type and, for each type solution, continues through label 37 with the remaining
		/// arguments. An empty argument list fails at once.
		/// </summary>
		public Flowable MatchArgs3(Compound exp, Environment env, Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchTheType3(exp.car, cframe, env, globals);

				return t.flatmap(new GenericInternalFunction(this, 37, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Name to the second argument whatever it is, then scans the rest with the same list
		/// as cursor and segment start, so Props starts out empty. No second argument means
		/// failure.
		/// </summary>
		public Flowable MatchName3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return MatchProps3(exp, exp, env, cframe, globals);
		}

		/// <summary>
		/// Binds Props to every remaining argument, but fails the whole match as soon as one
		/// element is a BorderStyle VbProp. exp is the moving cursor and iseg the fixed start of
		/// the segment; tempFrame carries the Props binding while resCframe is the frame each
		/// element check receives. Example: for (A B) where neither is a BorderStyle prop, A and B
		/// both pass NotBorderStyleProp3, the cursor reaches nil and MatchPropsEnd3 returns
		/// tempFrame with Props spanning A and B.
		/// </summary>
		public Flowable MatchProps3(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
		{
			Flowable res = null;
			Frame tempFrame = cframe;
			Flowable resCframe = cframe;
			SegmentAtom pattvarbind = null;
			
			// The segment runs from iseg to the current cursor, so on re-entry through label 36 or
			// 34 it already covers the elements accepted earlier.
			pattvarbind = new SegmentAtom(iseg, exp);
			tempFrame = tempFrame.addBinding(new Binding(ParserSymbols.Props, pattvarbind));
			
			while (true)
			{
				if (!(exp == Compound.nil))
				{
					// MatchPropsEnd3 succeeds only on nil, so with elements left it yields the
					// empty stream; a success would be interleaved with the label 35 promise,
					// which consumes exp.car from the frame saved before Props and keeps scanning.
					if (!((res = MatchPropsEnd3(exp, tempFrame, env, globals)) == KStream.theEmptyStream))
					{
						return res.interleave(new GenericPromise(this, 35, exp, iseg, cframe, env, globals));
					}
					
					// A BorderStyle prop anywhere in the list makes the check empty and ends the
					// match; otherwise the element is consumed and the cursor moves on.
					if (!((resCframe = NotBorderStyleProp3(exp.car, (Frame) resCframe, env, globals)) == KStream.theEmptyStream))
					{
						exp = exp.cdr;
						
						// When the check yields several frames, the rest of the scan continues for
						// each one through label 36 with the same iseg; a single frame is
						// unwrapped and the loop goes on.
						if (!resCframe.isSingletonStream())
						{
							return resCframe.flatmap(new GenericInternalFunction(this, 36, exp, iseg, globals));
						}
						resCframe = (Frame) resCframe.getHead();
					}
					else
					{
						return KStream.theEmptyStream;
					}
					
					// Widens Props so it ends at the new cursor, covering the element just
					// accepted.
					pattvarbind.setEnd(exp);
				}
				
				else
				{
					// Every element passed, so the frame carrying Props is the result.
					return MatchPropsEnd3(exp, tempFrame, env, globals);
				}
			}
		}
		
		/// <summary>
		/// Negation: succeeds with cframe unchanged when exp is not a BorderStyle VbProp and fails
		/// when it is; any bindings made while testing are discarded.
		/// </summary>
		public Flowable NotBorderStyleProp3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(MatchBorderStyleProp3(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Succeeds with cframe only when no arguments remain.
		/// </summary>
		public Flowable MatchPropsEnd3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// If the functor helper accepts exp as a VbProp, its argument list (the tail of the
		/// returned compound) is matched; any other expression fails.
		/// </summary>
		public Flowable MatchBorderStyleProp3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return MatchBorderStyleArgs3(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be equalp to BorderStyleName. The arguments after it are matched
		/// against Argprop, as a fresh segment when cframe has no Argprop value, or against the
		/// segment already bound.
		/// </summary>
		public Flowable MatchBorderStyleArgs3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.BorderStyleName)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// A null value here means Argprop is not yet bound in this frame.
			if (!(cframe.getValue(ParserSymbols.Argprop) != null))
			{
				return MatchArgpropSegment3(exp, exp, cframe, env, globals);
			}
			
			return MatchBoundArgprop3(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Argprop to the tail left when the cursor reaches nil, so it spans every remaining
		/// argument; for (x y) the loop steps past x and y and MatchArgpropEnd3 returns the frame.
		/// lastgoodcontext keeps the frame without Argprop for the label 33 alternative, which
		/// restarts one element further with the same start.
		/// </summary>
		public Flowable MatchArgpropSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame lastgoodcontext = cframe;
			SegmentAtom pattvarbind = null;
			Flowable res = null;
			
			pattvarbind = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Argprop, pattvarbind));
			
			while (true)
			{
				if (!(exp == Compound.nil))
				{
					// The end test succeeds only on nil, so inside the loop it fails and the
					// cursor advances.
					if (!((res = MatchArgpropEnd3(exp, cframe, env, globals)) == KStream.theEmptyStream))
					{
						return res.interleave(new GenericPromise(this, 33, exp, iseg, lastgoodcontext, env, globals));
					}
					exp = exp.cdr;
				}
				else
				{
					return MatchArgpropEnd3(exp, cframe, env, globals);
				}
				
				pattvarbind.setEnd(exp);
			}
		}
		
		/// <summary>
		/// Argprop is already bound: walks its segment from start to end, requires each next
		/// element of exp to be equalp to the bound one, then requires exp to end exactly there.
		/// Example: a bound segment (a b) matches (a b) but not (a c) or (a b c).
		/// </summary>
		public Flowable MatchBoundArgprop3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound pend = null;
			Compound pstart = null;
			Sexp segbind = cframe.getBinding(ParserSymbols.Argprop).firstValue();
			SegmentAtom binderSeg;
			
			if (segbind is SegmentAtom)
			{
				binderSeg = ((SegmentAtom) (segbind));
				pend = binderSeg.getEnd();
				pstart = binderSeg.getStart();
			}
			else
			{
				// A non-segment value under Argprop raises an exception instead of failing the
				// match.
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			
			// The walk compares cons cells by reference and stops when pstart reaches the stored
			// end.
			while (!(pstart == pend))
			{
				if (!(exp == Compound.nil))
				{
					if (!exp.car.equalp(pstart.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				pstart = pstart.cdr;
				exp = exp.cdr;
			}
			
			return MatchBoundArgpropEnd3(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only if nothing follows the compared segment.
		/// </summary>
		public Flowable MatchBoundArgpropEnd3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only at the end of the list, which is what makes the Argprop segment take all
		/// remaining arguments.
		/// </summary>
		public Flowable MatchArgpropEnd3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the type argument against both type forms and, for each solution, binds TheType
		/// to the whole type expression through label 32.
		/// </summary>
		public Flowable MatchTheType3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable exps = null;
			exps = MatchTypeAlternatives3(exp, cframe, env, globals);

			return exps.flatmap(new GenericInternalFunction(this, 32, exp, env, globals));
		}
		
		/// <summary>
		/// Adds TheType bound to the whole expression and returns the frame as its one solution;
		/// this step never fails.
		/// </summary>
		public Flowable BindTheType3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
			
			return cframe;
		}
		
		/// <summary>
		/// Tries the plain TypeMarker form now and interleaves its solutions with a deferred label
		/// 31 promise that tries the dotted form from the same frame; either form, or both, may
		/// succeed.
		/// </summary>
		public Flowable MatchTypeAlternatives3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame lastgoodcontext = cframe;
			Flowable pattempty = null;
			
			pattempty = MatchType3(exp, cframe, env, globals);

			return pattempty.interleave(new GenericPromise(this, 31, exp, lastgoodcontext, env, globals));
		}
		
		/// <summary>
		/// Second type alternative of rule 3: only the dotted form.
		/// </summary>
		public Flowable MatchQualifiedType3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTypeDot3(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts a TypeDotMarker expression and matches its parts.
		/// </summary>
		public Flowable MatchTypeDot3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			{
				return MatchTypeDotArgs3(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first part must be an IdMarker holding Mh3dlblLibName; for each solution the
		/// remaining parts continue through label 30.
		/// </summary>
		public Flowable MatchTypeDotArgs3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchLabelLibId3(exp.car, cframe, env, globals);

				return t.flatmap(new GenericInternalFunction(this, 30, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one remaining part, an IdMarker holding Mh3dLabelName; zero parts or
		/// two or more fail.
		/// </summary>
		public Flowable MatchTypeDotRest3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchLabelId3(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts an IdMarker expression and checks its arguments.
		/// </summary>
		public Flowable MatchLabelId3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return MatchLabelIdArgs3(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one argument, equalp to Mh3dLabelName; the frame passes through unchanged
		/// because nothing is bound.
		/// </summary>
		public Flowable MatchLabelIdArgs3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(SexpressionAtomTable.Mh3dLabelName)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// IdMarker check for the library part of the dotted type.
		/// </summary>
		public Flowable MatchLabelLibId3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return MatchLabelLibIdArgs3(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one argument, equalp to Mh3dlblLibName.
		/// </summary>
		public Flowable MatchLabelLibIdArgs3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(SexpressionAtomTable.Mh3dlblLibName)))
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First type alternative of rule 3: a TypeMarker expression.
		/// </summary>
		public Flowable MatchType3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return MatchTypeArgs3(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one argument equalp to Mh3dLabelName, the same name the dotted form
		/// requires in its last part.
		/// </summary>
		public Flowable MatchTypeArgs3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(SexpressionAtomTable.Mh3dLabelName)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds the replacement from the bindings in env: the VbObjectMarker function applied to
		/// TheType, Name, a new VbProp(BorderStyleName, IdMarker(FixedSingleBorderName)) and then
		/// the Props elements spliced in. crossCons adds single values and crossAppend splices the
		/// Props segment into the argument list.
		/// </summary>
		public Flowable Rewrite3(Environment env, Globals globals)
		{
			Flowable tempName66Wfv = env.lookupVariable(ParserSymbols.VbObjectMarker);

			Flowable varargatuple = env.lookupVariable(ParserSymbols.TheType);

			Flowable varargatuple2 = env.lookupVariable(ParserSymbols.Name);

			Flowable varargatuple3 = env.lookupVariable(ParserSymbols.VbProp);

			Flowable varargatuple4 = env.lookupVariable(ParserSymbols.IdMarker);
			// The IdMarker argument list is built on first use and cached in a static field of
			// SexpressionAtomTable for later calls.
			Compound tempName81fzL = (SexpressionAtomTable.UnsetCompound09 ?? (SexpressionAtomTable.UnsetCompound09 = new Compound(SexpressionAtomTable.FixedSingleBorderName, Compound.nil)));

			// The new BorderStyle property is placed right after Name and before all existing
			// properties.
			return tempName66Wfv.apply(varargatuple.crossCons(varargatuple2.crossCons(varargatuple3.apply(SexpressionAtomTable.BorderStyleName.crossCons(varargatuple4.apply(tempName81fzL, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Entry of rule 2, shaped like rule 3 but the type must name SSSplitterName and the
		/// forbidden property is SplitterBarAppearance; after the type, the rest continues through
		/// label 28.
		/// </summary>
		public Flowable MatchArgs2(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchTheType2(exp.car, cframe, env, globals);

				return t.flatmap(new GenericInternalFunction(this, 28, exp.cdr, env, globals));
			}

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Name to the second argument and scans the rest with Props starting empty; no
		/// second argument fails.
		/// </summary>
		public Flowable MatchName2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return MatchProps2(exp, exp, env, cframe, globals);
		}
		
		/// <summary>
		/// Binds Props to all remaining arguments, failing the match when any one is a
		/// SplitterBarAppearance VbProp. Multi-frame check results resume through label 27 with the
		/// same iseg, and the end alternative would go through the label 26 promise.
		/// </summary>
		public Flowable MatchProps2(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
		{
			Flowable res = null;
			Frame tempFrame = cframe;
			Flowable resCframe = cframe;
			SegmentAtom pattvarbind = null;
			
			pattvarbind = new SegmentAtom(iseg, exp);
			tempFrame = tempFrame.addBinding(new Binding(ParserSymbols.Props, pattvarbind));
			
			while (true)
			{
				if (!(exp == Compound.nil))
				{
					if (!((res = MatchPropsEnd2(exp, tempFrame, env, globals)) == KStream.theEmptyStream))
					{
						return res.interleave(new GenericPromise(this, 26, exp, iseg, cframe, env, globals));
					}
					
					// A rejected element ends the whole match with no solutions.
					if (!((resCframe = NotSplitterBarAppearanceProp2(exp.car, (Frame) resCframe, env, globals)) == KStream.theEmptyStream))
					{
						exp = exp.cdr;
						
						if (!resCframe.isSingletonStream())
						{
							return resCframe.flatmap(new GenericInternalFunction(this, 27, exp, iseg, globals));
						}
						resCframe = (Frame) resCframe.getHead();
					}
					else
					{
						return KStream.theEmptyStream;
					}
					
					// Widens Props past the element just accepted.
					pattvarbind.setEnd(exp);
				}
				
				else
				{
					return MatchPropsEnd2(exp, tempFrame, env, globals);
				}
			}
		}
		
		/// <summary>
		/// Succeeds with cframe unchanged exactly when exp is not a SplitterBarAppearance VbProp.
		/// </summary>
		public Flowable NotSplitterBarAppearanceProp2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(MatchSplitterBarAppearanceProp2(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the argument list is exhausted.
		/// </summary>
		public Flowable MatchPropsEnd2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires a VbProp expression, then matches its arguments.
		/// </summary>
		public Flowable MatchSplitterBarAppearanceProp2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return MatchSplitterBarAppearanceArgs2(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be equalp to SplitterBarAppearanceName; the rest goes to a new
		/// Argprop segment or is compared with the bound one.
		/// </summary>
		public Flowable MatchSplitterBarAppearanceArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.SplitterBarAppearanceName)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(cframe.getValue(ParserSymbols.Argprop) != null))
			{
				return MatchArgpropSegment2(exp, exp, cframe, env, globals);
			}
			
			return MatchBoundArgprop2(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Argprop to all remaining arguments; the label 24 promise would retry one element
		/// later from the frame without Argprop.
		/// </summary>
		public Flowable MatchArgpropSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame lastgoodcontext = cframe;
			SegmentAtom pattvarbind = null;
			Flowable res = null;
			
			pattvarbind = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Argprop, pattvarbind));
			
			while (true)
			{
				if (!(exp == Compound.nil))
				{
					if (!((res = MatchArgpropEnd2(exp, cframe, env, globals)) == KStream.theEmptyStream))
					{
						return res.interleave(new GenericPromise(this, 24, exp, iseg, lastgoodcontext, env, globals));
					}
					exp = exp.cdr;
				}
				else
				{
					return MatchArgpropEnd2(exp, cframe, env, globals);
				}
				
				pattvarbind.setEnd(exp);
			}
		}
		
		/// <summary>
		/// Compares the remaining arguments element by element with the bound Argprop segment and
		/// requires the same length; a non-segment binding raises an exception.
		/// </summary>
		public Flowable MatchBoundArgprop2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound pend = null;
			Compound pstart = null;
			Sexp segbind = cframe.getBinding(ParserSymbols.Argprop).firstValue();
			SegmentAtom binderSeg;
			
			if (segbind is SegmentAtom)
			{
				binderSeg = ((SegmentAtom) (segbind));
				pend = binderSeg.getEnd();
				pstart = binderSeg.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			
			while (!(pstart == pend))
			{
				if (!(exp == Compound.nil))
				{
					if (!exp.car.equalp(pstart.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				pstart = pstart.cdr;
				exp = exp.cdr;
			}
			
			return MatchBoundArgpropEnd2(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only if nothing follows the compared segment.
		/// </summary>
		public Flowable MatchBoundArgpropEnd2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only at the end of the list, so Argprop takes every remaining argument.
		/// </summary>
		public Flowable MatchArgpropEnd2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// For each type solution, binds TheType to the whole type expression through label 23.
		/// </summary>
		public Flowable MatchTheType2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable exps = null;
			exps = MatchTypeAlternatives2(exp, cframe, env, globals);
			
			return exps.flatmap(new GenericInternalFunction(this, 23, exp, env, globals));
		}
		
		/// <summary>
		/// Adds TheType and returns the frame; never fails.
		/// </summary>
		public Flowable BindTheType2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
			
			return cframe;
		}
		
		/// <summary>
		/// Interleaves the TypeMarker alternative with a deferred dotted alternative (label 22)
		/// started from the same frame.
		/// </summary>
		public Flowable MatchTypeAlternatives2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame lastgoodcontext = cframe;
			Flowable pattempty = null;
			
			pattempty = MatchType2(exp, cframe, env, globals);
			
			return pattempty.interleave(new GenericPromise(this, 22, exp, lastgoodcontext, env, globals));
		}
		
		/// <summary>
		/// Second type alternative of rule 2: the dotted form.
		/// </summary>
		public Flowable MatchQualifiedType2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTypeDot2(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts a TypeDotMarker expression and matches its parts.
		/// </summary>
		public Flowable MatchTypeDot2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			{
				return MatchTypeDotArgs2(((Compound) (exp)).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first part must be an IdMarker holding SSSplitterName; remaining parts continue
		/// through label 21.
		/// </summary>
		public Flowable MatchTypeDotArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchSplitterLibId2(exp.car, cframe, env, globals);

				return t.flatmap(new GenericInternalFunction(this, 21, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one more part, an IdMarker holding SSSplitterName.
		/// </summary>
		public Flowable MatchTypeDotRest2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchSplitterId2(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts an IdMarker expression for the last dotted part.
		/// </summary>
		public Flowable MatchSplitterId2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return MatchSplitterIdArgs2(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one argument equalp to SSSplitterName.
		/// </summary>
		public Flowable MatchSplitterIdArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(SexpressionAtomTable.SSSplitterName)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// IdMarker check for the first dotted part.
		/// </summary>
		public Flowable MatchSplitterLibId2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return MatchSplitterLibIdArgs2(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one argument equalp to SSSplitterName; both dotted parts use this same
		/// name.
		/// </summary>
		public Flowable MatchSplitterLibIdArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(SexpressionAtomTable.SSSplitterName)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First type alternative of rule 2: a TypeMarker expression.
		/// </summary>
		public Flowable MatchType2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return MatchTypeArgs2(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one argument equalp to SSSplitterName.
		/// </summary>
		public Flowable MatchTypeArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(SexpressionAtomTable.SSSplitterName)))
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds VbObjectMarker(TheType, Name, VbProp(SplitterBarAppearanceName Integer2),
		/// Props...), placing the new property before the existing ones.
		/// </summary>
		public Flowable Rewrite2(Environment env, Globals globals)
		{
			Flowable tempName70ILm = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable varargatuple = env.lookupVariable(ParserSymbols.TheType);
			Flowable varargatuple2 = env.lookupVariable(ParserSymbols.Name);
			Flowable varargatuple3 = env.lookupVariable(ParserSymbols.VbProp);
			// Argument list of the new property, built once and cached in UnsetCompound10.
			Compound tempName85LEX = (SexpressionAtomTable.UnsetCompound10 ?? (SexpressionAtomTable.UnsetCompound10 = new Compound(SexpressionAtomTable.SplitterBarAppearanceName, new Compound(SexpressionAtomTable.Integer2, Compound.nil))));

			return tempName70ILm.apply(varargatuple.crossCons(varargatuple2.crossCons(varargatuple3.apply(tempName85LEX, null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Entry of rule 1: the first argument must be the dotted type with
		/// SSDesignerWidgetsTabsName and SSIndexTabName. Nothing is bound for it, since Rewrite1
		/// rebuilds the type, and the rest continues through label 19.
		/// </summary>
		public Flowable MatchArgs1(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchTypeDot1(exp.car, cframe, env, globals);

				return t.flatmap(new GenericInternalFunction(this, 19, exp.cdr, env, globals));
			}

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Scans the remaining arguments with P1 starting empty.
		/// </summary>
		public Flowable MatchRest1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchP1Segment1(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the list into P1, one font object and P2. At each position it tries
		/// MatchFontObject1; the first success is returned interleaved with the label 18 promise,
		/// which resumes one element later from lastgoodcontext with the same start, so later font
		/// objects give further solutions. Example: for (A F B) with F a font object, A fails, P1
		/// becomes (A), F matches and P2 is bound to (B). An exhausted list fails, so at least one
		/// font object is required.
		/// </summary>
		public Flowable MatchP1Segment1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame lastgoodcontext = cframe;
			SegmentAtom pattvarbind = null;
			Flowable res = null;
			
			pattvarbind = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.P1, pattvarbind));
			
			while (true)
			{
				if (!(exp == Compound.nil))
				{
					if (!((res = MatchFontObject1(exp, cframe, env, globals)) == KStream.theEmptyStream))
					{
						return res.interleave(new GenericPromise(this, 18, exp, iseg, lastgoodcontext, env, globals));
					}
					exp = exp.cdr;
				}
				else
				{
					return MatchFontObject1(exp, cframe, env, globals);
				}
				
				pattvarbind.setEnd(exp);
			}
		}
		
		/// <summary>
		/// Matches exp.car as a RubyObject font and, for each solution, binds P2 to the elements
		/// after it through label 17.
		/// </summary>
		public Flowable MatchFontObject1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchRubyObject1(exp.car, cframe, env, globals);

				return t.flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// P2 takes every element left, so this step cannot fail.
		/// </summary>
		public Flowable MatchP2Rest1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindP2_1(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds P2 to the segment from exp to the end of the list.
		/// </summary>
		public Flowable BindP2_1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.P2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Requires a RubyObject expression and matches its arguments.
		/// </summary>
		public Flowable MatchRubyObject1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) != null)
			{
				return MatchRubyObjectArgs1(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first RubyObject argument must be the TypeMarker with FontSubName; the rest
		/// continues through label 16.
		/// </summary>
		public Flowable MatchRubyObjectArgs1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchFontType1(exp.car, cframe, env, globals);

				return t.flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds LetterN to the next argument and keeps the frame only if the IsString check
		/// rejects that value; for each kept frame, FontProp takes the remaining arguments through
		/// label 15. No argument left means failure.
		/// </summary>
		public Flowable MatchLetterN1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t = FilterLetterN1(BindLetterN1(exp.car, cframe, env, globals), env, globals);

				return t.flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// FontProp takes all remaining RubyObject arguments.
		/// </summary>
		public Flowable MatchFontPropRest1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFontProp1(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds FontProp to the segment from exp to the end of the list.
		/// </summary>
		public Flowable BindFontProp1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.FontProp, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Guards a frame with IsNotString1 evaluated in env extended by that frame. A single
		/// non-FALSE guard value keeps matchresult, FALSE or an empty stream drops it, and a
		/// multi-valued result is checked value by value through label 14, which returns
		/// matchresult for each non-FALSE value. Empty input stays empty.
		/// </summary>
		public Flowable FilterLetterN1(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable tempreturn;
			
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			tempreturn = null;
			// The cast expects matchresult to be a single Frame, which BindLetterN1 returns.
			tempreturn = IsNotString1(env.adjoin((Frame) matchresult), globals);
			
			if (tempreturn == KStream.theEmptyStream)
			{
				tempreturn = KStream.theEmptyStream;
			}
			else if (tempreturn.isSingletonStream())
			{
				if (!(tempreturn == Globals.FALSE))
				{
					tempreturn = matchresult;
				}
				else
				{
					tempreturn = KStream.theEmptyStream;
				}
			}
			else
			{
				tempreturn = tempreturn.flatmap(new GenericInternalFunction(this, 14, matchresult));
			}
			
			return tempreturn;
		}
		
		/// <summary>
		/// Calls the IsString function bound in env on LetterN and inverts the first value of its
		/// result: FALSE becomes TRUE and any other value becomes FALSE.
		/// </summary>
		public Flowable IsNotString1(Environment env, Globals globals)
		{
			if (!(env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.LetterN).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE))
			{
				return Globals.FALSE;
			}
			
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Binds LetterN to exp; never fails.
		/// </summary>
		public Flowable BindLetterN1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterN, exp));
			
			return cframe;
		}
		
		/// <summary>
		/// Requires a TypeMarker expression as the font's type.
		/// </summary>
		public Flowable MatchFontType1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return MatchFontTypeArgs1(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one argument equalp to FontSubName.
		/// </summary>
		public Flowable MatchFontTypeArgs1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(SexpressionAtomTable.FontSubName)))
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Dotted type of rule 1; its parts are checked in MatchTypeDotArgs1.
		/// </summary>
		public Flowable MatchTypeDot1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			{
				return MatchTypeDotArgs1(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first part must be an IdMarker holding SSDesignerWidgetsTabsName; the remaining
		/// parts continue through label 13.
		/// </summary>
		public Flowable MatchTypeDotArgs1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchTabsLibId1(exp.car, cframe, env, globals);

				return t.flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one more part, the IdMarker holding SSIndexTabName.
		/// </summary>
		public Flowable MatchTypeDotRest1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchIndexTabId1(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts an IdMarker expression for the last dotted part.
		/// </summary>
		public Flowable MatchIndexTabId1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return MatchIndexTabIdArgs1(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one argument equalp to SSIndexTabName.
		/// </summary>
		public Flowable MatchIndexTabIdArgs1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(SexpressionAtomTable.SSIndexTabName)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// IdMarker check for the first dotted part.
		/// </summary>
		public Flowable MatchTabsLibId1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return MatchTabsLibIdArgs1(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one argument equalp to SSDesignerWidgetsTabsName.
		/// </summary>
		public Flowable MatchTabsLibIdArgs1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(SexpressionAtomTable.SSDesignerWidgetsTabsName)))
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Replaces the matched font object with a font property. It first defines FontProperties
		/// as ProcessFontProps applied to LetterN and the FontProp elements, then defines Font from
		/// BuildFont1, which reads FontProperties, so the two definitions must stay in this order;
		/// forceAllSolutions is called on each defined value. The result is VbObjectMarker applied
		/// to the rebuilt dotted type, the P1 elements, Font and the P2 elements.
		/// </summary>
		public Flowable Rewrite1(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(ParserSymbols.FontProperties, env.lookupVariable(ParserSymbols.ProcessFontProps).apply(env.lookupVariable(ParserSymbols.LetterN).crossCons(env.lookupVariable(ParserSymbols.FontProp).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(ParserSymbols.Font, BuildFont1(env, globals))).forceAllSolutions();
			// The type is rebuilt from cached id lists because the matched type argument was never
			// bound.
			Flowable tempName90aQW = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable varargatuple = env.lookupVariable(ParserSymbols.TypeDotMarker);
			Flowable varargatuple2 = env.lookupVariable(ParserSymbols.IdMarker);
			// Argument lists of the two IdMarker parts, each built once and cached in
			// SexpressionAtomTable.
			Compound tempName95jfB = (SexpressionAtomTable.UnsetCompound13 ?? (SexpressionAtomTable.UnsetCompound13 = new Compound(SexpressionAtomTable.SSDesignerWidgetsTabsName, Compound.nil)));
			Flowable libId = varargatuple2.apply(tempName95jfB, null, globals);
			Flowable varargatuple3 = env.lookupVariable(ParserSymbols.IdMarker);
			Compound tabId = (SexpressionAtomTable.UnsetCompound11 ?? (SexpressionAtomTable.UnsetCompound11 = new Compound(SexpressionAtomTable.SSIndexTabName, Compound.nil)));

			// Font takes the place the font object held, between the P1 and P2 elements, so the
			// other arguments keep their order.
			return tempName90aQW.apply(varargatuple.apply(libId.crossCons(varargatuple3.apply(tabId, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.P1).crossAppend(env.lookupVariable(ParserSymbols.Font).crossCons(env.lookupVariable(ParserSymbols.P2).crossAppend(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Takes the first value of FontProperties. If it is a segment containing a DefaultFontName
		/// item with no arguments, the result is UnsupportedFont called with no arguments.
		/// Otherwise the result is VbProp(FontName2, NewMarker(TypeMarker(FontTypeText),
		/// FontProperties...), FALSE); a value that is not a SegmentAtom also takes this path.
		/// </summary>
		public Flowable BuildFont1(Environment env, Globals globals)
		{
			Sexp test = env.lookupVariable(ParserSymbols.FontProperties).getHead();
			Flowable lastgoodframe = null;
			Frame cframe = PairFrame.nil;
			
			if (!((lastgoodframe = MatchFontPropertiesSegment1(test, cframe, env, globals)) == KStream.theEmptyStream))
			{
				// The S0 and S1 bindings of the first match become visible to the UnsupportedFont
				// lookup.
				env = env.adjoin((Frame) lastgoodframe.getHead());

				return env.lookupVariable(ParserSymbols.UnsupportedFont).apply(Compound.nil, null, globals);
			}
			
			// Fallback path: env is extended with PairFrame.nil's head before the lookups below.
			lastgoodframe = PairFrame.nil;
			env = env.adjoin((Frame) lastgoodframe.getHead());
			Flowable varargatuple = env.lookupVariable(ParserSymbols.VbProp);
			Flowable varargatuple2 = env.lookupVariable(ParserSymbols.NewMarker);
			Flowable varargatuple3 = env.lookupVariable(ParserSymbols.TypeMarker);
			// Argument list of the font's TypeMarker, built once and cached.
			Compound fontType = (SexpressionAtomTable.UnsetCompound74 ?? (SexpressionAtomTable.UnsetCompound74 = new Compound(SexpressionAtomTable.FontTypeText, Compound.nil)));
			
			return varargatuple.apply(SexpressionAtomTable.FontName2.crossCons(varargatuple2.apply(varargatuple3.apply(fontType, null, globals).crossCons(env.lookupVariable(ParserSymbols.FontProperties).crossAppend(Compound.nil)), null, globals).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Only a SegmentAtom can match; its element list is searched for a default font item.
		/// </summary>
		public Flowable MatchFontPropertiesSegment1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchFontPropertiesList1(((SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the S0 scan over the whole list.
		/// </summary>
		public Flowable MatchFontPropertiesList1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchS0Segment1(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S0 covers the elements before the first DefaultFontName item and S1 those after it; the
		/// first hit is interleaved with the label 12 promise that looks for a later one. Example:
		/// for (p q D r) with D a bare DefaultFontName expression, S0 becomes (p q) and S1 (r). A
		/// list without such an item fails.
		/// </summary>
		public Flowable MatchS0Segment1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame lastgoodcontext = cframe;
			SegmentAtom pattvarbind = null;
			Flowable res = null;
			
			pattvarbind = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S0, pattvarbind));
			
			while (true)
			{
				if (!(exp == Compound.nil))
				{
					if (!((res = MatchDefaultFontItem1(exp, cframe, env, globals)) == KStream.theEmptyStream))
					{
						return res.interleave(new GenericPromise(this, 12, exp, iseg, lastgoodcontext, env, globals));
					}
					exp = exp.cdr;
				}
				else
				{
					return MatchDefaultFontItem1(exp, cframe, env, globals);
				}
				
				pattvarbind.setEnd(exp);
			}
		}
		
		/// <summary>
		/// Matches exp.car as the default font item and binds S1 to the rest through label 11.
		/// </summary>
		public Flowable MatchDefaultFontItem1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchDefaultFont1(exp.car, cframe, env, globals);

				return t.flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// S1 takes every element after the default font item.
		/// </summary>
		public Flowable MatchS1Rest1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindS1_1(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S1 to the segment from exp to the end of the list.
		/// </summary>
		public Flowable BindS1_1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.S1, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Requires a DefaultFontName expression...
		/// </summary>
		public Flowable MatchDefaultFont1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DefaultFontName)) != null)
			{
				return MatchDefaultFontArgs1(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// ...with no arguments at all.
		/// </summary>
		public Flowable MatchDefaultFontArgs1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry of rule 0: matches the first argument as the dotted tab type, keeps only frames
		/// for which the tab feature switch is on, then matches the remaining arguments through
		/// label 9.
		/// </summary>
		public Flowable MatchArgs0(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchQualifiedType0(exp.car, cframe, env, globals);
				// The feature check (label 3) runs once per type solution, after the type has
				// matched and Type is bound.
				Flowable filtered = t.flatmap(new GenericInternalFunction(this, 3, env, globals));

				return filtered.flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Name to the second argument and scans the rest for a tab property; no second
		/// argument fails.
		/// </summary>
		public Flowable MatchName0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return MatchProps1Segment0(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the remaining arguments into Props1, one tab property and Props2; the first split
		/// is returned interleaved with the label 8 promise that searches further, so later tab
		/// properties give further solutions. Needs at least one tab property.
		/// </summary>
		public Flowable MatchProps1Segment0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame lastgoodcontext = cframe;
			SegmentAtom pattvarbind = null;
			Flowable res = null;
			
			pattvarbind = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, pattvarbind));
			
			while (true)
			{
				if (!(exp == Compound.nil))
				{
					if (!((res = MatchPropItem0(exp, cframe, env, globals)) == KStream.theEmptyStream))
					{
						return res.interleave(new GenericPromise(this, 8, exp, iseg, lastgoodcontext, env, globals));
					}
					exp = exp.cdr;
				}
				else
				{
					return MatchPropItem0(exp, cframe, env, globals);
				}
				
				pattvarbind.setEnd(exp);
			}
		}
		
		/// <summary>
		/// Matches exp.car as the tab property, then binds Props2 to the rest through label 7.
		/// </summary>
		public Flowable MatchPropItem0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchProp0(exp.car, cframe, env, globals);

				return t.flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Props2 takes every argument after the matched property.
		/// </summary>
		public Flowable MatchProps2Rest0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindProps2_0(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Props2 to the segment from exp to the end of the list.
		/// </summary>
		public Flowable BindProps2_0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Props2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Matches a VbProp and, for each solution, binds Prop to the whole property expression
		/// through label 6.
		/// </summary>
		public Flowable MatchProp0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable exps = null;
			exps = MatchVbProp0(exp, cframe, env, globals);
			
			return exps.flatmap(new GenericInternalFunction(this, 6, exp, env, globals));
		}
		
		/// <summary>
		/// Adds Prop and returns the frame; never fails.
		/// </summary>
		public Flowable BindProp0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Prop, exp));
			
			return cframe;
		}
		
		/// <summary>
		/// Requires a VbProp expression, then matches its arguments.
		/// </summary>
		public Flowable MatchVbProp0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return MatchVbPropArgs0(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be the property name string; the arguments after it become
		/// PropInfoEntry through label 5.
		/// </summary>
		public Flowable MatchVbPropArgs0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchPropNameString0(exp.car, cframe, env, globals);

				return t.flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// PropInfoEntry takes all remaining VbProp arguments.
		/// </summary>
		public Flowable MatchPropInfoRest0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPropInfoEntry0(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds PropInfoEntry to the segment from exp to the end of the list.
		/// </summary>
		public Flowable BindPropInfoEntry0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Only a StringAtom qualifies, and its characters are matched as a list; a name held by
		/// any other atom type fails.
		/// </summary>
		public Flowable MatchPropNameString0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchTabsPrefix0(((StringAtom) (exp)).toCharList(), cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The name must start with the character atoms CharT, CharA, CharB, CharS2 and
		/// CharOpenParen in that order; each step fails if the list ends early or the character
		/// differs. The characters after them go to the Index scan.
		/// </summary>
		public Flowable MatchTabsPrefix0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharT)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharA)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharB)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharS2)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharOpenParen)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return MatchIndexSegment0(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Index to the characters before the first CharCloseParen, then requires that
		/// character and binds PropNameText to what follows. The scan stops at the first close
		/// paren, and running out of characters fails. Example: after the prefix, (c1 c2
		/// CharCloseParen c3) gives Index (c1 c2) and PropNameText (c3).
		/// </summary>
		public Flowable MatchIndexSegment0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			// tempFrame, without Index, is what each character check sees; cframe carries the
			// Index binding into MatchCloseParen0.
			Frame tempFrame = cframe;
			SegmentAtom pattvarbind = null;
			
			pattvarbind = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Index, pattvarbind));
			
			while (true)
			{
				if (!(exp == Compound.nil))
				{
					if (!((res = NotCloseParen0(exp.car, tempFrame, env, globals)) == KStream.theEmptyStream))
					{
						exp = exp.cdr;
						
						// Multi-frame check results continue per frame through label 4 with the
						// same iseg, so Index still starts at the first character.
						if (!res.isSingletonStream())
						{
							return res.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));
						}
						tempFrame = (Frame) res.getHead();
					}
					else
					{
						// A close paren ends the index part of the name.
						return MatchCloseParen0(exp, cframe, env, globals);
					}
					
					pattvarbind.setEnd(exp);
				}
				
				else
				{
					return MatchCloseParen0(exp, cframe, env, globals);
				}
			}
		}
		
		/// <summary>
		/// Succeeds with cframe unchanged when exp is not CharCloseParen.
		/// </summary>
		public Flowable NotCloseParen0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(MatchCloseParenChar0(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Requires CharCloseParen next; the characters after it become PropNameText.
		/// </summary>
		public Flowable MatchCloseParen0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharCloseParen)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindPropNameText0(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds PropNameText to the remaining characters, which may be none.
		/// </summary>
		public Flowable BindPropNameText0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropNameText, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Succeeds only for a character equalp to CharCloseParen.
		/// </summary>
		public Flowable MatchCloseParenChar0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SexpressionAtomTable.CharCloseParen))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		/// <summary>
		/// Executes IsFeatureOn on the SwitchableFeatureManager bound in env, passing
		/// SwFeatureDesignerWidgetsTabs; label 3 treats any value other than FALSE as on.
		/// </summary>
		public Flowable IsTabsFeatureOn0(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureDesignerWidgetsTabs).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Rule 0 accepts only one type form, the dotted one.
		/// </summary>
		public Flowable MatchQualifiedType0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchType0(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// For each dotted-type solution, binds Type to the whole expression through label 1.
		/// </summary>
		public Flowable MatchType0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable exps = null;
			exps = MatchTypeDot0(exp, cframe, env, globals);
			
			return exps.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
		}
		
		/// <summary>
		/// Adds Type and returns the frame; never fails.
		/// </summary>
		public Flowable BindType0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp));
			
			return cframe;
		}
		
		/// <summary>
		/// Accepts a TypeDotMarker expression and matches its parts.
		/// </summary>
		public Flowable MatchTypeDot0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			{
				return MatchTypeDotArgs0(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first part must be an IdMarker holding SSDesignerWidgetsTabsName; the remaining
		/// parts continue through label 0.
		/// </summary>
		public Flowable MatchTypeDotArgs0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Flowable t = MatchTabsLibId0(exp.car, cframe, env, globals);

				return t.flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one more part, the IdMarker holding SSIndexTabName.
		/// </summary>
		public Flowable MatchTypeDotRest0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				return MatchIndexTabId0(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts an IdMarker expression for the last dotted part.
		/// </summary>
		public Flowable MatchIndexTabId0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return MatchIndexTabIdArgs0(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one argument equalp to SSIndexTabName.
		/// </summary>
		public Flowable MatchIndexTabIdArgs0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(SexpressionAtomTable.SSIndexTabName)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// IdMarker check for the first dotted part.
		/// </summary>
		public Flowable MatchTabsLibId0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return MatchTabsLibIdArgs0(((Compound) (exp)).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one argument equalp to SSDesignerWidgetsTabsName.
		/// </summary>
		public Flowable MatchTabsLibIdArgs0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(SexpressionAtomTable.SSDesignerWidgetsTabsName)))
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rule 0 has a single rewrite, done by RewriteTabs0.
		/// </summary>
		public Flowable Rewrite0(Environment env, Globals globals)
		{
			return RewriteTabs0(env, globals);
		}
		
		/// <summary>
		/// Passes Name and a Segment built from Props1, Prop and Props2 (the full property list in
		/// its original order) to ProcessSsDesignerWidgetsTabProperties and takes its first value.
		/// A SegmentAtom result is bound to VbProps and the object is rebuilt as
		/// VbObjectMarker(Type, Name, VbProps...). Any other result rebuilds it from Props1 and
		/// Props2 only, so the matched tab property Prop is left out.
		/// </summary>
		public Flowable RewriteTabs0(Environment env, Globals globals)
		{
			Sexp test = env.lookupVariable(ParserSymbols.ProcessSsDesignerWidgetsTabProperties).apply(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Prop).crossCons(env.lookupVariable(ParserSymbols.Props2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).getHead();
			Flowable lastgoodframe = null;
			Frame cframe = PairFrame.nil;
			
			// MatchVbPropsSegment0 only checks that the value is a segment, then binds all its
			// elements.
			if (!((lastgoodframe = MatchVbPropsSegment0(test, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) lastgoodframe.getHead());

				return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.VbProps).crossAppend(Compound.nil))), null, globals);
			}
			
			// Fallback path: env is extended with PairFrame.nil's head before the lookups below.
			lastgoodframe = PairFrame.nil;
			env = env.adjoin((Frame) lastgoodframe.getHead());
			
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Props2).crossAppend(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Only a SegmentAtom matches; its elements go to VbProps.
		/// </summary>
		public Flowable MatchVbPropsSegment0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchVbPropsList0(((SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the whole element list; this step cannot fail.
		/// </summary>
		public Flowable MatchVbPropsList0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindVbProps0(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds VbProps to the segment from exp to the end of the list.
		/// </summary>
		public Flowable BindVbProps0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.VbProps, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Only cid is kept; env goes to the base class and globals is not stored.
		/// </summary>
		public PatternClosure3(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Selects the rule apply runs, with cases 0 to 3.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Continuation dispatcher for the labels given to GenericInternalFunction and
		/// GenericPromise in this class. state holds the extra constructor arguments in order,
		/// state[0] being the first, and arg is the value passed on, a Frame for most labels.
		/// Labels 38 to 30 belong to rule 3, 29 to 21 to rule 2, 20 to 11 to rule 1 and 10 to 0 to
		/// rule 0; each case runs the step after the method that created it.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable dummyReturn = null;
			Flowable tempreturn;
			
			switch (label)
			{

			// Rewrite continuation of rule 3 under Callxoperator: extends the closure env with one
			// solution frame, kept in the static InternalFunction.addjoinresult, and rewrites from
			// it.
			case 38:
				InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));

				return Rewrite3(InternalFunction.addjoinresult, (Globals) state[0]);
				
			// After the type of rule 3: arg is the type frame and state holds the remaining
			// arguments.
			case 37:
				return MatchName3((Compound) state[0], (Frame) arg, ((Environment) state[1]), (Globals) state[2]);

			// Resumes the Props scan of rule 3 for one of several frames, with the closure env
			// because none was saved.
			case 36:
				return MatchProps3((Compound) state[0], (Compound) state[1], env, (Frame) arg, (Globals) state[2]);

			// Deferred alternative of MatchProps3: checks the current element against the frame
			// saved before Props and continues one element further through label 34.
			case 35:
				return NotBorderStyleProp3(((Compound) state[0]).car, ((Frame) state[2]), ((Environment) state[3]), (Globals) state[4]).flatmap(new GenericInternalFunction(this, 34, ((Compound) state[0]).cdr, (Compound) state[1], (Globals) state[4]));

			// Continues the rule 3 Props scan from the frame that passed the element check.
			case 34:
				return MatchProps3((Compound) state[0], ((Compound) state[1]), env, (Frame) arg, (Globals) state[2]);

			// Deferred alternative of MatchArgpropSegment3: restarts one element past the saved
			// cursor with the same start and the frame without Argprop.
			case 33:
				return MatchArgpropSegment3(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);

			// Binds TheType once a type alternative has matched.
			case 32:
				return BindTheType3((Sexp) state[0], (Frame) arg, (Environment) state[1], ((Globals) state[2]));

			// Deferred dotted-type alternative from MatchTypeAlternatives3.
			case 31:
				return MatchQualifiedType3((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

			// After the library part of the dotted type, checks the last part.
			case 30:
				return MatchTypeDotRest3((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			// Rewrite continuation of rule 2 under Callxoperator, done the same way as label 38.
			case 29:
				InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));

				return Rewrite2(InternalFunction.addjoinresult, (Globals) state[0]);
				
			// After the type of rule 2, matches Name and the properties.
			case 28:
				return MatchName2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			// Resumes the rule 2 Props scan for one of several frames, with the closure env.
			case 27:
				return MatchProps2((Compound) state[0], ((Compound) state[1]), env, (Frame) arg, (Globals) state[2]);

			// Deferred alternative of MatchProps2: checks the current element from the saved frame
			// and continues through label 25.
			case 26:
				return NotSplitterBarAppearanceProp2(((Compound) state[0]).car, ((Frame) state[2]), ((Environment) state[3]), (Globals) state[4]).flatmap(new GenericInternalFunction(this, 25, ((Compound) state[0]).cdr, (Compound) state[1], (Globals) state[4]));

			// Continues the rule 2 Props scan from the frame that passed the element check.
			case 25:
				return MatchProps2((Compound) state[0], ((Compound) state[1]), env, (Frame) arg, (Globals) state[2]);

			// Deferred alternative of MatchArgpropSegment2, one element further from the frame
			// without Argprop.
			case 24:
				return MatchArgpropSegment2(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], ((Globals) state[4]));

			// Binds TheType for rule 2.
			case 23:
				return BindTheType2((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			// Deferred dotted-type alternative from MatchTypeAlternatives2.
			case 22:
				return MatchQualifiedType2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);

			// Checks the last dotted part for rule 2.
			case 21:
				return MatchTypeDotRest2((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			// Rewrite continuation of rule 1 under Callxoperator.
			case 20:
				InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));

				return Rewrite1(InternalFunction.addjoinresult, (Globals) state[0]);
				
			// After the dotted type of rule 1, starts the P1 scan.
			case 19:
				return MatchRest1((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			// Deferred alternative of MatchP1Segment1: searches for a font object one element
			// further.
			case 18:
				return MatchP1Segment1(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);

			// After the font object, binds P2 to the elements that follow it.
			case 17:
				return MatchP2Rest1((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			// After the font TypeMarker, binds and checks LetterN.
			case 16:
				return MatchLetterN1((Compound) state[0], (Frame) arg, (Environment) state[1], ((Globals) state[2]));

			// After LetterN, binds FontProp to the remaining RubyObject arguments.
			case 15:
				return MatchFontPropRest1((Compound) state[0], (Frame) arg, ((Environment) state[1]), (Globals) state[2]);

			// Per-value step of FilterLetterN1: returns the saved frame when this guard value is
			// not FALSE.
			case 14:
				if (!(arg == Globals.FALSE))
				{
					return (Flowable) state[0];
				}
				
				return KStream.theEmptyStream;

			// Checks the last dotted part for rule 1.
			case 13:
				return MatchTypeDotRest1((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			// Deferred alternative of MatchS0Segment1: looks for a later default font item.
			case 12:
				return MatchS0Segment1(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);

			// After the default font item, binds S1 to the elements that follow it.
			case 11:
				return MatchS1Rest1((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			// Rewrite continuation of rule 0 under Callxoperator.
			case 10:
				InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));

				return Rewrite0(InternalFunction.addjoinresult, (Globals) state[0]);

			// After the type and feature filter of rule 0, matches Name and the properties.
			case 9:
				return MatchName0((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			// Deferred alternative of MatchProps1Segment0: looks for a later tab property.
			case 8:
				return MatchProps1Segment0(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);

			// After the tab property, binds Props2 to the arguments that follow it.
			case 7:
				return MatchProps2Rest0((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			// Binds Prop to the whole matched VbProp.
			case 6:
				return BindProp0((Sexp) state[0], (Frame) arg, (Environment) state[1], ((Globals) state[2]));

			// After the name string, binds PropInfoEntry to the other VbProp arguments.
			case 5:
				return MatchPropInfoRest0((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			// Resumes the Index scan for one of several frames with the same segment start.
			case 4:
				return MatchIndexSegment0((Compound) state[0], ((Compound) state[1]), (Frame) arg, (Environment) state[2], (Globals) state[3]);

			// Feature filter of MatchArgs0: evaluates IsTabsFeatureOn0 in the saved env extended
			// by the frame. A single non-FALSE value keeps the frame, FALSE or an empty result
			// drops it, and several values are checked one by one through label 2.
			case 3:
				tempreturn = null;
				tempreturn = IsTabsFeatureOn0(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
				
				if (!(tempreturn == KStream.theEmptyStream))
				{
					if (tempreturn.isSingletonStream())
					{
						if (!(tempreturn == Globals.FALSE))
						{
							return arg;
						}
						
						return KStream.theEmptyStream;
					}
					return tempreturn.flatmap(new GenericInternalFunction(this, 2, arg));
				}
				
				return KStream.theEmptyStream;

			// Per-value step of the feature filter: returns the saved frame when the value is not
			// FALSE.
			case 2:
				if (!(arg == Globals.FALSE))
				{
					return (Flowable) state[0];
				}
				
				return KStream.theEmptyStream;

			// Binds Type after the dotted type of rule 0 matched.
			case 1:
				return BindType0((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			// Checks the last dotted part for rule 0.
			case 0:
				return MatchTypeDotRest0((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);

			}
			return dummyReturn;
		}
		
		/// <summary>
		/// Makes a closure for the same rule bound to another environment; globals is passed as
		/// null, which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternClosure3(closureid, env, null);
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid on args. Without Callxoperator only the first frame,
		/// v.getHead(), is rewritten; with it, every frame is rewritten lazily through the rule's
		/// rewrite label (38, 29, 20 or 10). When nothing matches, Callxoperator gives the empty
		/// stream, a symbol exp is returned unchanged and any other exp raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable val = null;
			Flowable v = null;
			
			switch (closureid)
			{

			case 3:
				
				v = MatchArgs3(args, env, globals);
				
				if (v != KStream.theEmptyStream)
				{
					// A plain call commits to the first solution and ignores the others.
					if (exp != ParserSymbols.Callxoperator)
					{
						val = Rewrite3(env.adjoin(((Frame) (v.getHead()))), globals);
					}
					else
					{
						// Each solution frame goes to label 38, which rewrites it in the closure
						// env.
						return v.flatmap(new GenericInternalFunction(this, 38, globals));
					}
				}

				break;

			case 2:
				
				v = MatchArgs2(args, env, globals);
				
				if (v != KStream.theEmptyStream)
				{
					if (exp != ParserSymbols.Callxoperator)
					{
						val = Rewrite2(env.adjoin(((Frame) (v.getHead()))), globals);
					}
					else
					{
						return v.flatmap(new GenericInternalFunction(this, 29, globals));
					}
				}

				break;

			case 1:
				
				v = MatchArgs1(args, env, globals);
				
				if (v != KStream.theEmptyStream)
				{
					if (exp != ParserSymbols.Callxoperator)
					{
						val = Rewrite1(env.adjoin(((Frame) (v.getHead()))), globals);
					}
					else
					{
						return v.flatmap(new GenericInternalFunction(this, 20, globals));
					}
				}

				break;

			case 0:
				
				v = MatchArgs0(args, env, globals);
				
				if (v != KStream.theEmptyStream)
				{
					if (exp != ParserSymbols.Callxoperator)
					{
						val = Rewrite0(env.adjoin(((Frame) (v.getHead()))), globals);
					}
					else
					{
						return v.flatmap(new GenericInternalFunction(this, 10, globals));
					}
				}

				break;

			}
			
			// No match: the outcome depends on how the closure was invoked.
			if (v == KStream.theEmptyStream)
			{
				// Under Callxoperator a failed match is simply no result.
				if (exp == ParserSymbols.Callxoperator)
				{
					return KStream.theEmptyStream;
				}
				
				// A symbol exp is handed back as the result.
				if ((exp is SymbolAtom))
				{
					return exp;
				}
				
				// Any other input is reported as outside the language.
				throw new OutOfTheLanguageException(exp);
			}
			
			return val;
		}
	}
}
