/*
 * Creates a type constructor that accepts any arguments and uses ApplyClosure for its methods.
 * Construction binds the instance under RObjectExpression, and Register then binds it again under
 * a caller-supplied functor. match always yields a one-binding frame that maps Parametros to the
 * full expression. execbody defines ApplyClosure ids 0 and 1 as ExpressionType and ResTo, skipping
 * this when the environment is already initialized.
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
    public class FunctionGroup47 : TypeConstructor {
        
        /// <summary>
        /// Static method that defines this special form into the current environment
        /// </summary>
        public static Flowable Register(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // The new instance is bound under functor here, in addition to the RObjectExpression
            // binding its constructor makes.
            return env.defineVariable(functor, new FunctionGroup47(env, globals));
        }
        
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Definitions happen only for an environment that is not yet initialized.
            if ((env.IsInitialized() == false)) {
                env.defineMethod(KablokSymbols.ExpressionType, new ApplyClosure(0, env, globals));
                env.defineMethod(KablokSymbols.ResTo, new ApplyClosure(1, env, globals));
            }
        }
        
        public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // Every expression is accepted; matching starts from the empty PairFrame.nil.
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Method with the body of the special form
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // For exp (1 0 1), Parametros is bound to a segment from (1 0 1) to Compound.nil,
            // which covers the whole list. ApplyClosure id 1 reads this name when it builds its
            // argument list.
            cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        public FunctionGroup47(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : 
                base(KablokSymbols.BinstringToNumber) {
            this.env = e;
            this.globals = g;
            this.type = KablokSymbols.RObjectExpression;
            // FunctionGroup45 binds this same RObjectExpression symbol in its own constructor.
            e.defineVariable(KablokSymbols.RObjectExpression, this);
        }
    }
}
