/*
 * Rewrites a matched BeforeDropDown event expression into a call on a list-building function that
 * names the handler function for that event. apply matches the incoming arguments against the
 * KindSymbol pattern and passes the resulting environment to FireBeforeDropDown.
 * FireBeforeDropDown reads the bound expression and tries two shapes in turn: an event declaration
 * headed by ApplyEventDeclSymbol, then an event call headed by ApplyEventCallSymbol. Each shape is
 * tested by a Scan method that checks the functor and an End method that accepts only an empty
 * remainder. The first accepted shape decides which quoted argument list goes to the function
 * bound to ListSymbol; if neither shape is accepted, the result is the empty compound.
 */
namespace Zenletia.VBUpgrade.Maps {
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    [System.Serializable()]
    public class SSDataWidgets_B_SSDBDropDown_DropDown : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Stores the defining environment in the base closure; apply later reads it as env.
        /// </summary>
        public SSDataWidgets_B_SSDBDropDown_DropDown(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        /// <summary>
        /// exp is not used; the result comes only from matching args and then running
        /// FireBeforeDropDown on the bindings.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment res = null;
            // Matches args against the KindSymbol pattern in the closure's environment;
            // FireBeforeDropDown looks up the binding this returns.
            res = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.KindSymbol, args, env);
            return FireBeforeDropDown(res, globals);
        }
        /// <summary>
        /// Returns whatever the ListSymbol function yields for the first accepted shape, or
        /// Compound.nil when neither shape is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FireBeforeDropDown(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The bound value is a sequence, and only its first element is inspected by the scans.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ActualPath = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.KindSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable yieldy = null;
            // Both scans start from this empty frame and add no bindings, so a successful match
            // hands back the same frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // theEmptyStream is the failure result of both scan chains; any other result means the
            // declaration shape was accepted.
            if ((yieldy = ScanFirstArgs(ActualPath, newframe, env, globals)) != KStream.theEmptyStream) {
                // Extends the environment with the frame at the head of the scan result before
                // ListSymbol is looked up, so that lookup sees any bindings the scan made.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(yieldy.getHead())));
                // Builds a five-element list with each item wrapped in QuotedAtom so it is passed
                // as data: the migration function symbol, the event name, an empty string, the
                // CancelEventHandler delegate type name and the dropdown correction symbol. The
                // crossCons chain ends in Compound.nil, and exp is passed as null.
                return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ListSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.DefaultRubyEventMigrationFunSymbol))))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeforeDropDown")))))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("")))))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.CancelEventHandler")))))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.RubySsdbDropdownCorrectionSymbol))))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            else {
                // Reached only after the declaration check failed; tests whether the same
                // expression is an event call instead.
                if ((yieldy = ScanSecondArgs(ActualPath, newframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(yieldy.getHead())));
                    // For a call, the list has three quoted elements: the call-event function
                    // symbol, the event name and the call correction symbol, with no delegate
                    // type.
                    return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ListSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.DefaultRubyCallEventFunSymbol))))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeforeDropDown")))))).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.RubyCallEventDefaultCorrectionSymbol))))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                }
                else {
                    yieldy = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Compound.nil tells the caller that this closure produced no rewrite for the
                    // expression.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        /// <summary>
        /// Accepts exp only if its functor is ApplyEventCallSymbol; on success the rest of the
        /// expression goes to EndSecondScan, otherwise the result is theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSecondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression returns null when the functor differs; a non-null result
            // is stored back in exp and cast to Compound so its cdr can be read.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ApplyEventCallSymbol)))) != null) {
                return EndSecondScan(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when the call has nothing after its functor: an empty cdr returns cframe,
        /// and anything else returns theEmptyStream. For example, a call with one extra argument
        /// has a non-nil cdr and fails here, so FireBeforeDropDown returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndSecondScan(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the same check as ScanSecondArgs, but for ApplyEventDeclSymbol; its result
        /// decides whether the declaration list is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFirstArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.SymbolCatalog.ApplyEventDeclSymbol)))) != null) {
                return EndFirstScan(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Follows the same rule as EndSecondScan: only a declaration with nothing after its
        /// functor passes. A failure here is not final, because FireBeforeDropDown then tries the
        /// call shape on the same expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndFirstScan(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
