/*
 * Matches a pattern against argument lists and runs the body that closureid selects, producing
 * streams of binding frames. apply runs a binder for the chosen closureid; the binder's first
 * frame is adjoined to the environment for the body, or, under CallXOperator, the body is run once
 * per frame through call. The matcher chain from MatchAndCheck down to BindTailSegment searches a
 * segment for an EPair element whose key equals the value bound to MyEventName. Each element tried
 * records the skipped prefix (ZeroRule), the remainder (SecondRule), and the inner pair's head and
 * tail (MapName, FirstRule). call resumes these searches: label 1 resumes the scan after a match
 * and label 0 binds what follows a matched element.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu1_mtq
{
	public partial class SegmentPatternClosure : ClosureAtom 
	{
		/// <summary>
		/// Needs at least one element: the head is bound to MapName and the rest is handed on as a
		/// segment; an empty list yields the empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			//var-75
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.MapName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			
			// exp is passed as both the segment start and the current position, so the segment
			// built there spans the whole remainder.
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// FirstRule covers from exp to the end of the list, e.g. (x y z) after the head gives
			// the segment (y z); the extended frame itself is returned as the single result.
			return cframe = cframe.addBinding(new Binding(PredefinedSymbols.FirstRule, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			
			// Starts from an empty frame and accepts exactly one argument, e.g. (e) binds
			// EventName to e, while () or (e f) give the empty stream.
			Frame cframe5 = PairFrame.nil;
			//exactn-7
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe5 = cframe5.addBinding(new Binding(PredefinedSymbols.EventName, exp.car));
				return (cframe5);
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchWithEnvironment(Environment env, Globals globals)
		{
			return MatchAndCheck(env, globals);
		}
		/// <summary>
		/// Yields Globals.FALSE only when an element keyed by the event name is found and its
		/// MapName is equalp to CachedConstants.EmptyName; otherwise, including when no element
		/// matches, it yields Globals.TRUE.
		/// </summary>
		public Flowable MatchAndCheck(Environment env, Globals globals)
		{
			
			//try_next_v-17
			Sexp cphi5 = ((Sexp) env.lookupVariable(PredefinedSymbols.EPair).apply(env.lookupVariable(PredefinedSymbols.EventName).
				crossCons((Flowable) (env.lookupVariable(PredefinedSymbols.UCArrayEvents).crossCons(Compound.nil))), null, globals).getHead());
			Flowable fvalue5 = null;
			//seq_to_set-1
			Frame cframe7 = PairFrame.nil;
			
			//fail-3
			//nester-1
			//nestor-1
			if (!((fvalue5 = MatchSexpWithFrame(cphi5, cframe7, env, globals))== (KStream.theEmptyStream)))
			{
				// Only the first matching frame is used; later interleaved alternatives are never
				// pulled from the stream.
				env = env.adjoin((Frame) fvalue5.getHead());
				// EqualQuery is called with (MapName value, EmptyName) and its answer is inverted:
				// anything other than FALSE becomes FALSE.
				return (((env.lookupVariable(PredefinedSymbols.EqualQuery).apply(env.lookupVariable(PredefinedSymbols.MapName).
					crossCons(((Sexp) CachedConstants.EmptyName).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) ? ((Flowable) (Globals.FALSE)) : ((Flowable) (Globals.TRUE))));
			}
			else
			//DO_CUT-34
			{
				// No element with the wanted key (or a value that is not an EPair form) also
				// counts as TRUE.
				return (Globals.TRUE);
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives back the expression or null; only an EPair form goes on,
		/// and its cdr is its argument list.
		/// </summary>
		public Flowable MatchSexpWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			//test_psa_u-15
			//alpha_regcall-2
			//only_call-2
			//should_return_value2-1
			//should_return_value-1
			//should_evaluate_segments-1
			//should_return_value3-1
			//NORMAL-2
			//after_matching_first_formula_descendant_call_places-1
			//after_matching_first_formula_itself_place-1
			//FINAL: matching_finished-4
			//FINAL: matching_finished-5
			//register_fail_stack_place-7
			//register_fail_stack_place-8
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return (MatchPairArguments(((Compound) (((Compound) exp))).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// The pair must have exactly two arguments: the first is bound to MyEventName for later
		/// key comparison, the second must be a segment.
		/// </summary>
		public Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			//var-square_bracket_pattern4
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.MyEventName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			
			//var-brace_pattern5
			//exactn-8
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return (MatchSegmentAtom(exp.car, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// A non-segment second argument fails; a segment's elements are scanned from its first
		/// element.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			//test_complete-24
			//shared_success-9
			//success_unifying_lists-30
			//register_fail_stack_place-9
			//register_fail_stack_place-10
			if (exp is SegmentAtom)
			{
				return (MatchSegmentBody(((Sexp) (((SegmentAtom) ((Sexp) exp)))).segmentValue(), cframe,
					env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans exp element by element, trying each as a keyed entry; iseg stays the segment start
		/// so the prefix before the current element can be recorded.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// The unextended frame is kept so the resumed scan binds ZeroRule afresh instead of
			// stacking a second binding.
			Frame cf16 = cframe;
			Flowable fvalue4 = null;
			// The prefix runs from iseg to exp; at the start it is empty.
			SegmentAtom segvalue4 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(PredefinedSymbols.ZeroRule, segvalue4));
			
			//2nd_fail-13
			while (exp != Compound.nil)
			{
				//2nd_fail-12
				//succeed_yielding-12
				if (!((fvalue4 = FlatMapRemainder(exp, cframe, env, globals))== (KStream.theEmptyStream)))
				{
					// Results found here are interleaved with a promise that, through call label
					// 1, restarts the scan one element further, so every matching position is
					// eventually offered.
					return (fvalue4.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, cf16, env, globals})));
				}
				//matched_star-4
				//succeed_repeat_continue1-6
				//succeed_yielding-13
				//succeed_repeat_no_more_matches-1
				//continuation_end-12
				//do_async-21
				exp = exp.cdr;
				// setEnd lengthens the prefix held by segvalue4 to cover the element just
				// rejected, e.g. after failing on a in (a b c) ZeroRule covers (a) while b is
				// tried; once the list is exhausted the final call gets nil and yields the empty
				// stream.
				segvalue4.setEnd(exp);
			}
			//first_fail-20
			return FlatMapRemainder(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries the current element; each frame it produces is passed through call label 0 with
		/// the rest of the list, which binds that rest as SecondRule.
		/// </summary>
		public Flowable FlatMapRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			//hop_group-5
			//test_psa_i-20
			//alpha_regcall-3
			//standalone-2
			//standalone-3
			//NORMAL-3
			//BEFORE-32: next_rule-4
			//BEFORE-36: next_rule-4
			//C-S1a-6
			//C-S1-4
			//succeed_repeat_next_psa-12
			//FINAL: matching_finished-7
			//FINAL: matching_finished-8
			//hop_operation-67
			//succeed_repeat_start_next_psa-40
			//register_pipe_descendant_call-7
			//register_pipe_descendant_call-8
			//nested_pipe_continue-17
			//nested_pipe_continue-18
			//register_fail_stack_place-11
			//register_fail_stack_place-12
			//register_fail_stack_place-27
			//register_fail_stack_place-30
			//register_fail_stack_place-31
			if (exp != Compound.nil)
			{
				
				Flowable fv5 = MatchFunctorSexp(exp.car, cframe, env, globals);
				return (fv5.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, 
					env, globals})));
			}
			else
			{
				// Reached when the scan has run past the last element.
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Entry for call label 0: exp is the list following the matched element.
		/// </summary>
		public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// SecondRule covers everything after the matched element, e.g. matching b in (a b c)
			// gives (c).
			return cframe = cframe.addBinding(new Binding(PredefinedSymbols.SecondRule, new SegmentAtom(
				exp, Compound.nil)));
		}
		/// <summary>
		/// An element must itself be an EPair form; anything else is skipped by the scan in
		/// InterleaveSegments.
		/// </summary>
		public Flowable MatchFunctorSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			//test_psa_u-16
			//alpha_regcall-4
			//only_call-3
			//should_return_value2-2
			//should_return_value-2
			//should_evaluate_segments-2
			//should_return_value3-2
			//NORMAL-4
			//FINAL: matching_finished-10
			//FINAL: matching_finished-11
			//register_fail_stack_place-13
			//register_fail_stack_place-14
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return (MatchEqualHead(((Compound) (((Compound) exp))).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// The element's first argument must be equalp to the MyEventName value bound by
		/// MatchPairArguments, and exactly one argument must follow it.
		/// </summary>
		public Flowable MatchEqualHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			//equalp-8
			if (exp != Compound.nil && cframe.getBinding(PredefinedSymbols.MyEventName).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			
			//exactn-9
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return (MatchTailSexp(exp.car, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// The element's second argument must again be an EPair form, whose arguments are then
		/// split into head and tail.
		/// </summary>
		public Flowable MatchTailSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			//test_complete-25
			//shared_success-10
			//success_unifying_lists-31
			//register_fail_stack_place-15
			//register_fail_stack_place-16
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, PredefinedSymbols.EPair)) != null)
			{
				return (MatchTailArguments(((Compound) (((Compound) exp))).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchTailArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			//var-17
			if (exp != Compound.nil)
			{
				// The inner pair's first argument is bound to MapName, which MatchAndCheck
				// compares with EmptyName.
				cframe = cframe.addBinding(new Binding(PredefinedSymbols.MapName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// FirstRule receives the rest of the inner pair's arguments as a segment running to
			// the end.
			return cframe = cframe.addBinding(new Binding(PredefinedSymbols.FirstRule, new SegmentAtom(
				exp, Compound.nil)));
		}
		/// <summary>
		/// Continuation dispatcher: label is chosen where a GenericInternalFunction or
		/// GenericPromise is created, state is the array captured then, and arg is the frame or
		/// stream fed in at resume time.
		/// </summary>
		public override Flowable  call(int label, object[] state, Sexp arg)
		{
			Flowable res=null;
			switch (label)
			{
				
				case 10: 
					// Labels 10, 9 and 8 come from apply under CallXOperator: each frame is
					// adjoined to the closure's environment before its body runs, with the result
					// kept in the static InternalFunction.addjoinresult.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = ComposeEvaluation(InternalFunction.addjoinresult, (Globals) state[0]); 
					break;
				
				case 9: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = BuildPipeline(InternalFunction.addjoinresult, (Globals) state[0]); 
					break;
				
				case 8: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = BuildDispatch(InternalFunction.addjoinresult, (Globals) state[0]); 
					break;
				
				case 7:
					// Labels 7, 5 and 3 resume scans one element past state[0], keeping the
					// segment start and the frame from before the prefix binding.
					res = MatchSegmentsRecursive(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 6:
					// Labels 6, 4 and 2 receive a matched frame as arg, with the remainder list
					// and the environment held in state.
					res = MatchSegmentAll((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 5:
					res = InterleaveSegments2(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 4:
					res = BindRemainder((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3:
					res = InterleaveTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 2:
					res = BindTailFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1:
					// Resumes InterleaveSegments after the element in state[0] with the original
					// frame state[2].
					res = InterleaveSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 0:
					// state[0] is the list after the matched element; arg is the frame produced by
					// matching that element.
					res = MatchSegmentStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			
			return res;
		}
		
		/// <summary>
		/// Selects which binder and body apply runs; getcopy passes it on.
		/// </summary>
		public int closureid = 0;
		
		public SegmentPatternClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// The binder's result decides the outcome: a non-empty stream runs the body, while an
		/// empty stream falls through to the failure handling after the switch.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable first = null;
			switch (closureid)
			{
				
				case 11:
					// Ids 11, 9 and 7 can run their body per frame; the other ids always use only
					// the first frame.
					first = EvaluateFormCall(args, env, globals);
					if (first != KStream.theEmptyStream)
					{
						
						// Without CallXOperator only the head frame is adjoined, so any
						// alternative bindings are ignored.
						if ((Sexp) exp != PredefinedSymbols.CallXOperator)
						{
							res = ComposeEvaluation(env.adjoin((Frame) first.getHead()), globals);
						}
						else
						{
							// The captured globals become state[0] for call label 10, which
							// adjoins each frame in turn.
							res = first.flatmap(new GenericInternalFunction(this, 10, new object[]{globals}));
						}
					}
					
					break;
				
				case 10: 
					first = BindSingleArgument2(args, env, globals);
					if (first != KStream.theEmptyStream)
					{
						res = EvaluateConditional(env.adjoin((Frame) first.getHead()), globals);
					}
					
					break;
				
				case 9:
					first = EvaluateGuardedForm(args, env, globals);
					if (first != KStream.theEmptyStream)
					{
						
						if ((Sexp) exp != PredefinedSymbols.CallXOperator)
						{
							res = BuildPipeline(env.adjoin((Frame) first.getHead()), globals);
						}
						else
						{
							res = first.flatmap(new GenericInternalFunction(this, 9, new object[]{globals}));
						}
					}
					
					break;
				
				case 8: 
					first = BindSingleArgument(args, env, globals);
					if (first != KStream.theEmptyStream)
					{
						res = EvaluateGuard(env.adjoin((Frame) first.getHead()), globals);
					}
					
					break;
				
				case 7:
					first = BindFirstArgument(args, env, globals);
					if (first != KStream.theEmptyStream)
					{
						
						if ((Sexp) exp != PredefinedSymbols.CallXOperator)
						{
							res = BuildDispatch(env.adjoin((Frame) first.getHead()), globals);
						}
						else
						{
							res = first.flatmap(new GenericInternalFunction(this, 8, new object[]{globals}));
						}
					}
					
					break;
				
				case 6: 
					first = BindSingleValue(args, env, globals);
					if (first != KStream.theEmptyStream)
					{
						res = EvaluateNegatedPattern(env.adjoin((Frame) first.getHead()), globals);
					}
					
					break;
				
				case 5: 
					first = BindSingleVariable(args, env, globals);
					if (first != KStream.theEmptyStream)
					{
						res = EvaluateMatchEntry(env.adjoin((Frame) first.getHead()), globals);
					}
					
					break;
				
				case 4:
					first = BindSingleSegment(args, env, globals);
					if (first != KStream.theEmptyStream)
					{
						res = EvaluateSegmentEntry(env.adjoin((Frame) first.getHead()), globals);
					}
					
					break;
				
				case 3: 
					first = BindSingleElement(args, env, globals);
					if (first != KStream.theEmptyStream)
					{
						res = EvaluateSimpleEntry(env.adjoin((Frame) first.getHead()), globals);
					}
					
					break;
				
				case 2: 
					first = BindSingleHead(args, env, globals);
					if (first != KStream.theEmptyStream)
					{
						res = Resolve(env.adjoin((Frame) first.getHead()), globals);
					}
					
					break;
				
				case 1: 
					first = MatchSingleArgument(args, env, globals);
					if (first != KStream.theEmptyStream)
					{
						res = MatchWithEnvironment(env.adjoin((Frame) first.getHead()), globals);
					}
					
					break;
				
				case 0: 
					first = BindEvaluateArguments(args, env, globals);
					if (first != KStream.theEmptyStream)
					{
						res = Evaluate(env.adjoin((Frame) first.getHead()), globals);
					}
					
					break;
				
			}
			// Binding failed: a CallXOperator call yields no results, a symbol is returned
			// unchanged, and any other expression is rejected with OutOfTheLanguageException.
			if (first == KStream.theEmptyStream)
			{
				//failfinal-5
				if ((Sexp) exp == PredefinedSymbols.CallXOperator)
				{
					res = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						res = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}
		
		/// <summary>
		/// The copy keeps the same closureid but binds it to the given environment.
		/// </summary>
		public override ClosureAtom  getcopy(Environment env)
		{
			return new SegmentPatternClosure(closureid, env, null);
		}
	}
}
