/*
 * Matches an expression against the DotRef functor and, on a match, binds its two arguments to X
 * and Y in an extended frame. BindOperatorPair binds a two-element compound the same way, but to
 * X2 and Y2. Each method returns theEmptyStream when the expression does not fit, so callers get
 * either the extended frame or the empty stream.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq {
	public partial class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Exactly two elements are required: a pair (a b) binds X2 to a and Y2 to b, and any
			// other length leaves the result as the empty stream.
			if (exp.Length() == 2) {
				// The frame returned by addBinding is kept, so the second binding is added to the
				// frame that already holds X2.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				result = cframe;
			}
			return result;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIfMatched(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// A null result is treated as no match; otherwise the cdr of the returned compound is
			// used as the argument list.
			exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.DotRef);
			if (((object) exp) != null) {
				// For arguments (a b) this binds X to a and Y to b; any other argument count
				// yields the empty stream.
				result = BindOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return result;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// The extended frame itself is returned as the Flowable result.
				result = cframe;
			}
			return result;
		}
	}
}
