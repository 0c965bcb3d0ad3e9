/*
 * A closure that, for id 0 and an empty argument list, evaluates a body in its environment
 * adjoined with an empty frame, and otherwise returns the calling symbol or throws. The body takes
 * the value bound to FormWindowPath, computes its crossCons with nil, and applies the value bound
 * to FormClearFieldsResult to that list. ConsTypeConstructor installs id 0 of this closure as
 * ResTo.
 */
namespace Zenletia.VBUpgrade.soltaRix {
    [global::System.Serializable()]
    public class CrossConsClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Chooses which body apply runs; 0 is the only case handled, so other ids return null
        /// without reaching the fallback.
        /// </summary>
        public int closureid = 0;
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCrossCons(
                    global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // crossCons of the FormWindowPath value is computed before the outer apply, whose
            // expression argument is null.
            return env.lookupVariable(SymbolCatalog.FormClearFieldsResult)
                    .apply(
                        env.lookupVariable(SymbolCatalog.FormWindowPath).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                        null, 
                        globals);
            ;
        }
        
        public CrossConsClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            // The globals parameter is never kept, so getcopy passing null loses nothing.
            closureid = cid;
            ;
        }
        
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
                    global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable substEnv = null;
            int i = this.closureid;
            if ((i == 0)) {
                if ((args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    {
                        // With no arguments there is nothing to bind: the empty PairFrame's head
                        // is cast to Frame for adjoin and the body runs in that extended
                        // environment.
                        substEnv = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;;
                        result = this.EvaluateCrossCons(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(substEnv.getHead()))), globals);
                        ;
                    }
                }
                else {
                    // Non-empty arguments do not match, and the empty stream here is what triggers
                    // the fallback branch.
                    substEnv = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    ;
                }
                ;
            }
            ;
            if ((substEnv == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // For CallxOperator the result is the empty stream; any other symbol is handed
                // back as is, and a non-symbol raises OutOfTheLanguageException.
                if ((exp == SymbolCatalog.CallxOperator)) {
                    result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    ;
                }
                else {
                    if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                        ;
                    }
                    ;
                }
                ;
            }
            ;
            return result;
        }
        
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new CrossConsClosure(this.closureid, env, null);
        }
    }
}
