/*
 * Resumes suspended steps of an AmbClosure. The call override maps an integer label to one of the
 * class's form-matching, forwarding or symbol-requiring methods. It runs that method with the
 * Sexp, Frame, Environment and Globals taken from a state array. For many labels the method's
 * Flowable is interleaved with a GenericPromise built on this same closure, the next lower label
 * and a fresh array of the same four values, so labels form descending chains such as 71, 70, 69
 * or 35 down to 1. A chain stops at a case that calls its method without interleave, and label 0
 * uses its own state layout plus the arg parameter.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;

	public partial class AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Single entry point for every label. For all labels except 0 the arg parameter is never
		/// read, and state must hold at least four elements in the order Sexp, Frame, Environment,
		/// Globals, or the indexing and casts throw. For label 0, state needs only one element, a
		/// Globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			
			// Stays null when label matches no case, since the switch has no default; for example
			// call(73, ...) or call(-1, ...) returns null rather than throwing.
			Flowable returnValue= null;
			// Cases are listed from 72 down to 0. The switch does not depend on that order, but it
			// mirrors the chains, where each interleaving case names the label just below it.
			switch(label) {
				// Label 72 stands alone: EvaluateForm's result is returned as is, with no promise
				// attached, and no other case's promise points to 72.
				case 72: returnValue= EvaluateForm(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				// Chain 71→70→69 starts here: DelegateToFormMatchC runs first and its Flowable is
				// interleaved with a promise for label 70. The promise receives a new object array
				// holding the same four references, not the incoming state array itself.
				case 71: returnValue= DelegateToFormMatchC(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,70,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				// Label 70 links to 69 in the same way, passing the identical four values on.
				case 70: returnValue= DelegateToFormMatchB(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,69,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				// Label 69 ends the chain begun at 71, so DelegateToFormMatch's result is returned
				// without a further promise.
				case 69: returnValue= DelegateToFormMatch(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				// Chain 68→67→66 works the same way over ForwardToFoxtrot, ForwardToEcho and
				// ForwardToDelta.
				case 68: returnValue= ForwardToFoxtrot(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,67,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 67: returnValue= ForwardToEcho(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,66,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				// End of the chain from 68; no promise is attached here.
				case 66: returnValue= ForwardToDelta(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				// Chain 65→64→63 covers ForwardToJuliet, ForwardToIndia and ForwardToHotel, ending
				// at 63.
				case 65: returnValue= ForwardToJuliet(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,64,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 64: returnValue= ForwardToIndia(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,63,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 63: returnValue= ForwardToHotel(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				// Longest forwarding chain: 62→61→60→59→58, running from ForwardToRomeo through
				// ForwardToLima. Inserting a step means changing the label passed to the promise
				// in the case before it.
				case 62: returnValue= ForwardToRomeo(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,61,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 61: returnValue= ForwardToQuebec(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,60,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 60: returnValue= ForwardToPapa(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,59,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 59: returnValue= ForwardToMike(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,58,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				// Label 58 ends the chain from 62.
				case 58: returnValue= ForwardToLima(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				// Label 57 pairs ForwardSixthForm with ForwardFifthForm through a promise for 56,
				// which ends that short chain.
				case 57: returnValue= ForwardSixthForm(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,56,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 56: returnValue= ForwardFifthForm(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				// Labels 55 through 36 each call one matcher and return its result directly. None
				// of them attaches a promise, and no promise anywhere in this switch targets them,
				// so each runs as a single step.
				case 55: returnValue= MatchArrowKeyword(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 54: returnValue= MatchAltKeyword(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				// MatchAlternate1 through MatchAlternate13 sit at labels 53 down to 41, so the
				// suffix equals 54 minus the label; for example, label 50 calls MatchAlternate4.
				case 53: returnValue= MatchAlternate1(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 52: returnValue= MatchAlternate2(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 51: returnValue= MatchAlternate3(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 50: returnValue= MatchAlternate4(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 49: returnValue= MatchAlternate5(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 48: returnValue= MatchAlternate6(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 47: returnValue= MatchAlternate7(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 46: returnValue= MatchAlternate8(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 45: returnValue= MatchAlternate9(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 44: returnValue= MatchAlternate10(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 43: returnValue= MatchAlternate11(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 42: returnValue= MatchAlternate12(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 41: returnValue= MatchAlternate13(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				// Labels 40 to 36 call the End, Else, Lambda, If and Cond keyword matchers; like
				// the alternates, they return the matcher's Flowable untouched.
				case 40: returnValue= MatchKeywordEnd(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 39: returnValue= MatchKeywordElse(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 38: returnValue= MatchKeywordLambda(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 37: returnValue= MatchKeywordIf(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				case 36: returnValue= MatchKeywordCond(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				// The long chain starts at 35 and runs through 18 over RequireSymbol18 down to
				// RequireSymbol01. Each step is interleaved with a promise for the label one
				// lower. The method suffix equals the label minus 17: label 35 gives 18, and label
				// 18 gives 01.
				case 35: returnValue= RequireSymbol18(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,34,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 34: returnValue= RequireSymbol17(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,33,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 33: returnValue= RequireSymbol16(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,32,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 32: returnValue= RequireSymbol15(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,31,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 31: returnValue= RequireSymbol14(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,30,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 30: returnValue= RequireSymbol13(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,29,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 29: returnValue= RequireSymbol12(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,28,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 28: returnValue= RequireSymbol11(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,27,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 27: returnValue= RequireSymbol10(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,26,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 26: returnValue= RequireSymbol09(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,25,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 25: returnValue= RequireSymbol08(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,24,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 24: returnValue= RequireSymbol07(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,23,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 23: returnValue= RequireSymbol06(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,22,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 22: returnValue= RequireSymbol05(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,21,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 21: returnValue= RequireSymbol04(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,20,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 20: returnValue= RequireSymbol03(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,19,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 19: returnValue= RequireSymbol02(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,18,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				// At 18 the chain leaves the RequireSymbol series without a break: the promise
				// points to 17, where keyword matching continues.
				case 18: returnValue= RequireSymbol01(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,17,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				// Labels 17 down to 2 each match one keyword and interleave with a promise for the
				// next lower label. Starting from 35, the sequence therefore passes through 35
				// labels before it ends at 1.
				case 17: returnValue= MatchKeywordTry(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,16,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 16: returnValue= MatchKeywordThrow(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,15,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 15: returnValue= MatchKeywordNew(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,14,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 14: returnValue= MatchKeywordModule(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,13,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 13: returnValue= MatchKeywordExport(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,12,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 12: returnValue= MatchKeywordImport(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,11,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 11: returnValue= MatchKeywordAssert(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,10,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 10: returnValue= MatchKeywordYield(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,9,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 9: returnValue= MatchKeywordReturn(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,8,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 8: returnValue= MatchKeywordWhile(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,7,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 7: returnValue= MatchKeywordFor(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,6,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 6: returnValue= MatchKeywordCase(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,5,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 5: returnValue= MatchKeywordDo(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,4,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 4: returnValue= MatchKeywordLet(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,3,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 3: returnValue= MatchKeywordUnless(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,2,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				case 2: returnValue= MatchKeywordWhen(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this,1,new object[]{((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])}));break;
				// Label 1 ends the long chain: MatchKeywordOr's Flowable is returned with no
				// further promise.
				case 1: returnValue= MatchKeywordOr(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));break;
				// Label 0 uses a different layout: state[0] is the Globals, and the frame comes
				// from the head of arg. Casting through object makes the Frame conversion a
				// runtime check, so a head that is not a Frame raises InvalidCastException before
				// env.adjoin runs. The adjoined result is stored in the static
				// InternalFunction.addjoinresult, replacing any earlier value. That same value is
				// then passed to ApplyCrossAppendRule along with the Globals.
				case 0: InternalFunction.addjoinresult = env.adjoin(((Frame)(object)(((Sexp)arg).getHead()))); returnValue= ApplyCrossAppendRule(InternalFunction.addjoinresult, ((Globals)state[0]));break;
			}
			// Returns what the chosen case produced: either a Flowable that may already carry the
			// next step's promise through interleave, or null for an unmatched label.
			return returnValue;
		}

	}
}
