/*
 * Implements a closure whose apply runs one of two bodies chosen by closureid, and whose call
 * resumes continuations by label. For each label, state holds the values saved when that step was
 * scheduled, and arg carries the value produced for it, usually a Frame of bindings. Case 17
 * schedules label 16 through GenericInternalFunction(this, 16, state) and flatmap, so control
 * comes back into call on the same closure. When binding the arguments yields the empty stream,
 * apply returns the empty stream or the expression, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
	public partial class ClauseClosure : ClosureAtom {
		/// <summary>
		/// Continuation entry point: label picks the step, and the cast order of state must match
		/// the array built when that label was scheduled.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg) {
			Flowable retVal = null;



			switch(label){
		// Keeps the saved stream for a non-FALSE result and drops it otherwise, so the step acts
		// as a filter.
		case 18: {
			if (arg != Globals.FALSE) {
				retVal = (Flowable) state[0];
			}
			else
			{
				return KStream.theEmptyStream;
			}
			break;
		}
		// Evaluates the body with arg's bindings added and keeps arg only where the body is not
		// FALSE, for example a singleton true result returns the frame itself.
		case 17: {
			Flowable bodyresult = null;
			bodyresult = m81090(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
			// An empty body result means no solutions, so the frame is dropped.
			if (bodyresult == KStream.theEmptyStream) {
				retVal = KStream.theEmptyStream;
			}
			else
			{
				if (bodyresult.isSingletonStream()) {
					if (bodyresult != Globals.FALSE) {
						return arg;
					}
					retVal = KStream.theEmptyStream;
				}
				else
				{
					// With several results, each one is checked by label 16, which returns arg for
					// every non-FALSE result, so one frame can come out more than once.
					return bodyresult.flatmap((InternalFunction) new GenericInternalFunction(this, 16, new object[] {
						arg		}));
				}
			}
			break;
		}
		case 16: {
			if (arg != Globals.FALSE) {
				retVal = (Flowable) state[0];
			}
			else
			{
				return KStream.theEmptyStream;
			}
			break;
		}
		case 15: {
			retVal = z181079(arg, (Environment) state[0], (Globals) state[1]);
			break;
		}
		case 14: {
			retVal = m81080(arg, (Environment) state[0], (Globals) state[1]);
			break;
		}
		case 13: {
			retVal = BindTailArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		}
		case 12: {
			retVal = ReturnIfFalse((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
		}
		case 11: {
			retVal = EvaluateBindingSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		}
		case 10: {
			retVal = m80982(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		}
		case 9: {
			retVal = z180983((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		}
		case 8: {
			retVal = z180953((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		}
		case 7: {
			retVal = m80954(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		}
		case 6: {
			retVal = z180955((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		}
		case 5: {
			retVal = z180931(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		}
		case 4: {
			retVal = BindFrameExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		}
		case 3: {
			retVal = EvaluateForm((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
		}
		case 2: {
			retVal = EvaluateLeadingGoal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		}
		case 1: {
			retVal = EvaluateExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
		}
		case 0: {
			retVal = EvaluateFirstAlternative((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		}
		}
			return retVal;
		}
		/// <summary>
		/// Selects which body apply runs and is kept by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, since each apply and call receives its own.
		/// </summary>
		public ClauseClosure (int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Flowable retVal = null;

			Flowable env_parameters = null;

			switch(closureid){
		case 1: {
			// This body takes no parameters, so any non-empty argument list fails binding.
			if (args == Compound.nil) {
				env_parameters = PairFrame.nil;
				retVal = Execute(env.adjoin((Frame) env_parameters.getHead()), globals);
			}
			else
			{
				env_parameters = KStream.theEmptyStream;
			}
			break;
		}
		case 0: {
			// Only the head of the binding stream is used to extend the environment.
			env_parameters = BindFirstElement(args, env, globals);
			if (env_parameters != KStream.theEmptyStream) {
				retVal = RunAllClauses(env.adjoin((Frame) env_parameters.getHead()), globals);
			}
			break;
		}
		}
			// Binding failed: the call operator yields no results, a symbol is returned
			// unevaluated, and any other expression is rejected.
			if (env_parameters == KStream.theEmptyStream) {
				if (exp == UpgradeSymbols.CallXOperator) {
					return KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom) {
						return exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retVal;
		}
		public override ClosureAtom getcopy (Environment env) {
			// Rebinds the same body to a new environment; null globals is harmless because the
			// constructor ignores it.
			return new ClauseClosure(closureid, env, null);
		}
	}
}
