/*
 * Matches a list of exactly one item, where that item is one of five keyword symbols (ExitSub,
 * ExitSubEventKeyPress, ExitFunction, ExitProperty, ReturnKeyword), either bare or as the
 * expression inside a typed expression. It yields the starting frame unchanged once for each
 * keyword that matches. smatch supplies an empty PairFrame, EvaluateForm screens the expression,
 * EvaluateSingleOperand checks the list shape and EvaluateAndInterleave starts the chain of
 * keyword tests. Each test after the first is reached through a GenericPromise whose label call
 * maps to the next test, so the labels 3, 2, 1 and 0 step through the remaining four tests in
 * turn.
 */
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {

	[System.Serializable()]
	public class InterleaveForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The result of wfeCheckExpression replaces exp. A null result rejects the input with
			// the empty stream, and any other value is used as a Compound list from here on.
			if ( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression( exp ) ) != null ) {
				return EvaluateSingleOperand( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The negated test accepts only a non-nil list whose cdr is nil, that is, exactly one
			// item. (ExitSub) goes on to the keyword tests, while () and (ExitSub x) both give the
			// empty stream.
			if ( ! ( (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
				return EvaluateAndInterleave( exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndInterleave( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The frame is kept aside so the deferred tests later in the chain start from the same
			// frame the first test saw.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch = null;
			firstMatch = MatchFirstKeyword( exp, cframe, env, globals);

			// The first test's stream is interleaved with a promise holding label 3 and the four
			// arguments; call with that label runs the second test and extends the chain. For
			// input (ExitFunction), the first, second, fourth and fifth tests give the empty
			// stream and the third gives cframe, so the merged result holds one frame.
			return firstMatch.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, savedFrame, env, globals }));
		}

		/// <summary>
		/// Last alternative, reached from call label 0. No further promise is built, so the chain
		/// ends here.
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

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Each keyword test succeeds when exp equals the symbol itself or is a typed
			// expression wrapping it. On success the incoming frame, which is also a Flowable, is
			// returned unchanged as the single result, so no test ever adds a binding; otherwise
			// the result is the empty stream.
			if ( ! ( exp.equalp( VbSyntaxSymbols.ExitSub ) || exp.typedExpressionp() && exp.getExpression().equalp( VbSyntaxSymbols.ExitSub ) )) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Runs the promises built in this class. Label 3 runs the second test, 2 the third and 1
		/// the fourth, each interleaved with a new promise that carries the next lower label and
		/// the same state. Label 0 runs the fifth test alone. state must hold Sexp, Frame,
		/// Environment and Globals in that order, and arg is not read. Any other label falls
		/// through to null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			switch (label) {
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

		/// <summary>
		/// Constructing the rule also binds it in env under ReturnStatementNoValue. Creating a
		/// second instance with the same env therefore adds the newer one, tried first.
		/// </summary>
		public InterleaveForm( Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base() {
			this.env = e;
			this.globals = g;
			// The rule's type is the same symbol it is registered under on the next line.
			this.type = VbSyntaxSymbols.ReturnStatementNoValue;
			this.env.defineVariable( VbSyntaxSymbols.ReturnStatementNoValue, this);

		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

			
			// Matching starts from the empty frame PairFrame.nil, so any frame this rule yields
			// carries no bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			result = EvaluateForm( exp, cframe, env, globals);


			return result;
			

		}

	}
}
