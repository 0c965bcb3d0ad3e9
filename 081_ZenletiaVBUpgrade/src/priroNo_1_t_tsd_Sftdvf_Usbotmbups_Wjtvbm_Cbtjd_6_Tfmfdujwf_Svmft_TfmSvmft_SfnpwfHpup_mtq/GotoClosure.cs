/*
 * Implements a one-argument callable that forwards its single argument to the handler bound to
 * GotoHandlerSymbol in its captured environment. apply binds the argument in a new frame, adjoins
 * that frame to env and calls the handler. If the argument count is not exactly one, apply falls
 * back on exp: the fail symbol yields an empty stream, any other symbol is returned as is, and
 * anything else throws OutOfTheLanguageException.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfnpwfHpup_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfnpwfHpup_mtq {
    [System.Serializable()]
    public class GotoClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches only a list of exactly one element, because the test is true when exp is not nil
        /// and its cdr is nil. For (x) it returns a frame binding FirstArgumentSymbol to x. For ()
        /// or (x y) it returns the empty stream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.FirstArgumentSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car))));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Runs in the env extended by the binding frame. It takes the value of
            // FirstArgumentSymbol, wraps it in a one-element list and passes it to whatever
            // GotoHandlerSymbol is bound to at call time.
            return env.lookupVariable(RuleSymbols.GotoHandlerSymbol).apply(env.lookupVariable(RuleSymbols.FirstArgumentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// apply runs the binding branch when this id is 0.
        /// </summary>
        public int closureid = 0;
        public GotoClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            int closureIndex = closureid;
            bool condition;
            if (closureIndex != 0) {
            }
            else {
                match = BindFirstArgument(args, env, globals);
                condition = match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = ApplyToArguments(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(match.getHead()))), globals);
                }
            }
            condition = !(match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                // Fallback when the argument count is wrong. exp is compared to FailSymbol by
                // reference: a fail request gives the empty stream, a symbol is returned as the
                // result, and any other expression, including null, throws.
                condition = !(exp == RuleSymbols.FailSymbol);
                if (!condition) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    condition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!condition) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)));
                    }
                }
            }
            return result;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // Keeps the closure id and binds it to the new environment. The constructor never
            // stores globals, so passing null here loses nothing.
            return new GotoClosure(closureid, env, null);
        }
    }
}
