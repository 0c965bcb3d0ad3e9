/*
 * Wraps a one-argument call: the argument is bound to the Expr symbol in a fresh frame, then the
 * MapScale procedure from the environment is applied to that value and the mapped atom. In apply,
 * BindArgument returns either a frame or the empty stream as a failure marker. Only a frame leads
 * to ApplyProcedure on the extended environment; on failure, the exp argument picks the result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq {
    [Serializable()]
    public class StreamApplyClosure:ClosureAtom {
        /// <summary>
        /// Returns a one-binding frame only when exp is a list of exactly one element. Nil or
        /// longer lists give the empty stream, which apply tests by reference.
        /// </summary>
        public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
                frame = frame.addBinding(new Binding(SymbolCatalog.Expr, (Flowable) exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the list (value of Expr, MappedAtom) and applies MapScale to it, passing null as
        /// the expression.
        /// </summary>
        public Flowable ApplyProcedure(Environment env, Globals globals) {
            {
                return env.lookupVariable(SymbolCatalog.MapScale).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(((Sexp) CachedAtoms.MappedAtom).crossCons((Flowable) Compound.nil)), null, globals);
            }
        }
        public int closureid = 0;
        public StreamApplyClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;
            int id = closureid;
            // Each while ends in an unconditional break, so it acts as an if. This block runs only
            // when closureid is 0; any other id leaves bindings and result null.
            while (id == 0) {
                bindings = BindArgument(args, env, globals);
                if (bindings != KStream.theEmptyStream) {
                    result = ApplyProcedure(env.adjoin(bindings.getHead()), globals);
                }
                break;
            }
            // Runs only after a failed bind: CallXOperator gives the empty stream, any other
            // symbol is returned as is, and non-symbols throw.
            while (bindings == KStream.theEmptyStream) {

                if (exp == SymbolCatalog.CallXOperator) {
                    result = KStream.theEmptyStream;

                } else {
                    if (exp is SymbolAtom) {
                        result = exp;
                    } else {
                        throw  new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
                break;
            }
            return result;
        }
        /// <summary>
        /// Keeps the closure id but takes the given environment; the constructor ignores globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new StreamApplyClosure(closureid, env, null);
        }
    }
}
