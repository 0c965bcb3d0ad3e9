/*
 * Sends a request, identified by an integer label, to one of forty handler methods of the partial
 * ScriptFile class. The single override, call, reads two slots from the state array and casts them
 * to an Environment and a Globals object. It passes these, together with the s-expression
 * argument, to the handler chosen by the label. Whatever Flowable that handler produces goes back
 * to the caller unchanged, and labels outside 0 to 39 fall through the switch and yield null.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq
{
public partial class ScriptFile : Zenletia.Kablok.Runtime.utils.FileBase
{
	/// <summary>
	/// Callers must supply a state array with at least two elements, an Environment at index 0 and
	/// a Globals at index 1. A shorter array throws IndexOutOfRangeException and a wrong element
	/// type throws InvalidCastException, but only once a case matches. Null elements pass through
	/// the reference casts as null. The argument is forwarded as is and never inspected here.
	/// </summary>
	public override Flowable  call (int label , object[] state , Sexp  arg )
	{
		// This stays null unless a case below assigns it, which is why an unknown label returns
		// null instead of throwing.
		Flowable  ret = null;
		// Labels run from 39 down to 0, one case each, with no gaps or duplicates. Above 12, odd
		// labels call a DeferredFalseBranch method and the even label just below calls the
		// ConstantFalseOrSelf method with the same number word, so 39 and 38 share One and 13
		// alone uses Fourteen. From 11 down, odd labels call an ExpandSolutionsFor method whose
		// suffix is the label minus one, as 11 calls ExpandSolutionsFor10. Even labels call
		// individually named condition methods.
		switch (label)
		{
		case 39:
			// Every case shapes its call the same way: arg first, then the Environment cast from
			// state[0], then the Globals cast from state[1]. A handler added to this switch must
			// take its parameters in that order to compile here.
			ret = DeferredFalseBranchOne (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 38:
			ret = ConstantFalseOrSelfOne (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 37:
			ret = DeferredFalseBranchTwo (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 36:
			ret = ConstantFalseOrSelfTwo (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 35:
			ret = DeferredFalseBranchThree (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 34:
			ret = ConstantFalseOrSelfThree (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 33:
			ret = DeferredFalseBranchFour (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 32:
			ret = ConstantFalseOrSelfFour (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 31:
			ret = DeferredFalseBranchFive (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 30:
			ret = ConstantFalseOrSelfFive (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 29:
			ret = DeferredFalseBranchSix (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 28:
			ret = ConstantFalseOrSelfSix (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 27:
			ret = DeferredFalseBranchSeven (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 26:
			ret = ConstantFalseOrSelfSeven (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 25:
			ret = DeferredFalseBranchEight (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 24:
			ret = ConstantFalseOrSelfEight (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 23:
			ret = DeferredFalseBranchNine (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 22:
			ret = ConstantFalseOrSelfNine (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 21:
			ret = DeferredFalseBranchTen (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 20:
			ret = ConstantFalseOrSelfTen (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 19:
			ret = DeferredFalseBranchEleven (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 18:
			ret = ConstantFalseOrSelfEleven (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 17:
			ret = DeferredFalseBranchTwelve (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 16:
			ret = ConstantFalseOrSelfTwelve (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 15:
			ret = DeferredFalseBranchThirteen (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 14:
			ret = ConstantFalseOrSelfThirteen (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 13:
			ret = DeferredFalseBranchFourteen (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 12:
			ret = GuardConstantCondition (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 11:
			ret = ExpandSolutionsFor10 (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 10:
			ret = TestConstantCondition (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 9:
			ret = ExpandSolutionsFor8 (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 8:
			ret = PickConstantBranch (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 7:
			ret = ExpandSolutionsFor6 (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 6:
			ret = SelectConstantBranch (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 5:
			ret = ExpandSolutionsFor4 (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 4:
			ret = ResolveConstantCondition (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 3:
			ret = ExpandSolutionsFor2 (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 2:
			ret = ConstantConditionGate (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 1:
			ret = ExpandSolutionsFor0 (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		case 0:
			// Label 0 is the lowest case. A negative label, like one above 39, reaches no handler
			// and leaves ret null without reading the state array.
			ret = ReduceConstantTest (arg ,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[0] ,  (Zenletia.Kablok.Runtime.evaluator.Globals )state[1] );
			break;
		}
		// The handler's Flowable is returned without wrapping or checking, so a null from a
		// handler looks the same to the caller as an unmatched label.
		return ret;
	}
}
}
