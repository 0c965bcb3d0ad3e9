/*
 * Rewrites an argument list by one of four pattern rules chosen by closureid, building a new term
 * from the pieces the pattern binds. Matching produces lazy streams of frames. Each *Segments
 * method binds a growing prefix segment, tries the rest of the pattern at every split point, and
 * interleaves the first success with a GenericPromise that resumes the search one cell further.
 * Continuations passed to flatmap and interleave carry an integer label and a state array, and
 * call dispatches them back to the right method. apply composes a term from the head frame, or
 * from every frame when the operator is SymbolRegistry.CallXOperator.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	[Serializable()]
	public class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Rule selector read by apply. 3 composes with ComposeMatches, 2 with ComposeAlternatives,
		/// 1 with ComposeOptions and 0 with ComposeStrings. getcopy passes the value to each copy,
		/// so a copied closure keeps its rule.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// env goes to the base ClosureAtom, and apply and the compose continuations later read it
		/// as env and adjoin match frames onto it. The globals argument is not kept; every method
		/// that needs globals receives it as a parameter or from a continuation's state array.
		/// </summary>
		public StreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the rule selected by closureid, then builds the rewritten term. exp
		/// decides how results come back. When exp is the CallXOperator symbol, every match frame
		/// is composed and the results form one stream; otherwise only the head frame of the match
		/// stream is composed. When nothing matches, a CallXOperator exp gets theEmptyStream, a
		/// SymbolAtom exp is returned unchanged, and any other exp raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			// Both start null. With a closureid outside 0 to 3 no case runs, so temp_Result stays
			// null rather than theEmptyStream, the no-match block below is skipped, and apply
			// returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable funRes = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Result = null;
			switch(this.closureid)
			{
					// Rule 3 accepts args shaped as a prefix bound to AttributesAndArgs, then a
					// SeqMarker term, then exactly one last element bound to Accessibility; the
					// search is in EvaluateSegments.
					case 3: 
						temp_Result = this.EvaluateTop(args, env, globals);
						

						// Every matcher here signals failure by returning the
						// KStream.theEmptyStream object itself, and the tests compare by
						// reference. A matcher that failed by returning some other empty stream
						// would be taken as a success.
						if (!((object) temp_Result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
						{
							

							// Single-result mode: the head frame is adjoined onto the closure's
							// env so the lookups in ComposeMatches see the matched variables; any
							// further frames in the stream are not used.
							if (!((object) exp == (object) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.CallXOperator)) 
							{
								funRes = this.ComposeMatches(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp_Result.getHead()), globals);
							}
							
							else
							{
								// CallXOperator mode: label 28 runs ComposeMatches once per
								// element, taking each element's getHead() as its frame, so the
								// result holds one rewrite per match.
								funRes = temp_Result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, new object[] { globals} ));
							}
						}
						
					break;
					// Rule 2 accepts args whose last element is a SeqMarker term, with everything
					// before it bound to AttributesAndArgs. ComposeAlternatives builds the result,
					// through label 19 in CallXOperator mode.
					case 2: 
						temp_Result = this.EvaluateAlternatives(args, env, globals);
						

						if (!((object) temp_Result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
						{
							

							if (!((object) exp == (object) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.CallXOperator)) 
							{
								funRes = this.ComposeAlternatives(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp_Result.getHead()), globals);
							}
							
							else
							{
								funRes = temp_Result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { globals} ));
							}
						}
						
					break;
					// Rule 1 accepts the same shape as rule 2 but composes through ComposeOptions,
					// with label 11 in CallXOperator mode.
					case 1: 
						temp_Result = this.EvaluateOptions(args, env, globals);
						

						if (!((object) temp_Result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
						{
							

							if (!((object) exp == (object) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.CallXOperator)) 
							{
								funRes = this.ComposeOptions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp_Result.getHead()), globals);
							}
							
							else
							{
								funRes = temp_Result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals} ));
							}
						}
						
					break;
					// Rule 0 searches inside a string atom of args; see EvaluateBodySegments and
					// MatchKeywords. ComposeStrings builds the result, with label 3 in
					// CallXOperator mode.
					case 0: 
						temp_Result = this.EvaluateBody(args, env, globals);
						

						if (!((object) temp_Result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
						{
							

							if (!((object) exp == (object) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.CallXOperator)) 
							{
								funRes = this.ComposeStrings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp_Result.getHead()), globals);
							}
							
							else
							{
								funRes = temp_Result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals} ));
							}
						}
						
					break;
				}
			
			
			// No match for the selected rule. From here the outcome depends only on exp, not on
			// args.
			if (((object) temp_Result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
			{
				

				if (((object) exp == (object) Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.CallXOperator)) 
				{
					funRes = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				else
				{
					

					// A plain symbol operator with no matching args is handed back as the result,
					// so the call evaluates to the operator itself.
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) 
					{
						funRes = exp;
					}
					
					else
					{
						 // Any other operator value has no defined result when the rule fails, and
						 // the exception carries that value.
						 throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			
			return funRes;
		}
		
		/// <summary>
		/// Starts the rule 3 search from PairFrame.nil, so the frame holds only bindings made by
		/// this match. The whole args list serves both as the start of the AttributesAndArgs
		/// segment and as the first split position tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sb = this.EvaluateSegments(exp, exp, emptyFrame, env, globals);
			return sb;
		}
		
		/// <summary>
		/// Enumerates every split of exp into an AttributesAndArgs prefix and a tail that
		/// EvaluateHead accepts. Example with args (a b F y) where only F is a SeqMarker term: the
		/// prefix grows through (), (a) and (a b). At (F y) EvaluateHead binds Accessibility to y.
		/// That stream is returned interleaved with a label 27 promise that restarts this method at
		/// (y), so later splits are searched only when the stream is read past this one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframe0 keeps the frame as it was before the segment binding. The label 27 promise
			// restarts from it, so the resumed search adds its own AttributesAndArgs binding
			// instead of stacking a second one on top.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Result = null;
			

			// The segment object is bound into cframe and then widened in place by setEnd after
			// each failed split. The method returns at the first success, so a segment held by a
			// returned frame is not widened afterwards, and the resumed search creates a new one.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom envl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.AttributesAndArgs, envl));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				

				// The assignment inside the condition keeps the stream for the return below. A
				// split fails only when EvaluateHead hands back the theEmptyStream object.
				if (!((object) (temp_Result = this.EvaluateHead(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
				{
					return temp_Result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 27, new object[] { exp, iseg, cframe0, env, globals} ));
				}
				
				exp = exp.cdr;
				envl.setEnd(exp);
			}
			
			// exp is Compound.nil here, so EvaluateHead returns theEmptyStream; running out of
			// splits ends the stream.
			return this.EvaluateHead(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Accepts a tail of at least two elements. The first must be a SeqMarker term matched by
		/// MatchFunctorArguments, and what follows must be exactly one element, checked through
		/// label 26 by BindSingleArgument. The head match can yield several frames, and each one is
		/// checked against the remainder separately.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexprStream = this.MatchFunctorArguments(exp.car, cframe, env, globals);
				return rexprStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[] { exp.cdr, env, globals} ));
			}
			else
			{ 
         		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
         	}
         }
		
		/// <summary>
		/// Succeeds only on a one-element list. For example, (y) binds Accessibility to y and
		/// returns the extended frame itself as the result, while () or (y z) give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			

			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Accessibility, exp.car));
				return cframe;
			}
			 
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		/// <summary>
		/// A null from wfeFunctorCheckExpression means exp is not a SeqMarker term. Otherwise that
		/// result is cast to Compound, and its cdr, the term's arguments, goes to MatchArguments.
		/// exp is reassigned only locally, so callers keep the original element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			

			if ((!((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.SeqMarker)) == (object) null))) 
			{
				return this.MatchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		/// <summary>
		/// Starts MatchSegments with the argument list as both segment start and first split
		/// position, as EvaluateTop does one level up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the SeqMarker arguments into a Statements prefix and a tail that starts with an
		/// item MatchHeadTail accepts. It uses the same segment, cframe0 and promise scheme as
		/// EvaluateSegments, with label 25 for resumption. Example: for arguments (s1 s2 R c1) with
		/// R the item, the prefix tries (), (s1) and (s1 s2), and succeeds at (R c1) with
		/// Statements bound to (s1 s2).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Result = null;
			

			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom envl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Statements, envl));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				

				if (!((object) (temp_Result = this.MatchHeadTail(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
				{
					return temp_Result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 25, new object[] { exp, iseg, cframe0, env, globals} ));
				}
				
				exp = exp.cdr;
				envl.setEnd(exp);
			}
			
			// exp is nil after the loop, so this returns theEmptyStream and ends the search.
			return this.MatchHeadTail(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Runs three stages in order. EvaluateItem matches exp.car as a ReturnMarker term; label
		/// 22 keeps only frames whose ReturnStatement passes the IsFromExitProperty execution; and
		/// label 24 checks the remaining elements with ProcessArguments. The guard runs first, so
		/// frames it rejects never reach the type checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexprStream = this.EvaluateItem(exp.car, cframe, env, globals);
				return rexprStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[] { env, globals} )).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals} ));
			}
			else
			{ 
         		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
         	}
         }
		
		/// <summary>
		/// Hands the remaining elements to ProcessSegments with the list as its own segment start,
		/// so Comments1 spans from this point to wherever the scan stops.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ProcessSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires every remaining element to pass CheckTypeAtom and binds Comments1 to all of
		/// them. Example: for (c1 c2) where both pass, Comments1 is (c1 c2). If c2 fails,
		/// FinishWithFrame sees the non-nil (c2) and returns theEmptyStream, so the whole split is
		/// rejected. An empty list skips the loop and binds Comments1 to an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexprStream = null;
			

			// The type checks receive cframe0, the frame without the Comments1 binding, while a
			// full pass returns cframe, which has it. CheckTypeAtom returns its input frame
			// unchanged, so replacing cframe0 below does not change which frame is returned.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			

			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom envl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Comments1, envl));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				

				// CheckTypeAtom answers with theEmptyStream or its input frame. On success, exp is
				// advanced before the setEnd below, so the segment includes the element just
				// accepted.
				if (!((object) (rexprStream = this.CheckTypeAtom(exp.car, cframe0, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
				{
					exp = exp.cdr;
					

					// A single-frame answer lets the scan go on in this loop. Any other stream
					// continues the scan once per frame through label 23, which re-enters
					// ProcessSegments with the same iseg.
					if (rexprStream.isSingletonStream()) 
					{
						cframe0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) rexprStream.getHead();
					}
					
					else
					{
						return rexprStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { exp, iseg, env, globals} ));
					}
				}
				else
				{
					// Inside the loop exp is never nil, so this call returns theEmptyStream and
					// one failing element rejects the split.
					return this.FinishWithFrame(exp, cframe, env, globals);
				}
				
				envl.setEnd(exp);
			}
			
			// The loop ended with exp nil, so FinishWithFrame returns cframe with Comments1
			// covering every element.
			return this.FinishWithFrame(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Tests exp against SymbolRegistry.PinvokeCommentStatement through AMHelper.isType. The
		/// frame passes through unchanged, so this check filters elements but binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.PinvokeCommentStatement, exp, env, globals)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
         	return cframe;
         }
		
		/// <summary>
		/// Succeeds only when the scan consumed the whole list. Returning the frame itself makes a
		/// one-frame result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				return cframe;
			}
			 
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		/// <summary>
		/// Looks up ReturnStatement in env, which the caller has already extended with the current
		/// frame, and runs MUtils.the_sexecuting with IsFromExitProperty on it. Label 22 reads the
		/// result as a filter on that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteCurrentBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.IsFromExitProperty, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.ReturnStatement));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateItemFlow(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the item as a ReturnMarker term, which binds ReturnValue to its arguments, then
		/// label 20 binds ReturnStatement. The exp captured for label 20 is this method's own, so
		/// ReturnStatement holds the whole item, not the argument list that MatchFunctorItem works
		/// on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItemFlow(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexprStream = null;
			rexprStream = this.MatchFunctorItem(exp, cframe, env, globals);
			return rexprStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { exp, env, globals} ));
		}
		
		/// <summary>
		/// The frame arrives through label 20 and already holds ReturnValue; this call adds
		/// ReturnStatement to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.ReturnStatement, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same test as MatchFunctorArguments, but with ReturnMarker as the functor. A non-matching
		/// item gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			

			if ((!((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.ReturnMarker)) == (object) null))) 
			{
				return this.MatchItemArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindItemSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds ReturnValue to a segment running from exp to Compound.nil, so it takes all of the
		/// item's arguments at once. There is no split search, and the extended frame is the only
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.ReturnValue, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Applies the value bound to MethodMarker to a list: AttributesAndArgs, then SeqMarker
		/// applied to Statements followed by Comments1, then Accessibility. Example:
		/// AttributesAndArgs (a b), Statements (s1), Comments1 (c1) and Accessibility y give (a b
		/// SeqMarker-result y), with s1 and c1 inside the SeqMarker result. The ReturnMarker item
		/// is not in the result. env must already have the match frame adjoined for the lookups to
		/// succeed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.MethodMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.AttributesAndArgs).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.SeqMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Statements).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Comments1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Accessibility).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Rule 2 entry. Like EvaluateTop, it starts from PairFrame.nil and uses the whole args
		/// list as the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sb = this.EvaluateAlternativeSegments(exp, exp, emptyFrame, env, globals);
			return sb;
		}
		
		/// <summary>
		/// Same split search as EvaluateSegments, with label 18 for resumption, except that
		/// AlternativeHead accepts only a one-element tail. So at most the split before the last
		/// element can succeed. Example: for (a b F) the tries are (a b F), (b F) and (F); only the
		/// last, with AttributesAndArgs (a b), can match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Result = null;
			

			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom envl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.AttributesAndArgs, envl));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				

				if (!((object) (temp_Result = this.AlternativeHead(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
				{
					return temp_Result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] { exp, iseg, cframe0, env, globals} ));
				}
				
				exp = exp.cdr;
				envl.setEnd(exp);
			}
			
			return this.AlternativeHead(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Unlike EvaluateHead, nothing may follow the SeqMarker term here, and no Accessibility
		/// binding is made.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			

			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				return this.MatchAlternativeFunctor(exp.car, cframe, env, globals);
			}
			 
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		/// <summary>
		/// Same SeqMarker test as MatchFunctorArguments, leading into the rule 2 argument matching.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			

			if ((!((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.SeqMarker)) == (object) null))) 
			{
				return this.MatchAlternativeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchAlternativeSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rule 2 counterpart of MatchSegments: a Statements prefix, a ReturnMarker item, then the
		/// Comments1 rest, with label 17 resuming the split search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Result = null;
			

			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom envl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Statements, envl));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				

				if (!((object) (temp_Result = this.MatchAlternativeHead(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
				{
					return temp_Result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new object[] { exp, iseg, cframe0, env, globals} ));
				}
				
				exp = exp.cdr;
				envl.setEnd(exp);
			}
			
			return this.MatchAlternativeHead(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Labels 14 and 16 play the parts that 22 and 24 play in MatchHeadTail: first filter the
		/// frame by the exit test, then type-check the elements after the item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexprStream = this.EvaluateAlternativeItem(exp.car, cframe, env, globals);
				return rexprStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { env, globals} )).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals} ));
			}
			else
			{ 
         		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
         	}
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ProcessAlternativeSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rule 2 counterpart of ProcessSegments. Label 15 takes the per-frame path, and
		/// FinishAlternatives returns the frame only once the list is consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAlternativeSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexprStream = null;
			

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			

			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom envl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Comments1, envl));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				

				if (!((object) (rexprStream = this.CheckAlternativeType(exp.car, cframe0, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
				{
					exp = exp.cdr;
					

					if (rexprStream.isSingletonStream()) 
					{
						cframe0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) rexprStream.getHead();
					}
					
					else
					{
						return rexprStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp, iseg, env, globals} ));
					}
				}
				else
				{
					return this.FinishAlternatives(exp, cframe, env, globals);
				}
				
				envl.setEnd(exp);
			}
			return this.FinishAlternatives(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternativeType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same PinvokeCommentStatement test as CheckTypeAtom; the input frame is returned
			// unchanged on success.
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.PinvokeCommentStatement, exp, env, globals)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
         	return cframe;
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				return cframe;
			}
			 
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAlternativeBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same exit test as ExecuteCurrentBinding, interpreted by label 14.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.IsFromExitProperty, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.ReturnStatement));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateAlternativeFlow(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeFlow(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexprStream = null;
			rexprStream = this.MatchAlternativeItem(exp, cframe, env, globals);
			// Label 12 binds ReturnStatement to the whole item after MatchAlternativeItem has
			// bound ReturnValue to its arguments.
			return rexprStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp, env, globals} ));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.ReturnStatement, exp));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			

			if ((!((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.ReturnMarker)) == (object) null))) 
			{
				return this.MatchAlternativeItemArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeItemArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindAlternativeSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ReturnValue takes every argument of the rule 2 item as one segment.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.ReturnValue, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Applies the value bound to GetPropertyMarker to AttributesAndArgs followed by a single
		/// element: SeqMarker applied to Statements then Comments1. Example: AttributesAndArgs (a),
		/// Statements (s1 s2) and an empty Comments1 give (a SeqMarker-result). There is no
		/// trailing Accessibility element, matching the one-element tail that rule 2 accepts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.GetPropertyMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.AttributesAndArgs).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.SeqMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Statements).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Comments1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rule 1 entry, starting from PairFrame.nil with the same argument shape as rule 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sb = this.EvaluateOptionSegments(exp, exp, emptyFrame, env, globals);
			return sb;
		}
		
		/// <summary>
		/// Rule 1 split search, with label 10 as the resuming promise. OptionsHead accepts only a
		/// one-element tail, so at most the split before the last element succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Result = null;
			

			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom envl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.AttributesAndArgs, envl));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				

				if (!((object) (temp_Result = this.OptionsHead(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
				{
					return temp_Result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, iseg, cframe0, env, globals} ));
				}
				
				exp = exp.cdr;
				envl.setEnd(exp);
			}
			
			return this.OptionsHead(exp, cframe, env, globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OptionsHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			

			// Both tests are needed: exp must be non-nil before exp.cdr is read, and the cdr must
			// be nil so the SeqMarker term is the last argument.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				return this.MatchOptionsFunctor(exp.car, cframe, env, globals);
			}
			 
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionsFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			

			if ((!((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.SeqMarker)) == (object) null))) 
			{
				return this.MatchOptionsArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionsArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchOptionSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rule 1 counterpart of MatchSegments, with label 9 resuming the split of the SeqMarker
		/// arguments around the ReturnMarker item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Result = null;
			

			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom envl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Statements, envl));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				

				if (!((object) (temp_Result = this.MatchOptionsHead(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
				{
					return temp_Result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, iseg, cframe0, env, globals} ));
				}
				
				exp = exp.cdr;
				envl.setEnd(exp);
			}
			
			return this.MatchOptionsHead(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Labels 6 and 8 give the exit filter and then the type check of the elements after the
		/// item, as in MatchHeadTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionsHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexprStream = this.EvaluateOptionItem(exp.car, cframe, env, globals);
				return rexprStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { env, globals} )).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals} ));
			}
			else
			{ 
         		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
         	}
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOptions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ProcessOptionSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rule 1 counterpart of ProcessSegments. Label 7 continues per frame, and FinishOptions
		/// succeeds only when every remaining element passed CheckOptionsType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOptionSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexprStream = null;
			

			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			

			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom envl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Comments1, envl));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				

				if (!((object) (rexprStream = this.CheckOptionsType(exp.car, cframe0, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
				{
					exp = exp.cdr;
					

					if (rexprStream.isSingletonStream()) 
					{
						cframe0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) rexprStream.getHead();
					}
					
					else
					{
						return rexprStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp, iseg, env, globals} ));
					}
				}
				else
				{
					return this.FinishOptions(exp, cframe, env, globals);
				}
				
				envl.setEnd(exp);
			}
			
			return this.FinishOptions(exp, cframe, env, globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOptionsType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.PinvokeCommentStatement, exp, env, globals)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
         	return cframe;
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishOptions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				return cframe;
			}
			 
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteOptionsBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same exit test as ExecuteCurrentBinding, interpreted by label 6.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.IsFromExitProperty, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.ReturnStatement));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateOptionFlow(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionFlow(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexprStream = null;
			rexprStream = this.MatchOptionItem(exp, cframe, env, globals);
			// Label 4 binds ReturnStatement to the whole item once MatchOptionItem has bound
			// ReturnValue.
			return rexprStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp, env, globals} ));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.ReturnStatement, exp));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			

			if ((!((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.ReturnMarker)) == (object) null))) 
			{
				return this.MatchOptionItemArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionItemArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindOptionSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ReturnValue takes every argument of the rule 1 item as one segment.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.ReturnValue, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Builds the same list as ComposeAlternatives but applies the value bound to
		/// SetPropertyMarker. Rules 1 and 2 therefore accept the same input and differ only in what
		/// is applied to the result list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeOptions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.SetPropertyMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.AttributesAndArgs).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.SeqMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Statements).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Comments1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rule 0 entry from PairFrame.nil. It splits args into an S1 prefix, one string atom, and
		/// an S2 rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sb = this.EvaluateBodySegments(exp, exp, emptyFrame, env, globals);
			return sb;
		}
		
		/// <summary>
		/// Split search for rule 0, with label 2 for resumption. Example: for args (p q s r) where
		/// s is a string atom holding the keyword run, S1 tries (), (p) and (p q). At (s r),
		/// BodyHead searches s and label 1 binds S2 to (r). Since the promise keeps scanning, later
		/// string elements can give further matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodySegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Result = null;
			

			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom envl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.S1, envl));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				

				if (!((object) (temp_Result = this.BodyHead(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
				{
					return temp_Result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, iseg, cframe0, env, globals} ));
				}
				
				exp = exp.cdr;
				envl.setEnd(exp);
			}
			
			return this.BodyHead(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// The head must be a string atom whose characters contain the keyword run. Every frame it
		/// gives goes through label 1, which binds everything after the string to S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BodyHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
			{
				

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rexprStream = this.EvaluateStringAtom(exp.car, cframe, env, globals);
				return rexprStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals} ));
			}
			else
			{ 
         		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
         	}
         }
		
		/// <summary>
		/// Takes all remaining elements whole, so rule 0 places no condition on what follows the
		/// string.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindBodySegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Any element that is not a StringAtom fails with theEmptyStream. A StringAtom is searched
		/// as the Compound list returned by toCharList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) 
			{
				return this.EvaluateCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			}
			 
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateCharSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the character list for the keyword run, binding the characters before it to Code1.
		/// Label 0 resumes the scan one position later, so each occurrence can yield a frame.
		/// Example: in a 20-element list with the run starting at index 3, Code1 gets elements 0 to
		/// 2, and MatchKeywords binds Code2 to elements 15 to 19.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Result = null;
			

			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom envl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Code1, envl));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				

				if (!((object) (temp_Result = this.MatchKeywords(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
				{
					return temp_Result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, iseg, cframe0, env, globals} ));
				}
				
				exp = exp.cdr;
				envl.setEnd(exp);
			}
			
			return this.MatchKeywords(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Requires the list to begin with twelve elements equal, by equalp and in the order
		/// written, to the CompoundCache atoms named below. It fails on the first mismatch or when
		/// elements run out. On success, the elements after those twelve go to BindKeywordRest, so
		/// a list of exactly the twelve elements binds Code2 to an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywords(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// arg is true when the list is exhausted or the element differs. The nil test comes
			// first, so exp.car is never read on Compound.nil.
			bool arg = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.CompoundCache.m16852));
			

			if (!(arg)) 
			{
				// Only this method's copy of exp advances; the caller's exp and its segment stay
				// where they were.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			arg = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.CompoundCache.m16852));
			

			if (!(arg)) 
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			arg = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.CompoundCache.m16852));
			

			if (!(arg)) 
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			arg = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.CompoundCache.z116847));
			

			if (!(arg)) 
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			arg = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.CompoundCache.z116887));
			

			if (!(arg)) 
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			arg = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.CompoundCache.m16886));
			

			if (!(arg)) 
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			arg = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.CompoundCache.z117169));
			

			if (!(arg)) 
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			arg = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.CompoundCache.m18586));
			

			if (!(arg)) 
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			arg = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.CompoundCache.m16850));
			

			if (!(arg)) 
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			arg = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.CompoundCache.m16852));
			

			if (!(arg)) 
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			arg = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.CompoundCache.m16852));
			

			if (!(arg)) 
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			arg = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.CompoundCache.m16852));
			

			if (!(arg)) 
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp now points just past the twelfth element, and the rest of the character list
			// becomes Code2.
			return this.BindKeywordRest(exp, exp, cframe, env, globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeywordRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Code2 covers every element from exp to the end of the character list.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Code2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Applies the value bound to CommentOpenMarker to S1, then the value bound to StringType
		/// applied to Code1 followed by Code2, then the S2 elements. The twelve matched elements
		/// are in neither Code1 nor Code2, so they are absent from the rebuilt element. Example: S1
		/// (p), a 3-element Code1, a 5-element Code2 and S2 (r) give (p X r), where X is the
		/// StringType result over those 8 elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeStrings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.CommentOpenMarker).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.S1).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.StringType).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Code1).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.Code2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.SymbolRegistry.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Resumes the continuations created in this class. GenericPromise state holds exp, iseg,
		/// cframe0, env and globals, and restarts a split search at exp.cdr.
		/// GenericInternalFunction state holds the captured arguments, and arg is the element being
		/// mapped, normally a frame. Labels fall into rule groups: 28 to 20 for rule 3, 19 to 12
		/// for rule 2, 11 to 4 for rule 1, and 3 to 0 for rule 0. A creation site and its case here
		/// must use the same number.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable funRes = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_Result = null;
			switch(label)
			{
					case 28: 
						// Per-frame compose for rule 3 in CallXOperator mode. The adjoined
						// environment goes into the static InternalFunction.addjoinresult and is
						// read straight back. It is built on this closure's env, not on an
						// environment from state.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
						funRes = this.ComposeMatches(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
					case 27: 
						// Promise from EvaluateSegments: restarts one cell past the split that
						// succeeded, keeping the original segment start and the frame from before
						// the segment binding.
						funRes = this.EvaluateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
					case 26: 
						// Function from EvaluateHead: arg is a frame from the SeqMarker match, now
						// checked against the single remaining element.
						funRes = this.BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
					case 25: 
						// Promise from MatchSegments: looks for the ReturnMarker item further
						// along the SeqMarker arguments.
						funRes = this.MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
					case 24: 
						// Runs after the exit guard. arg is a frame that survived it, and the
						// elements after the item are now type-checked.
						funRes = this.ProcessArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
					case 23: 
						// Per-frame step of the Comments1 scan, used when CheckTypeAtom answers
						// with more than one frame.
						funRes = this.ProcessSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
					case 22: 
						// Exit guard for rule 3 items. ExecuteCurrentBinding sees the frame
						// through env.adjoin(arg). A single result keeps the frame unless it is
						// the Globals.FALSE object. Several results go through label 21, so
						// results (x FALSE y), with x and y not FALSE, pass the frame twice, while
						// (FALSE) drops it.
						temp_Result = this.ExecuteCurrentBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
						

						// No result at all also rejects the frame.
						if (((object) temp_Result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
						{
							funRes = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else if (temp_Result.isSingletonStream()) 
						{
							if (!((object) temp_Result == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
							{
								return arg;
							}
							funRes = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							return temp_Result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { arg} ));
						}
					break;
					// Per-element step of the multi-result path for label 22. A FALSE element
					// yields no output. Any other element hands back the frame captured in
					// state[0].
					case 21: 
						if (((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						funRes = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					break;
					case 20: 
						// Function from EvaluateItemFlow: state[0] is the original item, bound as
						// ReturnStatement onto the frame that already carries ReturnValue.
						funRes = this.BindItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
					case 19: 
						// Rule 2 counterpart of label 28, composing each frame with
						// ComposeAlternatives on this closure's env.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
						funRes = this.ComposeAlternatives(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
					case 18: 
						// Promise from EvaluateAlternativeSegments: moves the AttributesAndArgs
						// split one cell further.
						funRes = this.EvaluateAlternativeSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
					case 17: 
						// Promise from MatchAlternativeSegments: moves the Statements split one
						// cell further.
						funRes = this.MatchAlternativeSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
					case 16: 
						// Runs after the rule 2 exit guard: type-checks the elements after the
						// item for the surviving frame.
						funRes = this.ProcessAlternatives((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
					case 15: 
						// Per-frame step of the rule 2 Comments1 scan.
						funRes = this.ProcessAlternativeSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
					case 14: 
						// Exit guard for rule 2 items, read the same way as label 22, with label
						// 13 for multiple results.
						temp_Result = this.ExecuteAlternativeBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
						

						if (((object) temp_Result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
						{
							funRes = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else if (temp_Result.isSingletonStream()) 
						{
							if (!((object) temp_Result == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
							{
								return arg;
							}
							funRes = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							return temp_Result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { arg} ));
						}
					break;
					case 13: 
						// Multi-result step of label 14: a FALSE element contributes nothing, and
						// any other element returns the frame from state[0].
						if (((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						funRes = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					break;
					case 12: 
						// Function from EvaluateAlternativeFlow: binds the whole rule 2 item as
						// ReturnStatement.
						funRes = this.BindAlternativeItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
					case 11: 
						// Rule 1 counterpart of label 28, composing each frame with ComposeOptions
						// on this closure's env.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
						funRes = this.ComposeOptions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
					case 10: 
						// Promise from EvaluateOptionSegments: moves the AttributesAndArgs split
						// one cell further.
						funRes = this.EvaluateOptionSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
					case 9: 
						// Promise from MatchOptionSegments: moves the Statements split one cell
						// further.
						funRes = this.MatchOptionSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
					case 8: 
						// Runs after the rule 1 exit guard: type-checks the elements after the
						// item.
						funRes = this.ProcessOptions((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
					case 7: 
						// Per-frame step of the rule 1 Comments1 scan.
						funRes = this.ProcessOptionSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
					case 6: 
						// Exit guard for rule 1 items, read the same way as label 22, with label 5
						// for multiple results.
						temp_Result = this.ExecuteOptionsBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
						

						if (((object) temp_Result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
						{
							funRes = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else if (temp_Result.isSingletonStream()) 
						{
							if (!((object) temp_Result == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
							{
								return arg;
							}
							funRes = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							return temp_Result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { arg} ));
						}
					break;
					case 5: 
						// Multi-result step of label 6: a FALSE element contributes nothing, and
						// any other element returns the frame from state[0].
						if (((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
						{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						funRes = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					break;
					case 4: 
						// Function from EvaluateOptionFlow: binds the whole rule 1 item as
						// ReturnStatement.
						funRes = this.BindOptionItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
					case 3: 
						// Rule 0 counterpart of label 28, composing each frame with ComposeStrings
						// on this closure's env.
						Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
						funRes = this.ComposeStrings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
					case 2: 
						// Promise from EvaluateBodySegments: tries the next element as the string
						// atom, with S1 one cell longer.
						funRes = this.EvaluateBodySegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
					case 1: 
						// Function from BodyHead: after a keyword match in the string, binds S2 to
						// every element after it.
						funRes = this.ProcessBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
					case 0: 
						// Promise from EvaluateCharSegments: resumes the keyword scan one
						// character later.
						funRes = this.EvaluateCharSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
			
			// A label with no case leaves funRes null.
			return funRes;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Copies keep the rule and take the new environment. Passing null for globals is
			// harmless because the constructor does not use it.
			return new StreamClosure(this.closureid, env, null);
		}
	}
}
