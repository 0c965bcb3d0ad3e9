/*
 * Registers a type constructor whose pattern accepts any argument list and whose methods come from
 * ReplayClosure. Building an instance binds it under RObjectExpression, and Register also binds it
 * under the given functor. match binds the whole expression to Parametros as a segment and returns
 * that frame; it never returns the empty stream itself. execbody installs ReplayClosure ids 0 and
 * 1 as ExpressionType and ResTo, but only in an environment that is not yet initialized.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    
    [Serializable()]
    public class FunctionGroup45 : TypeConstructor {
        
        /// <summary>
        /// Static method that defines this special form into the current environment
        /// </summary>
        public static Flowable Register(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // The constructor has already defined RObjectExpression in env, so one call leaves two
            // bindings: that symbol and functor.
            return env.defineVariable(functor, new FunctionGroup45(env, globals));
        }
        
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // The guard keeps the two method definitions from being made again in an environment
            // that reports itself initialized.
            if ((env.IsInitialized() == false)) {
                env.defineMethod(KablokSymbols.ExpressionType, new ReplayClosure(0, env, globals));
                env.defineMethod(KablokSymbols.ResTo, new ReplayClosure(1, env, globals));
            }
        }
        
        public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // The frame starts empty, so the Parametros binding added next is its only entry.
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Method with the body of the special form
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // For exp (a b), Parametros is bound to a segment running from (a b) to Compound.nil,
            // that is, the whole list. This is the name that ReplayClosure id 1 reads back.
            cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        public FunctionGroup45(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : 
                base(KablokSymbols.SystemGetUserId) {
            this.env = e;
            this.globals = g;
            // FunctionGroup47 binds the same RObjectExpression symbol in its constructor.
            this.type = KablokSymbols.RObjectExpression;
            e.defineVariable(KablokSymbols.RObjectExpression, this);
        }
    }
}
