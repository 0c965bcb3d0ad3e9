/*
 * Implements several compiled rule bodies as one closure type, and closureid picks which body
 * apply runs. Body 3 decides whether a control's event, after an optional suffix, is found in the
 * VB events mapping table. Body 1 evaluates each argument of a compound depth-first and then
 * applies the evaluated functor, while bodies 2 and 0 each evaluate a single operand. Each body
 * first matches its argument list into a fresh frame, adjoins that frame to the captured
 * environment, and reads its parameters back as variables. Lazy steps are deferred through
 * GenericInternalFunction and GenericPromise objects that call back into call with a label and a
 * packed state array, so each array's layout must match the case that unpacks it.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {
	[System.Serializable]
	public class LogicClosure : ClosureAtom {
		/// <summary>
		/// Selects the body apply runs; apply has cases for 0 through 3, and getcopy carries the id
		/// into the copy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored; only the id and the environment handed to the base
		/// class are kept.
		/// </summary>
		public LogicClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// Matches the argument list of body 3. Exactly three elements bind CtlName, EventName and
		/// ForCall in order, so (b1 Click x) binds CtlName to b1 and EventName to Click. Any other
		/// length returns the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindArguments(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp.Length() == 3) {
				frame = frame.addBinding(new Binding(Symbols.CtlName, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.EventName, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.ForCall, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ExecuteRule(Environment env, Globals globals) {
			// The type-name function is taken out of the symbol table value, and the id reference
			// of the control name is computed. CtlType is defined as that function applied to it,
			// and forcing all solutions settles the definition before later lookups read it.
			var getTypeName = MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable));
			Flowable idRef = env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.CtlName).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			((Sexp)env.defineVariable(Symbols.CtlType, getTypeName.apply(idRef.crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();

			// Derives CompleteTypeName from CtlType in the same way, so it must run after CtlType
			// is defined.
			var getCompleteName = MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable));
			((Sexp)env.defineVariable(Symbols.CompleteTypeName, getCompleteName.apply(env.lookupVariable(Symbols.CtlType).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();

			Flowable fromUserLibrary = env.lookupVariable(Symbols.IsFromUserLibrary).apply(env.lookupVariable(Symbols.CompleteTypeName).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			// The suffix is appended only when IsFromUserLibrary yields something other than FALSE
			// and ForCall is FALSE. Both tests compare by reference against the single FALSE
			// object.
			bool appendSuffix = (object)fromUserLibrary.getHead() != (object)Globals.FALSE
				&& (object)env.lookupVariable(Symbols.ForCall).getHead() == (object)Globals.FALSE;
			if (appendSuffix) {
				// EventName is rebound with setVariable rather than defined anew, so HoldsQuery
				// later reads the suffixed name, e.g. Click followed by EventSuffix.
				Flowable appended = env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)Literals.EventSuffix).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
				((Sexp)env.setVariable(Symbols.EventName, appended)).forceAllSolutions();
			}

			// IsToActiveX heads a chain of three tests run through labels 6, 5 and 4. A non-FALSE
			// result passes through and FALSE falls to the next test, so the rule returns FALSE
			// only when IsToActiveX, IsActiveXException and IsActiveXControlArray all yield FALSE.
			Flowable toActiveX = env.lookupVariable(Symbols.IsToActiveX).apply(env.lookupVariable(Symbols.CtlType).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			// The continuations unpack env from index 0 and globals from index 1.
			object[] state = new object[] { env, globals };
			if ((object)toActiveX.flatmap(new GenericInternalFunction(this, 6, state)).getHead() == (object)Globals.FALSE)
				return Globals.FALSE;
			return HoldsQuery(env, globals);
		}

		/// <summary>
		/// Continuation for label 6, which receives each IsToActiveX result. A condition that is
		/// still symbolic cannot be decided and raises UnknownErrorException.
		/// </summary>
		public Flowable ReduceDisjunction(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if ((object)arg != (object)Globals.FALSE)
				return arg;
			// IsActiveXException is called with two arguments, the control name and an empty list.
			Flowable activeXException = env.lookupVariable(Symbols.IsActiveXException).apply(env.lookupVariable(Symbols.CtlName).crossCons(((Sexp)Compound.nil).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			object[] state = new object[] { env, globals };
			return activeXException.flatmap(new GenericInternalFunction(this, 5, state));
		}

		/// <summary>
		/// Continuation for label 5, which receives the IsActiveXException result. On FALSE it asks
		/// IsActiveXControlArray, passing the control name alone.
		/// </summary>
		public Flowable ReduceConjunction(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if ((object)arg != (object)Globals.FALSE)
				return arg;
			Flowable controlArray = env.lookupVariable(Symbols.IsActiveXControlArray).apply(env.lookupVariable(Symbols.CtlName).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			object[] state = new object[] { env, globals };
			return controlArray.flatmap(new GenericInternalFunction(this, 4, state));
		}

		/// <summary>
		/// Last link, label 4: it returns FALSE or the constant unchanged, so the whole chain
		/// yields the first non-FALSE test result or FALSE.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if ((object)arg == (object)Globals.FALSE)
				return Globals.FALSE;
			return arg;
		}

		/// <summary>
		/// Builds the goal (EPair EventName table), where table is the value stored under
		/// MappingTableKey in VbEventsMappingTable. It reports TRUE as soon as the matcher yields
		/// any frame; only whether the solution stream is empty is checked, never its contents.
		/// </summary>
		public Flowable HoldsQuery(Environment env, Globals globals) {
			Flowable hash = env.lookupVariable(Symbols.GetHash).apply(((Sexp)Literals.MappingTableKey).crossCons(env.lookupVariable(Symbols.VbEventsMappingTable).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			Sexp goal = env.lookupVariable(Symbols.EPair).apply(env.lookupVariable(Symbols.EventName).crossCons(hash.crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead();
			if ((object)SolveGoal(goal, PairFrame.nil, env, globals) != (object)KStream.theEmptyStream)
				return Globals.TRUE;
			return Globals.FALSE;
		}

		/// <summary>
		/// Entry of a hand-unrolled match of the pattern EPair of N and a Bag that contains,
		/// anywhere, an EPair whose first element equals N. A goal whose functor is not EPair fails
		/// with the empty stream.
		/// </summary>
		public Flowable SolveGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.EPair);
			if (exp != null)
				return SolveGoalTail(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds N to the first element and requires exactly one more element, the bag; a list of
		/// any other length fails.
		/// </summary>
		public Flowable SolveGoalTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(Symbols.N, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return SolveLastGoal(exp.car, cframe, env, globals);
		}

		public Flowable SolveLastGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The second element must have functor Bag, and its element list is then searched.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Bag);
			if (exp != null)
				return SolveSegment(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable SolveSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return SolveGoalSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans the bag left to right for an element that matches, with S1 spanning the skipped
		/// prefix from iseg to exp. The SegmentAtom is mutated with setEnd instead of being
		/// rebound, because cframe already holds it. For bag (a b c) where b matches, S1 spans just
		/// a. Later matches come lazily from the label 3 promise, which resumes at exp.cdr from
		/// startFrame so S1 is bound on a frame that doesn't already carry it.
		/// </summary>
		public Flowable SolveGoalSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
			while (exp != Compound.nil) {
				Flowable solutions = SolveFirstGoal(exp, cframe, env, globals);
				if ((object)solutions != (object)KStream.theEmptyStream) {
					object[] state = new object[] { exp, iseg, startFrame, env, globals };
					return solutions.interleave(new GenericPromise(this, 3, state));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only once exp is nil, so this returns the empty stream.
			return SolveFirstGoal(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the head element; then, for each resulting frame, the label 2 continuation binds
		/// S2 to the elements after it.
		/// </summary>
		public Flowable SolveFirstGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			Flowable solutions = SolveGoalHead(exp.car, cframe, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return solutions.flatmap(new GenericInternalFunction(this, 2, state));
		}

		public Flowable SolveAllGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// S2 spans from exp to the end of the list; iseg is not used.
			return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable SolveGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.EPair);
			if (exp != null)
				return SolveTailGoals(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable SolveTailGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The element's first part must be equalp to the N bound earlier, and the remainder is
			// bound as S11 whatever its length.
			if (exp == Compound.nil || !cframe.getBinding(Symbols.N).firstValue().equalp(exp.car))
				return KStream.theEmptyStream;
			exp = exp.cdr;
			return AddRestBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.S11, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Argument matcher for body 1: exactly one argument, else the empty stream.
		/// </summary>
		public Flowable SolveUnaryArgument(Compound exp, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return SolveUnaryGoal(exp.car, PairFrame.nil, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Splits the expression into Functor and Rest, and then the label 0 continuation also
		/// binds OriginalStructure to the unsplit expression.
		/// </summary>
		public Flowable SolveUnaryGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable solutions = SolveCheckedGoal(exp, cframe, env, globals);
			object[] state = new object[] { exp, env, globals };
			return solutions.flatmap(new GenericInternalFunction(this, 0, state));
		}

		public Flowable BindFrameValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.OriginalStructure, (Flowable)exp));
		}

		public Flowable SolveCheckedGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// An expression that wfeCheckExpression rejects yields null and fails the match.
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null)
				return SolveHeadGoal((Compound)exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable SolveHeadGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty compound has no functor, so the match fails.
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(Symbols.Functor, (Flowable)exp.car));
			exp = exp.cdr;
			return BindRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable CollectSolutions(Environment env, Globals globals) {
			// Each element of Rest is mapped through a new body-2 closure over this environment,
			// which evaluates it depth-first, and the results become NewRest.
			Flowable newRest = env.lookupVariable(Symbols.MapSegment).apply(new LogicClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.Rest).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			((Sexp)env.defineVariable(Symbols.NewRest, newRest)).forceAllSolutions();
			// The functor is evaluated in the optimized environment, and the resulting procedure
			// is applied to NewRest appended to nil as its argument list.
			Flowable evaluator = env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			Flowable result = evaluator.apply(env.lookupVariable(Symbols.NewRest).crossAppend((Flowable)Compound.nil), (Flowable)null, globals);
			((Sexp)env.defineVariable(Symbols.Result, result)).forceAllSolutions();
			// Result is read back from the environment after being forced, rather than returned
			// straight from the application.
			return env.lookupVariable(Symbols.Result);
		}

		/// <summary>
		/// Matches the same way as ExtractOneTerm: exactly one argument binds Operand, and any
		/// other count gives the empty stream.
		/// </summary>
		public Flowable ExtractSingleBinding(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(Symbols.Operand, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable QueryFacts(Environment env, Globals globals) {
			// Body 2 passes the operand to EvalDepthFirst; this is the per-element step that
			// CollectSolutions maps over Rest.
			return env.lookupVariable(Symbols.EvalDepthFirst).apply(env.lookupVariable(Symbols.Operand).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		public Flowable ExtractOneTerm(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(Symbols.Operand, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable OptimizeAndSolve(Environment env, Globals globals) {
			// Body 0 evaluates the operand in the optimized environment and returns the value
			// through the Result variable.
			Flowable result = env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Operand).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			((Sexp)env.defineVariable(Symbols.Result, result)).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}

		/// <summary>
		/// Resumes a deferred step: label selects the step, and state must be laid out as its
		/// creator packed it. For example, label 3 expects exp, iseg, start frame, env and globals.
		/// For labels 2 and 0 arg is itself the frame produced upstream, and for label 1 its head
		/// is that frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
			case 6:
				result = ReduceDisjunction(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 5:
				result = ReduceConjunction(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 4:
				result = ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
				break;
			case 3:
				result = SolveGoalSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 2:
				result = SolveAllGoals((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 1:
				// Label 1 runs body 1 once for each frame from the argument match, on the
				// closure's own environment.
				result = CollectSolutions(env.adjoin((Frame)(object)arg.getHead()), (Globals)state[0]);
				break;
			case 0:
				result = BindFrameValue((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return result;
		}

		/// <summary>
		/// Runs the body chosen by closureid. A non-empty match frame is adjoined to the captured
		/// environment, and the body runs there.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid) {
			case 2:
				bindings = ExtractSingleBinding(args, env, globals);
				if ((object)bindings != (object)KStream.theEmptyStream)
					result = QueryFacts(env.adjoin((Frame)(object)bindings.getHead()), globals);
				break;
			case 3:
				bindings = BindArguments(args, env, globals);
				if ((object)bindings != (object)KStream.theEmptyStream)
					result = ExecuteRule(env.adjoin((Frame)(object)bindings.getHead()), globals);
				break;
			case 1:
				bindings = SolveUnaryArgument(args, env, globals);
				if ((object)bindings != (object)KStream.theEmptyStream) {
					// Under CallXOperator every match frame is processed lazily through label 1;
					// otherwise only the first frame is used.
					if ((object)exp != (object)Symbols.CallXOperator) {
						result = CollectSolutions(env.adjoin((Frame)(object)bindings.getHead()), globals);
					} else {
						object[] state = new object[] { globals };
						result = bindings.flatmap(new GenericInternalFunction(this, 1, state));
					}
				}
				break;
			case 0:
				bindings = ExtractOneTerm(args, env, globals);
				if ((object)bindings != (object)KStream.theEmptyStream)
					result = OptimizeAndSolve(env.adjoin((Frame)(object)bindings.getHead()), globals);
				break;
			}
			// A failed argument match becomes the empty stream under CallXOperator, returns exp
			// itself when it is a symbol, and otherwise raises OutOfTheLanguageException.
			if ((object)bindings == (object)KStream.theEmptyStream) {
				if ((object)exp == (object)Symbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// The copy keeps the id but closes over the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new LogicClosure(closureid, env, null);
		}
	}
}
