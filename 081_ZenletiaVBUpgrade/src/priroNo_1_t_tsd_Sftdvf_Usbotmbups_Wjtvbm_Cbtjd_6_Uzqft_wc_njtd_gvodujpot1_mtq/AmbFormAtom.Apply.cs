/*
 * Runs one of four special-form closures chosen by an integer id, pairing a binder that matches
 * the call's arguments with a body evaluator. apply first calls that id's binder on the arguments
 * and the captured environment. If the binder returns a non-empty stream, its head is taken as a
 * Frame, adjoined to the captured environment, and the body runs in that extended scope. If the
 * binder returns the empty stream, the result depends on the form of the expression being applied.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public partial class AmbFormAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Selects the binder/body pair in apply. Only ids 0 to 3 are handled; any other id leaves
        /// both locals null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        public AmbFormAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rez = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable special_form_returns = null;
            // Each case checks for a match before using the head, so a failed match never reaches
            // the Frame cast. For example, id 2 binds through BindSingleArgument2 and, on a match,
            // runs RunFromEnvironment.
            switch (this.closureid) {
                case 3:
                    special_form_returns = BindFirstOperand(args, this.env, globals);
                    // This is a reference check against the shared empty-stream singleton, which
                    // binders return when the arguments do not match.
                    if ((special_form_returns != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        rez = RunForAllSolutions(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(special_form_returns.getHead()))), globals);
                    }
                    break;
                case 2:
                    special_form_returns = BindSingleArgument2(args, this.env, globals);
                    if ((special_form_returns != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        rez = RunFromEnvironment(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(special_form_returns.getHead()))), globals);
                    }
                    break;
                case 1:
                    special_form_returns = BuildBindings(args, this.env, globals);
                    if ((special_form_returns != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        rez = EvaluateSimple(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(special_form_returns.getHead()))), globals);
                    }
                    break;
                case 0:
                    special_form_returns = BindSingleArgument(args, this.env, globals);
                    if ((special_form_returns != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        rez = EvaluateWithGlobals(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(special_form_returns.getHead()))), globals);
                    }
                    break;
            }
            // The fallback runs only after a failed match, not for an unknown id, whose null
            // result differs from the singleton.
            if ((special_form_returns == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // A failed match on the call-operator symbol yields the empty stream instead of an
                // error.
                if ((exp == RuleSymbols.CallXOperatorSymbol)) {
                    rez = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    // A bare symbol is returned unevaluated as its own result.
                    rez = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp));
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return rez;
        }
        /// <summary>
        /// The copy keeps the same id but closes over the given environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new AmbFormAtom(((int)(this.closureid)), env, null);
        }
    }
}
