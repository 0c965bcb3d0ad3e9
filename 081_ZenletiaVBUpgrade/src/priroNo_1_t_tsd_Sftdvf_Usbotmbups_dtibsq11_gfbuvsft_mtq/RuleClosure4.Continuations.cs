/*
 * Resumes suspended steps of a rule's matching and evaluation by numeric label, casting the
 * captured values in state back to their types. A continuation carries a label and an object
 * array, as the GenericInternalFunction objects built here show. Most cases forward to a named
 * step with the delivered frame or value in arg, or with everything taken from state. Others test
 * a condition in an environment extended by a frame and keep or drop that frame, using
 * KStream.theEmptyStream to mean no match. The slot order of state is fixed per label and must
 * match what the continuation's builder stored.
 */
#pragma warning disable 109
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class RuleClosure4:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// label selects the step, state holds the captured values, and arg is the value being
		/// delivered: a Frame, a Sexp whose head is a Frame, or a plain value, depending on the
		/// label. A wrong type in any slot fails at its cast with an InvalidCastException. A label
		/// with no case leaves the switch with result still null, and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Each condition case (63, 55, 53, 29, 25, 5) builds its per-value filter with the
			// label one below its own, so those pairs must keep adjacent numbers if labels are
			// renumbered.
			switch (label)
			{
				
				case (65): 
				{
					// Extends the closure's own env field, not an environment from state, with the
					// frame at the head of arg. The result passes through the static
					// InternalFunction.addjoinresult field, which each of the four such cases here
					// (65, 36, 26, 7) writes just before reading it, so the value holds only until
					// the next such write.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// state has a single slot, the Globals; RunProgram runs with the environment
					// just extended.
					result = RunProgram(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case (64): 
				{
					// Passes a new Compound whose car is Globals.TRUE and whose cdr is the tail of
					// the captured compound, so state[0] itself is not changed. arg is the frame
					// from the previous step; state holds compound, environment, Globals in that
					// order.
					result = BindNextSegment(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (63): 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
					// Evaluates the condition in the captured environment extended with the
					// delivered frame; the frame in arg is what survives or is dropped.
					temp = CheckGuardedCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					// Three outcomes: no values drops the frame; one value keeps it unless that
					// value is the Globals.FALSE object, compared by reference; several values are
					// flat-mapped through label 62. Example: values TRUE, FALSE, TRUE give the
					// frame twice, since label 62 returns it for each non-FALSE value.
					if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (temp.isSingletonStream())
					{
						// The frame is returned straight away, skipping the break and the final
						// return.
						if (temp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							return arg;
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (62), new System.Object[]{arg}));
					break;
				}

				case (62): 
				{
					// Filter for the flatmap in case 63: state[0] is the frame captured there,
					// returned for any value but Globals.FALSE. Both branches leave with a stream;
					// the FALSE branch returns the empty stream early.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				case (61): 
				{
					// Here arg is a value rather than a frame and is passed on as a Sexp, with the
					// captured environment and Globals.
					result = ProcessGuardResult(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				case (60): 
				{
					// state[0] is passed whole, not its tail, together with the frame delivered in
					// arg.
					result = BindGuardClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (59): 
				{
					// All four inputs come from state and arg is not read: expression, frame,
					// environment, Globals, in that slot order.
					result = BindGuardExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case (58): 
				{
					// Same shape as case 61: the delivered value goes on as a Sexp with the
					// captured environment and Globals.
					result = ProcessAlternativeResult(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				}
				
				case (57): 
				{
					// Three-slot layout of compound, environment, Globals, with the frame taken
					// from arg.
					result = BindAlternativeClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (56): 
				{
					// Resumes with four captured values; the delivered arg is ignored.
					result = BindAlternativeExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case (55): 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
					// Same three-way test as case 63, with CheckGuardedMatch and label 54 as the
					// filter for multi-valued results.
					temp = CheckGuardedMatch(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (temp.isSingletonStream())
					{
						// A single non-FALSE value keeps the frame and returns it at once.
						if (temp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							return arg;
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (54), new System.Object[]{arg}));
					break;
				}

				case (54): 
				{
					// Filter for case 55: keeps the captured frame for each value other than
					// Globals.FALSE.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				case (53): 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
					// Same three-way test again, with CheckGuardedAlternative and label 52 as the
					// filter.
					temp = CheckGuardedAlternative(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (temp.isSingletonStream())
					{
						// A single non-FALSE value keeps the frame and returns it at once.
						if (temp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							return arg;
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (52), new System.Object[]{arg}));
					break;
				}

				case (52): 
				{
					// Filter for case 53, keyed on reference equality with Globals.FALSE.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				case (51): 
				{
					// Five-slot layout: list being walked, a second compound, frame, environment,
					// Globals. Only the tail of state[0] is passed, which moves one element along
					// the list: if state[0] is (a b c), InterleaveMatches receives (b c). arg is
					// not read, so the frame comes from state[2].
					result = InterleaveMatches(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case (50): 
				{
					// As in case 64, a new pair with car Globals.TRUE and the captured tail stands
					// in for the captured list, while the delivered frame comes from arg.
					result = BindNextElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (49): 
				{
					// Advances one element along state[0] like case 51, with the frame taken from
					// state[2].
					result = MatchRemainingSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case (48): 
				{
					// Passes the captured compound whole with the delivered frame.
					result = MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (47): 
				{
					// Advances one element along state[0], as in case 51.
					result = InterleaveSegmentMatches(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case (46): 
				{
					// Three-slot layout, with the delivered frame from arg.
					result = BindSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case (45): 
				{
					// Keeps the captured frame in state[0] unless the delivered value is
					// Globals.FALSE, in which case the empty stream is returned.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}

				case (44): 
				{
					// Same keep-or-drop filter on Globals.FALSE as case 45, over its own captured
					// frame.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				case (43): 
				{
					// Binds the captured expression against the delivered frame in the captured
					// environment.
					result = BindSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (42): 
				{
					// All inputs come from state; arg is ignored.
					result = MatchFunctorWrapper((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case (41): 
				{
					// Compound from state[0], frame from arg.
					result = BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (40): 
				{
					// Compound from state[0], frame from arg.
					result = BindSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (39): 
				{
					// Returns the captured frame for any value but Globals.FALSE, and the empty
					// stream otherwise.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				case (38): 
				{
					// The whole compound from state[0] and the frame from arg.
					result = ExpandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (37): 
				{
					// Captured expression with the delivered frame.
					result = BindMatchedValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (36): 
				{
					// Like case 65, extends env with the frame at the head of arg through the
					// shared static field before the next step reads it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = InitializeRuleVariables(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case (35): 
				{
					// Advances one element along state[0]; frame from state[2], with arg unused.
					result = MatchClausesFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case (34): 
				{
					// Compound from state[0], frame from arg.
					result = BindRestOfSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (33): 
				{
					// Returns state[0] unless arg is the Globals.FALSE object.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				case (32): 
				{
					// Captured expression with the delivered frame and the captured environment.
					result = ApplyMatcherArgs((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (31): 
				{
					// Compound from state[0], frame from arg.
					result = BindWildcardSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (30): 
				{
					// Captured expression with the delivered frame.
					result = BindWildcardValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (29): 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
					// Same three-way test as case 63, with CheckWildcardCondition and label 28 as
					// the filter.
					temp = CheckWildcardCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (temp.isSingletonStream())
					{
						// A single non-FALSE value keeps the frame and returns it at once.
						if (temp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							return arg;
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (28), new System.Object[]{arg}));
					break;
				}

				case (28): 
				{
					// Filter for case 29: one copy of the captured frame for each value other than
					// Globals.FALSE.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				case (27): 
				{
					// Captured expression with the delivered frame.
					result = BindPatternValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (26): 
				{
					// Like case 65, goes through InternalFunction.addjoinresult, so the
					// environment passed on is whatever was just written there.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = RunRuleBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case (25): 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
					// Same three-way test with CheckRuleCondition; multi-valued results are
					// filtered through label 24.
					temp = CheckRuleCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (temp.isSingletonStream())
					{
						// A single non-FALSE value keeps the frame and returns it at once.
						if (temp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							return arg;
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (24), new System.Object[]{arg}));
					break;
				}

				case (24): 
				{
					// Filter for case 25, keyed on Globals.FALSE by reference.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				case (23): 
				{
					// Advances one element along state[0]; the frame comes from state[2], not from
					// arg.
					result = EvaluateClauseSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case (22): 
				{
					// Compound from state[0], frame from arg.
					result = BindClauseElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (21): 
				{
					// Advances one element along state[0], with the five-slot layout of case 51.
					result = EvaluatePatternSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case (20): 
				{
					// Compound from state[0], frame from arg.
					result = BindPatternElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (19): 
				{
					// Advances one element along state[0]; arg unused.
					result = EvaluateSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case (18): 
				{
					// Compound from state[0], frame from arg.
					result = BindEntireSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (17): 
				{
					// Advances one element along state[0]; arg unused.
					result = EvaluateOperandSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case (16): 
				{
					// Compound from state[0], frame from arg.
					result = BindOperandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (15): 
				{
					// Captured expression with the delivered frame.
					result = BindSelf((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (14): 
				{
					// Compound from state[0], frame from arg.
					result = BindSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (13): 
				{
					// Advances one element along state[0]; arg unused.
					result = EvaluateMatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case (12): 
				{
					// Compound from state[0], frame from arg.
					result = BindMatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (11): 
				{
					// Compound from state[0], frame from arg.
					result = BindMatchSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case (10): 
				{
					// Returns state[0] unless arg is Globals.FALSE.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				case (9): 
				{
					// Advances one element along state[0]; the frame comes from state[2].
					result = EvaluateArgumentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case (8): 
				{
					// Compound from state[0], frame from arg.
					result = BindArgumentElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (7): 
				{
					// Like case 65, the environment passed to RunQuery is env extended with the
					// frame at the head of arg, read back from the static field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = RunQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case (6): 
				{
					// As in case 64, a new pair headed by Globals.TRUE with the captured list's
					// tail, and the frame from arg.
					result = BindNextClause(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (5): 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
					// Same three-way test with CheckQueryCondition; multi-valued results go
					// through label 4.
					temp = CheckQueryCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					if (temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (temp.isSingletonStream())
					{
						// A single non-FALSE value keeps the frame and returns it at once.
						if (temp != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							return arg;
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (4), new System.Object[]{arg}));
					break;
				}

				case (4): 
				{
					// Filter for case 5: one copy of the captured frame for each value other than
					// Globals.FALSE.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
				
				case (3): 
				{
					// Advances one element along state[0]; arg unused.
					result = EvaluateAndInterleave(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case (2): 
				{
					// Compound from state[0], frame from arg.
					result = EvaluateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case (1): 
				{
					// Captured expression with the delivered frame, environment and Globals.
					result = AddExpressionBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}

				case (0): 
				{
					// Returns state[0] unless arg is Globals.FALSE, else the empty stream.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
			}
			// Cases that break return what they stored in result; the early returns above bypass
			// this with the frame or the empty stream.
			return result;
		}
	}
}
