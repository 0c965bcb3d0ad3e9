/*
 * Runs a closure whose behaviour is chosen by an integer id and whose evaluation is resumed step
 * by step through numbered labels. apply matches the call's arguments with one of four matcher and
 * body pairs, extends the closure's environment with the first matching frame and runs that body;
 * when nothing matches, it falls back on the passed expression. call unpacks a label and a state
 * array into one continuation step, and three labels chain alternatives by interleaving one result
 * stream with a promise built from this closure and the next label. The nested ExpressionMatcher
 * accepts one fixed functor whose argument tail is a single keyword.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
	/// <summary>
	/// Resumes a suspended step: the label picks the method and the state array carries its
	/// captured arguments, so the label and the layout of state must agree with each other. Three
	/// layouts appear. Labels 0 and 1 take arg plus state [environment, globals]. Match-style
	/// labels take state [expression, frame, environment, globals] and ignore arg. The rest cast
	/// arg to the newly produced Frame and take state [compound or expression, environment,
	/// globals]. In every case Globals is the last slot and the Environment is the one before it.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) 
	{ 
		// Stays null for any label outside 0 to 60, because the switch has no default branch, so
		// an unknown label makes call return null.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_result = null;
		
		switch (label) 
		{
			// Labels 0 and 1 are the only ones that pass arg through uncast, as the value the
			// resumed body receives; their state holds just the environment and the globals.
			case 0:
				temp_result=ResumeFirstBody(
					arg,
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[1])
					);
				
				break;
			case 1:
				temp_result=ResumeSecondBody(
					arg,
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[1])
					);
				
				break;
			// Match-style steps like this one rebuild all their inputs from four state slots and
			// never read arg, so the stored expression and frame must still be valid when the step
			// resumes.
			case 2:
				temp_result=MatchClauseA(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			// Continuation steps like this one cast arg to a Frame, so they must be resumed with a
			// frame as arg; an arg of any other non-null type fails the cast with
			// InvalidCastException. The compound being worked on sits in state[0], and the
			// environment and globals move down one slot compared with the match-style layout.
			case 3:
				temp_result=EvaluateClauseA(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 4:
				temp_result=ExpandClauseA(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 5:
				temp_result=EvaluateStepA(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 6:
				temp_result=MatchClauseB(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 7:
				temp_result=EvaluateClauseB(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 8:
				temp_result=EvaluateStepB(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 9:
				temp_result=MatchClauseC(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 10:
				temp_result=EvaluateClauseC(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 11:
				temp_result=EvaluateStepC(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 12:
				temp_result=MatchClauseD(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 13:
				temp_result=EvaluateClauseD(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 14:
				temp_result=ExpandClauseD(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 15:
				temp_result=EvaluateStepD(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 16:
				temp_result=MatchClauseE(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 17:
				temp_result=EvaluateClauseE(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 18:
				temp_result=ExpandClauseE(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 19:
				temp_result=EvaluateStepE(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 20:
				temp_result=MatchClauseF(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 21:
				temp_result=EvaluateClauseF(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 22:
				temp_result=EvaluateStepF(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 23:
				temp_result=MatchClauseG(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 24:
				temp_result=EvaluateFirstOnly(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 25:
				temp_result=EvaluateStepG(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 26:
				temp_result=MatchAlternativeLast(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			// Labels 29, 28 and 27 form a chain over four alternatives. Each one runs a single
			// alternative now and interleaves that stream with a promise for the next-lower label,
			// and the chain ends at 26, which runs the last alternative alone. Traced from 29: the
			// first alternative is computed here, the promise names 28 for the second, 28 names 27
			// for the third, and 27 names 26 for the last. So every later alternative is wrapped
			// in a promise rather than computed in this step.
			case 27:
			{
					// The alternative's own stream is computed right away from the same four state
					// slots this label received.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStream = MatchAlternativeThird(
						((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
						);
					// The promise is given this closure as its target, together with the next
					// label and a state array, which is the same triple that call itself takes.
					StreamClosure callTarget = this;
					int nextLabel = 26;
					// The state array is rebuilt with the same four values in the same order,
					// because label 26 reads the match-style layout [expression, frame,
					// environment, globals].
					object[] callState = {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])};
					// The result of interleave becomes this step's return value, so the caller
					// sees the alternatives merged through interleave rather than appended one
					// after another.
					temp_result=firstStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(callTarget, nextLabel, callState));
				}
				break;
			case 28:
			{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStream = MatchAlternativeSecond(
						((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
						);
					StreamClosure callTarget = this;
					// Hands off to label 27, which in turn chains to 26, so the second
					// alternative's stream is interleaved with the third and the last.
					int nextLabel = 27;
					object[] callState = {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])};
					temp_result=firstStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(callTarget, nextLabel, callState));
				}
				break;
			case 29:
			{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstStream = MatchAlternativeFirst(
						((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
						);
					StreamClosure callTarget = this;
					// Label 29 is the entry of the chain: it produces the first alternative itself
					// and names 28 for all the rest.
					int nextLabel = 28;
					object[] callState = {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
						((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])};
					temp_result=firstStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(callTarget, nextLabel, callState));
				}
				break;
			case 30:
				temp_result=EvaluateStepH(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 31:
				temp_result=MatchClauseI(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 32:
				temp_result=EvaluateClauseI(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 33:
				temp_result=ExpandSingleFifth(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 34:
				temp_result=CheckMarkerOrEmpty(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 35:
				temp_result=ExpandSingleThird(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 36:
				temp_result=ExpandSingleSecond(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 37:
				temp_result=ExpandSingleElement2(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 38:
				temp_result=ExpandForm(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 39:
				temp_result=MatchFourthKeyword(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			// Labels 40, 44, 50, 54 and 58 keep a plain Sexp in state[0] instead of a Compound,
			// while arg is again cast to the Frame and the state has three slots.
			case 40:
				temp_result=AddSecondBinding(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 41:
				temp_result=EvaluateSingleThird(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 42:
				temp_result=EvaluateSingleSecond(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 43:
				temp_result=MatchFirstKeyword(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 44:
				temp_result=AddPlainBinding(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 45:
				temp_result=EvaluateOptionalTail(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 46:
				temp_result=ExpandSingleItemE(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 47:
				temp_result=ExpandSingleItemD(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 48:
				temp_result=DelegateToSegment(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 49:
				temp_result=MatchSymbolAlternateB(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 50:
				temp_result=BindDefinition(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 51:
				temp_result=ExpandSingleItem(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 52:
				temp_result=ExpandSingleElement(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 53:
				temp_result=MatchFrameOnly(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 54:
				temp_result=AddFrameBinding(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 55:
				temp_result=EvaluateClauseJ(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 56:
				temp_result=EvaluateStepJ(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 57:
				temp_result=MatchClauseK(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])
					);
				
				break;
			case 58:
				temp_result=AddBindingK(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 59:
				temp_result=EvaluateClauseK(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
			case 60:
				temp_result=EvaluateStepK(
					((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),
					((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),
					((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),
					((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])
					);
				
				break;
		}
		// The chosen step's result is returned unchanged; call never inspects it.
		return temp_result;
		
	}
			
		
		
		
		/// <summary>
		/// Chooses which matcher and body pair apply uses. apply handles ids 0 to 3, and getcopy
		/// carries the id over to every copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only the id is kept here and the environment goes to
		/// the base constructor, which is why getcopy can pass null for it.
		/// </summary>
		public StreamClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			 closureid = cid; 
		} 
		
		
		/// <summary>
		/// Applies the closure to an argument list. The matcher for closureid returns a stream, and
		/// only its head, cast to a Frame, is adjoined to the captured env to form the body's
		/// environment; any further frames in that stream are not used. exp is read only when
		/// matching fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval=null;
			
			
			
			
			
			// Starts as null rather than as the empty stream, so the fallback below runs only when
			// a matcher really returned KStream.theEmptyStream. An id outside 0 to 3 leaves it
			// null, skips the fallback and makes apply return null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			switch (closureid)
			{
				
				case 0:
					matchResult = MatchArgumentsA(args,env,globals);
					// The test compares by reference with KStream.theEmptyStream, so a matcher has
					// to return exactly that object to signal no match. Example: if
					// MatchArgumentsA yields a stream whose head is frame F, RunBodyA runs in
					// env.adjoin(F).
					if (matchResult != KStream.theEmptyStream) { retval = RunBodyA(env.adjoin((Frame)matchResult.getHead()),globals); } 
					break;
					
					
				// Ids 1 to 3 repeat the same match-then-run shape, each with its own matcher and
				// body methods.
				case 1:
					matchResult = MatchArgumentsB(args,env,globals);
					if (matchResult != KStream.theEmptyStream) { retval = RunBodyB(env.adjoin((Frame)matchResult.getHead()),globals); } 
					break;
					
					
				case 2:
					matchResult = MatchArgumentsC(args,env,globals);
					if (matchResult != KStream.theEmptyStream) { retval = RunBodyC(env.adjoin((Frame)matchResult.getHead()),globals); } 
					break;
					
					
				case 3:
					matchResult = MatchArgumentsD(args,env,globals);
					if (matchResult != KStream.theEmptyStream) { retval = RunBodyD(env.adjoin((Frame)matchResult.getHead()),globals); } 
					break;
					
					
			}
			
			// Fallback when no clause matched. The end marker maps to the empty stream, any other
			// SymbolAtom is returned as the result itself, and anything else raises
			// OutOfTheLanguageException carrying exp. The end-marker test is made before the
			// symbol test, so it takes precedence. Example: a SymbolAtom other than EndMarker
			// comes back as the same atom.
			if (matchResult == KStream.theEmptyStream) 
				if (exp == SymbolCatalog.EndMarker) 
					retval = KStream.theEmptyStream;
				else if (exp is SymbolAtom) 
					retval = exp;
				else 
					throw new OutOfTheLanguageException(exp);
			
			
			// Holds the body's stream after a match, or the fallback value otherwise.
			return retval;
		}
		
		
		/// <summary>
		/// Builds a new closure with the same id bound to a different environment and leaves this
		/// instance untouched; the constructor never reads the null globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{ 
			// Only closureid and the new environment are carried over, so the copy uses the same
			// matcher and body pair as this closure.
			return new StreamClosure(closureid,env,null);
		} 
		
		
			/// <summary>
			/// Matcher for one fixed form. An expression passes when the helper's check against
			/// SymbolCatalog.MatchFunctor returns non-null and its remaining arguments are exactly
			/// the single keyword Keywords.SingleArgument. On success it returns the incoming frame
			/// with no new bindings; otherwise it returns the empty stream.
			/// </summary>
			[System.Serializable]
	
public class ExpressionMatcher: Zenletia.Kablok.Runtime.matcher.SchMatcherFunc 
{
	/// <summary>
	/// Environment supplied at construction. MatchBody, MatchTail and match each take their own env
	/// parameter, which hides this field inside them.
	/// </summary>
	Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
	public ExpressionMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
	{
		env = e;
	}
	/// <summary>
	/// First stage of the match. The helper's result replaces exp and is read as a Compound, so its
	/// cdr, the arguments after the functor, is what MatchTail checks. A null result from the
	/// helper means the functor check failed, and the empty stream is returned.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
	
	
	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.MatchFunctor))) ) != null) {
		return MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
	
	} else 
		return KStream.theEmptyStream;
	}	
		
	/// <summary>
	/// Accepts only a one-element list whose element equalp Keywords.SingleArgument; the negated
	/// condition means "not nil, cdr is nil, and car equals the keyword". Examples: (K), with K
	/// equal to the keyword, gives cframe; () gives the empty stream because exp is nil; (K X)
	/// fails because the cdr is not nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
	// The nil test comes first, so short-circuit evaluation reads exp.cdr and exp.car only on a
	// non-empty list.
	if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (!(exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.SingleArgument)))) ) { 
		// The frame is returned directly as the result, with no bindings added.
		return cframe;
	} else 
		return KStream.theEmptyStream;
	}	
		
	
	

	
		/// <summary>
		/// Overrides the base matcher entry and forwards all four arguments to MatchBody unchanged.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBody(exp,cframe,env,globals);
		}
	}
	
}


}
