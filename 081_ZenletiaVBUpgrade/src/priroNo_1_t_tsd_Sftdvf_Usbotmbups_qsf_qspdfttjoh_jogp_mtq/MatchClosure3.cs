/*
 * Implements a four-clause pattern-matching closure over S-expression argument lists. closureid
 * picks the clause that apply runs. Clauses 0, 2 and 3 build environment frames that bind named
 * pattern variables, and the clause body reads them from this.env adjoined with a frame. Each
 * matcher step returns either a frame (one solution), theEmptyStream (no match), or a stream that
 * is flatmapped through a GenericInternalFunction; its integer label and state array lead control
 * back into call, which dispatches the next step. The bodies of clauses 2 and 3 end with
 * PpinfoAddChangedArgsInTypeCorrectorInfo, and they call PpinfoAddTypeCorrectorType first only
 * when the old and new types differ and the old type is IsEqual to the result of Variant. Clause 0
 * applies that Variant check as a guard inside its matcher, and clause 1 only matches and returns
 * Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
	/// <summary>
	/// Every clause body reads IsEqual, Variant, StringAppend and the Ppinfo functions through
	/// this.env adjoined with a match frame, so those names must resolve through the environment
	/// the closure was built with.
	/// </summary>
	[Serializable()]
	public class MatchClosure3 : ClosureAtom
	{
		
		
		/// <summary>
		/// Selects the clause apply runs: 3, 2, 1 or 0. getcopy carries it over, so a copy runs the
		/// same clause against a different environment.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored. The environment goes to the base class and is read
		/// back as this.env by apply and by the body continuations in call.
		/// </summary>
		public MatchClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			
			closureid = cid;
		}
		
		/// <summary>
		/// Tries this clause's matcher on args. exp is both a mode flag and the fallback value.
		/// When it is Symbols.CallxOperator, every matching frame is fed to the body through
		/// flatmap and the caller gets a stream of all results. Otherwise only the first frame is
		/// used and the body runs once. When the matcher yields theEmptyStream, the block after the
		/// switch chooses the failure result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable schemeframe = null;
			switch (closureid)
			{
				
				// Clause 3 expects (name segment segment). MatchHead binds ElementCompleteName,
				// the Old variables from the first segment and the New variables from the second,
				// and ExpandTemplate then acts on them.
				case 3 :
					schemeframe = this.MatchHead(args, this.env, globals);
					// theEmptyStream is one shared instance, so a failed match is detected by
					// reference. Any other stream, including one with several frames, counts as a
					// match.
					if (schemeframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Outside CallxOperator mode only getHead is used, so any further frames
						// the matcher produced are ignored.
						if (exp != Symbols.CallxOperator)
						{
							result = ExpandTemplate(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) schemeframe.getHead()), globals);
						}
						else
						{
							// Label 16 sends each frame back through call, which adjoins it to
							// this.env and runs ExpandTemplate with the globals kept in the state
							// array.
							result = schemeframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[]
							{
								globals
							}));
						}
					}
					break;
				
				// Clause 2 has the same three-part shape but expects ArgParamarray forms inside
				// the segments. Its body, EvaluateCondition, also requires the values of IsOldType
				// and IsNewType to be non-FALSE.
				case 2 :
					schemeframe = this.MatchTemplateHead(args, this.env, globals);
					if (schemeframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.CallxOperator)
						{
							result = EvaluateCondition(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) schemeframe.getHead()), globals);
						}
						else
						{
							// Label 8 is the EvaluateCondition counterpart of label 16.
							result = schemeframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]
							{
								globals
							}));
						}
					}
					break;
				
				// Clause 1 has no CallxOperator branch. MatchTripleForm yields at most the bare
				// PairFrame.nil, and ReturnNil returns Compound.nil in either mode.
				case 1 :
					schemeframe = this.MatchTripleForm(args, this.env, globals);
					if (schemeframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The frame is adjoined as in the other clauses, but ReturnNil does not
						// read the environment.
						result = ReturnNil(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) schemeframe.getHead()), globals);
					}
					break;
				
				// Clause 0 expects (name oldType newType). MatchPatternClause succeeds only when
				// oldType passes the IsEqual-with-Variant guard, and ReturnEmptyOrResult then
				// compares the two types.
				case 0 :
					schemeframe = MatchPatternClause(args, this.env, globals);
					if (schemeframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.CallxOperator)
						{
							result = ReturnEmptyOrResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) schemeframe.getHead()), globals);
						}
						else
						{
							// Label 2 adjoins each frame and runs ReturnEmptyOrResult, like labels
							// 16 and 8.
							result = schemeframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]
							{
								globals
							}));
						}
					}
					break;
				
			}
			// Reached when any clause fails to match. CallxOperator callers get an empty stream
			// (no solutions), a SymbolAtom exp is returned unchanged, and any other exp ends
			// evaluation with OutOfTheLanguageException carrying exp.
			if (schemeframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Symbols.CallxOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Matcher for clause 3. It binds the first element to ElementCompleteName on a fresh
		/// PairFrame.nil and matches the second with MatchSegmentWrap. Each frame that produces
		/// continues through label 15 with the remaining elements. An empty args list, or one
		/// holding only a name, fails. Example: for (n s1 s2), every frame from s1 is passed with
		/// (s2) to MatchSingleSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame schemeframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				schemeframe = schemeframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ElementCompleteName, exp.car));
				// exp now points past the name, so the next test checks whether a second element
				// exists.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable immedResult = this.MatchSegmentWrap(exp.car, schemeframe, env, globals);
				MatchClosure3 thisclosure = this;
				int _clabel = 15;
				object[] state = new object[]
				{
					exp.cdr,env,globals
				};
				// flatmap runs label 15 for each frame from the first segment. It stores
				// (remaining args, env, globals) in state, and call casts them back in that order.
				return immedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, _clabel, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exactly one element is left. For (s2) it matches the contents of s2,
		/// while () or (s2 extra) fails, which is what rejects clause 3 argument lists longer than
		/// three.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSegmentValue(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Non-segment values fail. A SegmentAtom is unwrapped with segmentValue and its list is
		/// matched by MatchSegmentList.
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
		/// Matches the second segment's list. Its first element must be the ArgMarker form
		/// describing the new argument, and each frame from that continues through label 14 with
		/// the rest of the list, which becomes NewArgs. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable immedResult = MatchOptionalItem(exp.car, cframe, env, globals);
				MatchClosure3 thisclosure = this;
				int _clabel = 14;
				object[] state = new object[]
				{
					exp.cdr,env,globals
				};
				// The state order (rest, env, globals) must match the casts in call's label 14
				// case.
				return immedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, _clabel, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds NewArgs to a SegmentAtom running from exp to Compound.nil, that is, the whole
		/// remaining list. It always succeeds, even on an empty list, which gives an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewArgs, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The element must pass wfeFunctorCheckExpression with Symbols.ArgMarker. The returned
		/// form is cast to Compound, and its cdr (everything after the marker) is matched by
		/// MatchRestOfItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgMarker)) != null)
			{
				return MatchRestOfItems(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedy run matcher. Starting at exp, it consumes items while MatchItem accepts them and
		/// binds IsNewOpt to a SegmentAtom spanning the consumed items. It then hands the first
		/// rejected position to MatchRemainder, and it never retries with a shorter run. Example:
		/// for (o1 o2 b T a d) where o1 and o2 are accepted and b is not, IsNewOpt spans (o1 o2)
		/// and MatchRemainder starts at (b T a d). If the first item is rejected, the run is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable leanderresult = null;
			// newframe holds the frame produced by item matches. It is used only to match further
			// items, because the continuation below receives cframe.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = cframe;
			// iseg marks where the run began. On re-entry through label 13, iseg stays fixed while
			// exp has moved on, so the rebuilt segment still spans the whole run.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding is added before the loop, but it holds the same segment object that
			// setEnd updates, so the frame passed on sees the final end of the run.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsNewOpt, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((leanderresult = MatchItem(exp.car, newframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single solution just replaces newframe, and the loop continues in place.
					if (leanderresult.isSingletonStream())
					{
						newframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) leanderresult.getHead();
					}
					else
					{
						// With several solutions, each continues through label 13. That label
						// re-enters this method with the advanced exp and the original iseg, and
						// the new call builds its own segment and binding on the frame it
						// receives.
						return leanderresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]
						{
							exp,iseg,env,globals
						}));
					}
				}
				else
				{
					// The first rejected item ends the run, and the list starting at that item is
					// matched with cframe, which carries the IsNewOpt binding.
					return MatchRemainder(exp, cframe, env, globals);
				}
				// Moves the segment's end past the item just consumed; exp has already advanced to
				// the next item.
				segment.setEnd(exp);
			}
			// When every item was accepted, the remainder is empty, and the match then fails in
			// MatchTwoLeading, which needs a type and a name.
			return MatchRemainder(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Items of the IsNewOpt run are forms accepted by MatchFunctorSuffix: an Optional form
		/// with nothing after the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorSuffix(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchZeroOrMore(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same greedy run scheme as MatchSequence, for items accepted by MatchElement (Byval
		/// forms). The run is bound to IsNewByval, the rest goes to MatchTwoLeading, and re-entry
		/// for multiple solutions uses label 12.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroOrMore(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable leanderresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// Bound before the loop and updated in place by setEnd, as in MatchSequence.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsNewByval, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((leanderresult = MatchElement(exp.car, newframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (leanderresult.isSingletonStream())
					{
						newframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) leanderresult.getHead();
					}
					else
					{
						return leanderresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]
						{
							exp,iseg,env,globals
						}));
					}
				}
				else
				{
					// The rejected item and everything after it must start with the new type and
					// the new argument name.
					return MatchTwoLeading(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchTwoLeading(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchOptionalSuffix(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Takes the first two elements as NewType and NewArgName and binds whatever follows to
		/// NewDefaultValue. Example: (T a d) gives NewType=T, NewArgName=a and a NewDefaultValue
		/// spanning (d). (T a) gives an empty NewDefaultValue, and (T) or () fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoLeading(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewArgName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds NewDefaultValue to the list from exp to the end. It never fails, and an empty tail
		/// gives an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewDefaultValue, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Accepts only a Byval form that passes wfeFunctorCheckExpression and has nothing after
		/// the functor. It returns cframe unchanged, so it binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSuffix(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Byval)) != null)
			{
				return EndOfMatch(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns the frame itself, a one-frame result, when nothing follows the functor, and
		/// theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfMatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Optional counterpart of MatchOptionalSuffix. CheckEnd applies the same empty-tail rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSuffix(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Optional)) != null)
			{
				return CheckEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEnd(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Handles clause 3's first segment. Non-segments fail, and a SegmentAtom's list goes to
		/// MatchSegmentItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentWrap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Mirrors MatchSegmentList for the old argument. The first element must be an ArgMarker
		/// form whose contents fill the Old variables, and label 11 then binds the rest of the list
		/// to OldArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable immedResult = MatchOptionalHead(exp.car, cframe, env, globals);
				MatchClosure3 thisclosure = this;
				int _clabel = 11;
				object[] state = new object[]
				{
					exp.cdr,env,globals
				};
				return immedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, _clabel, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds OldArgs to the segment from exp to the end of the list. An empty rest gives an
		/// empty segment, and it never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldArgs, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Like MatchOptionalItem, but its result leads into the Old chain through MatchAfterHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgMarker)) != null)
			{
				return MatchAfterHead(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRepeatedElement(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedy run of Optional items bound to IsOldOpt, re-entered through label 10 when there
		/// are multiple solutions; the rest goes to MatchRemainderTail. The rules are those of
		/// MatchSequence: the run never shrinks, and cframe, not newframe, is passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedElement(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable leanderresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsOldOpt, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((leanderresult = MatchRepeatItem(exp.car, newframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (leanderresult.isSingletonStream())
					{
						newframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) leanderresult.getHead();
					}
					else
					{
						return leanderresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]
						{
							exp,iseg,env,globals
						}));
					}
				}
				else
				{
					return MatchRemainderTail(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchRemainderTail(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchPairItem(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainderTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchGroup(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedy run of Byval items bound to IsOldByval, re-entered through label 9. The first
		/// rejected item starts the list that MatchPair reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroup(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable leanderresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsOldByval, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((leanderresult = MatchGroupItem(exp.car, newframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (leanderresult.isSingletonStream())
					{
						newframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) leanderresult.getHead();
					}
					else
					{
						return leanderresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]
						{
							exp,iseg,env,globals
						}));
					}
				}
				else
				{
					return MatchPair(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchPair(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchPairTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds OldType and OldArgName from the first two elements and OldDefaultValue from the
		/// rest, and fails if fewer than two elements remain. It is the Old mirror of
		/// MatchTwoLeading.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldArgName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindPair(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldDefaultValue, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Byval form check for MatchGroup items; it binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairTail(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Byval)) != null)
			{
				return CheckPairEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairEnd(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Optional form check for MatchRepeatedElement items; it binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Optional)) != null)
			{
				return CheckPairRemainder(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairRemainder(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of clause 3, run with the match frame adjoined. It calls IsEqual on OldType and
		/// NewType. Only if they differ does it call IsEqual on OldType and the result of calling
		/// Variant with no arguments. When that is also not FALSE, PpinfoAddTypeCorrectorType
		/// receives the StringAppend of ElementCompleteName, Constants.z1203599 and OldArgName,
		/// plus OldType and NewType. The method then returns the stream from
		/// PpinfoAddChangedArgsInTypeCorrectorInfo, whatever the comparison found.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typesDiffer;
			// typesDiffer inverts the first answer of IsEqual: it is FALSE when the types are
			// equal and TRUE otherwise.
			if (env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.OldType).crossCons(env.lookupVariable(Symbols.NewType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				typesDiffer = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				typesDiffer = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			((typesDiffer.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.OldType).crossCons(env.lookupVariable(Symbols.Variant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(Symbols.PpinfoAddTypeCorrectorType).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.ElementCompleteName).crossCons(Constants.z1203599.crossCons(env.lookupVariable(Symbols.OldArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.OldType).crossCons(env.lookupVariable(Symbols.NewType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// The conditional expression above yields plain TRUE when no type change is recorded,
			// so forceAllSolutions always has a stream to force. Forcing runs the recording call
			// eagerly and discards its result before this return.
			return env.lookupVariable(Symbols.PpinfoAddChangedArgsInTypeCorrectorInfo).apply(env.lookupVariable(Symbols.ElementCompleteName).crossCons(env.lookupVariable(Symbols.OldArgs).crossCons(env.lookupVariable(Symbols.NewArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Matcher for clause 2, with the same shape as MatchHead: a name, then a segment matched
		/// by MatchSegmentLiteral, then through label 7 exactly one more segment. The Old variables
		/// come from the first segment and the New variables from the second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame schemeframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				schemeframe = schemeframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ElementCompleteName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each frame from the first segment continues through label 7 with the remaining
				// args.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable immedResult = this.MatchSegmentLiteral(exp.car, schemeframe, env, globals);
				MatchClosure3 thisclosure = this;
				int _clabel = 7;
				object[] state = new object[]
				{
					exp.cdr,env,globals
				};
				return immedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, _clabel, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one element must remain, and it must be a segment; otherwise clause 2 fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSingleSegmentItem(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The second segment's list must begin with an ArgParamarray form. Label 6 then binds the
		/// rest of the list to NewArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable immedResult = MatchSequenceHead(exp.car, cframe, env, globals);
				MatchClosure3 thisclosure = this;
				int _clabel = 6;
				object[] state = new object[]
				{
					exp.cdr,env,globals
				};
				return immedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, _clabel, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds NewArgs to the rest of the second segment's list. An empty rest gives an empty
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequence(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewArgs, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Requires an ArgParamarray form and passes the elements after the functor to
		/// MatchSequenceRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgParamarray)) != null)
			{
				return MatchSequenceRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first element after the functor becomes NewArgName, and the rest is read by
		/// MatchSequenceItems as a run of equal type values. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewArgName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchSequenceItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Unlike the other run loops, the items here do add a binding (NewType). That binding
		/// lives in newframe, and the continuation after the run uses newframe with IsNewType
		/// added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable leanderresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsNewType, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Example: for (A A B), the first A binds NewType=A, the second A is equalp to it,
				// and B is rejected. IsNewType then spans (A A), and Rest2 spans (B).
				if ((leanderresult = MatchLiteral(exp.car, newframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (leanderresult.isSingletonStream())
					{
						newframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) leanderresult.getHead();
					}
					else
					{
						// Label 5 re-enters with the advanced exp and the original iseg, so the
						// new call rebuilds the segment over the whole run.
						return leanderresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]
						{
							exp,iseg,env,globals
						}));
					}
				}
				else
				{
					// By this point setEnd has already moved the segment's end to the rejected
					// item, so the bound run covers exactly the accepted items.
					return MatchLiteralTail(exp, newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsNewType, segment)), env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchLiteralTail(exp, newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsNewType, segment)), env, globals);
		}
		
		/// <summary>
		/// Accepts exp and binds NewType to it if NewType has no value in cframe. Otherwise it
		/// accepts exp only if exp is equalp to the bound NewType. It returns either one frame or
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (cframe.getValue(Symbols.NewType) != null)
			{
				if (!cframe.getBinding(Symbols.NewType).firstValue().equalp(exp))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewType, exp));
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindLiteral(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest2 to the list from the rejected item to the end. It never fails, and an empty
		/// tail gives an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLiteral(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Handles clause 2's first segment. Non-segments fail, and a SegmentAtom's list goes to
		/// MatchLiteralSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchLiteralSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first element must be an ArgParamarray form (checked by MatchLiteralHead). Label 4
		/// then binds the remaining elements of this segment to OldArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable immedResult = MatchLiteralHead(exp.car, cframe, env, globals);
				MatchClosure3 thisclosure = this;
				int _clabel = 4;
				object[] state = new object[]
				{
					exp.cdr,env,globals
				};
				return immedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, _clabel, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindLiteralRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds OldArgs to the rest of the first segment's list, possibly empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLiteralRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldArgs, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Old counterpart of MatchSequenceHead, leading into MatchKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgParamarray)) != null)
			{
				return MatchKeyword(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds OldArgName to the first element after the functor and reads the rest as a run of
		/// equal OldType values. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldArgName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchKeywordTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedy run over items equal to a single OldType value, bound to IsOldType. As in
		/// MatchSequenceItems, the continuation receives newframe, so the OldType binding made by
		/// MatchKeywordValue survives. Label 3 re-enters with the advanced exp when there are
		/// multiple solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTail(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable leanderresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsOldType, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((leanderresult = MatchKeywordValue(exp.car, newframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (leanderresult.isSingletonStream())
					{
						newframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) leanderresult.getHead();
					}
					else
					{
						return leanderresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]
						{
							exp,iseg,env,globals
						}));
					}
				}
				else
				{
					// Rest1 receives the list from the rejected item on. For (A A B), that is (B),
					// with IsOldType spanning (A A).
					return MatchKeywordEnd(exp, newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsOldType, segment)), env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchKeywordEnd(exp, newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsOldType, segment)), env, globals);
		}
		
		/// <summary>
		/// The first item binds OldType, and later items must be equalp to it. If the run is empty,
		/// the frame gets no OldType binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (cframe.getValue(Symbols.OldType) != null)
			{
				if (!cframe.getBinding(Symbols.OldType).firstValue().equalp(exp))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldType, exp));
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordEnd(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindKeyword(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest1 to the rest of the list; it never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeyword(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Body of clause 2. condition is a chain of checks, each evaluated only if the previous
		/// one passed: the value of IsOldType is not FALSE, the value of IsNewType is not FALSE,
		/// IsEqual finds OldType and NewType different, and OldType is IsEqual to the result of
		/// calling Variant with no arguments. Only then does PpinfoAddTypeCorrectorType run, with
		/// the StringAppend of ElementCompleteName, Constants.z1203599 and OldArgName plus both
		/// types. The method always returns PpinfoAddChangedArgsInTypeCorrectorInfo applied to
		/// ElementCompleteName, OldArgs and NewArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
			// IsOldType is bound to the run's SegmentAtom, so this compares the head of that value
			// with FALSE.
			if (env.lookupVariable(Symbols.IsOldType).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				if (env.lookupVariable(Symbols.IsNewType).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable typesDiffer;
					if (env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.OldType).crossCons(env.lookupVariable(Symbols.NewType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						typesDiffer = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
					else
					{
						typesDiffer = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}
					// The ternary skips the Variant call when the two types are equal.
					condition = (typesDiffer.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.OldType).crossCons(env.lookupVariable(Symbols.Variant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
				}
				else
				{
					condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
			else
			{
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			(condition.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(Symbols.PpinfoAddTypeCorrectorType).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.ElementCompleteName).crossCons(Constants.z1203599.crossCons(env.lookupVariable(Symbols.OldArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.OldType).crossCons(env.lookupVariable(Symbols.NewType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// Runs after the conditional call has been forced, whatever condition was.
			return env.lookupVariable(Symbols.PpinfoAddChangedArgsInTypeCorrectorInfo).apply(env.lookupVariable(Symbols.ElementCompleteName).crossCons(env.lookupVariable(Symbols.OldArgs).crossCons(env.lookupVariable(Symbols.NewArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Matcher for clause 1. args must have exactly three elements, and the second and third
		/// must be empty SegmentAtoms; the first element is skipped without being bound. Success
		/// returns the bare PairFrame.nil, so the body sees no pattern variables. Example: (x s s)
		/// with both segments empty matches, while (x s) fails, as does (x s t) with t non-empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleForm(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame schemeframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 3)
			{
				exp = exp.cdr;
				// The type test comes before the cast, so a non-segment element makes the match
				// fail rather than throw.
				if (exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).isEmpty())
				{
					exp = exp.cdr;
					if (exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).isEmpty())
					{
						exp = exp.cdr;
						return schemeframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of clause 1: it ignores env and returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Matcher for clause 0. It binds ElementCompleteName to the first element and binds the
		/// second to OldType. It keeps that frame only if ApplyMatchResult's guard accepts it, then
		/// through label 1 requires exactly one more element, bound to NewType. Example: (n T1 T2)
		/// matches when T1 passes the guard, while (n T1) and (n T1 T2 x) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternClause(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame schemeframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				schemeframe = schemeframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ElementCompleteName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The guard runs before the third element is examined, so it can use only
				// ElementCompleteName and OldType.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable immedResult = ApplyMatchResult(BindMatchedValue(exp.car, schemeframe, env, globals), env, globals);
				MatchClosure3 thisclosure = this;
				int _clabel = 1;
				object[] state = new object[]
				{
					exp.cdr,env,globals
				};
				return immedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisclosure, _clabel, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one element must remain, and it becomes NewType. This method is reached only
		/// through label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewType, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Guard for clause 0's frame. It evaluates BuildRestFrame in env adjoined with
		/// matchresult. It returns matchresult when the answer is not FALSE, and theEmptyStream
		/// when the answer is FALSE or when there is no answer. An answer with several solutions is
		/// filtered through label 0, which yields matchresult once for each non-FALSE solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable leanderresult = null;
				// matchresult is cast to Frame; BindMatchedValue returns a frame, and the
				// empty-stream case was handled above.
				leanderresult = BuildRestFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (leanderresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					leanderresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (leanderresult.isSingletonStream())
					{
						// A singleton answer is compared with Globals.FALSE as an object, the same
						// way label 0 compares each solution.
						if (leanderresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							leanderresult = matchresult;
						}
						else
						{
							leanderresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						leanderresult = leanderresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]
						{
							matchresult
						}));
					}
				}
				return leanderresult;
			}
		}
		
		/// <summary>
		/// Returns the stream of IsEqual applied to OldType and the result of calling Variant with
		/// no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRestFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.OldType).crossCons(env.lookupVariable(Symbols.Variant).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds exp as OldType on cframe and always returns that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldType, exp));
			return cframe;
		}
		
		/// <summary>
		/// Body of clause 0. It returns Compound.nil when IsEqual finds OldType and NewType equal.
		/// Otherwise it returns PpinfoAddTypeCorrectorType applied to ElementCompleteName, OldType
		/// and NewType. Unlike the clause 2 and 3 bodies, it passes the name without StringAppend
		/// and makes no changed-args call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyOrResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typesDiffer;
			if (env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.OldType).crossCons(env.lookupVariable(Symbols.NewType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				typesDiffer = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				typesDiffer = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			return (typesDiffer.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.lookupVariable(Symbols.PpinfoAddTypeCorrectorType).apply(env.lookupVariable(Symbols.ElementCompleteName).crossCons(env.lookupVariable(Symbols.OldType).crossCons(env.lookupVariable(Symbols.NewType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Continuation dispatcher for every flatmap in this class. label selects the step, state
		/// holds the arguments saved at the flatmap site in the order written there, and arg is the
		/// solution being passed on. Body labels 16, 8 and 2 read arg.getHead() as a frame, matcher
		/// labels cast arg to Frame directly, and label 0 filters guard answers. A new label needs
		/// a case here and the same state order at its flatmap site.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				
				case 16 :
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult, and that same value is handed to the body;
					// globals comes from state[0].
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ExpandTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 15 :
					// Labels 15, 14, 11, 7, 6, 4 and 1 carry (rest, env, globals) and continue
					// with the next part of the argument list under the frame in arg.
					result = MatchSingleSegment((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 14 :
					result = MatchSegmentTail((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 13 :
					// Labels 13, 12, 10, 9, 5 and 3 carry (exp, iseg, env, globals) and resume a
					// run loop at the advanced position with the original run start.
					result = MatchSequence((Compound) state[0], (Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 12 :
					result = MatchZeroOrMore((Compound) state[0], (Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 11 :
					result = MatchTail((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 10 :
					result = MatchRepeatedElement((Compound) state[0], (Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 9 :
					result = MatchGroup((Compound) state[0], (Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 8 :
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 7 :
					result = MatchSingleItem((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 6 :
					result = MatchSequenceTail((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 5 :
					result = MatchSequenceItems((Compound) state[0], (Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 4 :
					result = MatchLiteralRest((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 3 :
					result = MatchKeywordTail((Compound) state[0], (Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 2 :
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ReturnEmptyOrResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 1 :
					result = BindFirstItem((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 0 :
					// state[0] is the frame captured in ApplyMatchResult, and it is passed on only
					// for a non-FALSE guard answer.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Builds a new closure with the same closureid over env. globals is passed as null, which
		/// the constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatchClosure3(closureid, env, null);
		}
	}
}
