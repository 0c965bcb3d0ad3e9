/*
 * Matches a non-empty list whose first item is one of the same five keyword symbols, bare or
 * inside a typed expression, and binds Rest to a segment holding the items that follow it. smatch
 * passes an empty PairFrame to EvaluateForm, which screens the expression. EvaluateSplice then
 * runs the interleaved keyword chain on the list's head and flatmaps each frame it yields through
 * call label 4, which passes the tail to EvaluateSegment and AddSegmentBinding. In call, labels 3
 * to 0 step through the remaining keyword tests through promises, and label 4 adds the binding.
 */
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {

	[System.Serializable()]
	public class SpliceForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A null from wfeCheckExpression rejects the input with the empty stream. Any other
			// value is treated as a Compound list from here on.
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression( exp ) ) != null ) {
				return EvaluateSplice( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSplice( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only the empty list is rejected here. Unlike the rule bound under
			// ReturnStatementNoValue, a tail of any length is allowed, including none.
			if ( ! ( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
				// The head is tested against the keywords, and each frame that comes back is
				// passed to a GenericInternalFunction with label 4, whose state captures the tail,
				// env and globals; call receives that frame as arg. flatmap joins the streams
				// produced for each frame into one result stream.
				return MatchAndInterleave( exp.car, cframe, env, globals).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The whole tail is bound at once; no item in it is matched or checked on its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return AddSegmentBinding( exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Rest is bound to a SegmentAtom running from the tail up to Compound.nil, the end of
			// the list. For a head ReturnKeyword with tail (x y), the result frame maps Rest to a
			// segment over (x y). When the list holds only the keyword, the segment starts and
			// ends at Compound.nil. The extended frame is assigned back to the parameter and
			// returned as the single result.
			return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndInterleave( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Every keyword alternative is tried from this same frame, so a failing test cannot
			// pass anything on to the next.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch = null;
			firstMatch = MatchFirstKeyword( exp, cframe, env, globals);

			// The promise carries label 3 and the four arguments; forcing it runs the second
			// keyword test in call, which builds the promise for the third.
			return firstMatch.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, savedFrame, env, globals }));
		}

		/// <summary>
		/// Final keyword test, run from call label 0 with no further promise after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( ! ( exp.equalp( VbSyntaxSymbols.ReturnKeyword ) || exp.typedExpressionp() && exp.getExpression().equalp( VbSyntaxSymbols.ReturnKeyword ) )) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( ! ( exp.equalp( VbSyntaxSymbols.ExitProperty ) || exp.typedExpressionp() && exp.getExpression().equalp( VbSyntaxSymbols.ExitProperty ) )) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( ! ( exp.equalp( VbSyntaxSymbols.ExitFunction ) || exp.typedExpressionp() && exp.getExpression().equalp( VbSyntaxSymbols.ExitFunction ) )) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( ! ( exp.equalp( VbSyntaxSymbols.ExitSubEventKeyPress ) || exp.typedExpressionp() && exp.getExpression().equalp( VbSyntaxSymbols.ExitSubEventKeyPress ) )) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Returns cframe itself as a one-frame stream when exp is ExitSub or a typed expression
		/// around ExitSub, and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ( ! ( exp.equalp( VbSyntaxSymbols.ExitSub ) || exp.typedExpressionp() && exp.getExpression().equalp( VbSyntaxSymbols.ExitSub ) )) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Label 4 is the flatmap step: state holds the tail, env and globals, and arg is a frame
		/// produced by a keyword match, cast back to Frame. Labels 3 to 0 expect state as Sexp,
		/// Frame, Environment and Globals, do not read arg, and run the second through fifth
		/// keyword tests. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			switch (label) {
			case 4: 
				return EvaluateSegment( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
			case 3: 
				return MatchSecondKeyword( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])).interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
			case 2: 
				return MatchThirdKeyword( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])).interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
			case 1: 
				return MatchFourthKeyword( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])).interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
			case 0: 
				return MatchFifthKeyword( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
			}

			return result;
		}

		public SpliceForm( Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base() {
			this.env = e;
			this.globals = g;
			// Registered under ReturnStatement, beside the ReturnStatementNoValue rule. That rule
			// accepts only the bare keyword, while this one accepts the keyword followed by any
			// tail.
			this.type = VbSyntaxSymbols.ReturnStatement;
			this.env.defineVariable( VbSyntaxSymbols.ReturnStatement, this);

		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			
			// Starting from the empty frame means each result frame holds only the Rest binding
			// added by AddSegmentBinding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			result = EvaluateForm( exp, cframe, env, globals);


			return result;
			

		}

	}
}
