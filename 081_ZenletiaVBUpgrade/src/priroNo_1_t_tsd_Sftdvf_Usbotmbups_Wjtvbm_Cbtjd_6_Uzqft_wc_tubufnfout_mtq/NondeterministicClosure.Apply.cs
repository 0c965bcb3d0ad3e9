/*
 * Implements the bodies of the closures registered for an assignment type in a rule-based
 * migration language, and the type constructor that registers them. apply picks one of four bodies
 * by closureid, matches the call's arguments into a Frame, and runs the chosen body in the
 * closure's environment extended by that frame. When matching fails, apply returns an empty stream
 * or the original symbol, or throws, depending on exp. The objects built here
 * (GenericInternalFunction, GenericPromise) carry this closure, an integer label and a state
 * array, and call dispatches on those labels. Each label must therefore agree with the layout of
 * the array built for it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
	using exceptions_Renamed = Zenletia.Kablok.Runtime.exceptions;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

	public partial class NondeterministicClosure : ClosureAtom
	{
		/// <summary>
		/// Dispatches a continuation label to its step, unpacking the state array by position.
		/// Labels whose step receives a Frame from arg keep the other values in state as expression
		/// or Compound, Environment and Globals. Labels with four entries read the Frame from
		/// state[1] instead. Labels 26, 24, 23, 14, 12 and 11 expect five entries and pass on the
		/// cdr of state[0], so state[0] must be a Compound. Labels 10 to 6 pass arg itself along
		/// with an environment and globals. An unknown label falls to default, and call then
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret_val = null;
			switch (label)
			{

				case 42:
				{
					ret_val = EvaluateExpression((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}

				case 41:
				{
					ret_val = ProcessLastConjunct((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 40:
				{
					ret_val = BindQueryResult((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 39:
				{
					ret_val = EvaluateOrClause((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}

				case 38:
				{
					ret_val = BindNegationResult((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 37:
				{
					ret_val = EvaluateRuleBody((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}

				case 36:
				{
					ret_val = EvaluateSegmentStep((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}

				case 35:
				{
					ret_val = BindConjunctOperand((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 34:
				{
					ret_val = BindConjunctResult((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 33:
				{
					ret_val = EvaluateConjunct((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}

				case 32:
				{
					ret_val = BindGoalResult((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 31:
				{
					ret_val = EvaluateGoal((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}

				case 30:
				{
					ret_val = BindQueryOperand((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 29:
				{
					// This is the flatmap step built by apply for closureid 2. arg is one match
					// result, and its head Frame extends env. The extended environment is stored
					// in the static InternalFunction.addjoinresult, and the body is then solved
					// with the Globals kept in state[0].
					InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					ret_val = SolveInEnvironment(InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}

				case 28:
				{
					ret_val = BindSolveOperand((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 27:
				{
					ret_val = SolveGoal((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}

				case 26:
				{
					ret_val = SolveListTail(((Compound) state[0]).cdr, (Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}

				case 25:
				{
					ret_val = BindListOperand((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 24:
				{
					ret_val = SolveListPrefix(((Compound) state[0]).cdr, (Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}

				case 23:
				{
					ret_val = RunSolveTail(((Compound) state[0]).cdr, (Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}

				case 22:
				{
					ret_val = BindRunOperand((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 21:
				{
					ret_val = RunSolve((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}

				case 20:
				{
					ret_val = BindSingleOperand((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 19:
				{
					// Labels 19, 18 and 17 form a chain over the same four state entries. The
					// third alternative's stream is produced now and interleaved with a promise
					// for label 18. Label 18 interleaves the second alternative with a promise for
					// label 17, which is the first alternative. Each later alternative is wrapped
					// in a GenericPromise rather than being evaluated here.
					Flowable left = DelegateToAltPathThree((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					
					NondeterministicClosure me_int = this;
					int tag = 18;
					// A fresh array copies the four entries, so label 18 sees the same expression,
					// frame, environment and globals.
					object[] arguments = new object[]{(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
					ret_val = left.interleave((Forzable)(new GenericPromise(me_int, tag, arguments)));
					break;
				}
	
				case 18:
				{
					// Label 18 is the second link: the second alternative now, and label 17
					// deferred behind it.
					Flowable left = DelegateToAltPathTwo((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					
					NondeterministicClosure me_int = this;
					int tag = 17;
					object[] arguments = new object[]{(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
					ret_val = left.interleave((Forzable)(new GenericPromise(me_int, tag, arguments)));
					break;
				}
	
				case 17:
				{
					// Label 17 is the end of the chain, so no further promise is built.
					ret_val = DelegateToAltPath((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}

				case 16:
				{
					ret_val = BindDefaultSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 15:
				{
					ret_val = MatchSexp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}

				case 14:
				{
					ret_val = MatchSegmentPrefix(((Compound) state[0]).cdr, (Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}

				case 13:
				{
					ret_val = MatchSegmentBody((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case 12:
				{
					ret_val = MatchPairSegmentPrefix(((Compound) state[0]).cdr, (Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}

				case 11:
				{
					ret_val = MatchSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}

				case 10:
				{
					// Labels 10 to 6 test the value in arg as it arrives, with the environment and
					// globals taken from state.
					ret_val = ApplyIfTruthy(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}

				case 9:
				{
					ret_val = ApplyIfFalse(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}

				case 8:
				{
					ret_val = PassThroughTruthy(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}

				case 7:
				{
					ret_val = RejectIfFalse(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}

				case 6:
				{
					ret_val = PassThroughTruthyStrict(arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}

				case 5:
				{
					// Label 5 tests one candidate frame. ApplyMatchList is evaluated in the stored
					// environment extended by the frame in arg, and the frame survives once for
					// each non-FALSE result. With results (1 FALSE 2), for example, label 4 yields
					// the frame twice.
					Flowable evaluatedConseq = null;
	
					evaluatedConseq = ApplyMatchList(((Environment) state[0]).adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					// An empty result drops the frame without building a continuation.
					if (evaluatedConseq == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						ret_val = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (evaluatedConseq.isSingletonStream())
					{
						// A singleton stream is compared with Globals.FALSE directly, so any other
						// single value keeps the frame unchanged.
						if (evaluatedConseq != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							return arg;
						}
						else
						{
							ret_val = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						// For a stream of several results, label 4 receives the frame in its state
						// and maps each result either to that frame or to the empty stream.
						Flowable left = evaluatedConseq;
						NondeterministicClosure me_int = this;
						int tag = 4;
						object[] arguments = new object[1];
						arguments[0] = arg;
						return left.flatmap((InternalFunction)(new GenericInternalFunction(me_int, tag, arguments)));
					}
					break;
				}

				case 4:
				{
					// Labels 4 and 1 keep the stored frame for any non-FALSE value and drop it
					// for FALSE.
					if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						ret_val = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				}

				case 3:
				{

					ret_val = DispatchEmptyMatch((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}

				case 2:
				{
					Flowable evaluatedConseq = null;
	
					// Label 2 repeats label 5's filter, with MatchesExecutingOnce as the test and
					// label 1 as the per-result step.
					evaluatedConseq = MatchesExecutingOnce(((Environment) state[0]).adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if (evaluatedConseq == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						ret_val = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (evaluatedConseq.isSingletonStream())
					{
						if (evaluatedConseq != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							return arg;
						}
						else
						{
							ret_val = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						Flowable left = evaluatedConseq;
						NondeterministicClosure me_int = this;
						int tag = 1;
						object[] arguments = new object[1];
						arguments[0] = arg;
						return left.flatmap((InternalFunction)(new GenericInternalFunction(me_int, tag, arguments)));
					}
					break;
				}

				case 1:
				{
					if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						ret_val = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				}

				case 0:
				{
					// Label 0 binds the stored expression against the frame that arrives in arg,
					// using the stored environment and globals.
					ret_val = BindExpression((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				default:
				{
					break;
				}
			}
			return ret_val;
		}

		/// <summary>
		/// Selects which of apply's bodies runs. Values 0 to 3 are handled, and any other value
		/// makes apply return null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not kept here, because apply receives Globals on each call. This
		/// is why getcopy can pass null.
		/// </summary>
		public NondeterministicClosure(int cid, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the body selected by closureid for the argument list args. Bodies 0 and 3 accept
		/// only an empty argument list. Bodies 1 and 2 match args through a matcher whose result is
		/// either theEmptyStream or a stream headed by a Frame. A successful match extends env with
		/// the head frame, so only the first match is used. The exception is body 2 in
		/// CallXOperator mode, which runs the body once per match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret_val = null;
			Flowable addjoinresult = null;
			switch (closureid)
			{

				case 3:
				{

					// With no arguments, PairFrame.nil is taken as the match result and its head
					// is adjoined to env before Execute runs.
					if (args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						addjoinresult = PairFrame.nil;
						ret_val = Execute(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) addjoinresult.getHead()), globals);
					}
					else
					{
						// Setting the empty stream here sends a non-empty argument list to the
						// failure handling after the switch.
						addjoinresult = KStream.theEmptyStream;
					}
					break;
				}

				case 2:
				{

					addjoinresult = MatchAssignmentArguments(args, env, globals);
					// Body 2 only runs when the assignment matcher produced a result other than
					// theEmptyStream.
					if (addjoinresult != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// In CallXOperator mode every matching frame is solved, and the answers
						// are combined through flatmap with label 29. Otherwise only the first
						// frame is used.
						if (exp != MigrationSymbols.CallXOperator)
						{
							ret_val = SolveInEnvironment(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) addjoinresult.getHead()), globals);
						}
						else
						{
							Flowable left = addjoinresult;
							NondeterministicClosure me_int = this;
							int tag = 29;
							object[] arguments = new object[1];
							arguments[0] = globals;
							// globals is the only state label 29 needs, because env is read from
							// this closure's own field.
							ret_val = left.flatmap((InternalFunction)(new GenericInternalFunction(me_int, tag, arguments)));
						}
					}
					break;
				}

				case 1:
				{
					// Body 1 mirrors body 2's non-CallXOperator path, running TransformValueBody
					// with the first frame from MatchValueArguments.
					addjoinresult = MatchValueArguments(args, env, globals);
					if (addjoinresult != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						ret_val = TransformValueBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) addjoinresult.getHead()), globals);
					}
					break;
				}

				case 0:
				{
					// Body 0 accepts only an empty argument list, as body 3 does, and computes
					// GetLiteralResult in env extended by the head of PairFrame.nil.
					if (args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						addjoinresult = PairFrame.nil;
						ret_val = GetLiteralResult(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) addjoinresult.getHead()), globals);
					}
					else
					{
						addjoinresult = KStream.theEmptyStream;
					}
					break;
				}

				default:
				{
					break;
				}
			}
			// Failure handling runs only when the match result is exactly theEmptyStream. The
			// unknown-id default leaves addjoinresult null and skips it.
			if (addjoinresult == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// In CallXOperator mode a failed match yields an empty stream of answers, so the
				// caller receives no results rather than an exception.
				if (exp == MigrationSymbols.CallXOperator)
				{
					ret_val = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// Outside that mode, a symbol expression is handed back unchanged as the
					// result of a failed match.
					ret_val = exp;
				}
				else
				{
					// Any other non-symbol expression is reported as OutOfTheLanguageException
					// carrying exp.
					throw new exceptions_Renamed.OutOfTheLanguageException(exp);
				}
			}
			return ret_val;
		}

		/// <summary>
		/// Builds a closure with the same closureid bound to another environment, so the copy runs
		/// the same body there.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return (ClosureAtom)(new NondeterministicClosure(closureid, env, null));
		}
	}

	/// <summary>
	/// A type constructor for assignments, named by AssignOperator through the base constructor and
	/// tagged with the VbAssignment type.
	/// </summary>
	[System.Serializable]
	public class VbAssignmentConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new constructor in env. Creating that constructor also binds
		/// VbAssignment in the same env, so one call defines two names.
		/// </summary>
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable)(new VbAssignmentConstructor(env, globals)));
		}

		/// <summary>
		/// Installs the method closures in env unless env already reports itself initialized, then
		/// sets the two state variables.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(MigrationSymbols.GetStr, (Flowable)(new NondeterministicClosure(0, env, globals)));
				env.defineMethod(MigrationSymbols.TransformValue, (Flowable)(new NondeterministicClosure(1, env, globals)));
				// TransformValue receives two closures, ids 1 and 2, and IsAColor receives three
				// QueryClosure ids. The same symbol is passed to defineMethod each time, so how
				// the alternatives combine is decided by defineMethod.
				env.defineMethod(MigrationSymbols.TransformValue, (Flowable)(new NondeterministicClosure(2, env, globals)));
				env.defineMethod(MigrationSymbols.ActiveXKeyword, (Flowable)(new NondeterministicClosure(3, env, globals)));
				env.defineMethod(MigrationSymbols.IsAColor, (Flowable)(new QueryClosure(0, env, globals)));
				env.defineMethod(MigrationSymbols.IsAColor, (Flowable)(new QueryClosure(1, env, globals)));
				env.defineMethod(MigrationSymbols.AddRef, (Flowable)(new QueryClosure(2, env, globals)));
				env.defineMethod(MigrationSymbols.IsAColor, (Flowable)(new QueryClosure(3, env, globals)));
				env.defineMethod(MigrationSymbols.GetNewVar, (Flowable)(new NewValueClosure(0, env, globals)));
				env.defineMethod(MigrationSymbols.GetNewVar, (Flowable)(new NewValueClosure(1, env, globals)));
				env.defineMethod(MigrationSymbols.GetNewValue, (Flowable)(new NewValueClosure(2, env, globals)));
				env.defineMethod(MigrationSymbols.ToRes, (Flowable)(new NewValueClosure(3, env, globals)));
				// ToRes is registered twice, once with NewValueClosure 3 and once with
				// AdjoinClosure 0.
				env.defineMethod(MigrationSymbols.ToRes, (Flowable)(new AdjoinClosure(0, env, globals)));
			}
			// These two bindings are written on every execbody run, even when the methods were
			// already defined. RealRef therefore restarts as nil and RefAdded as FALSE each time.
			env.defineVariable(MigrationSymbols.RealRef, (Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.defineVariable(MigrationSymbols.RefAdded, (Flowable)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);

		}

		/// <summary>
		/// Matches an assignment of exactly two elements, binding Var to the first and ValueSymbol
		/// to the second in a fresh frame. For (x 5) the frame holds Var=x and ValueSymbol=5. A
		/// list of one or three elements gives theEmptyStream instead of a frame.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame ret_val = PairFrame.nil;
			if (exp.Length() == 2)
			{
				ret_val = ret_val.addBinding((new Binding(MigrationSymbols.Var, (Flowable) exp.car)));
				// Each cdr step advances to the next element. The second step leaves exp at its
				// end, and exp is not read after that.
				exp = exp.cdr;
				ret_val = ret_val.addBinding((new Binding(MigrationSymbols.ValueSymbol, (Flowable) exp.car)));
				exp = exp.cdr;
				return ret_val;
			} else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Stores env and globals on the instance and registers it under VbAssignment during
		/// construction, so every new instance rebinds that name in its environment.
		/// </summary>
		public VbAssignmentConstructor(Environment e, Globals g) : base(MigrationSymbols.AssignOperator)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbAssignment;
			e.defineVariable(MigrationSymbols.VbAssignment, (Flowable)this);
		}
	}
}
