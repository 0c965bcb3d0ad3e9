/*
 * Carries out the continuations that the matcher methods of EvaluationClosure register by number.
 * flatmap and interleave call back into call with the label and captured state of the
 * GenericInternalFunction or GenericPromise object. The label then chooses a binding step, a rule
 * body or a filter. The captured state array keeps the order in which each continuation's creator
 * passed its values.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	public partial class EvaluationClosure : ClosureAtom
	{
	/// <summary>
	/// arg is the current solution from the stream being mapped, usually a frame. state holds the
	/// values captured when the continuation was created, in the order they were passed after the
	/// label.
	/// </summary>
	public override Flowable call(int label, System.Object[] state, Sexp arg)
	{
		Flowable val = null;
		switch (label)
		{
			case 14:
				// Body labels 14, 13, 11 and 8 adjoin the frame to the closure's own env, not to
				// an environment in state. Their only captured value is globals, in state[0]. The
				// adjoined environment is kept in InternalFunction.addjoinresult, a field reached
				// through the type name, and read on the next line.
				InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				val = this.NilResult(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 13:
				InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				val = this.ApplyCollectedBindings(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 12:
				// Binding labels 12, 10, 9, 7, 6 and 1 capture the expression, env and globals in
				// state[0..2]. They pass arg on as the frame to extend.
				val = this.BindPairOfTwo( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 11:
				InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				val = this.ApplyNestedBindings(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 10:
				val = this.BindFirstTwoItems( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 9:
				val = this.BindSexpItem( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 8:
				InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				val = this.RunQueryPipeline(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 7:
				val = this.BindSecondAndThird( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 6:
				val = this.BindSexpBinding( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 5:
				// Called when the promise from InterleaveMatches is forced. The function-type
				// match is interleaved with a second promise for label 4, the control-array match,
				// built from the same four captured values.
				Flowable resultSolutionsFlowable3_4926 = ( this.DelegateMatch( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],  (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],  (Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4,  new System.Object[]{ ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]),  ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]),  ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
				val = resultSolutionsFlowable3_4926;
				break;
			case 4:
				val = this.FlatMapBindings( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			case 3:
				Flowable res_3_3957 = null;
				// The captured environment in state[0] is adjoined with the frame and tested with
				// ApplyEvaluationFrame. The frame itself is the value that passes through.
				res_3_3957 = ( this.ApplyEvaluationFrame((( Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
				if (res_3_3957 != KStream.theEmptyStream)
				{
					if (res_3_3957.isSingletonStream() == true)
					{
						if (res_3_3957 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							// A single non-FALSE answer keeps the frame, and a single FALSE answer
							// drops it through the empty stream below.
							return arg;
						}
						
						val = KStream.theEmptyStream;
					}
					else
					{
						Flowable resultSolutionsFlowable3_4006 = res_3_3957;
						// An answer with several values is filtered one value at a time by label
						// 2, with arg captured as the frame to return.
						return resultSolutionsFlowable3_4006.flatmap(
							new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,
							arg));

					}
				}
				else
				{
					val = KStream.theEmptyStream;
				}
				
				break;
			case 2:
				// Labels 2 and 0 are filters. The captured frame passes through only when the
				// test value is not FALSE, and otherwise this branch contributes no solutions.
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					val = (Flowable)state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				break;
			case 1:
				val = this.BindSourceExpression( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 0:
				if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					val = (Flowable)state[0];
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				break;
		}
		return val;
	}
	}
}
