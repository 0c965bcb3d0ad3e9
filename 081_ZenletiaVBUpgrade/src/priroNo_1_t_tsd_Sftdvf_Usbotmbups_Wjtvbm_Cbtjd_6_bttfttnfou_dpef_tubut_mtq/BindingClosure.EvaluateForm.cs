#pragma warning disable 109

using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq
{
	public partial class BindingClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point for a whole compound form. Unlike the TryXFunctor methods it runs no functor
		/// check and does not strip the head. For a form (f a b) the bound segment is built from
		/// all of (f a b), not from (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The same compound is passed for both Compound parameters of BindRootSegment. The
			// frame, environment and globals go through unchanged.
			return BindRootSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Produces the result of EvaluateForm. The outcome is the frame that carries the new
		/// binding, returned as a Flowable, rather than a stream built from evaluating the form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment only rebinds the by-value parameter, so the caller's own frame
			// variable is left as it was, and the value of addBinding is what gets returned. The
			// SegmentAtom wraps exp together with Compound.nil. Every binder in this file uses
			// SequenceSymbol as the key, so downstream code reads the same name whichever path
			// produced the binding.
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the ExitProperty functor. It takes any Sexp, not only a compound, because
		/// rejecting a non-matching expression is the job of the helper check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFirstFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is overwritten with the helper's result, so the original argument is no longer
			// reachable in this method. A null result means no match. A non-null result is cast to
			// Compound, and a result of any other type would throw InvalidCastException. If the
			// checked compound is (f x y), its cdr (x y) is what ContinueFirst receives.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.ExitProperty)) != null)
				return ContinueFirst (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Receives only the arguments that follow the ExitProperty functor. The functor itself was
		/// removed by taking the cdr in TryFirstFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFirst (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passing exp twice mirrors EvaluateForm's call to BindRootSegment, so both binders
			// see their input in the same shape.
			return BindFirstSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same binding step as BindRootSegment, applied to the argument list. For (x y) the frame
		/// gains SequenceSymbol bound to a SegmentAtom built from (x y) and Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the Switch functor. It follows the same pattern as TryFirstFunctor: a null
		/// check result yields the empty stream, and otherwise the cdr goes on to ContinueSecond.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrySecondFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The helper result replaces exp before the null test. The cast on the next line
			// therefore applies to the checked value, not to the caller's original expression.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.Switch)) != null)
				return ContinueSecond (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Takes the arguments after Switch and delegates to BindSecondSegment with the compound
		/// passed twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSecond (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSecondSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the Switch arguments under SequenceSymbol. A match on Switch and a match on
		/// ExitProperty therefore leave bindings under the same key.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the If functor. It returns KStream.theEmptyStream on a mismatch, which gives
		/// the caller an empty stream rather than a null reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryThirdFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a non-null check result reaches ContinueThird. Its cdr drops the If head, so
			// (If c t) would pass on (c t).
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.If)) != null)
				return ContinueThird (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards the arguments after If to BindThirdSegment unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueThird (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindThirdSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the If arguments as a SegmentAtom under SequenceSymbol. An empty argument list
		/// still produces a binding, built from whatever compound the cdr returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the ResumeNext functor. ResumeNext and Resume, checked by TryFifthFunctor, are
		/// separate symbols, each with its own guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFourthFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same test-and-cast pattern as the other guards. A null result from the helper always
			// ends in the empty stream here.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.ResumeNext)) != null)
				return ContinueFourth (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards the arguments after ResumeNext to BindFourthSegment with the compound passed
		/// twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFourth (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindFourthSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the ResumeNext arguments under SequenceSymbol. The new frame is the return value
		/// of this method.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the Resume functor. The check runs against AssessmentSymbols.Resume only, so
		/// this guard and TryFourthFunctor match different symbols.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFifthFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result is treated as a compound and its tail is passed on. For (Resume x)
			// the tail is (x).
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.Resume)) != null)
				return ContinueFifth (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards the arguments after Resume to BindFifthSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFifth (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindFifthSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the Resume arguments under SequenceSymbol and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the OnErrorGoto functor. Matching follows the same null-or-compound rule as
		/// the other guards.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrySixthFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reassigning exp and then casting means the helper's return value must be a Compound
			// whenever it is non-null.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.OnErrorGoto)) != null)
				return ContinueSixth (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards the arguments after OnErrorGoto to BindSixthSegment with the compound passed
		/// twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSixth (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSixthSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the OnErrorGoto arguments under SequenceSymbol, the same key used by every other
		/// binder here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the Goto functor. Goto, OnErrorGoto and Gosub are each checked by a separate
		/// guard against a separate symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrySeventhFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// On a match, the cdr of the checked compound goes to ContinueSeventh. For (Goto L)
			// that is (L).
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.Goto)) != null)
				return ContinueSeventh (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards the arguments after Goto to BindSeventhSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSeventh (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSeventhSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the Goto arguments under SequenceSymbol. The frame returned by addBinding is the
		/// method's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeventhSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the Return functor. On a mismatch it yields the shared empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryEighthFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The cast to Compound before taking cdr requires a non-null helper result to be a
			// compound.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.Return)) != null)
				return ContinueEighth (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards the arguments after Return to BindEighthSegment with the compound passed twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueEighth (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindEighthSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the Return arguments as a SegmentAtom ending in Compound.nil under SequenceSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEighthSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the Gosub functor, using the same WfeHelper check as the others with
		/// AssessmentSymbols.Gosub.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryNinthFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For a matched (Gosub L), ContinueNinth receives (L).
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.Gosub)) != null)
				return ContinueNinth (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards the arguments after Gosub to BindNinthSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueNinth (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindNinthSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the Gosub arguments under SequenceSymbol and returns the resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNinthSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the Stop functor. It yields the empty stream when the check returns null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryTenthFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A matched Stop form with no arguments passes on whatever cdr the compound holds, and
			// that value still reaches the binder.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.Stop)) != null)
				return ContinueTenth (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards the arguments after Stop to BindTenthSegment with the compound passed twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueTenth (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTenthSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the Stop arguments under SequenceSymbol and returns the frame produced by
		/// addBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTenthSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the ExitSub functor. ExitSub, ExitFunction and ExitDo each have their own
		/// guard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryEleventhFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same null check, cast and cdr as the other guards, here against
			// AssessmentSymbols.ExitSub.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.ExitSub)) != null)
				return ContinueEleventh (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards the arguments after ExitSub to BindEleventhSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueEleventh (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindEleventhSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the ExitSub arguments under SequenceSymbol and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEleventhSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the ExitFunction functor. On a mismatch it returns KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryTwelfthFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// On a match, the tail after ExitFunction goes to ContinueTwelfth.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.ExitFunction)) != null)
				return ContinueTwelfth (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards the arguments after ExitFunction to BindTwelfthSegment with the compound passed
		/// twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueTwelfth (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTwelfthSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the ExitFunction arguments under SequenceSymbol. This is the last of the numbered
		/// binders in this part of the class.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwelfthSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (AssessmentSymbols.SequenceSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Guard for the ExitDo functor. It uses the same pattern as the other twelve guards.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryThirteenthFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null check result must be a Compound. Its cdr is the argument list handed to
			// ContinueThirteenth.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, AssessmentSymbols.ExitDo)) != null)
				return ContinueThirteenth (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		    else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Unlike the other Continue methods, this one calls BindSegment01 rather than a
		/// BindThirteenthSegment. It still passes the argument compound for both Compound
		/// parameters, along with the frame, environment and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueThirteenth (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment01 (exp, exp, cframe, env, globals);
		}
	}
}
