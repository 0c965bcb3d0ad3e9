/*
 * Implements a closure object whose apply runs one of four pattern-driven bodies, chosen by
 * closureid, against its argument list. Each body first matches the arguments into a Frame of
 * symbol bindings, or KStream.theEmptyStream on failure, then evaluates with env adjoined by that
 * frame. The matchers are built from small steps that each return a frame or the empty stream and
 * chain through flatmap or interleave. Deferred steps carry their inputs in an object[] and
 * re-enter through call by integer label. Bindings made by one body are read back from env by the
 * next: body 0 creates a closure with id 1 that later reads m242390 from its captured env.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
	/// <summary>
	/// Serializable closure atom; closureid, not the type, decides the behaviour of apply.
	/// </summary>
	[System.Serializable()]
	public class GoalClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the body in apply and is copied by getcopy; apply has cases for 0 to 3.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is accepted but not stored; only the id and env are kept.
		/// </summary>
		public GoalClosure(int cid, Environment env, Globals globals):base(env){
			closureid = (int) (cid);
		}
		
		/// <summary>
		/// Matches args for the body chosen by closureid and runs that body. When the match fails,
		/// the result depends on exp: the empty stream if exp is SymbolTable2.z1241809, exp itself
		/// if it is a SymbolAtom, otherwise an OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Flowable join_result = null;
			bool step_success;
			object[] var_state;
			switch(closureid)
			{
				
				case 0: 
				{
					// Succeeds only for a one-element args list whose element passes the functor
					// check in CheckFunctorArguments.
					join_result = BindFirstElement(args, env, globals);
					
					step_success = (join_result != KStream.theEmptyStream);
					if (step_success)
					{
						// When exp differs from z1241809, only the first matching frame is used;
						// when it equals it, every frame of the match stream is run through call
						// label 2.
						step_success = (exp != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (SymbolTable2.z1241809));
						if (step_success)
						{
							result = ExpandFirstClause(env.adjoin(((Frame) (join_result.getHead()))), globals);
						}
						else
						{
							// Label 2 adjoins each frame to this closure's env and runs
							// ExpandFirstClause with the globals saved in slot 0.
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_args_0 = join_result;
							var step_closure = this;
							int step_label = 2;
							var_state = new object[1];
							var_state[0] = globals;
							result = join_args_0.flatmap(new GenericInternalFunction(step_closure, step_label, var_state));
						}
					}
					
					break;
					
				}
				
				case 1: 
				{
					// Binds the single argument to m242268; a list of any other length gives the
					// empty stream and falls to the failure handling after the switch.
					join_result = BindSingleArgument(args, env, globals);
					
					step_success = (join_result != KStream.theEmptyStream);
					if (step_success)
					{
						result = ApplyCombinedArguments(env.adjoin(((Frame) (join_result.getHead()))), globals);
					}
					
					break;
					
				}
				
				case 2: 
				{
					// Binds the single argument to z1241787, then applies the function bound to
					// z1242899 to it.
					join_result = ExtractFirstArgument(args, env, globals);
					
					step_success = (join_result != KStream.theEmptyStream);
					if (step_success)
					{
						result = ApplyFirstArgument(env.adjoin(((Frame) (join_result.getHead()))), globals);
					}
					
					break;
					
				}
				
				case 3: 
				{
					// Enumerates every way the single goal argument can be split by ResolveGoal;
					// same first-frame versus all-frames choice as case 0, with label 11 for the
					// latter.
					join_result = EvaluateHead(args, env, globals);
					
					step_success = (join_result != KStream.theEmptyStream);
					if (step_success)
					{
						step_success = (exp != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (SymbolTable2.z1241809));
						if (step_success)
						{
							result = RunSetup(env.adjoin(((Frame) (join_result.getHead()))), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_args_0 = join_result;
							var step_closure = this;
							int step_label = 11;
							var_state = new object[1];
							var_state[0] = globals;
							result = join_args_0.flatmap(new GenericInternalFunction(step_closure, step_label, var_state));
						}
					}
					
					break;
					
				}
				
				
			}
			
			// Shared failure handling for every case: it runs only when the match stream is empty,
			// whichever body was selected.
			step_success = (join_result != KStream.theEmptyStream);
			if (!step_success)
			{
				step_success = (exp != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (SymbolTable2.z1241809));
				if (!step_success)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// A SymbolAtom is passed back unchanged as the result stream.
					step_success = (exp is SymbolAtom);
					if (step_success)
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
		/// Rebinds the same body to a new environment; globals is passed as null because the
		/// constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			return new GoalClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects built
		/// in this class. The layout of state depends on the label and must match the array filled
		/// at the site that chose that label. arg is the frame produced by the preceding stream
		/// step.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				
				case 0: 
				{
					// Labels 0 and 1 resume the list scans in ProcessTypedArguments and
					// ProcessArgumentList at the remaining list, with the original segment start
					// in slot 1.
					result = ProcessTypedArguments((Compound) (state[0]), (Compound) (state[1]), (Frame) (arg), (Environment) (state[2]), (Globals) (state[3]));
					break;
				}
				
				case 1: 
				{
					result = ProcessArgumentList((Compound) (state[0]), (Compound) (state[1]), (Frame) (arg), (Environment) (state[2]), (Globals) (state[3]));
					break;
				}
				
				case 2: 
				{
					// The static InternalFunction.addjoinresult is used only as a temporary; it is
					// overwritten and read on the next line.
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					result = ExpandFirstClause(InternalFunction.addjoinresult, (Globals) (state[0]));
					break;
				}
				
				case 3: 
				{
					result = MatchEndMarker((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					break;
				}
				
				case 4: 
				{
					// Part of the EvaluateGuarded chain: after the start-marker test, label 3
					// lazily adds the end-marker test with the same saved state.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result = MatchStartMarker((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Globals) (state[3]));
					var step_closure = this;
					int step_label = 3;
					object[] var_state = new object[4];
					var_state[0] = state[0];
					var_state[1] = state[1];
					var_state[2] = state[2];
					var_state[3] = state[3];
					result = join_result.interleave(new GenericPromise(step_closure, step_label, var_state));
					break;
				}
				
				case 5: 
				{
					// Used by ApplyMatchResult for a multi-valued predicate result: each FALSE
					// value drops the frame, any other value yields the saved match frame in slot
					// 0.
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]);
					break;
				}
				
				case 6: 
				{
					result = MatchSegment((Compound) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2]));
					break;
				}
				
				case 7: 
				{
					result = EvaluateRest((Compound) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2]));
					break;
				}
				
				case 8: 
				{
					// Continues InterleaveSegments one element past the saved position, with the
					// original segment start and the frame that has no m242310 binding.
					result = InterleaveSegments(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				}
				
				case 9: 
				{
					result = ExpandSegment((Compound) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2]));
					break;
				}
				
				case 10: 
				{
					result = BindGoal((Sexp) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2]));
					break;
				}
				
				case 11: 
				{
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					result = RunSetup(InternalFunction.addjoinresult, (Globals) (state[0]));
					break;
				}
				
			}
			
			return result;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstClause(Environment env, Globals globals)
		{
			// Calls the function bound to m241792 with two arguments: a new closure of body 1
			// capturing env, and the value of m241922 from the match.
			return env.lookupVariable(SymbolTable2.m241792).apply(new GoalClosure(1, env, globals).crossCons(env.lookupVariable(SymbolTable2.m241922).crossCons((Flowable) (Compound.nil))), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombinedArguments(Environment env, Globals globals)
		{
			// Calls z1242439 with the m242390 segment bound by body 0's match, found through the
			// captured env, and the m242268 argument of this call.
			return env.lookupVariable(SymbolTable2.z1242439).apply(env.lookupVariable(SymbolTable2.m242390).crossCons(env.lookupVariable(SymbolTable2.m242268).crossCons((Flowable) (Compound.nil))), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			// Returns a fresh frame or the empty stream; the frame is itself the one-solution
			// result.
			Frame result = PairFrame.nil;
			
			bool step_success = ((exp != Compound.nil) &&
					   (exp.cdr == Compound.nil));
			if (!step_success)
			{
				return KStream.theEmptyStream;
			}
			
			result = result.addBinding(new Binding(SymbolTable2.m242268, exp.car));
			return result;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			
			bool step_success = ((exp != Compound.nil) &&
					   (exp.cdr == Compound.nil));
			if (step_success)
			{
				// Unlike BindSingleArgument, the single element is not bound directly; its functor
				// arguments are scanned instead.
				return CheckFunctorArguments(exp.car, result, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgumentType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool step_success;
			
			// Passes the frame through unchanged when exp is of type z1243227, so the check adds
			// no bindings.
			step_success = AMHelper.isType(SymbolTable2.z1243227, exp, env, globals);
			
			if (!step_success)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTypedList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessTypedArguments(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypedArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool step_success;
			
			step_success = AMHelper.isType(SymbolTable2.z1243231, exp, env, globals);
			
			if (!step_success)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckListEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second half of the argument split. It extends the m241922 segment over each leading
		/// element of type z1243231 and then requires the list to be exhausted via CheckListEnd.
		/// The scan is greedy with no backtracking, so one failing element before the end makes the
		/// whole match fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTypedArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result = null;
			Frame loop_frame = cframe;
			// The segment starts empty (start and end both at iseg) and is bound before the loop;
			// its end is moved with setEnd as elements are accepted.
			SegmentAtom o0_segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m241922, o0_segment));
			while (exp != Compound.nil)
			{
				join_result = CheckTypedArgument(exp.car, loop_frame, env, globals);
				if (join_result != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (join_result.isSingletonStream())
					{
						loop_frame = ((Frame) (join_result.getHead()));
						// Advanced only on a single-frame check result; otherwise the rest of the
						// scan is deferred per frame through call label 0.
						o0_segment.setEnd(exp);
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_args_0 = join_result;
						var step_closure = this;
						int step_label = 0;
						var state0 = new object[4];
						state0[0] = exp;
						state0[1] = iseg;
						state0[2] = env;
						state0[3] = globals;
						return join_args_0.flatmap(new GenericInternalFunction(step_closure, step_label, state0));
					}
				}
				else
				{
					// Stopping at a failing element still goes through CheckListEnd, which fails
					// unless that element was past the end.
					return CheckListEnd(exp, cframe, env, globals);
				}
			}
			return CheckListEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// First half of the split: binds m242390 to the longest prefix whose elements are of type
		/// z1243227, then hands the remainder to the second scan. Example: for (a1 a2 b1) where
		/// only the a elements pass z1243227 and b1 passes z1243231, m242390 covers a1 a2 and
		/// m241922 covers b1. An element passing both checks always lands in the first segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgumentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result = null;
			Frame loop_frame = cframe;
			SegmentAtom o0_segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m242390, o0_segment));
			while (exp != Compound.nil)
			{
				join_result = CheckArgumentType(exp.car, loop_frame, env, globals);
				if (join_result != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (join_result.isSingletonStream())
					{
						loop_frame = ((Frame) (join_result.getHead()));
						o0_segment.setEnd(exp);
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_args_0 = join_result;
						var step_closure = this;
						int step_label = 1;
						var state0 = new object[4];
						state0[0] = exp;
						state0[1] = iseg;
						state0[2] = env;
						state0[3] = globals;
						return join_args_0.flatmap(new GenericInternalFunction(step_closure, step_label, state0));
					}
				}
				else
				{
					// A failing element ends the first segment and becomes the first element
					// offered to the second scan.
					return ProcessTypedList(exp, cframe, env, globals);
				}
			}
			return ProcessTypedList(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessArgumentList(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool step_success;
			
			// The result is null unless exp is a compound headed by functor m243238; its cdr is
			// the argument list scanned.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243238);
			
			step_success = exp != null;
			if (step_success)
			{
				return ProcessArguments(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstArgument(Environment env, Globals globals)
		{
			// Applies z1242899 to the single argument bound by ExtractFirstArgument.
			return env.lookupVariable(SymbolTable2.z1242899).apply(env.lookupVariable(SymbolTable2.z1241787).crossCons((Flowable) (Compound.nil)), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			
			bool step_success = ((exp != Compound.nil) &&
					   (exp.cdr == Compound.nil));
			if (!step_success)
			{
				return KStream.theEmptyStream;
			}
			
			result = result.addBinding(new Binding(SymbolTable2.z1241787, exp.car));
			return result;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSetup(Environment env, Globals globals)
		{
			// Runs a fixed sequence of side effects in env, forcing each stream fully so the
			// effects happen now and in order. It calls the_sexecuting for z1243245 with m242002,
			// copies z1242017 into m243246, and defines z1243247. It then passes z1243247 to
			// z1242841 and m242764 and passes the goal m243248 to z1242899.
			MUtils.the_sexecuting(SymbolTable2.z1243245, env.lookupVariable(SymbolTable2.m242002)).apply((Compound) (Compound.nil), null, globals).forceAllSolutions();
			env.setVariable(SymbolTable2.m243246, env.lookupVariable(SymbolTable2.z1242017)).forceAllSolutions();
			((Sexp) (env.defineVariable(SymbolTable2.z1243247, env.lookupVariable(SymbolTable2.m242060).apply(env.lookupVariable(SymbolTable2.m242018).crossCons(env.lookupVariable(SymbolTable2.m242300).crossAppend((Flowable) (Compound.nil))), null, globals)))).forceAllSolutions();
			env.lookupVariable(SymbolTable2.z1242841).apply(env.lookupVariable(SymbolTable2.z1243247).crossCons((Flowable) (Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolTable2.m242764).apply(env.lookupVariable(SymbolTable2.z1243247).crossCons((Flowable) (Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolTable2.z1242899).apply(env.lookupVariable(SymbolTable2.m243248).crossCons((Flowable) (Compound.nil)), null, globals).forceAllSolutions();
			// Repeats the opening the_sexecuting call but returns its stream unforced as the
			// body's result.
			return MUtils.the_sexecuting(SymbolTable2.z1243245, env.lookupVariable(SymbolTable2.m242002)).apply((Compound) (Compound.nil), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			
			bool step_success = ((exp != Compound.nil) &&
					   (exp.cdr == Compound.nil));
			if (step_success)
			{
				return ResolveGoal(exp.car, result, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Yields the frame once for each marker exp matches: m243156 here, then m243084 and
		/// z1243095 through labels 4 and 3. The streams are combined by interleave, so later tests
		/// run lazily.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuarded(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame loop_frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result = null;
			join_result = MatchAnyMarker(exp, cframe, env, globals);
			
			var step_closure = this;
			int step_label = 4;
			object[] var_state = new object[4];
			var_state[0] = exp;
			var_state[1] = loop_frame;
			var_state[2] = env;
			var_state[3] = globals;
			return join_result.interleave(new GenericPromise(step_closure, step_label, var_state));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool step_success;
			
			// A marker matches either as the bare symbol or as the expression inside a typed
			// expression.
			step_success = exp.equalp(SymbolTable2.m243156) ||
				 ((exp.typedExpressionp()) &&
				  (exp.getExpression().equalp(SymbolTable2.m243156)));
			
			if (!step_success)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStartMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool step_success;
			
			step_success = exp.equalp(SymbolTable2.m243084) ||
				 ((exp.typedExpressionp()) &&
				  (exp.getExpression().equalp(SymbolTable2.m243084)));
			
			if (!step_success)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool step_success;
			
			step_success = exp.equalp(SymbolTable2.z1243095) ||
				 ((exp.typedExpressionp()) &&
				  (exp.getExpression().equalp(SymbolTable2.z1243095)));
			
			if (!step_success)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches every position in the list where EvaluateBody succeeds. Elements skipped before
		/// that position are bound to m242310 as a segment starting at iseg. Example: for (x y g f
		/// r) where y passes and f is the functor, one solution has m242310 = (x), z1242017 = y,
		/// m242018 = f's arguments and m242300 = (r).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame loop_frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result = null;
			SegmentAtom o0_segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m242310, o0_segment));
			while (exp != Compound.nil)
			{
				// EvaluateBody tests the element at exp and then needs the next element to be an
				// m243062 functor, so a passing element without one still fails here.
				join_result = EvaluateBody(exp, cframe, env, globals);
				if (join_result == KStream.theEmptyStream)
				{
					exp = exp.cdr;
					o0_segment.setEnd(exp);
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_args_0 = join_result;
					var step_closure = this;
					int step_label = 8;
					object[] var_state = new object[5];
					var_state[0] = exp;
					var_state[1] = iseg;
					var_state[2] = loop_frame;
					var_state[3] = env;
					var_state[4] = globals;
					// After a success, label 8 lazily restarts the search one element later, so
					// all split points are produced, interleaved.
					return join_args_0.interleave(new GenericPromise(step_closure, step_label, var_state));
				}
			}
			// Reached only with exp at nil, where EvaluateBody returns the empty stream.
			return EvaluateBody(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the element after the tested one to be an m243062 functor, then binds the rest
		/// of the list through label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				object[] var_state = new object[3];
				var_state[0] = exp.cdr;
				var_state[1] = env;
				var_state[2] = globals;
				return CheckFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, var_state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1242017, exp));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAgainstEnvironment(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m242362).apply(env.lookupVariable(SymbolTable2.z1242017).crossCons((Flowable) (Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Runs the predicate bound to m242362 on the z1242017 term and keeps matchresult unless
		/// the answer is FALSE. A singleton result is compared to FALSE directly; a longer stream
		/// is filtered per value through label 5, so one frame may be yielded several times.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Environment env, Globals globals)
		{
			bool step_success;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			
			step_success = (matchresult != KStream.theEmptyStream);
			
			if (!step_success)
			{
				return KStream.theEmptyStream;
			}
			result = null;
			result = RunAgainstEnvironment(env.adjoin(((Frame) (matchresult))), globals);
			step_success = (result != KStream.theEmptyStream);
			if (!step_success)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				// The singleton test decides whether the stream is treated as a single value.
				step_success = result.isSingletonStream();
				if (!step_success)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_args_0 = result;
					var step_closure = this;
					int step_label = 5;
					var var_state = new object[1];
					var_state[0] = matchresult;
					result = join_args_0.flatmap(new GenericInternalFunction(step_closure, step_label, var_state));
				}
				else if (result != Globals.FALSE)
				{
					result = matchresult;
				}
				else
				{
					result = KStream.theEmptyStream;
				}
			}
			return result;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFunctorBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds m242018 to the segment from exp to the end of the list, which here is the
			// functor's whole argument list.
			cframe = cframe.addBinding(new Binding(SymbolTable2.m242018, new SegmentAtom(exp, (Compound) (Compound.nil))));
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddFunctorBinding(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool step_success;
			
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243062);
			
			step_success = exp != null;
			if (step_success)
			{
				return BindFunctorSegment(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds m242300 to everything after the functor term, through the end of the list.
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m242300, new SegmentAtom(exp, (Compound) (Compound.nil))));
		}
		
		/// <summary>
		/// An empty list gives the empty stream, which ends the search in InterleaveSegments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				object[] var_state = new object[3];
				var_state[0] = exp.cdr;
				var_state[1] = env;
				var_state[2] = globals;
				return ApplyMatchResult(BindCurrentTerm(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 7, var_state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The list's first element must be a marker; the search in ExpandSegment then runs over
		/// the elements after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				object[] var_state = new object[3];
				var_state[0] = exp.cdr;
				var_state[1] = env;
				var_state[2] = globals;
				return EvaluateGuarded(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, var_state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCompoundGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool step_success;
			
			// wfeCheckExpression gives null when exp is not a usable compound, which fails the
			// goal.
			exp = WfeHelper.wfeCheckExpression(exp);
			
			step_success = exp != null;
			if (step_success)
			{
				return EvaluateSequence((Compound) (exp), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Every split produced for the goal gets the whole goal bound to m243248 through label 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			object[] var_state = new object[3];
			var_state[0] = exp;
			var_state[1] = env;
			var_state[2] = globals;
			return CheckCompoundGoal(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, var_state));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Adds m243248 last, so RunSetup can pass the original goal expression to z1242899.
			cframe = cframe.addBinding(new Binding(SymbolTable2.m243248, exp));
			return cframe;
		}
	}
}
