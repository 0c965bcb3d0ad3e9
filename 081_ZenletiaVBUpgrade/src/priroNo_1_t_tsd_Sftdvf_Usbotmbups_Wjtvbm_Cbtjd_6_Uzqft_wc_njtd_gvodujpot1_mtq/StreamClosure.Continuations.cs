/*
 * Routes a resumed step of the stream-based evaluator to the StreamClosure method that carries it
 * on, chosen by an integer label from 0 to 64. Each label reads a fixed layout from the state
 * array. When arg is the value to act on, state holds environment and globals. When arg is the
 * frame to work in, state holds compound, environment and globals. Chained steps ignore arg and
 * hold expression, frame, environment and globals. The four-value labels form chains of four, such
 * as 62, 61, 60 and then 59: each step's stream is interleaved with a promise for the next lower
 * label over the same four values, and the last step's stream is returned alone.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects one continuation by label and returns the Flowable it yields. A label with no
		/// case leaves retValue unset, so null comes back. A state entry or arg of another type
		/// makes its cast throw InvalidCastException, and a state array shorter than the case reads
		/// throws IndexOutOfRangeException. Each caller must therefore build state in exactly the
		/// layout its label expects.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Stays null unless a case assigns it; every case below assigns it except the false
			// branch of label 26, which returns directly.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			// Cases are listed from high label to low; the order has no effect on matching, but it
			// mirrors the chains, where each step hands off to the label one below it.
			switch (label)
			{
				
				// Value-driven layout: arg is handed on as is, with state[0] cast to the
				// environment and state[1] to the globals. Labels 63, 46, 45, 28, 27, 25 and 24
				// use the same layout.
				case 64: 
					// arg is not cast here, so any Sexp, including the Globals.FALSE instance or
					// null, reaches SelectWhenTrue unchanged.
					retValue = SelectWhenTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 63: 
					retValue = ReduceConstantTest(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				// First step of the chain 62, 61, 60, 59. arg is not read; every input comes from
				// the four state entries, which must be a Sexp, a Frame, an Environment and a
				// Globals in that order.
				case 62: 
					// The stream from ExpandSequenceTail is the left side of the interleave below;
					// the rest of the chain is supplied through the promise.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable166 = ExpandSequenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					// The promise is built from this closure, a label and a state array, the same
					// three inputs that call itself takes.
					StreamClosure tempObject22 = this;
					int argLabel61 = 61;
					// A new array holding the same four references in the same order, so the
					// promise does not share the caller's array; the next label's case reads
					// exactly this layout.
					System.Object[] tempObject23 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					// Example: label 62 with state [expr, frame, env, globals] returns
					// ExpandSequenceTail(expr, frame, env, globals) interleaved with a promise
					// whose label is 61 and whose state again holds expr, frame, env and globals.
					retValue = tmpFlowable166.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject22, argLabel61, tempObject23));
					break;
				
				// Second step of the 62 chain, interleaved with a promise for label 60. Entering
				// with label 61 directly skips ExpandSequenceTail but still runs the rest of the
				// chain.
				case 61: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable163 = ExpandSequenceFrames((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject24 = this;
					int argLabel60 = 60;
					System.Object[] tempObject25 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable163.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject24, argLabel60, tempObject25));
					break;
				
				// Third step: ExpandSequenceFrame's stream, interleaved with a promise for label
				// 59, the chain's last label.
				case 60: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable161 = ExpandSequenceFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject26 = this;
					int argLabel59 = 59;
					System.Object[] tempObject27 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable161.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject26, argLabel59, tempObject27));
					break;
				
				// End of the 62 chain: ExpandSequence's stream is returned with no further
				// promise. Traced in full, label 62 gives ExpandSequenceTail with a promise for
				// 61. That promise gives ExpandSequenceFrames with a promise for 60, then
				// ExpandSequenceFrame with a promise for 59, and finally ExpandSequence alone.
				case 59: 
					retValue = ExpandSequence((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// Frame-driven layout: state[0] is a Compound and arg is cast to the Frame to work
				// in. state[1] and state[2] are the environment and globals. A null arg passes the
				// cast as a null frame; any other non-Frame arg throws. Labels 57 to 55, 50 to 47,
				// 40 to 37, 32 to 29, 19 to 16, 11 to 8 and 3 to 0 share this layout.
				case 58: 
					// Example: with state [compound, env, globals] and a Frame f as arg, this runs
					// ScanSingleOperand2(compound, f, env, globals).
					retValue = ScanSingleOperand2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 57: 
					retValue = ScanSingleOperandFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 56: 
					retValue = ScanSingleForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 55: 
					// Last of the 58 to 55 group; its members differ only in which method receives
					// the same four inputs.
					retValue = EvaluateLoneForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Chain 54 to 51 over the four-value layout: EvaluateFallback, EvaluateWrappedTail
				// and EvaluateWrapped are each interleaved with a promise for the next lower
				// label. EvaluateFormsDelegate's stream ends the chain.
				case 54: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable146 = EvaluateFallback((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject28 = this;
					int argLabel53 = 53;
					System.Object[] tempObject29 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable146.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject28, argLabel53, tempObject29));
					break;
				
				// Entry with label 53 skips EvaluateFallback; from here the chain still runs
				// EvaluateWrappedTail, EvaluateWrapped and EvaluateFormsDelegate.
				case 53: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable143 = EvaluateWrappedTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject30 = this;
					int argLabel52 = 52;
					System.Object[] tempObject31 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable143.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject30, argLabel52, tempObject31));
					break;
				
				case 52: 
					// This third step's promise points at 51, the chain's last label.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable141 = EvaluateWrapped((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject32 = this;
					int argLabel51 = 51;
					System.Object[] tempObject33 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable141.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject32, argLabel51, tempObject33));
					break;
				
				// Terminal step of the 54 chain; it builds no promise, so the chain stops here.
				case 51: 
					retValue = EvaluateFormsDelegate((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// Frame-driven group 50 to 47, with the same layout as label 58.
				case 50: 
					retValue = EvaluateSingleCar((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 49: 
					retValue = EvaluateLoneCar((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 48: 
					retValue = EvaluateLoneTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 47: 
					retValue = EvaluateLoneHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Value-driven pair 46 and 45. A wrong order of environment and globals in state
				// throws InvalidCastException here, before the method is reached.
				case 46: 
					retValue = SelectOnTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 45: 
					retValue = ReduceConstantBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				// Chain 44 to 41: ExpandFormHead, ExpandFormRest and ExpandFormBody are each
				// interleaved with a promise for the next lower label. ExpandForms ends the chain.
				case 44: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable112 = ExpandFormHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject34 = this;
					int argLabel43 = 43;
					System.Object[] tempObject35 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable112.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject34, argLabel43, tempObject35));
					break;
				
				// Entry with label 43 skips ExpandFormHead; the promise built here leads on to 42
				// and then 41.
				case 43: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable109 = ExpandFormRest((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject36 = this;
					int argLabel42 = 42;
					System.Object[] tempObject37 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable109.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject36, argLabel42, tempObject37));
					break;
				
				case 42: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable107 = ExpandFormBody((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject38 = this;
					int argLabel41 = 41;
					System.Object[] tempObject39 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable107.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject38, argLabel41, tempObject39));
					break;
				
				// Terminal step of the 44 chain, returning ExpandForms' stream with no promise.
				case 41: 
					retValue = ExpandForms((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// Frame-driven group 40 to 37, with the same layout as label 58.
				case 40: 
					retValue = EvalSingletonTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 39: 
					retValue = EvalSingletonBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 38: 
					retValue = EvalHeadOfSingleton((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 37: 
					retValue = EvalSenaryHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Chain 36 to 33: EvalDuodecimalForward, EvalUndecimalForward and
				// EvalDecimalForward are each interleaved with a promise for the next lower label.
				// EvalNonaryForward ends the chain.
				case 36: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable84 = EvalDuodecimalForward((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject40 = this;
					int argLabel35 = 35;
					System.Object[] tempObject41 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable84.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject40, argLabel35, tempObject41));
					break;
				
				case 35: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable81 = EvalUndecimalForward((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject42 = this;
					int argLabel34 = 34;
					System.Object[] tempObject43 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable81.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject42, argLabel34, tempObject43));
					break;
				
				case 34: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable79 = EvalDecimalForward((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject44 = this;
					int argLabel33 = 33;
					System.Object[] tempObject45 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable79.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject44, argLabel33, tempObject45));
					break;
				
				// Terminal step of the 36 chain, returning EvalNonaryForward's stream directly.
				case 33: 
					retValue = EvalNonaryForward((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// Frame-driven group 32 to 29, with the same layout as label 58.
				case 32: 
					retValue = EvalQuattuordecimalHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 31: 
					retValue = EvalSexdecimalHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 30: 
					retValue = EvaluateSingleForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 29: 
					retValue = EvaluateSingleBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Value-driven pair 28 and 27: arg is passed through rather than cast to a Frame.
				case 28: 
					retValue = ResolveCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 27: 
					retValue = ResolveConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				// Filter step: only state[0] is read and it must hold a Flowable built beforehand;
				// arg is the value being tested.
				case 26:  
					// Compares references through object, so only the exact Globals.FALSE instance
					// counts as false. Any other object that is equal to it, and null, take the
					// pass-through branch. Example: arg is the FALSE instance, which gives the
					// empty stream; arg is any other Sexp, which gives state[0] unchanged.
					if ((System.Object) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						retValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						// Returns at once rather than through retValue; the result is the same as
						// assigning and breaking.
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				// Value-driven pair 25 and 24, with the same layout as label 64.
				case 25: 
					retValue = ContinueOnFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 24: 
					retValue = ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				// Chain 23 to 20: ScanOperatorHead, ScanOperatorBody and ScanFunctorTail are
				// interleaved with promises for labels 22, 21 and 20. ScanArguments ends the
				// chain. The argLabel variable names here do not match their values; only the
				// values decide the next step.
				case 23: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable26 = ScanOperatorHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject46 = this;
					int argLabel6 = 22;
					System.Object[] tempObject47 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable26.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject46, argLabel6, tempObject47));
					break;
				
				case 22: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable23 = ScanOperatorBody((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject48 = this;
					int argLabel5 = 21;
					System.Object[] tempObject49 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable23.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject48, argLabel5, tempObject49));
					break;
				
				case 21: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable21 = ScanFunctorTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject50 = this;
					int argLabel4 = 20;
					System.Object[] tempObject51 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable21.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject50, argLabel4, tempObject51));
					break;
				
				// Terminal step of the 23 chain, returning ScanArguments' stream alone.
				case 20: 
					retValue = ScanArguments((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// Frame-driven group 19 to 16, with the same layout as label 58.
				case 19: 
					retValue = ScanSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 18: 
					retValue = ScanNamedOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 17: 
					retValue = ScanLeadingOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 16: 
					retValue = CheckSingleArgForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Chain 15 to 12: DispatchPaired, DispatchSequence and DispatchLeading are each
				// interleaved with a promise for the next lower label. DispatchAlternate ends the
				// chain.
				case 15: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable9 = DispatchPaired((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject52 = this;
					int argLabel14 = 14;
					System.Object[] tempObject53 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable9.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject52, argLabel14, tempObject53));
					break;
				
				case 14: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable7 = DispatchSequence((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject54 = this;
					int argLabel13 = 13;
					System.Object[] tempObject55 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable7.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject54, argLabel13, tempObject55));
					break;
				
				case 13: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable5 = DispatchLeading((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject56 = this;
					int argLabel12 = 12;
					System.Object[] tempObject57 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable5.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject56, argLabel12, tempObject57));
					break;
				
				// Terminal step of the 15 chain, returning DispatchAlternate's stream alone.
				case 12: 
					retValue = DispatchAlternate((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// Frame-driven group 11 to 8, with the same layout as label 58.
				case 11: 
					retValue = CheckSingleMarkedForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 10: 
					retValue = CheckDoubleSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 9: 
					retValue = CheckTripleSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 8: 
					retValue = ResolveSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Chain 7 to 4: EvaluateWithHead gets a promise for 6, EvaluateWithRest one for 5
				// and EvaluateWithSuffix one for 4, then EvaluateWithPrefix runs alone. Here too
				// the argLabel names differ from their values.
				case 7: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable2 = EvaluateWithHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject58 = this;
					int argLabel1 = 6;
					System.Object[] tempObject59 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject58, argLabel1, tempObject59));
					break;
				
				case 6: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable = EvaluateWithRest((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject60 = this;
					int argLabel0 = 5;
					System.Object[] tempObject61 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject60, argLabel0, tempObject61));
					break;
				
				case 5: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable3 = EvaluateWithSuffix((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					StreamClosure tempObject62 = this;
					int argLabel2 = 4;
					System.Object[] tempObject63 = new System.Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
					retValue = tmpFlowable3.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempObject62, argLabel2, tempObject63));
					break;
				
				// Terminal step of the 7 chain, returning EvaluateWithPrefix's stream with no
				// promise.
				case 4: 
					retValue = EvaluateWithPrefix((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// Frame-driven group 3 to 0, with the same layout as label 58.
				case 3: 
					retValue = ResolveSequenceOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 2: 
					retValue = ResolveSequenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 1: 
					retValue = ResolveChainOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 0: 
					retValue = ResolveLeadingOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
			// Null only for a label with no case; each listed case has assigned a stream here or
			// has already returned.
			return retValue;
		}
	}
}
