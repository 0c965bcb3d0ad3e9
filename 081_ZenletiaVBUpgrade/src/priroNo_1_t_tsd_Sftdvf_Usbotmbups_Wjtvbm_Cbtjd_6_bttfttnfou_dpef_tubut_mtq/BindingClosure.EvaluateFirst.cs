/*
 * Matches an incoming s-expression against one of fourteen functor symbols and, on a match, hands
 * its argument tail on for binding in the current frame. Each numbered Evaluate method passes the
 * expression and its symbol to WfeHelper.wfeFunctorCheckExpression. A null result ends the attempt
 * with KStream.theEmptyStream. A non-null result is cast to Compound, and its cdr flows through
 * the matching EvaluateRest method into a BindSegment method. That method adds a Binding of
 * AssessmentSymbols.SequenceSymbol to a SegmentAtom built over the tail, and the frame returned by
 * addBinding is the result. The Close form instead sends its tail to BindArgsSegment, and no
 * method here reads or writes a field of the class.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq
{
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	public partial class BindingClosure : ClosureAtom
	{
		
		/// <summary>
		/// Entry point for the SetDate form. It yields either the frame carrying the new sequence
		/// binding or the empty stream when the check rejects exp.
		/// </summary>
		public Flowable EvaluateFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is overwritten with the helper's result. The cast below needs that result to be
			// a Compound whenever it is non-null, or the cast throws InvalidCastException.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.SetDate)) != null))
			{
				// cdr drops the head of the accepted form. For example, a match whose tail is (x
				// y) sends only (x y) on to be bound.
				return this.EvaluateRestFirst(((Compound) exp).cdr, cframe, env, globals);
			}
			// A null check result means no match. The empty stream reports that this closure
			// yields nothing for exp, and cframe gets no binding.
			return KStream.theEmptyStream;
		}

		
		/// <summary>
		/// Passes the same tail twice, once as segment content and once as iseg; the BindSegment
		/// step reads only the first.
		/// </summary>
		public Flowable EvaluateRestFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame, env and globals are passed through unchanged.
			return this.BindSegmentFirst(exp, exp, cframe, env, globals);
		}

		
		/// <summary>
		/// iseg, env and globals are ignored, so the result depends only on exp and cframe.
		/// </summary>
		public Flowable BindSegmentFirst(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// SegmentAtom pairs the tail with Compound.nil as its end, so SequenceSymbol covers
			// the whole tail. With tail (x y), SequenceSymbol is bound to the segment over (x y)
			// ending at nil. The assignment rebinds only the local parameter, and the frame that
			// addBinding returns is what the caller receives as the Flowable.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Same check, strip and bind chain as the SetDate group, keyed on Erase.
		/// </summary>
		public Flowable EvaluateSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.Erase)) != null))
			{
				// The cdr of the accepted Erase form becomes the segment content.
				return this.EvaluateRestSecond(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable EvaluateRestSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentSecond(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindSegmentSecond(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds under the same SequenceSymbol as every other group, so callers tell the forms
			// apart by which Evaluate method matched, not by the binding name.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Entry point for the Move form, with the same empty-stream result on a failed check.
		/// </summary>
		public Flowable EvaluateThird(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.Move)) != null))
			{
				return this.EvaluateRestThird(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable EvaluateRestThird(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentThird(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindSegmentThird(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Identical in body to BindSegmentFirst; only the call chain leading here differs.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Entry point for the RenameStatement form.
		/// </summary>
		public Flowable EvaluateFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.RenameStatement)) != null))
			{
				return this.EvaluateRestFourth(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable EvaluateRestFourth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentFourth(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindSegmentFourth(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the RenameStatement tail as a nil-ended segment under SequenceSymbol.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Entry point for the Write form.
		/// </summary>
		public Flowable EvaluateFifth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.Write)) != null))
			{
				return this.EvaluateRestFifth(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable EvaluateRestFifth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentFifth(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindSegmentFifth(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the Write tail as a nil-ended segment under SequenceSymbol.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Entry point for the Unlock form.
		/// </summary>
		public Flowable EvaluateSixth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.Unlock)) != null))
			{
				return this.EvaluateRestSixth(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable EvaluateRestSixth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentSixth(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindSegmentSixth(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the Unlock tail as a nil-ended segment under SequenceSymbol.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Entry point for the Lock form.
		/// </summary>
		public Flowable EvaluateSeventh(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.Lock)) != null))
			{
				return this.EvaluateRestSeventh(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable EvaluateRestSeventh(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentSeventh(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindSegmentSeventh(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the Lock tail as a nil-ended segment under SequenceSymbol.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Entry point for the Width form.
		/// </summary>
		public Flowable EvaluateEighth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.Width)) != null))
			{
				return this.EvaluateRestEighth(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable EvaluateRestEighth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentEighth(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindSegmentEighth(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the Width tail as a nil-ended segment under SequenceSymbol.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Entry point for the Input form.
		/// </summary>
		public Flowable EvaluateNinth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.Input)) != null))
			{
				return this.EvaluateRestNinth(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable EvaluateRestNinth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentNinth(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindSegmentNinth(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the Input tail as a nil-ended segment under SequenceSymbol.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Entry point for the Assert form.
		/// </summary>
		public Flowable EvaluateTenth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.Assert)) != null))
			{
				return this.EvaluateRestTenth(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable EvaluateRestTenth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentTenth(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindSegmentTenth(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the Assert tail as a nil-ended segment under SequenceSymbol.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Entry point for the Print form.
		/// </summary>
		public Flowable EvaluateEleventh(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.Print)) != null))
			{
				return this.EvaluateRestEleventh(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable EvaluateRestEleventh(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentEleventh(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindSegmentEleventh(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the Print tail as a nil-ended segment under SequenceSymbol.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Entry point for the FileGet form.
		/// </summary>
		public Flowable EvaluateTwelfth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.FileGet)) != null))
			{
				return this.EvaluateRestTwelfth(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable EvaluateRestTwelfth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentTwelfth(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindSegmentTwelfth(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the FileGet tail as a nil-ended segment under SequenceSymbol.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Entry point for the End form, the last one that follows the three-step pattern.
		/// </summary>
		public Flowable EvaluateThirteenth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.End)) != null))
			{
				return this.EvaluateRestThirteenth(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		
		public Flowable EvaluateRestThirteenth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentThirteenth(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindSegmentThirteenth(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the End tail as a nil-ended segment under SequenceSymbol.
			return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound) Compound.nil)));
		}

		
		/// <summary>
		/// Entry point for the Close form. Unlike the other thirteen entry points, it has no
		/// EvaluateRest or BindSegment method of its own.
		/// </summary>
		public Flowable EvaluateFourteenth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same functor check as the other groups, keyed on Close; exp is overwritten with the
			// helper's result here too.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) AssessmentSymbols.Close)) != null))
			{
				// The tail goes straight to BindArgsSegment, so how Close arguments are bound is
				// decided there, not by the SequenceSymbol segment binding used by the other
				// forms.
				return this.BindArgsSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			// As with every other form, a rejected expression produces the empty stream.
			return KStream.theEmptyStream;
		}
	}
}
