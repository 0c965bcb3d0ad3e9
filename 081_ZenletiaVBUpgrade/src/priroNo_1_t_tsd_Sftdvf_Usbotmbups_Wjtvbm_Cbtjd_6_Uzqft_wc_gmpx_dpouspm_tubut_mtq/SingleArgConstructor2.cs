/*
 * Registers a type constructor that accepts exactly one argument of the form (LabelMarker x) and
 * binds x to LabelSymbol. match checks that the outer list holds one element, and MatchFunctor
 * checks that element against LabelMarker with WfeHelper. BindSingleArgument then checks that the
 * remaining list holds one element and records the binding. Any failed step returns the empty
 * stream, which means no match. execbody installs BranchingClosure ids 0, 1 and 2 as GetStr,
 * Lprint and ToRes when env is not initialized, and BranchingClosure reads LabelSymbol.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
	[Serializable()]
	public class SingleArgConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor   {		public static new Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return env.defineVariable(functor, new SingleArgConstructor2 (env, globals));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			if (!env.IsInitialized()) {
				env.defineMethod(VbSymbolAtoms.GetStr, new BranchingClosure (0, env, globals));
				env.defineMethod(VbSymbolAtoms.Lprint, new BranchingClosure (1, env, globals));
				env.defineMethod(VbSymbolAtoms.ToRes, new BranchingClosure (2, env, globals));
			}
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test passes only for a list of exactly one element. Nil fails, and so does any
			// list whose cdr is not nil, so (a) continues while () and (a b) do not.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchFunctor(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			// exp is reassigned to the checker's result. A non-null result is cast to Compound,
			// and its cdr is passed on to be bound.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.LabelMarker)) != null) {
				return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			// Same one-element rule as in match. With the list (foo), the frame gains LabelSymbol
			// bound to foo, while () or (foo bar) give no match.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.LabelSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

        public SingleArgConstructor2 (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :
				base(VbSymbolAtoms.ResumeMarker)  {
			env = e;
			globals = g;
			type = VbSymbolAtoms.PredefinedStatement;
			e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
		}
	} //endclass SingleArgConstructor2
} //end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
