/*
 * Sets up a type constructor that accepts any argument list and takes its methods from
 * ApplySequenceClosure. The constructor binds the instance under RStringExpression, and Register
 * adds a second binding under the functor it is given. Matching returns a frame holding a single
 * Parametros binding to the whole expression, for any input including the empty list. execbody
 * adds ApplySequenceClosure ids 0 and 1 as ExpressionType and ResTo when the environment is not
 * initialized.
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
    public class FunctionGroup46 : TypeConstructor {
        
        /// <summary>
        /// Static method that defines this special form into the current environment
        /// </summary>
        public static Flowable Register(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // A single Register call yields two bindings, because the constructor below also
            // defines RStringExpression.
            return env.defineVariable(functor, new FunctionGroup46(env, globals));
        }
        
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Methods are added only while env reports itself uninitialized, so a repeated
            // execbody on an initialized environment adds nothing.
            if ((env.IsInitialized() == false)) {
                env.defineMethod(KablokSymbols.ExpressionType, new ApplySequenceClosure(0, env, globals));
                env.defineMethod(KablokSymbols.ResTo, new ApplySequenceClosure(1, env, globals));
            }
        }
        
        public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // No shape test is made; the expression goes straight to the binding step with an
            // empty frame.
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Method with the body of the special form
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // For exp (x), Parametros becomes a segment from (x) to Compound.nil. For exp (), the
            // segment is empty but the binding is still made. ApplySequenceClosure id 1 looks this
            // name up.
            cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        public FunctionGroup46(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : 
                base(KablokSymbols.RandomNextInt) {
            this.env = e;
            this.globals = g;
            // The instance records RStringExpression as its type and publishes itself under that
            // name in e.
            this.type = KablokSymbols.RStringExpression;
            e.defineVariable(KablokSymbols.RStringExpression, this);
        }
    }
}
