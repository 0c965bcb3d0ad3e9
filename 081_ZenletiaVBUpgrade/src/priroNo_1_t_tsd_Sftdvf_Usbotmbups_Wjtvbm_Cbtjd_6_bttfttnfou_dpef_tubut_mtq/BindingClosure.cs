/*
 * Pattern matchers in this part of BindingClosure each test an expression's functor against one
 * AssessmentSymbols symbol. Each Match method calls WfeHelper.wfeFunctorCheckExpression. On a
 * non-null result it passes the tail of the compound to its Arguments method, which hands it to a
 * Bind method. The Bind method records the whole argument list under
 * AssessmentSymbols.SequenceSymbol in the current frame. A functor mismatch yields
 * KStream.theEmptyStream instead, and MatchPropertyGet alone evaluates its tail rather than
 * binding it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	public partial class BindingClosure : ClosureAtom
	{
		/// <summary>
		/// Entry point for the DefType pattern. The result is a Flowable, either from
		/// cframe.addBinding or the shared empty stream, so callers can treat success and failure
		/// alike as streams.
		/// </summary>
		public Flowable MatchDefType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The parameter is overwritten with the checked result, so from here on exp is either
			// null or the matched expression itself.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.DefType);
			// The object cast forces a reference comparison, so any overloaded equality operator
			// on Sexp is bypassed when testing for null.
			if ((object)exp != null)
			{
				// The non-null result is cast to Compound before cdr is read; if the checker ever
				// returned a non-Compound Sexp this cast would throw InvalidCastException. For an
				// expression headed by DefType with tail (a b), cdr is the list (a b).
				return MatchDefTypeArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			// A functor mismatch produces no binding and returns the empty stream, so this matcher
			// contributes no results for that expression.
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Receives only the argument list, already stripped of the functor, and forwards it
		/// unchanged as both the list and the iseg argument.
		/// </summary>
		public Flowable MatchDefTypeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDefTypeSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The sequence is bound as one segment rather than element by element, so no per-argument
		/// checks occur at this level.
		/// </summary>
		public Flowable BindDefTypeSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The binding key is always SequenceSymbol, the same key used by every Bind method
			// here, so whichever matcher succeeds, later code reads its arguments from one name in
			// the frame. The SegmentAtom is built from the full argument list and Compound.nil;
			// for the tail (a b) the segment is made from (a b).
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Same three-step shape as MatchDefType, keyed on OptionBaseZero; only the symbol passed
		/// to the checker differs.
		/// </summary>
		public Flowable MatchOptionBaseZero(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.OptionBaseZero);
			if ((object)exp != null)
			{
				return MatchOptionBaseZeroArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchOptionBaseZeroArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOptionBaseZeroSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Writes into cframe via addBinding, so the returned Flowable comes from the frame rather
		/// than being built here.
		/// </summary>
		public Flowable BindOptionBaseZeroSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keyed on OptionBaseOne; a match runs the same tail-to-segment path as the other option
		/// matchers.
		/// </summary>
		public Flowable MatchOptionBaseOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.OptionBaseOne);
			if ((object)exp != null)
			{
				return MatchOptionBaseOneArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchOptionBaseOneArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOptionBaseOneSequence(exp, exp, cframe, env, globals);
		}

		public Flowable BindOptionBaseOneSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keyed on OptionCmpDatabase; an expression headed by any other symbol, including a
		/// different OptionCmp symbol, returns the empty stream.
		/// </summary>
		public Flowable MatchOptionCmpDatabase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.OptionCmpDatabase);
			if ((object)exp != null)
			{
				return MatchOptionCmpDatabaseArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchOptionCmpDatabaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOptionCmpDatabaseSequence(exp, exp, cframe, env, globals);
		}

		public Flowable BindOptionCmpDatabaseSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keyed on OptionCmpBinary, following the same check, tail extraction and SequenceSymbol
		/// binding.
		/// </summary>
		public Flowable MatchOptionCmpBinary(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.OptionCmpBinary);
			if ((object)exp != null)
			{
				return MatchOptionCmpBinaryArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchOptionCmpBinaryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOptionCmpBinarySequence(exp, exp, cframe, env, globals);
		}

		public Flowable BindOptionCmpBinarySequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keyed on OptionCmpText; its Arguments and Bind methods repeat the DefType pair with only
		/// the names changed.
		/// </summary>
		public Flowable MatchOptionCmpText(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.OptionCmpText);
			if ((object)exp != null)
			{
				return MatchOptionCmpTextArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchOptionCmpTextArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOptionCmpTextSequence(exp, exp, cframe, env, globals);
		}

		public Flowable BindOptionCmpTextSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keyed on OptionStrict. Any argument list, empty or not, is bound as a segment, since the
		/// tail is not inspected before binding.
		/// </summary>
		public Flowable MatchOptionStrict(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.OptionStrict);
			if ((object)exp != null)
			{
				return MatchOptionStrictArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchOptionStrictArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOptionStrictSequence(exp, exp, cframe, env, globals);
		}

		public Flowable BindOptionStrictSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keyed on OptionExplicit, with the same null-check and cast sequence as the other
		/// matchers.
		/// </summary>
		public Flowable MatchOptionExplicit(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.OptionExplicit);
			if ((object)exp != null)
			{
				return MatchOptionExplicitArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchOptionExplicitArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOptionExplicitSequence(exp, exp, cframe, env, globals);
		}

		public Flowable BindOptionExplicitSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keyed on OptionPrivateModule; the argument segment is bound under SequenceSymbol exactly
		/// as for the other option forms.
		/// </summary>
		public Flowable MatchOptionPrivateModule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.OptionPrivateModule);
			if ((object)exp != null)
			{
				return MatchOptionPrivateModuleArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchOptionPrivateModuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOptionPrivateModuleSequence(exp, exp, cframe, env, globals);
		}

		public Flowable BindOptionPrivateModuleSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keyed on ConditionalConst. Like the option matchers, it binds the tail without
		/// evaluating it.
		/// </summary>
		public Flowable MatchConditionalConst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.ConditionalConst);
			if ((object)exp != null)
			{
				return MatchConditionalConstArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchConditionalConstArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindConditionalConstSequence(exp, exp, cframe, env, globals);
		}

		public Flowable BindConditionalConstSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keyed on ConditionalIf; the arguments are captured whole as one segment, not split into
		/// parts.
		/// </summary>
		public Flowable MatchConditionalIf(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.ConditionalIf);
			if ((object)exp != null)
			{
				return MatchConditionalIfArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchConditionalIfArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindConditionalIfSequence(exp, exp, cframe, env, globals);
		}

		public Flowable BindConditionalIfSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keyed on PropertyLet, following the Arguments-then-Bind chain used above.
		/// </summary>
		public Flowable MatchPropertyLet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.PropertyLet);
			if ((object)exp != null)
			{
				return MatchPropertyLetArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchPropertyLetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPropertyLetSequence(exp, exp, cframe, env, globals);
		}

		public Flowable BindPropertyLetSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keyed on PropertySet, the last matcher here that binds its tail under SequenceSymbol.
		/// </summary>
		public Flowable MatchPropertySet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.PropertySet);
			if ((object)exp != null)
			{
				return MatchPropertySetArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchPropertySetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPropertySetSequence(exp, exp, cframe, env, globals);
		}

		public Flowable BindPropertySetSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keyed on PropertyGet, but unlike every other matcher in this part, a successful check
		/// has no Arguments or Bind step.
		/// </summary>
		public Flowable MatchPropertyGet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)AssessmentSymbols.PropertyGet);
			if ((object)exp != null)
			{
				// The tail goes straight to EvaluateForm with the same frame, environment and
				// globals, so the result depends on that evaluation instead of a new
				// SequenceSymbol binding.
				return EvaluateForm(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	}
}
