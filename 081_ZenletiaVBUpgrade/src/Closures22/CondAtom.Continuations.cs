/*
 * Implements the continuation side of a closure for a streamed, backtracking evaluator. apply
 * picks one of four clause bodies by closureid and binds the arguments into a stream of frames. It
 * then evaluates the body in the environment extended with the first frame, or with every frame
 * through flatmap when exp is the CallXOperator symbol. Deferred work comes back through call,
 * where each label names one continuation step and state carries the values that step captured.
 * Truth is tested by reference against Globals.FALSE, and emptiness by reference against
 * KStream.theEmptyStream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures22
{
	public partial class CondAtom : ClosureAtom
	{
		
		/// <summary>
		/// Single entry point for every promise and internal function built with this closure: the
		/// label picks the step, and state must hold the captured objects in exactly the positions
		/// each case casts. For example, label 75 expects two Compounds, an Environment and Globals
		/// in state, with arg being the Frame. A label that matches no case leaves result at its
		/// default, null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = default(Flowable);
			bool tmpNeq;
			switch (label)
			{
				case 78: 
					// Labels like this one receive the previous step's value in arg and find the
					// Environment at state[0] and Globals at state[1]. The casts throw
					// InvalidCastException if the promise or function was built with a different
					// layout.
					result = EvaluateCondition(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 77: 
					result = ReduceConstant(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 76: 
					// Extends this closure's own env field, not an environment from state, with
					// the Frame at the head of arg. The extended environment is written to the
					// static InternalFunction.addjoinresult and read back, so that field is shared
					// with everything else that uses it. state holds only Globals here, matching
					// what apply's closureid 2 branch builds.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); 
					result = EvaluateJoined(InternalFunction.addjoinresult, ((Globals) state[0])); 
					break;
				case 75: 
					// Here arg is the Frame produced by an earlier matching step, while the clause
					// parts come from state; the cast fails if arg is not a Frame.
					result = EvaluateSegments(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3])); 
					break;
				case 74: 
					result = EvaluateBody(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2])); 
					break;
				case 73: 
					result = EvaluateBodySegments(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3])); 
					break;
				case 72: 
					result = EvaluateSingleClause(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2])); 
					break;
				case 71: 
					// Filter step: any arg that is not the very FALSE object counts as true, so
					// the captured stream in state[0] is passed on. FALSE prunes this branch by
					// returning the empty stream at once.
					tmpNeq = (( Object ) (arg) != ( Object ) (Globals.FALSE));
					if ( tmpNeq ) {
						result = ((Flowable) state[0]);
					} else {
						return KStream.theEmptyStream;
					} 
					break;
				case 70: 
					// Label 70 takes all its inputs from state and ignores arg, as do the
					// interleaving labels further down.
					result = ProveInFrame(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); 
					break;
				case 69: 
					// Same truth filter as label 71, reached under its own label.
					tmpNeq = (( Object ) (arg) != ( Object ) (Globals.FALSE));
					if ( tmpNeq ) {
						result = ((Flowable) state[0]);
					} else {
						return KStream.theEmptyStream;
					} 
					break;
				case 68: 
					// Same truth filter as label 71.
					tmpNeq = (( Object ) (arg) != ( Object ) (Globals.FALSE));
					if ( tmpNeq ) {
						result = ((Flowable) state[0]);
					} else {
						return KStream.theEmptyStream;
					} 
					break;
				case 67: 
					result = DeferredOrPrimary(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 66: 
					result = ResolveOrFalse(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 65: 
					result = DeferredOrSecondary(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 64: 
					result = ResolveOrFalseAlt(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 63: 
					result = DeferredOrTertiary(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 62: 
					result = ResolveOrFalseBeta(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 61: 
					result = DeferredOrQuaternary(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 60: 
					result = ResolveOrFalseGamma(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 59: 
					result = DeferredOrQuinary(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 58: 
					result = ResolveOrFalseDelta(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 57: 
					result = DeferredOrSenary(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 56: 
					result = ResolveOrFalseEpsilon(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 55: 
					result = ExpandFalseCase(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 54: 
					result = KeepIfTrue(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 53: 
					result = ExpandTrueCase(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 52: 
					result = ReduceToFalse(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 51: 
					result = MatchSingleArg(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2])); 
					break;
				case 50: 
					// Same truth filter as label 71.
					tmpNeq = (( Object ) (arg) != ( Object ) (Globals.FALSE));
					if ( tmpNeq ) {
						result = ((Flowable) state[0]);
					} else {
						return KStream.theEmptyStream;
					} 
					break;
				case 49: 
					result = ExpandNegated(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 48: 
					result = ReturnFalseUnlessTrue(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 47: 
					result = ExpandNotAtom(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 46: 
					result = ReturnFalseOtherwise(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 45: 
					result = ReduceConditionOne(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 44: 
					result = ReduceConditionTwo(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 43: 
					result = ReduceConditionThree(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 42: 
					result = ReduceConditionFalseBranch(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 41: 
					result = FlatMapHeadTest(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 40: 
					result = FalseIfNonConstant(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 39: 
					// Merges the answers of ForwardToTypeCheck with a promise that, when forced,
					// re-enters call with label 38 and the same four captured values.
					// ForwardToNilCheck therefore runs lazily, and its answers are combined with
					// the first ones by interleave.
					result = ForwardToTypeCheck(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 38, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}))); 
					break;
				case 38: 
					result = ForwardToNilCheck(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); 
					break;
				case 37: 
					// Same pattern as label 39: DelegateToThirdMatcher runs now, and
					// DelegateToSecondMatcher is deferred through label 36.
					result = DelegateToThirdMatcher(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 36, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}))); 
					break;
				case 36: 
					result = DelegateToSecondMatcher(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); 
					break;
				case 35: 
					result = ReduceNegatedCondition(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 34: 
					result = FoldConstantNegation(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 33: 
					result = ReduceNegatedSequence(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 32: 
					result = FoldConstantCondition(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 31: 
					result = ReduceOrCondition(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 30: 
					result = FoldConstantOr(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 29: 
					result = ReduceGuardedCondition(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 28: 
					result = ReduceDeferredCondition(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 27: 
					result = ReduceOrFalse(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 26: 
					result = AndStepDelayed25(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 25: 
					result = AndStepDelayed24(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 24: 
					result = ReduceSecondOrFalse(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 23: 
					result = AndStepDelayed22(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 22: 
					result = ReduceThirdOrFalse(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 21: 
					result = AndStepDelayed20(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 20: 
					result = ReduceFourthOrFalse(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 19: 
					result = AndStepDelayed18(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 18: 
					result = AndStepDelayed17(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 17: 
					result = AndStepDelayed16(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 16: 
					result = ReduceCallOrFalse(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 15: 
					result = MatchTypeOnly(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2])); 
					break;
				case 14: 
					// Labels 14, 13 and 12 form a chain: each runs one dispatcher and defers the
					// next label, so forcing proceeds 14, 13, 12, then 11. The answers of
					// DispatchThird, DispatchSecond, DispatchIndexed and CheckTypeOrEmpty are
					// merged by nested interleave, with the four captured values passed unchanged
					// down the chain.
					result = DispatchThird(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 13, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}))); 
					break;
				case 13: 
					result = DispatchSecond(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 12, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}))); 
					break;
				case 12: 
					result = DispatchIndexed(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 11, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}))); 
					break;
				case 11: 
					result = CheckTypeOrEmpty(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); 
					break;
				case 10: 
					// A second chain of the same shape, running 10, 9, 8 and ending at label 7
					// with CheckTypeOnly.
					result = DispatchSixth(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 9, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}))); 
					break;
				case 9: 
					result = DispatchFifth(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 8, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}))); 
					break;
				case 8: 
					result = DispatchFourth(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 7, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}))); 
					break;
				case 7: 
					result = CheckTypeOnly(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); 
					break;
				case 6: 
					result = ProveExpression(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); 
					break;
				case 5: 
					result = ReduceCondition(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 4: 
					result = ReduceLiteral(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 3: 
					result = ReduceWhenTrue(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 2: 
					result = ReduceWhenFalse(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 1: 
					result = ReduceNegated(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
				case 0: 
					result = ReduceFalseValue(arg, ((Environment) state[0]), ((Globals) state[1])); 
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects which clause apply runs; values 0 to 3 have branches there. It defaults to 0 and
		/// is carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env reaches the base class; the globals argument is not stored, which is why
		/// getcopy can pass null for it.
		/// </summary>
		public CondAtom(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// A binding helper matches args and returns a stream of frames, and the chosen body is
		/// evaluated in env extended by a frame from that stream. exp is consulted only to detect
		/// the CallXOperator symbol and as the fallback value when binding produced nothing.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable firstclausepredicate = default(Flowable);
			bool tmpNeq;
			switch (closureid)
			{
				case 1:
					firstclausepredicate = BindFourParts(args, env, globals);
					// Compared by reference with the shared empty-stream instance. Only that
					// instance means no binding, and in that case result is left for the check
					// after the switch.
					tmpNeq = (( Object ) (firstclausepredicate) != ( Object ) (((Flowable) KStream.theEmptyStream)));
					if ( tmpNeq )
					{
						// Only the head frame is adjoined, so any further bindings in the stream
						// are not used by this clause.
						result = SelectBranch(env.adjoin(((Frame) firstclausepredicate.getHead())), globals);
					}
					 
					break;
				case 3:
					firstclausepredicate = CreateBindings(args, env, globals);
					tmpNeq = (( Object ) (firstclausepredicate) != ( Object ) (((Flowable) KStream.theEmptyStream)));
					if ( tmpNeq )
					{
						result = EvaluateQuery(env.adjoin(((Frame) firstclausepredicate.getHead())), globals);
					}
					 
					break;
				case 2:
					firstclausepredicate = EvaluateSequence(args, env, globals);
					tmpNeq = (( Object ) (firstclausepredicate) != ( Object ) (((Flowable) KStream.theEmptyStream)));
					if ( tmpNeq )
					{
						// For the CallXOperator symbol every frame is needed, not only the first,
						// so the else branch flat-maps the frames through label 76.
						tmpNeq =  ( Object ) (exp) != ( Object ) (VbSymbolCatalog.CallXOperator); 
						if ( tmpNeq )
						{
							result = EvaluateJoined(env.adjoin(((Frame) firstclausepredicate.getHead())), globals);
						}
						else
						{
						Flowable localFlowable97 = ((Flowable) firstclausepredicate);
						// Captures only globals, because label 76 takes env from this closure,
						// adjoins the frame and calls EvaluateJoined. This does the same work as
						// the branch above, but for each binding.
						GenericInternalFunction localGenericInternalFunction97 = new GenericInternalFunction(this, 76, new object[]{globals});
						result = ((Flowable) localFlowable97.flatmap(localGenericInternalFunction97))
;
						}
						 
					}
					 
					break;
				case 0:
					firstclausepredicate = BindDefaultClause(args, env, globals);
					tmpNeq = (( Object ) (firstclausepredicate) != ( Object ) (((Flowable) KStream.theEmptyStream)));
					if ( tmpNeq )
					{
						// Clause 0 evaluates through Evaluate2 with the head frame only.
						result = Evaluate2(env.adjoin(((Frame) firstclausepredicate.getHead())), globals);
					}
					 
					break;
			}
			// Fallback when the chosen binding helper returned the empty stream: the CallXOperator
			// symbol yields no answers, any other symbol evaluates to itself, and any other
			// expression is rejected. For example, an unmatched SymbolAtom exp is returned
			// unchanged as the result.
			tmpNeq = ((( Object ) (firstclausepredicate) == ( Object ) (((Flowable) KStream.theEmptyStream))));
			if ( tmpNeq )
			{
				tmpNeq = ((( Object ) (exp) == ( Object ) (VbSymbolCatalog.CallXOperator)));
				if ( tmpNeq )
				{
					result = ((Flowable) KStream.theEmptyStream);
				}
				else
				{
					tmpNeq = ((exp is SymbolAtom));
					if ( tmpNeq )
					{
						result = ((Flowable) exp);
					}
					else
					{
						// Raised for an exp that is neither CallXOperator nor a SymbolAtom,
						// carrying that expression.
						throw new OutOfTheLanguageException(exp);
					}
					 
				}
				 
			}
			 
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// Rebinds the same clause to a new environment; null for globals is harmless because
			// the constructor ignores that argument.
			return new CondAtom(closureid, env, null);
		}
	}
}
