/*
 * Two pattern forms register themselves in an environment under a symbol. Each matches an
 * expression whose functor is IdKeyword and whose argument list holds exactly one element.
 * Matching starts in smatch with the empty frame PairFrame.nil. On success that frame itself is
 * returned as the answer, otherwise KStream.theEmptyStream. FrameArgumentForm accepts one atom,
 * while InterleavingForm tests the element against eight atoms, chaining the tests with interleave
 * and GenericPromise objects whose labels are dispatched back through call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq
{
	/// <summary>
	/// Accepts only the form whose single argument is equalp to VbPixelsToTwipsXAtom.
	/// </summary>
	[Serializable]
	public class FrameArgumentForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		#region Constructors
		/// <summary>
		/// Stores the environment and globals on the instance, then defines this form in the
		/// environment under the symbol held in type, so it can be found by that symbol.
		/// </summary>
		public FrameArgumentForm(Environment e
			, Globals g)
		{
			env = e;
			globals = g;
			type = SymbolNames.MoveMappingPixelsToTwipsX;
			env.defineVariable(type
				, this);
		}
		#endregion
		#region NParam Methods
		/// <summary>
		/// Matching begins with PairFrame.nil, the empty frame. The env and globals parameters,
		/// which shadow the stored fields, are the ones forwarded.
		/// </summary>
		public override Flowable smatch(Sexp exp
			, Environment env
			, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = EvaluateForm(exp
				, cframe
				, env
				, globals);
			return result;
		}
		#endregion
		#region Cloning Methods
		#endregion
		#region Methods

		public Flowable EvaluateForm(Sexp exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			// A non-null result means the functor check against IdKeyword passed. It is assigned
			// back to exp, so the Compound cast below works on the checked expression.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp
				, SymbolNames.IdKeyword)) != null)
			{
				// The cdr drops the functor and leaves only the argument list.
				return EvaluateArguments((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr
					, cframe
					, env
					, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			// Succeeds only for a one-element list (not nil, cdr nil) whose car is equalp to
			// VbPixelsToTwipsXAtom. For example, (VbPixelsToTwipsXAtom) returns cframe unchanged,
			// while an empty list or (VbPixelsToTwipsXAtom y) yields the empty stream.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((exp.car as Sexp)).equalp(VbUpgradeAtoms.VbPixelsToTwipsXAtom))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
	}
	
	/// <summary>
	/// Matches the same one-argument shape as FrameArgumentForm but accepts any of eight atoms,
	/// each tried as a separate alternative of an interleaved stream.
	/// </summary>
	[Serializable]
	public class InterleavingForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		#region Constructors
		/// <summary>
		/// Same registration as FrameArgumentForm, but under PCoordConvReference.
		/// </summary>
		public InterleavingForm(Environment e
			, Globals g)
		{
			env = e;
			globals = g;
			type = SymbolNames.PCoordConvReference;
			env.defineVariable(type
				, this);
		}
		#endregion
		#region NParam Methods
		public override Flowable smatch(Sexp exp
			, Environment env
			, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = ApplyToArguments(exp
				, cframe
				, env
				, globals);
			return result;
		}
		#endregion
		#region Cloning Methods
		#endregion
		#region Methods

		/// <summary>
		/// Continuation dispatcher for the promises this class builds. In each of them, state holds
		/// exp, cframe, env and globals at indices 0 to 3, and label selects the keyword test to
		/// run. Labels count down from 6: each case runs its test and interleaves it with a promise
		/// for the next lower label.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 6:
					result = MatchKeywordSeven(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals).interleave(new GenericPromise(this, 5, new object[]{state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals}));
					break;
				case 5:
					result = MatchKeywordSix(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals).interleave(new GenericPromise(this, 4, new object[]{state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals}));
					break;
				case 4:
					result = MatchKeywordFive(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals).interleave(new GenericPromise(this, 3, new object[]{state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals}));
					break;
				case 3:
					result = MatchKeywordFour(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals).interleave(new GenericPromise(this, 2, new object[]{state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals}));
					break;
				case 2:
					result = MatchKeywordThree(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals).interleave(new GenericPromise(this, 1, new object[]{state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals}));
					break;
				case 1:
					result = MatchKeywordTwo(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals).interleave(new GenericPromise(this, 0, new object[]{state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals}));
					break;
				// Last alternative, so no further promise is built and the chain ends here.
				case 0:
					result = MatchKeywordOne(state[0] as Sexp, state[1] as Frame, state[2] as Environment, state[3] as Globals);
					break;
			}
			return result;
		}

		/// <summary>
		/// Same functor check as FrameArgumentForm.EvaluateForm. A functor other than IdKeyword
		/// yields the empty stream without trying any keyword.
		/// </summary>
		public Flowable ApplyToArguments(Sexp exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp
				, SymbolNames.IdKeyword)) != null)
			{
				return HandleArgumentList((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr
					, cframe
					, env
					, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a list with exactly one element reaches the keyword tests, and its car is the value
		/// compared.
		/// </summary>
		public Flowable HandleArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return InterleaveWithNext(exp.car
					, cframe
					, env
					, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable InterleaveWithNext(Sexp exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			// MatchKeywordEight runs at once, and the remaining seven tests start at label 6 in
			// call. Example: for an element equal to VbTwipsToPixelsXAtom, Eight and Seven (label
			// 6) give the empty stream, and Six (label 5) returns cframe.
			return this.MatchKeywordEight(exp
				, cframe
				, env
				, globals).interleave(new GenericPromise(this, 6, new object[]{exp, cframe, env, globals}));
		}
		/// <summary>
		/// Each MatchKeyword method makes the same test against a different atom: it returns cframe
		/// unchanged on an equalp match, else the empty stream.
		/// </summary>
		public Flowable MatchKeywordEight(Sexp exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).equalp(VbUpgradeAtoms.VbPixelsToTwipsXAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Run from call with label 6.
		/// </summary>
		public Flowable MatchKeywordSeven(Sexp exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).equalp(VbUpgradeAtoms.VbPixelsToTwipsYAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Run from call with label 5.
		/// </summary>
		public Flowable MatchKeywordSix(Sexp exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).equalp(VbUpgradeAtoms.VbTwipsToPixelsXAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Run from call with label 4.
		/// </summary>
		public Flowable MatchKeywordFive(Sexp exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).equalp(VbUpgradeAtoms.VbTwipsToPixelsYAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Run from call with label 3.
		/// </summary>
		public Flowable MatchKeywordFour(Sexp exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).equalp(VbUpgradeAtoms.ToPixelsXAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Run from call with label 2.
		/// </summary>
		public Flowable MatchKeywordThree(Sexp exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).equalp(VbUpgradeAtoms.ToPixelsYAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Run from call with label 1.
		/// </summary>
		public Flowable MatchKeywordTwo(Sexp exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).equalp(VbUpgradeAtoms.FromPixelsXAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Run from call with label 0, as the last of the eight tests.
		/// </summary>
		public Flowable MatchKeywordOne(Sexp exp
			, Frame cframe
			, Environment env
			, Globals globals)
		{
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).equalp(VbUpgradeAtoms.FromPixelsYAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		#endregion
	}
}
