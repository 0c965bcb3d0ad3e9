/*
 * A closure that, for id 0 and no arguments, runs a body in an environment extended by an empty
 * frame; with arguments it falls back to returning the call's symbol or throwing. The body applies
 * the value bound to FormClearFieldResult to the crossAppend of the Fields value with nil, passing
 * null as the expression. getcopy rebuilds the closure with the same id over another environment.
 */
namespace Zenletia.VBUpgrade.soltaRix {
    [global::System.Serializable()]
    public class CrossAppendClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Selects the body apply runs; only 0 has one, and any other value leaves result null with
        /// no fallback.
        /// </summary>
        public int closureid = 0;
        
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCrossAppend(
                    global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The inner lookup and crossAppend are evaluated first, and their result becomes the
            // argument list handed to the outer value's apply.
            return env.lookupVariable(SymbolCatalog.FormClearFieldResult)
                    .apply(
                        env.lookupVariable(SymbolCatalog.Fields).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), 
                        null, 
                        globals);
            ;
        }
        
        public CrossAppendClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            // globals is accepted but not stored, which is why getcopy can pass null.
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
                        // No arguments means nothing to bind, so the empty PairFrame is adjoined;
                        // its head is cast because adjoin takes a Frame.
                        substEnv = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;;
                        result = this.EvaluateCrossAppend(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(substEnv.getHead()))), globals);
                        ;
                    }
                }
                else {
                    // Setting the empty stream marks the argument match as failed and sends
                    // control into the fallback below.
                    substEnv = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    ;
                }
                ;
            }
            ;
            if ((substEnv == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Example: exp equal to CallxOperator gives the empty stream, another symbol is
                // returned unchanged, and a non-symbol throws OutOfTheLanguageException.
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
            return new CrossAppendClosure(this.closureid, env, null);
        }
    }
}
