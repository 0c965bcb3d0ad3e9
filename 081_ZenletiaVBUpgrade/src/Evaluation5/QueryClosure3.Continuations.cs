/*
 * Resumes suspended evaluation steps of QueryClosure3. A caller hands call a numeric label, the
 * state array saved when the step was suspended, and an argument value, and call routes them to
 * the method for that label. Each label fixes how many entries state must hold, in what order and
 * of what types, and whether arg is used as a frame, passed on as a plain expression, or ignored.
 * Several cases suspend again by building a GenericPromise around this object, a new label and a
 * fresh copy of the state, so one step can chain into the next through this same method.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Evaluation5
{
	public partial class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// Casts state entries and arg for the chosen label and returns that method's Flowable.
		/// Casts are checked at run time, so a state array built in a different order or with other
		/// types throws InvalidCastException instead of reaching the target method.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Stays null when no case matches the label, so an unknown label makes call return
			// null rather than throw.
			Flowable value = null;
			// The labels form five groups. Some take a saved Compound, Environment and Globals and
			// treat arg as the new frame. Some resume on the cdr of a saved list and ignore arg.
			// Some pass arg straight through with an Environment and Globals. Some read their
			// frame from state and chain promises. Some adjoin a frame to the env member.
			switch (label)
			{
				// Frame-taking cases cast arg through object, so the cast is a run-time check. The
				// value delivered to these labels must actually be a Frame, and state holds three
				// entries: Compound, Environment, Globals.
				case 106:
					value = ExtendFrameWithSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 105:
					value = EvaluateUniqueQuery((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 104:
					value = BindRuleSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 103:
					value = EvaluateRuleOperand((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Cases of this form take arg as an Sexp without a cast and read only two state
				// entries, an Environment and then Globals.
				case 102:
					value = EvaluateConditional2(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 101:
					value = ReturnIfTrue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				// List-stepping cases need five state entries: a list, a Compound, a Frame, an
				// Environment and Globals. They pass only the cdr of the first entry on. For
				// example, a saved list (a b c) resumes with (b c), so each resumption advances by
				// one element. Here arg is ignored.
				case 100:
					value = ProcessSegments(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 99:
					value = CollectSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 98:
					value = ProcessAllSegments(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 97:
					value = StartOperands((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 96:
					value = BindSegmentFromExpr((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Adjoins the head of arg, cast to Frame, to the env member. The result is written
				// to the static InternalFunction.addjoinresult and then read back for the
				// continuation, so that member still holds the last adjoined environment after
				// call returns. Only one state entry is read, as Globals.
				case 95:
					value = BindSingleValue((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 94:
					// The four saved values feed EvaluateAsSequenceHead and are copied unchanged
					// into a new array for label 93. The promise carries this object as its
					// DelayedCallInterface, so the label and array layout must match what case 93
					// reads. Chained through 93 and then 92, one suspension runs three evaluations
					// on the same expression, frame, environment and globals, each combined with
					// the next by interleave.
					value = ((Flowable) EvaluateAsSequenceHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 93, new object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 93:
					// Second link of the chain started at label 94. It evaluates with
					// EvaluateAsSingleArg and defers label 92 with the same four values in the
					// same order.
					value = ((Flowable) EvaluateAsSingleArg((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 92, new object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 92:
					// Last link of the 94, 93, 92 chain. It returns EvaluateAsOperand's result
					// directly and builds no further promise.
					value = EvaluateAsOperand((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 91:
					value = EvaluateSingleton((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 90:
					value = EvaluateSingletonCar((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 89:
					value = ProcessFifthSegmentList(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 88:
					value = AddFifthSegmentFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 87:
					value = ProcessFourthSegmentList(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 86:
					value = AddFourthSegmentFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 85:
					value = EvaluateConditional3(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 84:
					value = ReturnIfTrue2(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 83:
					value = ProcessSegmentList(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 82:
					value = AddSegmentFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 81:
					value = ProcessSecondSegmentList(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 80:
					value = AddSecondSegmentFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 79:
					value = ProcessThirdSegmentList(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 78:
					value = AddThirdSegmentFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 77:
					// Calls the AddSingleBinding overload taking a Compound. Label 15 calls the
					// overload taking an Sexp, so the cast on state[0] is what chooses between
					// them.
					value = AddSingleBinding((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 76:
					value = EvaluateSegments(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 75:
					value = EvaluateSegmentBody(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 74:
					value = ReduceAndCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 73:
					value = ReduceOrCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 72:
					value = ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 71:
					value = EvaluateSegmentSequence(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 70:
					value = BindAsSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 69:
					value = EvaluateConditional(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 68:
					value = ReduceConditionalConstant(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 67:
					value = EvaluateSegmentChain(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 66:
					value = EvaluateSegmentChainEntry((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 65:
					value = ReduceConditionalTest(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 64:
					value = ReduceAndTest(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 63:
					value = EvaluateOperands2((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 62:
					value = BindOperandValue((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 61:
					// Same pattern as label 94 but with one link: EvaluateCommandForm's result is
					// interleaved with a promise for label 60, which carries the same four saved
					// values.
					value = ((Flowable) EvaluateCommandForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 60, new object[]{state[0],state[1],state[2],state[3]}));
					break;
				case 60:
					// End of the chain from label 61. The saved expression, frame, environment and
					// globals are evaluated as a quote form with no further deferral.
					value = EvaluateQuoteForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 59:
					value = ValidateSingleArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 58:
					value = EvaluateOperands1((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 57:
					value = BindOperandResult((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 56:
					// This case and the other Sexp-with-frame cases read their frame from
					// state[1], not from arg, so arg is ignored and state needs four entries:
					// Sexp, Frame, Environment, Globals.
					value = EvaluateOperandForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 55:
					value = ExtendFrameWithOperand((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 54:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					value = ContinueWithEnvironment3((InternalFunction.addjoinresult), (Globals)state[0]);
					break;
				case 53:
					value = MatchSegment(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 52:
					value = MatchSegmentFrom((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 51:
					// Unlike the three-entry frame cases, this label needs two Compounds ahead of
					// the Environment and Globals, four entries in all, while still taking its
					// frame from arg.
					value = MatchSegmentList((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 50:
					value = MatchTailSegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 49:
					// Same adjoin step as label 54, feeding ContinueWithEnvironment2. It
					// overwrites the same static InternalFunction.addjoinresult that the other
					// adjoin labels use.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					value = ContinueWithEnvironment2((InternalFunction.addjoinresult), (Globals)state[0]);
					break;
				case 48:
					value = MatchSingleList((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 47:
					value = MatchHeadSegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 46:
					value = ReduceAndCondition2(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 45:
					value = ReduceOrCondition2(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 44:
					value = ReduceConstantCondition2(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 43:
					// Adjoin step for ContinueWithEnvironment1. arg must have a head that casts to
					// Frame, or the cast throws before the environment changes.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					value = ContinueWithEnvironment1((InternalFunction.addjoinresult), (Globals)state[0]);
					break;
				case 42:
					value = ReduceConditionWithTest(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 41:
					value = ReduceConditionSimple(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 40:
					value = MatchOpenKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 39:
					value = BindSegmentHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 38:
					value = CollectGoals((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 37:
					value = BindRuleHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 36:
					value = BindGoal((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 35:
					// Runs Evaluate on a saved expression, frame, environment and globals and
					// ignores arg. Unlike labels 94 and 61, it adds no interleaved promise.
					value = Evaluate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 34:
					value = ProcessGoalList(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 33:
					value = AddGoalFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 32:
					value = ProcessBindings(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 31:
					value = ExtendFrameWithBinding((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 30:
					value = BindSegmentRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 29:
					value = MatchBindingValue((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 28:
					value = ExtendFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 27:
					value = BindVariable((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 26:
					value = Match((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 25:
					value = ExtendFrameWithFirst((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 24:
					value = BindRest((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 23:
					value = MatchRest((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 22:
					value = ReduceMatchCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 21:
					value = ReduceMatchTest(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 20:
					value = EvaluateSequence(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 19:
					value = Expand((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 18:
					value = MatchSequenceStream(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 17:
					value = MatchAll((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 16:
					value = BindFirst((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					// Sexp overload of AddSingleBinding. It is chosen because state[0] is cast to
					// Sexp here, where label 77 casts it to Compound.
					value = AddSingleBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					value = EvaluateSegmentStream(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 13:
					value = MatchWholeSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 12:
					value = InterleaveSegmentMatches(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 11:
					value = MatchListFromStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					value = MatchListRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					value = MatchBinaryPattern((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					value = InterleaveOperandMatches(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 7:
					value = MatchOperandsFromStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					value = ProcessOperandList(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					value = ExtendOperandFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					value = MatchOperand((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					// Adjoin step for ContinueWithEnvironment, following the same order as the
					// others: adjoin to env, store in the static member, then continue with
					// Globals taken from state[0].
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					value = ContinueWithEnvironment((InternalFunction.addjoinresult), (Globals)state[0]);
					break;
				case 2:
					value = ProcessClauseList(((Compound) state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 1:
					value = ExtendClauseFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					// Label 0 takes the same three-entry state as other frame cases, with the
					// frame delivered in arg.
					value = BindClause((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			// Returns whatever the chosen method or interleave produced, or null when the label
			// was not matched.
			return value;
		}
	}
}
