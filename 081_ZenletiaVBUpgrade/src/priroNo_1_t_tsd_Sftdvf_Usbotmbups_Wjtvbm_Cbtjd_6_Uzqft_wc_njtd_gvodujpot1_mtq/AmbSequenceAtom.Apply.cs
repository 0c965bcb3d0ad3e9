/*
 * Dispatches the continuations and entry points of a closure atom in a stream-based evaluator. The
 * call method maps an integer label to one helper method, unpacking the state array in one of
 * three layouts. For labels 29, 23, 17, 11 and 5 it chains three helpers by interleaving the first
 * result with a promise for the next label down. The apply method picks one of four bodies by
 * closureid and binds the arguments into a stream of frames. It then extends the captured
 * environment with the first frame and runs the body, and it inspects exp instead when binding
 * yields the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
	public partial class AmbSequenceAtom : ClosureAtom {
		/// <summary>
		/// Three state layouts are used here. The first has four slots (Sexp, Frame, Environment,
		/// Globals). The second has three slots (Compound, Environment, Globals), with arg
		/// supplying the Frame. The third has two slots (Environment, Globals), with arg supplying
		/// the Sexp. The caller must pack state in the layout its label expects, or the casts fail.
		/// </summary>
		public override Flowable call(
			int label,
			object[] state,
			Sexp arg) {
			Flowable retval=null;
			// Each listed label selects exactly one helper; a label not listed matches no case and
			// leaves retval null.
			switch(label){
			// Labels 45 down to 34, and also 27, 21, 15, 9 and 3, use the four-slot layout and
			// ignore arg.
			case 45:
				retval = this.CheckAssertion((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 44:
				retval = this.CheckRuleBody((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 43:
				retval = this.CheckFactClause((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 42:
				retval = this.CheckNegation((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 41:
				retval = this.CheckClauseD((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 40:
				retval = this.CheckClauseC((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 39:
				retval = this.CheckClauseB((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 38:
				retval = this.CheckClauseA((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 37:
				retval = this.MatchOrAlternative((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 36:
				retval = this.MatchAndAlternative((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 35:
				retval = this.MatchNotAlternative((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 34:
				retval = this.SolveGoalAlternative((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			// Labels 33 to 30 read the expression from arg rather than from state, so state holds
			// only the Environment and Globals.
			case 33:
				retval = this.ResolveTruthy((Sexp)arg,
					(Environment)state[0],
					(Globals)state[1]);
				break;
			case 32:
				retval = this.ResolveConstant((Sexp)arg,
					(Environment)state[0],
					(Globals)state[1]);
				break;
			case 31:
				retval = this.EvaluateConditional((Sexp)arg,
					(Environment)state[0],
					(Globals)state[1]);
				break;
			case 30:
				retval = this.EvaluateConstantCondition((Sexp)arg,
					(Environment)state[0],
					(Globals)state[1]);
				break;
			// Labels 29, 28 and 27 form one chain. EvaluateForm runs now, and its stream is
			// interleaved with a promise built from this atom, label 28 and a fresh array of the
			// same four values. Case 28 repeats the pattern towards 27, which ends the chain with
			// MatchKeywordOrEmpty. The same three-step pattern links 23-22-21, 17-16-15, 11-10-9
			// and 5-4-3.
			case 29:
				retval = this.EvaluateForm((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]).interleave(
						new GenericPromise(
							this,28,
							new object[]{
								(Sexp)state[0],
								(Frame)state[1],
								(Environment)state[2],
								(Globals)state[3]}));
				break;
			case 28:
				retval = this.EvaluateBody((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]).interleave(
						new GenericPromise(
							this,27,
							new object[]{
								(Sexp)state[0],
								(Frame)state[1],
								(Environment)state[2],
								(Globals)state[3]}));
				break;
			case 27:
				retval = this.MatchKeywordOrEmpty((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			// Labels 26 to 24, and likewise 20 to 18, 14 to 12, 8 to 6 and 2 to 0, cast arg to
			// Frame. They read the Compound, Environment and Globals from the first three state
			// slots.
			case 26:
				retval = this.EvaluateSingleArgument((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 25:
				retval = this.EvaluateOnlyArgument((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 24:
				retval = this.EvaluateTerminal((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 23:
				retval = this.EvaluateFrameCall((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]).interleave(
						new GenericPromise(
							this,22,
							new object[]{
								(Sexp)state[0],
								(Frame)state[1],
								(Environment)state[2],
								(Globals)state[3]}));
				break;
			case 22:
				retval = this.EvaluateFrameBody((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]).interleave(
						new GenericPromise(
							this,21,
							new object[]{
								(Sexp)state[0],
								(Frame)state[1],
								(Environment)state[2],
								(Globals)state[3]}));
				break;
			case 21:
				retval = this.MatchFrameKeyword((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 20:
				retval = this.EvaluateFrameArgument((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 19:
				retval = this.EvaluateFrameElement((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 18:
				retval = this.EvaluateFrameHead((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 17:
				retval = this.ExpandFormCall((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]).interleave(
						new GenericPromise(
							this,16,
							new object[]{
								(Sexp)state[0],
								(Frame)state[1],
								(Environment)state[2],
								(Globals)state[3]}));
				break;
			case 16:
				retval = this.ExpandFormBody((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]).interleave(
						new GenericPromise(
							this,15,
							new object[]{
								(Sexp)state[0],
								(Frame)state[1],
								(Environment)state[2],
								(Globals)state[3]}));
				break;
			case 15:
				retval = this.MatchFormKeyword((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 14:
				retval = this.DispatchFormArgument((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 13:
				retval = this.DispatchFormElement((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 12:
				retval = this.DispatchSingleFormA((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 11:
				retval = this.ForwardToSelectForm((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]).interleave(
						new GenericPromise(
							this,10,
							new object[]{
								(Sexp)state[0],
								(Frame)state[1],
								(Environment)state[2],
								(Globals)state[3]}));
				break;
			case 10:
				retval = this.ForwardToExpandForm((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]).interleave(
						new GenericPromise(
							this,9,
							new object[]{
								(Sexp)state[0],
								(Frame)state[1],
								(Environment)state[2],
								(Globals)state[3]}));
				break;
			case 9:
				retval = this.CheckFormEqualsKeyword((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 8:
				retval = this.DispatchSingleFormB((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 7:
				retval = this.DispatchSingleFormC((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 6:
				retval = this.DispatchSingleFormD((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 5:
				retval = this.EvaluateTail((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]).interleave(
						new GenericPromise(
							this,4,
							new object[]{
								(Sexp)state[0],
								(Frame)state[1],
								(Environment)state[2],
								(Globals)state[3]}));
				break;
			case 4:
				retval = this.EvaluateBody2((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]).interleave(
						new GenericPromise(
							this,3,
							new object[]{
								(Sexp)state[0],
								(Frame)state[1],
								(Environment)state[2],
								(Globals)state[3]}));
				break;
			case 3:
				retval = this.MatchKeyword((Sexp)state[0],
					(Frame)state[1],
					(Environment)state[2],
					(Globals)state[3]);
				break;
			case 2:
				retval = this.EvaluateSingle((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 1:
				retval = this.EvaluateSingleElement((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			case 0:
				retval = this.EvaluateSingleHead((Compound)state[0],
					(Frame)arg,
					(Environment)state[1],
					(Globals)state[2]);
				break;
			}
			return retval;
		}
		/// <summary>
		/// Selects which of the four bodies apply runs; only values 0 to 3 have a case, and getcopy
		/// carries the value over to copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env reaches the base ClosureAtom, and apply
		/// receives Globals on each call instead.
		/// </summary>
		public AmbSequenceAtom(int cid,
			Environment env,
			Globals globals) :
			base(
			env) {
			this.closureid = cid;
		}
		/// <summary>
		/// Binds args, then runs the selected body in the captured environment extended by the
		/// first binding frame, so later frames in the binding stream are not used here. For
		/// example, with closureid 2, BindArguments yields a stream; if it is not the empty stream,
		/// its head frame is adjoined to env and ResolveAlternatives runs against that environment.
		/// </summary>
		public override Flowable apply(
			Compound args,
			Flowable exp,
			Globals globals) {
			Flowable retval = null;
			Flowable val = null;
			// A closureid outside 0 to 3 matches no case and leaves both val and retval null.
			switch(closureid){
			case 3:
				val = this.CreateArgumentFrame((Compound)args,
					env,
					globals);
				// Only a non-empty binding result runs the body; an empty one leaves retval unset
				// for the fallback after the switch.
				if (val!=KStream.theEmptyStream){
					// The head is cast to Frame before adjoin, so every binding helper must
					// produce a stream whose elements are Frames.
					retval = this.RunQuery(this.env.adjoin((Frame)val.getHead()),
						globals);
				}
				break;
			case 2:
				val = this.BindArguments((Compound)args,
					env,
					globals);
				if (val!=KStream.theEmptyStream){
					retval = this.ResolveAlternatives(this.env.adjoin((Frame)val.getHead()),
						globals);
				}
				break;
			case 1:
				val = this.BindSingleArgument((Compound)args,
					env,
					globals);
				if (val!=KStream.theEmptyStream){
					retval = this.ResolveGoal(this.env.adjoin((Frame)val.getHead()),
						globals);
				}
				break;
			case 0:
				val = this.BindFirstArgument((Compound)args,
					env,
					globals);
				if (val!=KStream.theEmptyStream){
					retval = this.EvaluateClauses2(this.env.adjoin((Frame)val.getHead()),
						globals);
				}
				break;
			}
			// When binding produced the empty stream, the result depends on exp. The call-operator
			// symbol from RuleSymbols yields the empty stream, and any other symbol atom is
			// returned unchanged. Anything else is rejected with OutOfTheLanguageException
			// carrying exp.
			if(val==KStream.theEmptyStream){
				if(exp==RuleSymbols.CallXOperatorSymbol){
					retval = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom){
						retval = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
		/// <summary>
		/// The copy keeps closureid but captures the given environment; passing null for globals
		/// has no effect because the constructor does not keep that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return
				new AmbSequenceAtom(this.closureid,
				env,
				null);
		}
	}
}
