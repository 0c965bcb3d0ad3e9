/*
 * Matches an expression by binding it under the Ucase symbol in a fresh frame, then keeps that
 * frame only if a predicate holds. The predicate calls the environment's EqualP on the
 * GetCompleteName result for the bound value and ConversionConstants.UCaseName. A FALSE answer
 * from that comparison triggers a second comparison against LCaseName. Evaluation is stream-based:
 * continuations are GenericInternalFunction objects that carry a label and a state array, and call
 * sends each label back to its reduction step.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
	[Serializable()]
	public class ConditionalProperty
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Turns the predicate outcome into the match result: the frame itself when the predicate
		/// is non-false, and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;

			// A failed match is passed through without evaluating the predicate.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			result = null;
			// The frame is adjoined to env so that the predicate's lookup of Ucase sees the bound
			// expression.
			result = EvaluatePredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if (result.isSingletonStream()) {
				// A single answer is decided here directly: FALSE yields the empty stream, and any
				// other value returns matchresult unchanged.
				if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					result = matchresult;
				} else {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			} else {
				// Several answers are handled one by one through call label 2, which maps each
				// non-false answer to matchresult and each FALSE to the empty stream; flatmap
				// combines the results.
				result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { matchresult }));
			}
			return result;
		}
		/// <summary>
		/// Builds the first comparison: EqualP applied to a two-element list holding the
		/// GetCompleteName result for the Ucase binding and UCaseName. Each answer goes to
		/// ReduceTrueBranch via label 1, with env and globals as state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.EqualP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetCompleteName, env.lookupVariable(LispSymbols.SymbolTableData)).apply(env.lookupVariable(LispSymbols.Ucase).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConversionConstants.UCaseName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { env, globals }));
		}
		/// <summary>
		/// Returns the frame extended with Ucase bound to exp; smatch passes in the empty
		/// PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Ucase, exp));
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceTrueBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A symbolic answer cannot be decided, so both reduction steps stop with an exception.
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}

			// Only a FALSE from the UCaseName comparison leads to the second comparison, against
			// LCaseName, whose answers go to ReduceFalseBranch via label 0. Any other constant is
			// the result.
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return env.lookupVariable(LispSymbols.EqualP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetCompleteName, env.lookupVariable(LispSymbols.SymbolTableData)).apply(env.lookupVariable(LispSymbols.Ucase).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConversionConstants.LCaseName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { env, globals }));
			}

			return arg;
		}
		/// <summary>
		/// Final step of the LCaseName comparison: a non-symbolic answer is returned as it is,
		/// FALSE included, so the match fails only when both comparisons yield FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}

			return arg;
		}
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction objects built above: the label
		/// selects the step, and state holds the values captured when the continuation was created.
		/// An unlisted label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
				case 2 : 
					if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					} else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1 : 
					result = ReduceTrueBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 0 : 
					result = ReduceFalseBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Sets type and defines this instance in env under UcaseOrLcaseIdentifier; env, globals
		/// and type are inherited from Property.
		/// </summary>
		public ConditionalProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			this.env = env;
			this.globals = globals;
			this.type = LispSymbols.UcaseOrLcaseIdentifier;
			this.env.defineVariable(LispSymbols.UcaseOrLcaseIdentifier, this);
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Each match starts from an empty frame, so no bindings carry over between calls.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			result = ContinueWithMatch(BindExpression(exp, cframe, env, globals), env, globals);
			return result;
		}
	}
}
