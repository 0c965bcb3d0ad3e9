/*
 * A closure whose apply takes exactly one argument and binds it to Fw in a fresh frame on top of
 * the captured environment. It then returns the result of applying the GreaterThanOrEqualSymbol
 * function to the version indexes of NetFrameworkVersion and of that argument. When the argument
 * list does not have exactly one element, exp decides the result: CallXOperator gives the empty
 * stream, any other symbol is returned as is, and anything else throws OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    [Serializable]
    public class PairProductClosure:ClosureAtom {
        /// <summary>
        /// Selects the branch in apply. Only 0 is handled; any other value leaves es null, so
        /// neither branch runs and apply returns null.
        /// </summary>
        public int closureid = 0;
        public PairProductClosure(int cid, Environment env, Globals globals):base(  env) {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            Flowable es = null;
            switch (closureid) {
            case 0 :
                es = MakeBindingFrame(args, env, globals);
                // MakeBindingFrame signals a wrong argument count with the empty stream, so any
                // other result is the frame whose head is adjoined to env before building the
                // result.
                if (es != KStream.theEmptyStream) {
                    res = BuildProductStream(env.adjoin((Frame)es.getHead()), globals);
                }
                 
                break;
            }
            // This runs only when the arity check failed. For example, calling with (a b) makes es
            // the empty stream, and then exp alone picks the result.
            if (es == KStream.theEmptyStream) {
                if (exp == Symbols.CallXOperator) {
                    res = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    res = exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return res;
        }
        public Flowable MakeBindingFrame(Compound exp, Environment env, Globals globals) {
            Frame postprocondict = PairFrame.nil;
            // Accepts only a one-element list. For (x), car is x and cdr is nil, so x is bound to
            // Fw; nil itself or (x y) falls to the else branch.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                postprocondict = postprocondict.addBinding(new Binding(Symbols.Fw, exp.car));
                return postprocondict;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BuildProductStream(Environment env, Globals globals) {
            // GetFrameworkVersionIndex is applied twice, each time to a one-element list: first to
            // the value of NetFrameworkVersion, then to the value of Fw. The two results are
            // consed into a two-element list that is passed to GreaterThanOrEqualSymbol. Fw
            // resolves through the frame that apply adjoined to env.
            return env.lookupVariable(Symbols.GreaterThanOrEqualSymbol).apply(env.lookupVariable(Symbols.GetFrameworkVersionIndex).apply(env.lookupVariable(Symbols.NetFrameworkVersion).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.GetFrameworkVersionIndex).apply(env.lookupVariable(Symbols.Fw).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        public override ClosureAtom getcopy(Environment env) {
            // The copy keeps the branch id but captures the supplied environment. globals is
            // passed as null, which the constructor does not use.
            return new PairProductClosure( closureid, env, null);
        }
    }
}
